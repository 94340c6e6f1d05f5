using System;
using System.Windows.Forms;
using System.Data;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabbedMdi;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
	public class ReserveDeductionCalculator : ICalculate
	{
        #region プロパティ
        public string FormName
        {
            get { return "C06530"; }
        }
        #endregion

		public void Calculate(DataManager D, EventArgs eventArgs_)
		{
            try
            {
                bool isLandBuilding = false;
                DataRow[] rows = D.T.Tables["MainMenu"].Select("ID = 'C06532' AND KUBUN = 'TIHOU'");
                if (rows.Length > 0 && (bool)rows[0]["VISIBLE"])
                {
                    isLandBuilding = true;
                }

                // Only the row sum and the flag are built up or conditionally set, so only they
                // are reset; every other output is assigned outright.
                ClearFields(D);
                int i = 0;
                bool useSheet = false;
                rows = D.T.Tables["C065301"].Select("", "VIEWIDX");
                foreach (DataRow row in rows)
                {
                    i++;
                    D["C06530_T_1_1_1"].C += (decimal)row["C4"];
                    // Tested from the eleventh row on. C3 is cast as int and C4 as decimal, so a
                    // cell of another type throws InvalidCastException.
                    if (!useSheet && i > 10)
                    {
                        if (!"".Equals(row["C1"]) ||
                            !"".Equals(row["C2"]) ||
                            0 != (int)row["C3"] ||
                            0 != (decimal)row["C4"] ||
                            !"".Equals(row["C5"]))
                        {
                            useSheet = true;
                        }
                    }
                }
                if (useSheet)
                {
                    D["C06530_T_5_1_1"].S = "1";
                }
                D["C06530_T_1_1_3"].C = D["C06530_T_1_1_1"].C + D["C06530_T_1_1_2"].C;
                D["C06530_T_2_1_6"].C = D["C06530_T_2_1_7"].C - D["C06530_T_2_1_8"].C;
                D["C06530_T_2_1_10"].C = D["C06530_T_2_1_1"].C +
                    D["C06530_T_2_1_2"].C +
                    D["C06530_T_2_1_3"].C +
                    D["C06530_T_2_1_4"].C +
                    D["C06530_T_2_1_5"].C +
                    D["C06530_T_2_1_6"].C +
                    D["C06530_T_2_1_9"].C;
                D["C06530_T_2_2_8"].C = D["C06530_T_2_2_1"].C +
                    D["C06530_T_2_2_2"].C +
                    D["C06530_T_2_2_3"].C +
                    D["C06530_T_2_2_4"].C +
                    D["C06530_T_2_2_5"].C +
                    D["C06530_T_2_2_6"].C +
                    D["C06530_T_2_2_7"].C;
                D["C06530_T_2_2_9"].C = D["C06530_T_2_1_10"].C - D["C06530_T_2_2_8"].C;
                D["C06530_T_3_1_1"].C = (isLandBuilding) ? D["C06532_T_1_1_1"].C : 0;
                // Example: 1000 × 0.75 = 750 through RoundDown with 0 digits.
                D["C06530_T_3_1_2"].C = Utility.RoundDown(D["C06530_T_3_1_1"].C * 0.75M, 0);
                D["C06530_T_3_2_1"].C = (isLandBuilding) ? D["C06532_T_2_1_1"].C : 0;
                D["C06530_T_3_2_2"].C = (isLandBuilding) ? D["C06532_T_2_1_2"].C : 0;
                D["C06530_T_3_2_3"].C = Utility.NegativeToZero(Utility.RoundDown(D["C06530_T_3_2_1"].C - D["C06530_T_3_2_2"].C * 0.75M, 0));
                D["C06530_T_3_1_3"].C = D["C06530_T_1_1_3"].C + D["C06530_T_2_2_9"].C + D["C06530_T_3_1_2"].C + D["C06530_T_3_2_3"].C;
            }
            catch (System.Exception exception_)
            {
                throw exception_;
            }
        }
        private void ClearFields(DataManager D_)
        {
            D_["C06530_T_1_1_1"].C = 0M;
            D_["C06530_T_5_1_1"].S = "";
        }
    }
}
