/*
 * Derives columns for each HT00481 row: five 4-or-0 flags, a percentage amount of C15 at the rate
 * in C16, and a category code from C1 that routes C2 into one of two text columns. It also sets
 * codes for the rate, the C18 label and two 有/無 answers. Rows are independent, and no form totals
 * are computed.
 */
using System;
using System.Data;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29{
	/// <summary>
	/// CalculateHT0048 の概要の説明です。
	/// </summary>
	class CalculateHT0048 : ICalculate{
		#region ICalculate メンバ

		public string FormName{
			get{
				return "HT0048";
			}
		}

		public void Calculate(DataManager D, EventArgs eventArgs_) {
			try {
				for(int i = 0;i < D.T.Tables["HT00481"].Rows.Count;i++) {
					DataRow r = D.T.Tables["HT00481"].Rows[i];
					r.BeginEdit();
					r["C6"] = ((int)r["C7"] == 0) ? 0 : 4;
					r["C10"] = ((int)r["C11"] == 0) ? 0 : 4;
					// An empty C16 gives 0. For example, C15=6000 with C16="20" gives 1200 before
					// RoundDown with 0 digits. A non-numeric C16 makes Convert.ToInt32 throw.
					r["C17"] = (r["C16"].ToString() == "") ? 0 : Utility.RoundDown((decimal)r["C15"] * Convert.ToInt32(r["C16"].ToString()) / 100, 0);
					// Each of these flags is 4 when its paired source column is nonzero and 0
					// otherwise.
					r["C19"] = ((int)r["C20"] == 0) ? 0 : 4;
					r["C24"] = ((int)r["C25"] == 0) ? 0 : 4;
					r["C28"] = ((int)r["C29"] == 0) ? 0 : 4;
					r["C33"] = ((int)r["C34"] == 0) ? 0 : 4;

					string c1 = r["C1"].ToString();
					switch(c1){
						case "43条の2":
							r["C38"] = 1;
							break;
						case "68条の17":
							r["C38"] = 2;
							break;
						default:
							r["C38"] = 0;
							break;
					}
					// C38 is read back as the value just proposed. With code 0, both C39 and C40
					// are set to empty.
					r["C39"] = ((int)r["C38"] == 1) ? r["C2"].ToString() : "";
					r["C40"] = ((int)r["C38"] == 2) ? r["C2"].ToString() : "";


					string c16 = r["C16"].ToString();
					// C41 codes the rate as 20→1 and 25→2. Other rates give 0, but C17 is still
					// computed from them.
					switch(c16) {
						case "20":
							r["C41"] = 1;
							break;
						case "25":
							r["C41"] = 2;
							break;
						default:
							r["C41"] = 0;
							break;
					}

					string c18 = r["C18"].ToString();
					switch(c18) {
						case "償　却":
							r["C42"] = 1;
							break;
						case "準備金":
							r["C42"] = 2;
							break;
						default:
							r["C42"] = 0;
							break;
					}

					// C43 and C44 code "有"/"無" in C23 and C32 as 1/2, and anything else as 0.
					string c23 = r["C23"].ToString();
					switch(c23) {
						case "有":
							r["C43"] = 1;
							break;
						case "無":
							r["C43"] = 2;
							break;
						default:
							r["C43"] = 0;
							break;
					}

					string c32 = r["C32"].ToString();
					switch(c32) {
						case "有":
							r["C44"] = 1;
							break;
						case "無":
							r["C44"] = 2;
							break;
						default:
							r["C44"] = 0;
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
