/*
 * Builds a print job whose single draw registers only a Zero hook on onJyokenZero. For each listed
 * C06430 field the hook returns true when a companion value is nonzero, and it returns false for
 * everything else. The row 2 fields find their companion by placing the field's 要素３ into a fixed
 * key pattern.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using Hand.Fendevio.GenkaData24;


namespace Hand.Fendevio.Hojin29
{
    class ScheduleDetailPrint : PrintClass
    {

        public ScheduleDetailPrint(string id_, DataManager dm_)
            : base(id_, dm_)

        {
            drawClasses.Add
           (new ScheduleDetailDraw(id_, PrintHojin.PRINTDATADLL, dm_)

           );
        }

        private class ScheduleDetailDraw : HojinDrawClass
        {
            public ScheduleDetailDraw(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                onJyokenZero += new JyokenZero(Zero);
            }

            bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                switch (fieldname_.ToString())
                {
                    case "C06430_T_1_1_3":
                    case "C06430_T_2_8_12":
                        // Two fields from different rows share the companion C06430_T_1_1_2.
                        // C06430_T_2_8_12 is handled here rather than with the other T_2_8 fields
                        // below.
                        return (dm_["C06430_T_1_1_2"].C != 0);

                    case "C06430_T_2_4_1":
                    case "C06430_T_2_4_2":
                    case "C06430_T_2_4_3":
                    case "C06430_T_2_4_4":
                    case "C06430_T_2_4_5":
                    case "C06430_T_2_4_6":
                    case "C06430_T_2_4_7":
                    case "C06430_T_2_4_8":
                    case "C06430_T_2_4_9":
                    case "C06430_T_2_4_10":
                    case "C06430_T_2_4_11":
                    case "C06430_T_2_4_12":
                        // The key takes 要素３ as its last number, so a field whose 要素３ is 7 is
                        // tested against C06430_T_2_3_7.
                        return dm_[string.Format("C06430_T_2_3_{0}", fieldname_.要素３)].C != 0;

                    case "C06430_T_2_8_1":
                    case "C06430_T_2_8_2":
                    case "C06430_T_2_8_3":
                    case "C06430_T_2_8_4":
                    case "C06430_T_2_8_5":
                    case "C06430_T_2_8_6":
                    case "C06430_T_2_8_7":
                    case "C06430_T_2_8_8":
                    case "C06430_T_2_8_9":
                    case "C06430_T_2_8_10":
                    case "C06430_T_2_8_11":
                        // The same scheme applies one step on: T_2_8 fields read T_2_7, so 要素３ 4
                        // reads C06430_T_2_7_4.
                        return dm_[string.Format("C06430_T_2_7_{0}", fieldname_.要素３)].C != 0;
                }
                return false;
            }
        }
    }
}
