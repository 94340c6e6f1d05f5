/*
 * Fills the C06524 form in DataManager D. It copies the business-year start and end dates from the
 * X_JIGYONENDO fields. It then walks the rows of tables C065241 and C065242 in VIEWIDX order,
 * writing each row's C6 percentage and C10 sum and adding column totals into the T_2 and T_3
 * fields. Those totals feed the section 1 lines, a combined percentage, and the amount
 * C06524_T_1_2_14, which ProportionalAllocationCalculator reads. ClearFields must run first
 * because the totals are built with +=. One flag, shared by both tables, records content past the
 * fifth row and is written to C06524_T_5_1_1.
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
	public class BusinessPeriodTotalsCalculator : ICalculate
	{
        #region プロパティ
        /// <summary>
        /// Form code for this calculator; every D key written here starts with it.
        /// </summary>
        public string FormName
        {
            get { return "C06524"; }
        }
        #endregion

        /// <summary>
        /// 計算
        /// </summary>
        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
                // Zeroes the T_2 and T_3 totals and empties the flag, so a repeated call does not
                // add onto the previous run's sums.
                ClearFields(D);
                int i = 0;
                // Shared by both loops, so content past the fifth row of either table alone is
                // enough to set it.
                bool useSheet2 = false;
                D["C06524_T_1_1_2"].C = D["X_JIGYONENDOFROMyy"].C;
                D["C06524_T_1_1_3"].C = D["X_JIGYONENDOFROMmm"].C;
                D["C06524_T_1_1_4"].C = D["X_JIGYONENDOFROMdd"].C;
                D["C06524_T_1_1_6"].C = D["X_JIGYONENDOTOyy"].C;
                D["C06524_T_1_1_7"].C = D["X_JIGYONENDOTOmm"].C;
                D["C06524_T_1_1_8"].C = D["X_JIGYONENDOTOdd"].C;
                // Set to 4 when the copied start year is nonzero and 0 otherwise; the next line
                // does the same for the end year.
                D["C06524_T_1_1_1"].C = (D["C06524_T_1_1_2"].C != 0M) ? 4 : 0;
                D["C06524_T_1_1_5"].C = (D["C06524_T_1_1_6"].C != 0M) ? 4 : 0;
                D["C06524_T_2_1_1"].C = (D["C06524_T_2_1_2"].C != 0M) ? 4 : 0;
                D["C06524_T_2_1_5"].C = (D["C06524_T_2_1_6"].C != 0M) ? 4 : 0;

                // An empty filter selects every row, and sorting by VIEWIDX makes i the row's
                // position in that order rather than its storage order.
                DataRow[] rows = D.T.Tables["C065241"].Select("", "VIEWIDX");
                foreach (DataRow row in rows)
                {
                    i++;
                    row.BeginEdit();
                    // Guards the division C6 = C5 / (C3 − C4) × 100, passed to Utility.RoundUp
                    // with 0 digits. Example: C3 500, C4 100 and C5 100 give 100 / 400 × 100 = 25.
                    // When C3 equals C4 the row gets 0. A DBNull in any cast cell throws
                    // InvalidCastException, which the catch rethrows.
                    if ((decimal)row["C3"] - (decimal)row["C4"] != 0M)
                    {
                        row["C6"] = Utility.RoundUp(
                            (decimal)row["C5"] / ((decimal)row["C3"] - (decimal)row["C4"]) * 100M, 0);
                    }
                    else
                    {
                        row["C6"] = 0;
                    }
                    row["C10"] = (decimal)row["C8"] + (decimal)row["C9"];
                    D["C06524_T_2_1_1"].C += (decimal)row["C3"];
                    D["C06524_T_2_1_2"].C += (decimal)row["C4"];
                    D["C06524_T_2_1_3"].C += (decimal)row["C7"];
                    D["C06524_T_2_1_4"].C += (decimal)row["C8"];
                    D["C06524_T_2_1_5"].C += (decimal)row["C9"];
                    D["C06524_T_2_1_6"].C += (decimal)row["C10"];
                    // Only rows from the sixth on are tested, and the test runs after C6 and C10
                    // are written, so a computed nonzero value counts as content. "".Equals is
                    // false for a DBNull cell, so a null C1 or C2 also sets the flag.
                    if (!useSheet2 && i > 5)
                    {
                        if (!"".Equals(row["C1"]) ||
                            !"".Equals(row["C2"]) ||
                            0M != (decimal)row["C3"] ||
                            0M != (decimal)row["C4"] ||
                            0M != (decimal)row["C5"] ||
                            0M != (decimal)row["C6"] ||
                            0M != (decimal)row["C7"] ||
                            0M != (decimal)row["C8"] ||
                            0M != (decimal)row["C9"] ||
                            0M != (decimal)row["C10"])
                        {
                            useSheet2 = true;
                        }
                    }
                    row.EndEdit();
                }

                // Repeats the first loop's arithmetic but adds into the T_3 fields; i is reset so
                // this table's own first five rows are exempt from the flag test.
                rows = D.T.Tables["C065242"].Select("", "VIEWIDX");
                i = 0;
                foreach (DataRow row in rows)
                {
                    i++;
                    row.BeginEdit();
                    if ((decimal)row["C3"] - (decimal)row["C4"] != 0M)
                    {
                        row["C6"] = Utility.RoundUp(
                            (decimal)row["C5"] / ((decimal)row["C3"] - (decimal)row["C4"]) * 100M, 0);
                    }
                    else
                    {
                        row["C6"] = 0;
                    }
                    row["C10"] = (decimal)row["C8"] + (decimal)row["C9"];
                    D["C06524_T_3_1_1"].C += (decimal)row["C3"];
                    D["C06524_T_3_1_2"].C += (decimal)row["C4"];
                    D["C06524_T_3_1_3"].C += (decimal)row["C7"];
                    D["C06524_T_3_1_4"].C += (decimal)row["C8"];
                    D["C06524_T_3_1_5"].C += (decimal)row["C9"];
                    D["C06524_T_3_1_6"].C += (decimal)row["C10"];
                    if (!useSheet2 && i > 5)
                    {
                        if (!"".Equals(row["C1"]) ||
                            !"".Equals(row["C2"]) ||
                            0M != (decimal)row["C3"] ||
                            0M != (decimal)row["C4"] ||
                            0M != (decimal)row["C5"] ||
                            0M != (decimal)row["C6"] ||
                            0M != (decimal)row["C7"] ||
                            0M != (decimal)row["C8"] ||
                            0M != (decimal)row["C9"] ||
                            0M != (decimal)row["C10"])
                        {
                            useSheet2 = true;
                        }
                    }
                    row.EndEdit();
                }

                if (useSheet2)
                {
                    D["C06524_T_5_1_1"].S = "1";
                }
                // T_1_1_9 and T_1_2_9 are not set here, so the 11 lines subtract the row totals
                // from whatever those fields already hold.
                D["C06524_T_1_1_10"].C = D["C06524_T_2_1_6"].C;
                D["C06524_T_1_2_10"].C = D["C06524_T_3_1_6"].C;
                D["C06524_T_1_1_11"].C = D["C06524_T_1_1_9"].C - D["C06524_T_1_1_10"].C;
                D["C06524_T_1_2_11"].C = D["C06524_T_1_2_9"].C - D["C06524_T_1_2_10"].C;
                D["C06524_T_1_1_12"].C = D["C06524_T_2_1_3"].C;
                D["C06524_T_1_2_12"].C = D["C06524_T_3_1_3"].C;
                // Percentage of the combined 12 lines over the combined 11 lines, or 0 when that
                // divisor is zero.
                if (D["C06524_T_1_1_11"].C + D["C06524_T_1_2_11"].C != 0M)
                {
                    D["C06524_T_1_2_13"].C = Utility.RoundUp((D["C06524_T_1_1_12"].C + D["C06524_T_1_2_12"].C) / (D["C06524_T_1_1_11"].C + D["C06524_T_1_2_11"].C) * 100M, 0);
                }
                else
                {
                    D["C06524_T_1_2_13"].C = 0;
                }
                // Same ratio, unrounded, which must exceed 50 percent strictly. Example: 12 lines
                // totalling 60 over 11 lines totalling 100 give 0.6, so T_1_2_14 =
                // Utility.RoundDown(C06520_T_1_2_3 × 0.6, 0), and 1000 gives 600. A ratio of
                // exactly 0.5 gives 0.
                if (D["C06524_T_1_1_11"].C + D["C06524_T_1_2_11"].C != 0M)
                {
                    decimal calc = (D["C06524_T_1_1_12"].C + D["C06524_T_1_2_12"].C) / (D["C06524_T_1_1_11"].C + D["C06524_T_1_2_11"].C);
                    if (calc * 100 > 50.0M)
                    {
                        D["C06524_T_1_2_14"].C = Utility.RoundDown(D["C06520_T_1_2_3"].C * calc, 0);
                    }
                    else
                    {
                        D["C06524_T_1_2_14"].C = 0M;
                    }
                }
                else
                {
                    D["C06524_T_1_2_14"].C = 0M;
                }
            }
            catch (System.Exception exception_)
            {
                throw exception_;
            }
        }
        /// <summary>
        /// Resets only the summed fields and the flag; every other output is overwritten by plain
        /// assignment in Calculate.
        /// </summary>
        private void ClearFields(DataManager D_)
        {
            D_["C06524_T_2_1_1"].C = 0M;
            D_["C06524_T_2_1_2"].C = 0M;
            D_["C06524_T_2_1_3"].C = 0M;
            D_["C06524_T_2_1_4"].C = 0M;
            D_["C06524_T_2_1_5"].C = 0M;
            D_["C06524_T_2_1_6"].C = 0M;
            D_["C06524_T_3_1_1"].C = 0M;
            D_["C06524_T_3_1_2"].C = 0M;
            D_["C06524_T_3_1_3"].C = 0M;
            D_["C06524_T_3_1_4"].C = 0M;
            D_["C06524_T_3_1_5"].C = 0M;
            D_["C06524_T_3_1_6"].C = 0M;
            D_["C06524_T_5_1_1"].S = "";
        }
    }
}
