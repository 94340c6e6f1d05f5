/*
 * Registers one draw class for ledger 06100 whose only customization is a zero-condition callback,
 * appended to onJyokenZero with Delegate.Combine so handlers already on that delegate stay in its
 * invocation list. The callback pairs certain output fields with a companion field in the data
 * manager and returns true when that companion's C value is not zero. Every field not listed
 * returns false.
 */
namespace Hand.Fendevio.Hojin29
{
    using Hand.Fendevio.Lambda;
    using Hand.Fendevio.Lambda.Print;
    using System;

    internal class LedgerPrint06100 : PrintClass
    {
        public LedgerPrint06100(string id_, DataManager dm_) : base(id_, dm_)
        {
            this.drawClasses.Add(new LedgerDraw06100(id_, PrintHojin.PRINTDATADLL, dm_));
        }

        private class LedgerDraw06100 : HojinDrawClass
        {
            public LedgerDraw06100(string id_, string printdll_, DataManager dm_) : base(id_, printdll_, dm_)
            {
                base.onJyokenZero = (DrawClass.JyokenZero) Delegate.Combine(base.onJyokenZero, new DrawClass.JyokenZero(this.Zero));
            }

            private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                switch (fieldname_.ToString())
                {
                    case "C06110_T_1_1_6":
                        return (dm_["C06110_T_1_1_5"].C != 0M);

                    case "C06110_T_1_2_3":
                        return (dm_["C06110_T_1_2_2"].C != 0M);

                    case "C06110_T_1_2_6":
                        return (dm_["C06110_T_1_2_3"].C != 0M);

                    case "C06110_T_2_1_6":
                        return (dm_["C06110_T_2_1_5"].C != 0M);

                    case "C06110_T_2_2_3":
                        return (dm_["C06110_T_2_2_2"].C != 0M);

                    case "C06110_T_2_2_7":
                        return (dm_["C06110_T_2_2_3"].C != 0M);

                    // Each of the nine C06100_T_3_4_ fields checks the C06100_T_3_2_ field that
                    // shares its 要素３, so one case covers all nine pairs.
                    case "C06100_T_3_4_1":
                    case "C06100_T_3_4_2":
                    case "C06100_T_3_4_3":
                    case "C06100_T_3_4_4":
                    case "C06100_T_3_4_5":
                    case "C06100_T_3_4_6":
                    case "C06100_T_3_4_7":
                    case "C06100_T_3_4_8":
                    case "C06100_T_3_4_9":
                        return (dm_[("C06100_T_3_2_" + fieldname_.要素３)].C != 0M);
                }
                return false;
            }
        }
    }
}
