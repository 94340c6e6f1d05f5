/*
 * Prints the C20230 form through one draw class, whose only handler answers the zero check from
 * C06230_T_1_2_ values in the DataManager.
 */
namespace Hand.Fendevio.Hojin29
{
    using Hand.Fendevio.Lambda;
    using Hand.Fendevio.Lambda.Print;

    internal class PrintC20230 : PrintClass
    {
        public PrintC20230(string id_, DataManager dm_) : base(id_, dm_)
        {
            DrawC20230 drawclass = new DrawC20230(id_, Hand.Fendevio.Hojin29.PrintHojin.PRINTDATADLL, dm_);
            base.drawClasses.Add(drawclass);
        }

        private class DrawC20230 : HojinDrawClass
        {
            public DrawC20230(string id_, string printdll_, DataManager dm_) : base(id_, printdll_, dm_)
            {
                this.onJyokenZero += new JyokenZero(this.Zero);
            }

            private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                if (fieldname_.要素１ == "1")
                {
                    // Only 要素１ "1" is checked. Block 5 maps to the same item number and block 7 to
                    // the next one, e.g. 要素２ "7" with 要素３ "3" reads C06230_T_1_2_4. Item 11 of
                    // block 5, item 10 of block 7 and every other field return false.
                    if (fieldname_.要素２ == "5" && fieldname_.要素３ != "11")
                    {
                        return dm_[$"C06230_T_1_2_{fieldname_.要素３}"].C != 0;
                    }
                    else if (fieldname_.要素２ == "7" && fieldname_.要素３ != "10")
                    {
                        // int.Parse requires 要素３ to be numeric here.
                        return dm_[$"C06230_T_1_2_{System.Convert.ToString(int.Parse(fieldname_.要素３) + 1)}"].C != 0;
                    }
                }
                return false;
            }
        }
    }
}
