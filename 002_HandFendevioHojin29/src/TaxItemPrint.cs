/*
 * Registers a single Zero hook that ties fields with 要素１ 1 to C06230_T_1_2_ values selected by the
 * field's 要素３. All other fields return false.
 */
using System;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using Hand.Fendevio.GenkaData24;

namespace Hand.Fendevio.Hojin29
{
    class TaxItemPrint : PrintClass
    {

        public TaxItemPrint(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add
                (new TaxItemDraw(id_, PrintHojin.PRINTDATADLL, dm_)
                );
        }

        private class TaxItemDraw : HojinDrawClass
        {
            public TaxItemDraw(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                onJyokenZero += new JyokenZero(Zero);
            }

            bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                if (fieldname_.要素１ == "1")
                {
                    if (fieldname_.要素２ == "5" && fieldname_.要素３ != "11")
                    {
                        // Group 5 reads the value with the same number, except number 11, which
                        // returns false.
                        return dm_["C06230_T_1_2_" + fieldname_.要素３].C != 0;
                    }
                    else if (fieldname_.要素２ == "7" && fieldname_.要素３ != "10")
                    {
                        // Group 7 reads the next number up, so 要素３ 3 checks C06230_T_1_2_4. Number
                        // 10 returns false, and 要素３ must parse as an integer.
                        return dm_["C06230_T_1_2_" + Convert.ToString(int.Parse(fieldname_.要素３) + 1)].C != 0;
                    }
                }
                return false;
            }
        }
    }
}
