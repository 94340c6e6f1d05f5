/*
 * Adds print conditions to one form drawn through HojinDrawClass. A long text field is made
 * half-width and padded, and it prints only when a flag field is zero. Six amount fields are
 * hidden when zero, and a summary field prints only when at least one of them is nonzero. Printed
 * amounts whose condition element is "左括弧" have their box moved left by the number of digits, so a
 * left bracket stays in front of the number.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29 {
    internal class PrintH18000 : PrintClass {
        public PrintH18000(String id_, DataManager dm_) : base(id_, dm_) {
            drawClasses.Add(new DrawH18000(this.ID, PrintHojin.PRINTDATADLL, dm_));
        }

        private class DrawH18000 : HojinDrawClass {
            public DrawH18000(string id_, 
                              string printdll_,
                              DataManager dm_) :base(id_, printdll_, dm_) 
            {
                this.onJudgeJyoken
                    += new Hand.Fendevio.Lambda.Print.DrawClass.judgeJyoken(JokenPrint);
            }

            private void JokenPrint(
                ref OutRecClass outrec_,
                DataManager dm_,
                int recno_)
            {
                switch (outrec_.FieldName.ToString())
                {
                    case "K01000_T_1_1_54":
                        // Each full-width space becomes two half-width spaces, and StrConv Narrow
                        // converts the other characters to half-width. This keeps the padding
                        // below counting single-width characters.
                        string buf = Strings.StrConv(outrec_.Text[0].Replace("　", "  "), VbStrConv.Narrow, 0);
                        outrec_.Text[0] = buf.PadRight(outrec_.OutFormat.固定桁数);
                        // The text prints only when K01000_T_4_1_1 is 0.
                        outrec_.IsPrint = dm_["K01000_T_4_1_1"].I == 0;
                        return;

                    case "H18000_T_1_2_1":
                    case "H18000_T_1_2_2":
                    case "H18000_T_1_2_3":
                    case "H18000_T_1_2_5":
                    case "H18000_T_1_2_6":
                    case "H18000_T_1_2_7":
                        // A zero amount is hidden and returns early, so only nonzero amounts reach
                        // the bracket shift after the switch.
                        if (dm_[outrec_.FieldName.ToString()].C == 0)
                        {
                            outrec_.IsPrint = false;
                            return;
                        }
                        break;

                    case "H18000_T_999_1_1":
                        bool b = false;
                        // Checks the same six fields as the cases above; index 4 is skipped
                        // because H18000_T_1_2_4 is not among them.
                        for (int i = 1; i <= 7; ++i)
                        {
                            if (i == 4) { continue; }
                            if (dm_[String.Format("H18000_T_1_2_{0}", i)].C != 0)
                            {
                                b = true;
                                break;
                            }
                        }
                        outrec_.IsPrint = b;
                        return;

                    default:
                        // Any other field returns here, so the bracket shift applies only to the
                        // six amount fields.
                        return;
                }
                if (outrec_.Jyoken.個別判定要素 == "左括弧")
                {
                    // The shift is one step fewer than the printed length, capped at 11 steps of
                    // 3.08. For example, 12345 has length 5, which gives 4 × 3.08 = 12.32 to the
                    // left. A minus sign counts in the length.
                    int size = Math.Min(11, (dm_[outrec_.FieldName.ToString()].C.ToString().Length - 1));
                    outrec_.Range = new System.Drawing.RectangleF(
                                                                outrec_.Range.X - size * 3.08F,
                                                                outrec_.Range.Y,
                                                                outrec_.Range.Width,
                                                                outrec_.Range.Height);
                }
            }
        }
    }
}
