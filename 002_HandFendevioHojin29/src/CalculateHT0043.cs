/*
 * Computes the HT0043 summary totals and ratios, then derives flag, amount and code columns for
 * each HT00431 row. The totals come first and read only D's fields. Each row is then edited on its
 * own, with unknown labels giving code 0.
 */
using System;
using System.Data;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29{
	/// <summary>
	/// CalculateHT0043 の概要の説明です。
	/// </summary>
	class CalculateHT0043 : ICalculate{
		#region ICalculate メンバ

		public string FormName{
			get {
				return "HT0043";
			}
		}

		public void Calculate(DataManager D, EventArgs eventArgs_) {
			try {
				D["HT0043_T_1_1_4"].C = D["HT0043_T_1_4_1"].C;
				// A zero T_1_1_1 gives a ratio of 0. Otherwise the quotient times 100 goes to
				// RoundDown with -3 digits. T_1_4_5 is summed before T_1_1_7 copies it.
				D["HT0043_T_1_1_6"].C = (D["HT0043_T_1_1_1"].C != 0) ? Utility.RoundDown(D["HT0043_T_1_1_4"].C / D["HT0043_T_1_1_1"].C * 100, -3) : 0;

				D["HT0043_T_1_4_5"].C = D["HT0043_T_1_4_1"].C + D["HT0043_T_1_4_2"].C + D["HT0043_T_1_4_3"].C + D["HT0043_T_1_4_4"].C;
				D["HT0043_T_1_1_7"].C = D["HT0043_T_1_4_5"].C;
				D["HT0043_T_1_1_9"].C = (D["HT0043_T_1_1_1"].C != 0) ? Utility.RoundDown(D["HT0043_T_1_1_7"].C / D["HT0043_T_1_1_1"].C * 100, -3) : 0;

				for(int i = 0;i < D.T.Tables["HT00431"].Rows.Count;i++) {
					DataRow r = D.T.Tables["HT00431"].Rows[i];
					r.BeginEdit();
					r["C5"] = ((int)r["C6"] == 0) ? 0 : 4;
					r["C9"] = ((int)r["C10"] == 0) ? 0 : 4;
					r["C18"] = ((int)r["C19"] == 0) ? 0 : 4;
					// C15 is 30 percent of C14, passed to RoundDown with 0 digits. (decimal)0.3
					// converts the double literal, so C14=1001 gives 300.3 before rounding.
					r["C15"] = Utility.RoundDown((decimal)r["C14"] * (decimal)0.3,0);

					string c2 = r["C2"].ToString();
					// C23 codes the asset label in C2 as 1 or 2, and C24 codes C16 as 1 or 2.
					// Anything else gives 0.
					switch(c2) {
						case "器具備品":
							r["C23"] = 1;
							break;
						case "建物附属設備":
							r["C23"] = 2;
							break;
						default:
							r["C23"] = 0;
							break;
					}
					string c16 = r["C16"].ToString();
					switch(c16) {
						case "償　却":
							r["C24"] = 1;
							break;
						case "準備金":
							r["C24"] = 2;
							break;
						default:
							r["C24"] = 0;
							break;
					}
					r.EndEdit();
				}
			} catch(Exception e) {
				throw e;
			}
		}

		#endregion
	}
}
