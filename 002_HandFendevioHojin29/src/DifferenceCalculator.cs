/*
 * Sums column C4 of tables C065401 and C065402 into C06540_T_1_1_1 and C06540_T_2_1_1, and stores
 * first minus second in C06540_T_2_1_2. The difference may stay negative only when the MainMenu
 * row for C06522 with KUBUN TIHOU is visible; otherwise it goes through Utility.NegativeToZero.
 * C06540_T_5_1_1 becomes "1" when either table has content after its tenth row.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabbedMdi;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
	public class DifferenceCalculator : ICalculate
	{
        #region プロパティ
        public string FormName
        {
            get { return "C06540"; }
        }
        #endregion
        /// <summary>
        /// 計算
        /// </summary>
        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
                bool isLandBuilding = false;
                // A missing row and a VISIBLE of false both leave isLandBuilding false. The (bool)
                // cast needs VISIBLE to hold a bool.
                DataRow[] rows = D.T.Tables["MainMenu"].Select("ID = 'C06522' AND KUBUN = 'TIHOU'");
                if (rows.Length > 0 && (bool)rows[0]["VISIBLE"])
                {
                    isLandBuilding = true;
                }

                // Must come before the loops, since both sums use += and would otherwise grow from
                // the previous run.
                ClearFields(D);
                int i = 0;
                bool useSheet = false;
                rows = D.T.Tables["C065401"].Select("", "VIEWIDX");
                foreach (DataRow row in rows)
                {
                    i++;
                    D["C06540_T_1_1_1"].C += (decimal)row["C4"];
                    // Rows up to the tenth in VIEWIDX order never set the flag. From the eleventh
                    // on, any non-empty text or nonzero amount does, and the flag carries into the
                    // second table's loop.
                    if (!useSheet && i > 10)
                    {
                        if (!"".Equals(row["C1"]) ||
                            !"".Equals(row["C2"]) ||
                            !"".Equals(row["C3"]) ||
                            0M != (decimal)row["C4"] ||
                            0M != (decimal)row["C5"] ||
                            !"".Equals(row["C6"]))
                        {
                            useSheet = true;
                        }
                    }
                }
                rows = D.T.Tables["C065402"].Select("", "VIEWIDX");
                i = 0;
                foreach (DataRow row in rows)
                {
                    i++;
                    D["C06540_T_2_1_1"].C += (decimal)row["C4"];
                    if (!useSheet && i > 10)
                    {
                        if (!"".Equals(row["C1"]) ||
                            !"".Equals(row["C2"]) ||
                            !"".Equals(row["C3"]) ||
                            0M != (decimal)row["C4"] ||
                            0M != (decimal)row["C5"] ||
                            !"".Equals(row["C6"]))
                        {
                            useSheet = true;
                        }
                    }
                }
                // Example: totals 300 and 500 give −200 when isLandBuilding is true, and
                // NegativeToZero(−200) otherwise.
                D["C06540_T_2_1_2"].C = (isLandBuilding) ?
                    D["C06540_T_1_1_1"].C - D["C06540_T_2_1_1"].C :
                    Utility.NegativeToZero(D["C06540_T_1_1_1"].C - D["C06540_T_2_1_1"].C);
                if (useSheet)
                {
                    D["C06540_T_5_1_1"].S = "1";
                }
            }
            catch (System.Exception exception_)
            {
                throw exception_;
            }
        }
        private void ClearFields(DataManager D_)
        {
            D_["C06540_T_1_1_1"].C = 0M;
            D_["C06540_T_2_1_1"].C = 0M;
            D_["C06540_T_5_1_1"].S = "";
        }
    }
}
