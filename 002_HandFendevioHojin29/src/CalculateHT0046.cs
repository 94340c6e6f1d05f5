/*
 * Derives columns for each HT00461 row: three 4-or-0 flags and a percentage amount of C17 at the
 * rate in C19. It also sets codes for that rate, the C21 label and the C1 label, and copies C2
 * into the column that matches the C1 code.
 */
using System;
using System.Data;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29{
	/// <summary>
	/// CalculateHT0046 の概要の説明です。
	/// </summary>
	class CalculateHT0046 : ICalculate{
		#region ICalculate メンバ

		public string FormName{
			get{
				return "HT0046";
			}
		}
		public void Calculate(DataManager D, EventArgs eventArgs_) {
			try {
				for(int i = 0;i < D.T.Tables["HT00461"].Rows.Count;i++) {
					DataRow r = D.T.Tables["HT00461"].Rows[i];
					r.BeginEdit();
					r["C8"] = ((int)r["C9"] == 0) ? 0 : 4;
					r["C12"] = ((int)r["C13"] == 0) ? 0 : 4;
					string c19 = r["C19"].ToString();
					// An empty C19 gives 0. For example, C17=8000 with C19="25" gives 2000 before
					// RoundDown with 0 digits. The rate code below is 1 for "25", 2 for "50", and
					// 0 otherwise.
					r["C20"] = (c19 == "") ? 0 : Utility.RoundDown((decimal)r["C17"] *  Convert.ToInt32(c19) / 100,0);
					r["C22"] = ((int)r["C23"] == 0) ? 0 : 4;

					switch(c19) {
						case "25":
							r["C33"] = 1;
							break;
						case "50":
							r["C33"] = 2;
							break;
						default:
							r["C33"] = 0;
							break;
					}
					string c21 = r["C21"].ToString();
					switch(c21) {
						case "償　却":
							r["C34"] = 1;
							break;
						case "準備金":
							r["C34"] = 2;
							break;
						default:
							r["C34"] = 0;
							break;
					}
					string c1 = r["C1"].ToString();
					switch(c1) {
						case "42条の10第1項":
							r["C28"] = 1;
							break;
						case "68条の14第1項":
							r["C28"] = 2;
							break;
						default:
							r["C28"] = 0;
							break;
					}
					// C28 was set just above and is read back as the proposed value. With code 0,
					// both C29 and C31 become empty.
					r["C29"] = ((int)r["C28"] == 1) ? r["C2"].ToString() : "";
					r["C31"] = ((int)r["C28"] == 2) ? r["C2"].ToString() : "";					
					r.EndEdit();
				}

			} catch(Exception e) {
				throw e;
			}
		}

		#endregion
	}
}
