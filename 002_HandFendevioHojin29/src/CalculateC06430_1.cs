/*
 * Fills the C06430 fields from the Tokyo rows (codes 48 and 49) of CJIGYO1, taken in VIEWIDX
 * order, using tblFlg as a three-state scan.
 */
using System;
using System.Data;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29 {
	/// <summary>
	/// CalculateC06430_1 の概要の説明です。
	/// </summary>
	public class CalculateC06430_1 : Lambda.ICalculate {

		public string FormName {
			get { return "C06430"; }
		}

		public void Calculate(DataManager D, System.EventArgs eventArgs_) {
			try {

				// Cleared first so a run with no Tokyo rows leaves the schedule blank rather than
				// stale.
				D["C06430_T_1_1_1"].SS = "";
				D["C06430_T_1_2_1"].C = 0;
				D["C06430_T_1_2_2"].C = 0;
				D["C06430_T_1_2_3"].SS = "";
				D["C06430_T_1_2_4"].C = 0;
				D["C06430_T_1_2_5"].SS = "";
				D["C06430_T_1_2_6"].C = 0;

				int tblFlg = 0;
				int amariCnt = 0;
				DataRow[] wRows;
				wRows = D.T.Tables["CJIGYO1"].Select("(C3 = '48') or (C3 = '49')", "VIEWIDX");
				for(int i=0;i<wRows.Length;i++){
					// State 0 copies the first row and records a 48 start in 1_2_2. State 1 waits
					// for the next 49 row and copies its C1 and C6. State 2 counts further 49
					// rows. Example: 48, 49, 49, 49 gives 1_2_2 = 1 and a count of 2.
					switch (tblFlg) {
						case 0:
							D["C06430_T_1_1_1"].S = wRows[i]["C6"].ToString();
							D["C06430_T_1_2_1"].C = (int)wRows[i]["C8"];
							D["C06430_T_1_2_6"].C = (decimal)wRows[i]["C26"];
							if (wRows[i]["C3"].ToString() == "48") {
								D["C06430_T_1_2_2"].C = 1;
							}
							tblFlg = 1;
							break;
						case 2:
							if (wRows[i]["C3"].ToString() == "49") {
								amariCnt++;
							}
							break;
						case 1:
							if (wRows[i]["C3"].ToString() == "49") {
								D["C06430_T_1_2_3"].S = wRows[i]["C1"].ToString();
								D["C06430_T_1_2_5"].S = wRows[i]["C6"].ToString().Replace("\r\n", "");
								tblFlg = 2;
							}
							break;
					}
				}
				D["C06430_T_1_2_4"].C = amariCnt;
			}catch(Exception ex){
				throw ex;
			}
		}
	}
}
