/*
 * Derives columns for each HT00471 row, then computes the form totals and ratios from the D fields
 * once all rows are done. Per row, it sets three 4-or-0 flags and an amount in C21 that depends on
 * whether C19 is zero. It also sets codes for the C1 label, the C20 rate, and the labels in C22
 * and C23.
 */
using System;
using System.Data;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29{
	/// <summary>
	/// CalculateHT0047 の概要の説明です。
	/// </summary>
	class CalculateHT0047 : ICalculate{
		#region ICalculate メンバ

		public string FormName{
			get{
				return "HT0047";
			}
		}

		public void Calculate(DataManager D, EventArgs eventArgs_) {
			try {
				for(int i = 0;i < D.T.Tables["HT00471"].Rows.Count;i++) {
					DataRow r = D.T.Tables["HT00471"].Rows[i];
					r.BeginEdit();
					r["C8"] = ((int)r["C9"] == 0) ? 0 : 4;
					r["C12"] = ((int)r["C13"] == 0) ? 0 : 4;
					// When C19 is 0, C21 is C17 at the C20 percentage, or 0 if C20 is empty; for
					// example, C17=1000 and C20="50" give 500 before RoundDown. When C19 is
					// nonzero, C21 is simply C17-C19, for example 1000-400=600, and C20 is
					// ignored.
					r["C21"] = ((decimal)r["C19"] == 0) ? ((r["C20"].ToString()=="")?0:Utility.RoundDown((decimal)r["C17"] * Convert.ToInt32(r["C20"].ToString()) / 100, 0)) : (decimal)r["C17"] - (decimal)r["C19"];
					r["C27"] = ((int)r["C28"] == 0) ? 0 : 4;

					string c1 = r["C1"].ToString();
					// C33 codes four old-style labels as 1 to 4. No C2 text is copied for this
					// form.
					switch(c1) {
						case "旧42条の6第2項":
							r["C33"] = 1;
							break;
						case "旧68条の11第2項":
							r["C33"] = 2;
							break;
						case "旧42条の12の5第1項":
							r["C33"] = 3;
							break;
						case "旧68条の15の6第1項":
							r["C33"] = 4;
							break;
						default:
							r["C33"] = 0;
							break;
					}

					string c20 = r["C20"].ToString();
					// C38 is 1 for "25", 2 for "50", and 0 otherwise, even when C21 was computed
					// from another rate.
					switch(c20) {
						case "25":
							r["C38"] = 1;
							break;
						case "50":
							r["C38"] = 2;
							break;
						default:
							r["C38"] = 0;
							break;
					}
					string c22 = r["C22"].ToString();
					switch(c22) {
						case "償　却":
							r["C39"] = 1;
							break;
						case "準備金":
							r["C39"] = 2;
							break;
						default:
							r["C39"] = 0;
							break;
					}
					string c23 = r["C23"].ToString();
					switch(c23) {
						case "有":
							r["C40"] = 1;
							break;
						case "無":
							r["C40"] = 2;
							break;
						default:
							r["C40"] = 0;
							break;
					}
					r.EndEdit();
				}

				// Totals run after the loop. T_1_4_5 must be summed before T_1_1_7 copies it, and
				// both ratios are 0 when T_1_1_1 is 0.
				D["HT0047_T_1_1_4"].C=D["HT0047_T_1_4_1"].C;
				D["HT0047_T_1_1_6"].C=(D["HT0047_T_1_1_1"].C!=0)?Utility.RoundDown(D["HT0047_T_1_1_4"].C/D["HT0047_T_1_1_1"].C*100,-3):0;

				D["HT0047_T_1_4_5"].C=D["HT0047_T_1_4_1"].C + D["HT0047_T_1_4_2"].C + D["HT0047_T_1_4_3"].C + D["HT0047_T_1_4_4"].C;
				D["HT0047_T_1_1_7"].C=D["HT0047_T_1_4_5"].C;
				D["HT0047_T_1_1_9"].C=(D["HT0047_T_1_1_1"].C!=0)?Utility.RoundDown(D["HT0047_T_1_1_7"].C/D["HT0047_T_1_1_1"].C*100,-3):0;

			} catch(Exception e) {
				throw e;
			}
		}

		#endregion
	}
}
