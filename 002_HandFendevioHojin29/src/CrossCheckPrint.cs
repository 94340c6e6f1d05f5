/*
 * Builds a print job with one draw that registers two hooks: Zero on onJyokenZero and JyokenPrint
 * on onJudgeJyoken. Zero ties four C06523 fields each to one companion value and returns true only
 * when that value is nonzero. JyokenPrint applies the same K01000_T_1_1_54 rule used by the other
 * simple print classes here.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using Hand.Fendevio.GenkaData24;

namespace Hand.Fendevio.Hojin29
{
    class CrossCheckPrint : PrintClass
    {

        public CrossCheckPrint(string id_, DataManager dm_)
            : base(id_, dm_)

        {
            drawClasses.Add
            (new CrossCheckDraw(ID, PrintHojin.PRINTDATADLL, dm_)
            );
        }

        private class CrossCheckDraw : HojinDrawClass
        {
            public CrossCheckDraw(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                onJyokenZero += new JyokenZero(Zero);
                onJudgeJyoken += new judgeJyoken(JyokenPrint);
            }

            bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                switch (fieldname_.ToString())
                {
                    case "C06523_T_1_1_3":
                        // Each case reads exactly one other field, for example C06523_T_1_1_5
                        // looks at C06523_T_1_1_3, and any field name not listed ends at the final
                        // return false.
                        return dm_["C06523_T_1_1_1"].C != 0;

                    case "C06523_T_1_1_5":
                        return (dm_["C06523_T_1_1_3"].C != 0);

                    case "C06523_T_2_1_5":
                        return (dm_["C06523_T_2_1_3"].C != 0);

                    case "C06523_T_3_1_3":
                        return (dm_["C06523_T_3_1_1"].C != 0);
                }

                return false;
            }

            void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                switch (outrec_.FieldName.ToString())
                {
                    case "K01000_T_1_1_54":
                        outrec_.IsPrint = dm_["K01000_T_4_1_1"].I == 0;
                        break;
                }
            }

        }
    }
}
