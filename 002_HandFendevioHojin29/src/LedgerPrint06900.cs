/*
 * Adds one draw class for ledger 06900 with two callbacks. Zero keys every field to a {タグ名}_T_1_2_
 * companion computed from 要素３ and tests its C value for non-zero. JyokenPrint decides whether
 * C06900_T_3_1_1 prints.
 */
namespace Hand.Fendevio.Hojin29
{
    using Hand.Fendevio.Lambda;
    using Hand.Fendevio.Lambda.Print;
    using System;

    internal class LedgerPrint06900 : PrintClass
    {
        public LedgerPrint06900(string id_, DataManager dm_) : base(id_, dm_)
        {
            this.drawClasses.Add(new LedgerDraw06900(id_, PrintHojin.PRINTDATADLL, dm_));
        }

        private class LedgerDraw06900 : HojinDrawClass
        {
            public LedgerDraw06900(string id_, string printdll_, DataManager dm_) : base(id_, printdll_, dm_)
            {
                base.onJyokenZero = (DrawClass.JyokenZero) Delegate.Combine(base.onJyokenZero, new DrawClass.JyokenZero(this.Zero));
                base.onJudgeJyoken = (DrawClass.judgeJyoken) Delegate.Combine(base.onJudgeJyoken, new DrawClass.judgeJyoken(this.JyokenPrint));
            }

            private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                if (fieldname_.ToString() == "C06900_T_1_4_12")
                {
                    // C06900_T_1_4_12 skips two positions instead of one. Every other field uses
                    // an offset of 1, so a 要素３ of 3 checks the field ending _T_1_2_4. int.Parse
                    // throws on a non-numeric 要素３.
                    return (dm_[string.Format("{0}_T_1_2_{1}", fieldname_.タグ名, int.Parse(fieldname_.要素３) + 2)].C != 0M);
                }
                return (dm_[string.Format("{0}_T_1_2_{1}", fieldname_.タグ名, int.Parse(fieldname_.要素３) + 1)].C != 0M);
            }

            private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                string str;
                if (((str = outrec_.FieldName.ToString()) != null) && (str == "C06900_T_3_1_1"))
                {
                    outrec_.IsPrint = (dm_["C06900_T_3_1_1"].I == 0) && (dm_["C06900_T_1_2_" + outrec_.Jyoken.個別判定要素].C != 0M);
                }
            }
        }
    }
}
