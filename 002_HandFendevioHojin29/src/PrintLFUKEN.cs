/*
 * Prints the C060001 table, sorted by VIEWIDX, at 5 rows per page with at least one page. A
 * zero-value handler answers field by field, choosing its answer from K01000_T_1_1_2 and some
 * CKYOTU values. A print-condition handler keeps rows marked "合計" for the last page only.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29
{
    internal class PrintLFUKEN : PrintClass
    {
        public PrintLFUKEN(String id_, DataManager dm_)
            : base(id_, dm_) 
        {
			this.drawClasses.Add(new DrawLFUKEN(id_, PrintHojin.PRINTDATADLL, dm_));
		}

		private class DrawLFUKEN : HojinDrawClass
		{
            /// <summary>
            /// Rows per page; for example, 11 records give (11 + 4) / 5 = 3 pages.
            /// </summary>
            static readonly int _row = 5;
			public DrawLFUKEN(String id_,
                              String printdll_,
                              DataManager dm_)
                : base(id_, printdll_, dm_)
			{
                String tableid = "C060001";
				this.DataRows = new System.Data.DataRow[1][];
				this.DataRows[0] = dm_.T.Tables[tableid].Select("", "VIEWIDX");
				this.MaxPageNo = (PrintUtility.RecordCount(dm_.T.Tables[tableid], "") + (_row - 1)) / _row;
                // No records still yields one page, so the totals still have a page to print on.
                if (this.MaxPageNo == 0)
                {
                    this.MaxPageNo = 1;
                }

                this.onJyokenZero += new Hand.Fendevio.Lambda.Print.DrawClass.JyokenZero(Zero);
                this.onJudgeJyoken
                    += new Hand.Fendevio.Lambda.Print.DrawClass.judgeJyoken(JokenPrint);
			}

			private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
			{
				int a = dm_["K01000_T_1_1_2"].I;
				// When K01000_T_1_1_2 is 3, this switch decides every field and the general switch
				// below is not reached.
				if (a.Equals(3)) {
					switch (fieldname_.ToString()) {
						case "LFUKEN_T_2_3_1":
						case "LFUKEN_T_2_3_4":
						case "LFUKEN_T_2_3_5":
						case "LFUKEN_T_2_3_6":
						case "LFUKEN_T_2_3_8":
						case "LFUKEN_T_2_3_10":
							return true;
                        case "LFUKEN_T_2_3_2":
                        case "LFUKEN_T_2_3_3":
                            // True only when CKYOTU_T_6_1_1 holds the name of
                            // JigyozeiKubun.外形標準課税法人.
                            return dm_["CKYOTU_T_6_1_1"].S.Equals(JigyozeiKubun.外形標準課税法人.ToString());
                        default:
                            return false;
                    }
				}
                switch (fieldname_.ToString())
                {
                    // These two cases have no body and fall through to return true, together with
                    // the three after them.
                    case "LFUKEN_T_2_1_2":
                    case "LFUKEN_T_2_1_6":

                    case "LFUKEN_T_2_3_1":
                    case "LFUKEN_T_2_3_10":
                    case "LFUKEN_T_2_3_5":
                        return true;

                    case "LFUKEN_T_2_1_4":
                        // True only when CKYOTU_T_3_1_2 is 0.
                        return dm_["CKYOTU_T_3_1_2"].I.Equals(0);

                    case "LFUKEN_T_2_3_2":
                    case "LFUKEN_T_2_3_3":
                        return dm_["CKYOTU_T_6_1_1"].S.Equals(JigyozeiKubun.外形標準課税法人.ToString());
                    default:
                        break;
                }
				// Fields not listed above return false.
				return false;
			}

            private void JokenPrint(
                ref OutRecClass outrec_,
                DataManager dm_,
                int recno_
                ) {
                //表示条件判定
                if (outrec_.Jyoken.個別判定要素.Equals("合計")) {
                    // Total rows print only on the last page, because MaxPageNo is at least 1.
                    outrec_.IsPrint = (this.CurPageNo == this.MaxPageNo);
                }
            }
        }
    }
}
