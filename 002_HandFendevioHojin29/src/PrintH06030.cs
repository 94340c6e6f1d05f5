/*
 * Prints one form through a single drawer that attaches two handlers in its constructor. Zero
 * answers the base class's zero-check hook by reading a neighbouring field from the DataManager,
 * and JokenPrint reformats two percentage cells just before they are output.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29
{
    class PrintH06030 : PrintClass
    {
        public PrintH06030(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new DrawH06030(id_, PrintHojin.PRINTDATADLL, dm_));
        }

        private class DrawH06030 : HojinDrawClass
        {
            public DrawH06030(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                onJyokenZero += Zero;
                onJudgeJyoken += JokenPrint;
            }

            private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                // Only 要素２ values 4 and 7 are handled, and every other value returns false. A
                // non-numeric 要素２ or 要素３ makes int.Parse throw.
                switch (int.Parse(fieldname_.要素２))
                {
                    case 4:
                        // Example: for tag H06030, 要素１ 1, 要素２ 4 and 要素３ 2, the key read is
                        // H06030_T_1_2_5.
                        return dm_[string.Format("{0}_T_{1}_{2}_{3}", fieldname_.タグ名, fieldname_.要素１, int.Parse(fieldname_.要素２) - 2, int.Parse(fieldname_.要素３) + 3)].C != 0;
                    case 7:
                        return dm_[string.Format("{0}_T_{1}_{2}_{3}", fieldname_.タグ名, fieldname_.要素１, int.Parse(fieldname_.要素２) - 2, int.Parse(fieldname_.要素３) + 1)].C != 0;
                }
                return false;
            }

            private void JokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                switch (outrec_.FieldName.ToString())
                {
                    case "H06030_T_1_1_9":
                    case "H06030_T_1_1_10":
                        // Replace drops every ".0" in the text before the sign is added, so "12.0"
                        // becomes "12％" and "12.5" becomes "12.5％".
                        outrec_.Text[0] = outrec_.Text[0].Replace(".0", "") + "％";
                        break;
                    default:
                        break;
                }
            }
        }

    }
}
