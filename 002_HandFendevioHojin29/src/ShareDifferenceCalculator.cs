/*
 * Processes tables C065501 and C065502 for the C06550 form. For each row it writes C5 and C9 from
 * whether C6 and C10 are nonzero, and it sums C13 per table into C06550_T_1_1_1 and
 * C06550_T_2_1_1. Their difference goes to C06550_T_2_1_2. It may stay negative only when the
 * C06522 menu entry is visible, as in DifferenceCalculator. A flag shared by both tables, in
 * C06550_T_5_1_1, marks content after the tenth row.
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
	public class ShareDifferenceCalculator : ICalculate
	{
        #region プロパティ
        public string FormName
        {
            get { return "C06550"; }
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
                DataRow[] rows = D.T.Tables["MainMenu"].Select("ID = 'C06522' AND KUBUN = 'TIHOU'");
                if (rows.Length > 0 && (bool)rows[0]["VISIBLE"])
                {
                    isLandBuilding = true;
                }

                // The sums use += and the flag is only ever set to "1", so both must be reset
                // before the loops.
                ClearFields(D);
                int i = 0;
                bool useSheet = false;
                rows = D.T.Tables["C065501"].Select("", "VIEWIDX");
                foreach (DataRow row in rows)
                {
                    i++;
                    row.BeginEdit();
                    // Example: C6 = 3 gives C5 = 4, and C6 = 0 gives C5 = 0. C6 and C10 must hold
                    // int, or the cast throws.
                    row["C5"] = ((int)row["C6"] != 0) ? 4 : 0;
                    row["C9"] = ((int)row["C10"] != 0) ? 4 : 0;
                    D["C06550_T_1_1_1"].C += (decimal)row["C13"];
                    // C5 and C9 are left out of the test because they follow from C6 and C10. From
                    // the eleventh row on, any text, nonzero count or nonzero amount sets the
                    // flag.
                    if (!useSheet && i > 10)
                    {
                        if (!"".Equals(row["C1"]) ||
                            !"".Equals(row["C2"]) ||
                            !"".Equals(row["C3"]) ||
                            !"".Equals(row["C4"]) ||
                            0 != (int)row["C6"] ||
                            0 != (int)row["C7"] ||
                            0 != (int)row["C8"] ||
                            0 != (int)row["C10"] ||
                            0 != (int)row["C11"] ||
                            0 != (int)row["C12"] ||
                            0M != (decimal)row["C13"] ||
                            !"".Equals(row["C14"]))
                        {
                            useSheet = true;
                        }
                    }
                    row.EndEdit();
                }

                // i restarts so this table's first ten rows are also exempt. The flag is not
                // reset, so content found in the first table carries over.
                rows = D.T.Tables["C065502"].Select("", "VIEWIDX");
                i = 0;
                foreach (DataRow row in rows)
                {
                    i++;
                    row.BeginEdit();
                    row["C5"] = ((int)row["C6"] != 0) ? 4 : 0;
                    row["C9"] = ((int)row["C10"] != 0) ? 4 : 0;
                    D["C06550_T_2_1_1"].C += (decimal)row["C13"];
                    if (!useSheet && i > 10)
                    {
                        if (!"".Equals(row["C1"]) ||
                            !"".Equals(row["C2"]) ||
                            !"".Equals(row["C3"]) ||
                            !"".Equals(row["C4"]) ||
                            0 != (int)row["C6"] ||
                            0 != (int)row["C7"] ||
                            0 != (int)row["C8"] ||
                            0 != (int)row["C10"] ||
                            0 != (int)row["C11"] ||
                            0 != (int)row["C12"] ||
                            0M != (decimal)row["C13"] ||
                            !"".Equals(row["C14"]))
                        {
                            useSheet = true;
                        }
                    }
                    row.EndEdit();
                }
                // Example: totals 200 and 350 give −150 when the C06522 entry is visible, and
                // NegativeToZero(−150) otherwise.
                D["C06550_T_2_1_2"].C = (isLandBuilding) ?
                    D["C06550_T_1_1_1"].C - D["C06550_T_2_1_1"].C :
                    Utility.NegativeToZero(D["C06550_T_1_1_1"].C - D["C06550_T_2_1_1"].C);
                if (useSheet)
                {
                    D["C06550_T_5_1_1"].S = "1";
                }
            }
            catch (System.Exception exception_)
            {
                throw exception_;
            }
        }
        private void ClearFields(DataManager D_)
        {
            D_["C06550_T_1_1_1"].C = 0M;
            D_["C06550_T_2_1_1"].C = 0M;
            D_["C06550_T_5_1_1"].S = "";
        }
    }
}
