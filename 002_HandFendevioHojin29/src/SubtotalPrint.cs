/*
 * Builds a print job with one draw that registers a Zero hook and the shared K01000_T_1_1_54 print
 * rule. Zero covers three C06520 T_2_4 fields, each tied to the values with the same 要素３ in T_2_1,
 * T_2_2 and T_2_3.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using Hand.Fendevio.GenkaData24;


namespace Hand.Fendevio.Hojin29
{
    class SubtotalPrint : PrintClass
    {

        public SubtotalPrint(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add
            (new SubtotalDraw(ID, PrintHojin.PRINTDATADLL, dm_)
            );
        }
        private class SubtotalDraw : HojinDrawClass
        {
            public SubtotalDraw(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                onJyokenZero += new JyokenZero(Zero);
                onJudgeJyoken += new judgeJyoken(JyokenPrint);
            }

            bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                switch (fieldname_.ToString())
                {
                    case "C06520_T_2_4_1":
                    case "C06520_T_2_4_3":
                    case "C06520_T_2_4_2":

                        // Returns true when any of the three values is nonzero, and evaluation
                        // stops at the first nonzero one. For 要素３ 2 the keys are C06520_T_2_1_2,
                        // C06520_T_2_2_2 and C06520_T_2_3_2.
                        return
                            dm_[string.Format("C06520_T_2_1_{0}", fieldname_.要素３)].C != 0 ||
                            dm_[string.Format("C06520_T_2_2_{0}", fieldname_.要素３)].C != 0 ||
                            dm_[string.Format("C06520_T_2_3_{0}", fieldname_.要素３)].C != 0;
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
