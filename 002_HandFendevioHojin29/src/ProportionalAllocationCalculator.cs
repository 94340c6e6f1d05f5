using System;
using System.Windows.Forms;
using System.Data;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabbedMdi;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
	public class ProportionalAllocationCalculator : ICalculate
	{
        #region プロパティ
        public string FormName
        {
            get { return "C06523"; }
        }
        #endregion

		public void Calculate(DataManager D, EventArgs eventArgs_)
		{
            try
            {
                bool isLandBuilding = false;
                bool isLandTransfer = false;
                DataRow[] rows = D.T.Tables["MainMenu"].Select("ID = 'C06522' AND KUBUN = 'TIHOU'");
                if (rows.Length > 0 && (bool)rows[0]["VISIBLE"])
                {
                    isLandBuilding = true;
                }
                rows = D.T.Tables["MainMenu"].Select("ID = 'C06524' AND KUBUN = 'TIHOU'");
                if (rows.Length > 0 && (bool)rows[0]["VISIBLE"])
                {
                    isLandTransfer = true;
                }

                D["C06523_T_2_1_1"].C = (D["C06523_T_2_1_2"].C != 0M) ? D["C06520_T_2_4_1"].C : 0;
                D["C06523_T_2_1_3"].C = (D["C06523_T_2_1_6"].C + D["C06523_T_2_1_4"].C != 0M) ? D["C06520_T_2_4_2"].C : 0;
                D["C06523_T_2_1_5"].C = D["C06523_T_2_1_3"].C + D["C06523_T_2_1_6"].C - D["C06523_T_2_1_4"].C;
                D["C06523_T_2_1_7"].C = (D["C06523_T_2_1_6"].C + D["C06523_T_2_1_4"].C != 0M) ? D["C06520_T_2_4_1"].C : 0;
                D["C06523_T_2_1_8"].C = (D["C06523_T_2_1_6"].C + D["C06523_T_2_1_4"].C != 0M) ? D["H05010_T_3_5_2"].C : 0;
                D["C06523_T_2_1_9"].C = D["C06523_T_2_1_7"].C + D["C06523_T_2_1_8"].C;
                D["C06523_T_2_1_10"].C = Math.Max(D["C06523_T_2_1_5"].C, D["C06523_T_2_1_9"].C);
                D["C06523_T_1_1_2"].C = isLandTransfer ? D["C06524_T_1_2_14"].C : 0;
                D["C06523_T_1_2_1"].C = 0;
                // T_1_2_1 stays 0 unless all of these hold: the C06522 part is visible, the
                // section 3 inputs sum to 0, the text is not "従業者数あん分", and C06522_T_2_2_1 lies
                // strictly between 0 and C06522_T_1_2_2. Example: T_1_2_2 of 10 and T_2_2_1 of 4
                // give RoundDown((10 − 4) / 10 × 100) = 60.
                if (isLandBuilding && 0M == D["C06523_T_3_2_1"].C + D["C06523_T_3_2_2"].C && !(D["C06522_T_2_2_2"].S == "従業者数あん分") && (D["C06522_T_1_2_2"].C - D["C06522_T_2_2_1"].C) > 0M && D["C06522_T_2_2_1"].C > 0M && D["C06522_T_1_2_2"].C != 0M)
                {
                    D["C06523_T_1_2_1"].C = Utility.RoundDown((D["C06522_T_1_2_2"].C - D["C06522_T_2_2_1"].C) / D["C06522_T_1_2_2"].C * 100M, 0);
                }
                D["C06523_T_1_1_4"].C = 0;
                // Chooses a ratio to apply to C06520_T_1_2_3 − C06524_T_1_2_14. The "従業者数あん分" text
                // selects T_2_2_1 / T_1_2_2. Otherwise T_2_2_3 / T_2_2_4 applies when the
                // difference or T_2_2_1 is not positive, or T_1_2_1 is below 50. The remaining
                // case uses T_2_2_1 / T_1_2_2. Example: 1000 − 600 = 400 with T_1_2_1 at 60 gives
                // 400 × 4 / 10 = 160.
                if (isLandBuilding && 0M == D["C06523_T_3_2_1"].C + D["C06523_T_3_2_2"].C)
                {
                    if (D["C06522_T_2_2_2"].S == "従業者数あん分")
                    {
                        if (D["C06522_T_1_2_2"].C != 0M)
                        {
                            D["C06523_T_1_1_4"].C = Utility.RoundDown((D["C06520_T_1_2_3"].C - D["C06524_T_1_2_14"].C) * D["C06522_T_2_2_1"].C / D["C06522_T_1_2_2"].C, 0);
                        }
                    }
                    else if ((D["C06522_T_1_2_2"].C - D["C06522_T_2_2_1"].C) <= 0M || D["C06522_T_2_2_1"].C <= 0M || D["C06523_T_1_2_1"].C < 50)
                    {
                        if (D["C06522_T_2_2_4"].C != 0M)
                        {
                            D["C06523_T_1_1_4"].C = Utility.RoundDown((D["C06520_T_1_2_3"].C - D["C06524_T_1_2_14"].C) * D["C06522_T_2_2_3"].C / D["C06522_T_2_2_4"].C, 0);
                        }
                    }
                    else if (D["C06522_T_1_2_2"].C != 0M)
                    {
                        D["C06523_T_1_1_4"].C = Utility.RoundDown((D["C06520_T_1_2_3"].C - D["C06524_T_1_2_14"].C) * D["C06522_T_2_2_1"].C / D["C06522_T_1_2_2"].C, 0);
                    }
                }
                D["C06523_T_1_1_1"].C = 0M;
                if (D["C06523_T_1_1_2"].C != 0M || D["C06523_T_1_1_4"].C != 0M || D["C06523_T_1_2_2"].C != 0M)
                {
                    D["C06523_T_1_1_1"].C = D["C06520_T_1_2_3"].C;
                }
                D["C06523_T_1_1_3"].C = D["C06523_T_1_1_1"].C - D["C06523_T_1_1_2"].C;
                D["C06523_T_1_1_5"].C = D["C06523_T_1_1_3"].C - D["C06523_T_1_1_4"].C;
                D["C06523_T_1_1_6"].C = (D["C06523_T_1_2_3"].C != 0M) ? Utility.RoundDown(D["C06523_T_1_1_5"].C * D["C06523_T_1_2_2"].C / D["C06523_T_1_2_3"].C, 0) : 0;
                D["C06523_T_2_2_1"].C = 0;
                if (D["C06523_T_2_2_2"].C + D["C06523_T_2_2_3"].C != 0M || D["C06523_T_2_2_4"].C + D["C06523_T_2_2_5"].C != 0M)
                {
                    D["C06523_T_2_2_1"].C = (D["C06523_T_1_1_1"].C == 0M) ? D["C06520_T_1_2_3"].C : D["C06523_T_1_1_5"].C - D["C06523_T_1_1_6"].C;
                }
                // Priority order: an entered T_2_2_7 wins, then the 4/5 ratio when both parts are
                // nonzero, then the 2/3 ratio; with none of these, the result is 0.
                D["C06523_T_2_2_6"].C = 0;
                if (D["C06523_T_2_2_7"].C != 0M)
                {
                    D["C06523_T_2_2_6"].C = D["C06523_T_2_2_7"].C;
                }
                else if (D["C06523_T_2_2_4"].C != 0M && D["C06523_T_2_2_5"].C != 0M)
                {
                    D["C06523_T_2_2_6"].C = Utility.RoundDown(D["C06523_T_2_2_1"].C * D["C06523_T_2_2_4"].C / D["C06523_T_2_2_5"].C, 0);
                }
                else if (D["C06523_T_2_2_3"].C != 0M)
                {
                    D["C06523_T_2_2_6"].C = Utility.RoundDown(D["C06523_T_2_2_1"].C * D["C06523_T_2_2_2"].C / D["C06523_T_2_2_3"].C, 0);
                }
                D["C06523_T_1_1_7"].C = (D["C06523_T_1_1_5"].C != 0M) ? D["C06523_T_2_2_6"].C : 0;
                D["C06523_T_1_1_8"].C = D["C06523_T_1_1_2"].C + D["C06523_T_1_1_4"].C + D["C06523_T_1_1_6"].C + D["C06523_T_1_1_7"].C;
                D["C06523_T_3_1_1"].C = (D["C06523_T_3_2_1"].C + D["C06523_T_3_2_2"].C != 0M) ? D["C06520_T_1_2_3"].C : 0;
                // When the divisor is zero, C06523_T_3_1_2 is set to zero. The same holds for
                // C06523_T_3_1_4 below.
                D["C06523_T_3_1_2"].C = 0;
                if (D["C06523_T_3_2_2"].C != 0M)
                {
                    D["C06523_T_3_1_2"].C = Utility.RoundDown(D["C06523_T_3_1_1"].C * D["C06523_T_3_2_1"].C / D["C06523_T_3_2_2"].C, 0);
                }
                D["C06523_T_3_1_3"].C = D["C06523_T_3_1_1"].C - D["C06523_T_3_1_2"].C;
                D["C06523_T_3_1_4"].C = 0;
                if (D["C06523_T_3_2_4"].C != 0M)
                {
                    D["C06523_T_3_1_4"].C = Utility.RoundDown(D["C06523_T_3_1_3"].C * D["C06523_T_3_2_3"].C / D["C06523_T_3_2_4"].C, 0);
                }
                D["C06523_T_3_1_5"].C = D["C06523_T_3_1_2"].C + D["C06523_T_3_1_4"].C;
            }
            catch (System.Exception exception_)
            {
                throw exception_;
            }
        }
    }
}
