/*
 * Derives columns for each HT00451 row, then computes the form totals and ratios once all rows are
 * done. Per row, it sets three 4-or-0 flags and a rate amount from C20 and the percentage in C21.
 * It also sets a category code in C32 from C1, which routes C2 into one of four text columns, plus
 * codes from C21, C23, C24 and C25. Unlisted labels give code 0 and empty text.
 */
using System;
using System.Data;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29{
	/// <summary>
	/// CalculateHT0045 の概要の説明です。
	/// </summary>
	class CalculateHT0045 : ICalculate{
		#region ICalculate メンバ

		public string FormName{
			get{
				return "HT0045";
			}
		}

		public void Calculate(DataManager D, EventArgs eventArgs_) {
			try {
				for(int i = 0;i < D.T.Tables["HT00451"].Rows.Count;i++) {
					DataRow r = D.T.Tables["HT00451"].Rows[i];
					r.BeginEdit();
					r["C10"] = ((int)r["C11"] == 0) ? 0 : 4;
					r["C14"] = ((int)r["C15"] == 0) ? 0 : 4;

					string c21 = r["C21"].ToString();
					// An empty C21 gives 0. Otherwise C20 times C21 divided by 100 goes to
					// RoundDown with 0 digits; for example, C20=5000 and C21="24" give 1200. A
					// non-numeric C21 makes Convert.ToInt32 throw.
					r["C22"] = (c21 != "") ? Utility.RoundDown((decimal)r["C20"] * (decimal)Convert.ToInt32(c21) / 100, 0) : 0;
					r["C26"] = ((int)r["C27"] == 0) ? 0 : 4;

					string c1 = r["C1"].ToString();
					switch(c1) {
						case "45条第2項":
							r["C32"] = 1;
							break;
						case "68条の27第2項":
							r["C32"] = 2;
							break;
						case "平(27)旧45条第2項":case "平(26)旧45条第2項":
							r["C32"] = 3;
							break;
						case "平(27)旧68条の27第2項":case "平(26)旧68条の27第2項":
							r["C32"] = 4;
							break;
						default:
							r["C32"] = 0;
							break;
					}

					// C32 is read back after being set above. Inside BeginEdit the row indexer
					// returns this proposed value, so the copies follow the new code.
					r["C33"] = ((int)r["C32"] == 1) ? r["C2"].ToString() : "";
					r["C34"] = ((int)r["C32"] == 2) ? r["C2"].ToString() : "";

					// C41 and C42 hold the number from an old label's prefix. For example,
					// "平(26)旧45条第2項" gives code 3 and "26" in C41.
					switch(c1) {
						case "平(27)旧45条第2項":
							r["C41"] = "27";
							break;
						case "平(26)旧45条第2項":
							r["C41"] = "26";
							break;
						default:
							r["C41"] = "";
							break;
					}
					switch(c1) {
						case "平(27)旧68条の27第2項":
							r["C42"] = "27";
							break;
						case "平(26)旧68条の27第2項":
							r["C42"] = "26";
							break;
						default:
							r["C42"] = "";
							break;
					}
					r["C39"] = ((int)r["C32"] == 3) ? r["C2"].ToString() : "";
					r["C40"] = ((int)r["C32"] == 4) ? r["C2"].ToString() : "";

					// C35 codes the rate as 24→1, 32→2, 36→3 and 48→4. Any other rate still gives
					// an amount in C22 but code 0.
					switch (c21){
						case "24":
							r["C35"] = 1;
							break;
						case "32":
							r["C35"] = 2;
							break;
						case "36":
							r["C35"] = 3;
							break;
						case "48":
							r["C35"] = 4;
							break;
						default:
							r["C35"] = 0;
							break;
					}
					// c18, c19 and c20 actually hold C23, C24 and C25, which map to C36, C37 and
					// C38.
					string c18 = r["C23"].ToString();
					r["C36"] = (c18 == "償　却") ? 1 : ((c18 == "準備金") ? 2 : 0);
					string c19 = r["C24"].ToString();
					r["C37"] = (c19 == "中小規模法人") ? 1 : ((c19 == "その他の法人") ? 2 : 0);
					string c20 = r["C25"].ToString();
					r["C38"] = (c20 == "新増設") ? 1 : ((c20 == "その他") ? 2 : 0);					
					r.EndEdit();
				}

				// T_1_4_5 must be summed before T_1_1_7 copies it. Both ratios are 0 when T_1_1_1
				// is 0.
				D["HT0045_T_1_1_4"].C = D["HT0045_T_1_4_1"].C;
				D["HT0045_T_1_1_6"].C = (D["HT0045_T_1_1_1"].C != 0) ? Utility.RoundDown(D["HT0045_T_1_1_4"].C / D["HT0045_T_1_1_1"].C * 100, -3) : 0;

				D["HT0045_T_1_4_5"].C=D["HT0045_T_1_4_1"].C + D["HT0045_T_1_4_2"].C + D["HT0045_T_1_4_3"].C + D["HT0045_T_1_4_4"].C;
				D["HT0045_T_1_1_7"].C=D["HT0045_T_1_4_5"].C;
				D["HT0045_T_1_1_9"].C=(D["HT0045_T_1_1_1"].C!=0)?Utility.RoundDown(D["HT0045_T_1_1_7"].C/D["HT0045_T_1_1_1"].C*100,-3):0;


			} catch(Exception e) {
				throw e;
			}
		}

		#endregion
	}
}
