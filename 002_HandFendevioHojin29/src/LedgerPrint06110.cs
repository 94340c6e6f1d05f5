/*
 * Adds a single draw class for ledger 06110 that contributes a zero-condition callback through
 * onJyokenZero. For a listed field, the callback returns true only when its companion field's C
 * value in the data manager is not zero. It returns false for every other field.
 */
namespace Hand.Fendevio.Hojin29
{
    using Hand.Fendevio.Lambda;
    using Hand.Fendevio.Lambda.Print;
    using System;

    internal class LedgerPrint06110 : PrintClass
    {
        public LedgerPrint06110(string id_, DataManager dm_) : base(id_, dm_)
        {
            this.drawClasses.Add(new LedgerDraw06110(id_, PrintHojin.PRINTDATADLL, dm_));
        }

        private class LedgerDraw06110 : HojinDrawClass
        {
            public LedgerDraw06110(string id_, string printdll_, DataManager dm_) : base(id_, printdll_, dm_)
            {
                base.onJyokenZero = (DrawClass.JyokenZero) Delegate.Combine(base.onJyokenZero, new DrawClass.JyokenZero(this.Zero));
            }

            private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                switch (fieldname_.ToString())
                {
                    // Both fields share the one companion C06110_T_3_3_3.
                    case "C06110_T_3_3_4":
                    case "C06110_T_3_3_5":
                        return (dm_["C06110_T_3_3_3"].C != 0M);

                    // The nine 4_4 fields each look up the C06110_T_4_2_ field carrying the same
                    // 要素３ value.
                    case "C06110_T_4_4_1":
                    case "C06110_T_4_4_2":
                    case "C06110_T_4_4_3":
                    case "C06110_T_4_4_4":
                    case "C06110_T_4_4_5":
                    case "C06110_T_4_4_6":
                    case "C06110_T_4_4_7":
                    case "C06110_T_4_4_8":
                    case "C06110_T_4_4_9":
                        return (dm_[("C06110_T_4_2_" + fieldname_.要素３)].C != 0M);
                }
                return false;
            }
        }
    }
}
