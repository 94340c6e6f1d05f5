/*
 * Sets up a one-draw print job that registers a single JyokenPrint hook on onJudgeJyoken. The hook
 * shows K01000_T_1_1_54 only when K01000_T_4_1_1 is 0.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using Hand.Fendevio.GenkaData24;

namespace Hand.Fendevio.Hojin29
{
    class DetailTotalPrint : PrintClass
    {

        public DetailTotalPrint(string id_, DataManager dm_)
            : base(id_, dm_)

        {
            drawClasses.Add
            (new DetailTotalDraw(id_, PrintHojin.PRINTDATADLL, dm_)
            );
        }

        private class DetailTotalDraw : HojinDrawClass
        {
            public DetailTotalDraw(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                onJudgeJyoken += new judgeJyoken(JyokenPrint);
            }
            void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                switch (outrec_.FieldName.ToString())
                {
                    case "K01000_T_1_1_54":
                        // Only this one field name is handled, and every other record passes
                        // through with IsPrint unchanged.
                        outrec_.IsPrint = dm_["K01000_T_4_1_1"].I == 0;
                        break;
                }
            }
        }
    }
}
