/*
 * Adds one draw class for ledger 06560 whose zero-condition callback is appended to onJyokenZero.
 * For a listed field it returns true when the companion field's C value is not zero. It returns
 * false for every unlisted field.
 */
namespace Hand.Fendevio.Hojin29
{
    using Hand.Fendevio.Lambda;
    using Hand.Fendevio.Lambda.Print;
    using System;

    internal class LedgerPrint06560 : PrintClass
    {
        public LedgerPrint06560(string id_, DataManager dm_) : base(id_, dm_)
        {
            base.DrawClasses.Add(new LedgerDraw06560(id_, PrintHojin.PRINTDATADLL, dm_));
        }

        private class LedgerDraw06560 : HojinDrawClass
        {
            public LedgerDraw06560(string id_, string printdll_, DataManager dm_) : base(id_, printdll_, dm_)
            {
                base.onJyokenZero = (DrawClass.JyokenZero) Delegate.Combine(base.onJyokenZero, new DrawClass.JyokenZero(this.Zero));
            }

            private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                switch (fieldname_.ToString())
                {
                    case "C06560_T_1_1_3":
                        return (dm_["C06560_T_1_1_1"].C != 0M);

                    case "C06560_T_1_2_5":
                        return (dm_["C06560_T_1_2_3"].C != 0M);

                    // These four fields build their companion key from 要素１, so a 要素１ of 2 checks
                    // C06560_T_2_3_2 and one of 3 checks C06560_T_3_3_2.
                    case "C06560_T_2_2_1":
                    case "C06560_T_2_4_1":
                    case "C06560_T_3_2_1":
                    case "C06560_T_3_4_1":
                        return (dm_[string.Format("C06560_T_{0}_3_2", fieldname_.要素１)].C != 0M);
                }
                return false;
            }
        }
    }
}
