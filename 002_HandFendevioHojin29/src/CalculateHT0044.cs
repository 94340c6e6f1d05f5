/*
 * Derives columns for each HT00441 row: two 4-or-0 flags, a 10 percent amount of C16, and three
 * codes mapped from the labels in C1, C18 and C19. Rows are independent, and no form-level totals
 * are computed.
 */
using System;
using System.Data;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29{
	/// <summary>
	/// CalculateHT0044 の概要の説明です。
	/// </summary>
	class CalculateHT0044 : ICalculate{
		#region ICalculate メンバ

		public string FormName{
			get {
				return "HT0044";
			}
		}

		public void Calculate(DataManager D, EventArgs eventArgs_) {
			try {
				for(int i = 0;i < D.T.Tables["HT00441"].Rows.Count;i++) {
					DataRow r = D.T.Tables["HT00441"].Rows[i];
					r.BeginEdit();
					r["C7"] = ((int)r["C8"] == 0) ? 0 : 4;
					r["C11"] = ((int)r["C12"] == 0) ? 0 : 4;
					// For example, C16=2345 gives 234.5, which is passed to RoundDown with 0
					// digits.
					r["C17"] = Utility.RoundDown((decimal)r["C16"] * 10 / 100, 0);

					string c1 = r["C1"].ToString();
					// Only the two old-style labels get a code. Any other C1 gives 0.
					switch(c1) {
						case "旧44条の5第1項":
							r["C20"] = 1;
							break;
						case "旧68条の26第1項":
							r["C20"] = 2;
							break;
						default:
							r["C20"] = 0;
							break;
					}
					string c18 = r["C18"].ToString();
					switch(c18) {
						case "償　却":
							r["C21"] = 1;
							break;
						case "準備金":
							r["C21"] = 2;
							break;
						default:
							r["C21"] = 0;
							break;
					}
					string c19 = r["C19"].ToString();
					// C22 is 1 for "有", 2 for "無", and 0 for anything else, including empty.
					switch(c19) {
						case "有":
							r["C22"] = 1;
							break;
						case "無":
							r["C22"] = 2;
							break;
						default:
							r["C22"] = 0;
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
