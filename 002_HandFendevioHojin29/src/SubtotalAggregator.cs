/*
 * Sums rows of two tables into the C06532 form: C3 of C065321 into C06532_T_1_1_1, and C3 and C4
 * of C065322 into C06532_T_2_1_1 and C06532_T_2_1_2. ReserveDeductionCalculator reads these three
 * totals when the C06532 menu entry is visible. C06532_T_5_1_1 becomes "1" when either table has
 * content after its tenth row.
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
	public class SubtotalAggregator : ICalculate
	{
        #region プロパティ
        public string FormName
        {
            get { return "C06532"; }
        }
        #endregion

        /// <summary>
        /// 計算
        /// </summary>
        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
                // All three totals are built with +=, so they must be zeroed first.
                ClearFields(D);
                int i = 0;
                bool useSheet = false;
                DataRow[] rows = D.T.Tables["C065321"].Select("", "VIEWIDX");
                foreach (DataRow row in rows)
                {
                    i++;
                    D["C06532_T_1_1_1"].C += (decimal)row["C3"];
                    // Column types differ between the tables. Here C4 is int and C5 decimal, while
                    // in C065322 C4 is decimal and C5 int; a mismatched cast throws
                    // InvalidCastException.
                    if (!useSheet && i > 10)
                    {
                        if (!"".Equals(row["C1"]) ||
                            !"".Equals(row["C2"]) ||
                            0M != (decimal)row["C3"] ||
                            0 != (int)row["C4"] ||
                            0M != (decimal)row["C5"] ||
                            !"".Equals(row["C6"]))
                        {
                            useSheet = true;
                        }
                    }
                }

                rows = D.T.Tables["C065322"].Select("", "VIEWIDX");
                i = 0;
                foreach (DataRow row in rows)
                {
                    i++;
                    D["C06532_T_2_1_1"].C += (decimal)row["C3"];
                    D["C06532_T_2_1_2"].C += (decimal)row["C4"];
                    if (!useSheet && i > 10)
                    {
                        if (!"".Equals(row["C1"]) ||
                            !"".Equals(row["C2"]) ||
                            0M != (decimal)row["C3"] ||
                            0M != (decimal)row["C4"] ||
                            0 != (int)row["C5"] ||
                            0M != (decimal)row["C6"] ||
                            !"".Equals(row["C7"]))
                        {
                            useSheet = true;
                        }
                    }
                }

                // The flag is only ever set to "1". When neither table has content past its tenth
                // row, the field keeps the empty value from ClearFields.
                if (useSheet)
                {
                    D["C06532_T_5_1_1"].S = "1";
                }
            }
            catch (System.Exception exception_)
            {
                throw exception_;
            }
        }
        private void ClearFields(DataManager D_)
        {
            D_["C06532_T_1_1_1"].C = 0M;
            D_["C06532_T_2_1_1"].C = 0M;
            D_["C06532_T_2_1_2"].C = 0M;
            D_["C06532_T_5_1_1"].S = "";
        }
    }
}
