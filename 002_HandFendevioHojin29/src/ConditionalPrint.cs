/*
 * Sets up a one-draw print job whose only custom rule shows field K01000_T_1_1_54 only when
 * K01000_T_4_1_1 is 0. The constructor adds one ConditionalDraw, and that draw hooks JyokenPrint
 * into onJudgeJyoken so the rule is applied to each output record.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using Hand.Fendevio.GenkaData24;

namespace Hand.Fendevio.Hojin29
{
    class ConditionalPrint : PrintClass
    {
        public ConditionalPrint(string id_, DataManager dm_)
            : base(id_, dm_)

        {
            drawClasses.Add
            (new ConditionalDraw(id_, PrintHojin.PRINTDATADLL, dm_)
            );
        }

        private class ConditionalDraw : HojinDrawClass
        {
            public ConditionalDraw(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                onJudgeJyoken += new judgeJyoken(JyokenPrint);
            }
            void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                switch (outrec_.FieldName.ToString())
                {
                    case "K01000_T_1_1_54":
                        // Any other field name falls through the switch and keeps the IsPrint
                        // value it arrived with.
                        outrec_.IsPrint = dm_["K01000_T_4_1_1"].I == 0;
                        break;
                }
            }
        }
    }
}
