/*
 * Recomputes the detail rows of three DataTables in D.T and rolls them into summary fields held in
 * D. Each row of H060101 and H060102 gets a ratio and an amount scaled by it, and its C3, C4 and
 * scaled amount are added to rows 9, 10 or 11 of the summary according to whether C1 is "配", "投"
 * or "割"; rows with any other C1 add nothing. H060103 rows are totalled into T_3_1_1 and T_3_1_2,
 * which become summary row 12. ClearFields must run first because all these totals are built with
 * +=.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 別表六 (一)
    /// </summary>
    public class CalculateH06010 : ICalculate
    {
        #region ICalculate メンバ

        public string FormName
        {
            get
            {
                return "H06010";
            }
        }

        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
                // Zeroes every accumulated total first; without it, each recalculation would add
                // the rows onto the previous run's totals.
                ClearFields(D);

                // Clamps T_1_3_15 at zero and writes it back as text through SS; it is not read
                // again below.
                D["H06010_T_1_3_15"].SS = Utility.NegativeToZero(D["H06010_T_1_3_15"].C).ToString();

                for (int i = 0; i < D.T.Tables["H060101"].Rows.Count; i++)
                {
                    DataRow Ri = D.T.Tables["H060101"].Rows[i];
                    Ri.BeginEdit();
                    // Ratio C6 / C5 is rounded up by Utility.RoundUp with digit argument -3, and a
                    // C5 of 0 gives a ratio of 0 instead of dividing by zero. C5 is unboxed as int
                    // here, then converted for the division.
                    Ri["C7"] = (int)Ri["C5"] != 0 ? Utility.RoundUp(Convert.ToDecimal(Ri["C6"]) / Convert.ToDecimal(Ri["C5"]), -3) : 0M;
                    // The amount C8 is C4 times the ratio, rounded down by Utility.RoundDown with
                    // 0 digits.
                    Ri["C8"] = Utility.RoundDown((decimal)Ri["C4"] * (decimal)Ri["C7"], 0);

                    // 合計行集計
                    D["H06010_T_1_1_9"].C += Ri["C1"].ToString() == "配" ? (decimal)Ri["C3"] : 0M;
                    D["H06010_T_1_2_9"].C += Ri["C1"].ToString() == "配" ? (decimal)Ri["C4"] : 0M;
                    D["H06010_T_1_3_9"].C += Ri["C1"].ToString() == "配" ? (decimal)Ri["C8"] : 0M;

                    D["H06010_T_1_1_10"].C += Ri["C1"].ToString() == "投" ? (decimal)Ri["C3"] : 0M;
                    D["H06010_T_1_2_10"].C += Ri["C1"].ToString() == "投" ? (decimal)Ri["C4"] : 0M;
                    D["H06010_T_1_3_10"].C += Ri["C1"].ToString() == "投" ? (decimal)Ri["C8"] : 0M;

                    D["H06010_T_1_1_11"].C += Ri["C1"].ToString() == "割" ? (decimal)Ri["C3"] : 0M;
                    D["H06010_T_1_2_11"].C += Ri["C1"].ToString() == "割" ? (decimal)Ri["C4"] : 0M;
                    D["H06010_T_1_3_11"].C += Ri["C1"].ToString() == "割" ? (decimal)Ri["C8"] : 0M;
                    Ri.EndEdit();
                }

                for (int i = 0; i < D.T.Tables["H060102"].Rows.Count; i++)
                {
                    DataRow Ri = D.T.Tables["H060102"].Rows[i];
                    Ri.BeginEdit();
                    // C7 is recomputed only when its attribute is 付番: 2 when C3 is nonzero, else
                    // 0. With any other attribute the row keeps the C7 it already has.
                    if ((FieldAttribute)Ri["A_C7"] == FieldAttribute.付番)
                        Ri["C7"] = (decimal)Ri["C3"] != 0M ? 2 : 0;
                    // Spreads the excess of C5 over C6 across C7. A zero C7 gives 0, and Math.Max
                    // keeps the result from going negative when C6 is larger than C5. Example: C5
                    // 100, C6 40, C7 2 gives C8 30.
                    Ri["C8"] = Math.Max((int)Ri["C7"] != 0 ? ((decimal)Ri["C5"] - (decimal)Ri["C6"]) / (int)Ri["C7"] : 0M, 0M);
                    // The ratio is (C6 + C8) / C5, rounded up as in H060101. Continuing the
                    // example, (40 + 30) / 100 = 0.7 before rounding. A zero C5 gives 0.
                    Ri["C9"] = (decimal)Ri["C5"] != 0M ? Utility.RoundUp(((decimal)Ri["C6"] + (decimal)Ri["C8"]) / (decimal)Ri["C5"], -3) : 0M;
                    // Caps the ratio at 1, so C10 is at most C4 times 1 before rounding.
                    Ri["C9"] = (decimal)Ri["C9"] > 1M ? 1M : (decimal)Ri["C9"];
                    Ri["C10"] = Utility.RoundDown((decimal)Ri["C4"] * (decimal)Ri["C9"], 0);

                    // 合計行集計
                    D["H06010_T_1_1_9"].C += Ri["C1"].ToString() == "配" ? (decimal)Ri["C3"] : 0M;
                    D["H06010_T_1_2_9"].C += Ri["C1"].ToString() == "配" ? (decimal)Ri["C4"] : 0M;
                    // Unlike H060101, this table's scaled amount comes from C10, not C8.
                    D["H06010_T_1_3_9"].C += Ri["C1"].ToString() == "配" ? (decimal)Ri["C10"] : 0M;

                    D["H06010_T_1_1_10"].C += Ri["C1"].ToString() == "投" ? (decimal)Ri["C3"] : 0M;
                    D["H06010_T_1_2_10"].C += Ri["C1"].ToString() == "投" ? (decimal)Ri["C4"] : 0M;
                    D["H06010_T_1_3_10"].C += Ri["C1"].ToString() == "投" ? (decimal)Ri["C10"] : 0M;

                    D["H06010_T_1_1_11"].C += Ri["C1"].ToString() == "割" ? (decimal)Ri["C3"] : 0M;
                    D["H06010_T_1_2_11"].C += Ri["C1"].ToString() == "割" ? (decimal)Ri["C4"] : 0M;
                    D["H06010_T_1_3_11"].C += Ri["C1"].ToString() == "割" ? (decimal)Ri["C10"] : 0M;
                    Ri.EndEdit();
                }



                for (int i = 0; i < D.T.Tables["H060103"].Rows.Count; i++)
                {
                    DataRow Ri = D.T.Tables["H060103"].Rows[i];
                    Ri.BeginEdit();
                    // C3 becomes 4 whenever C4, unboxed as int, is nonzero, and 0 otherwise.
                    Ri["C3"] = (int)Ri["C4"] != 0 ? 4 : 0;

                    // Only C7 and C8 are totalled, and every row counts, whatever its C1.
                    D["H06010_T_3_1_1"].C += (decimal)Ri["C7"];
                    D["H06010_T_3_1_2"].C += (decimal)Ri["C8"];
                    Ri.EndEdit();
                }

                // Column 3 of row 8 copies column 2. Columns 1 and 2 of row 8 are read as stored
                // and are not computed here.
                D["H06010_T_1_3_8"].C = D["H06010_T_1_2_8"].C;
                // Row 12 comes from the H060103 totals. Columns 2 and 3 both take the column-2
                // total T_3_1_2.
                D["H06010_T_1_1_12"].C = D["H06010_T_3_1_1"].C;
                D["H06010_T_1_2_12"].C = D["H06010_T_3_1_2"].C;
                D["H06010_T_1_3_12"].C = D["H06010_T_3_1_2"].C;
                // Row 13 is the per-column sum of rows 8 to 12, so it must come after all the
                // assignments above. Example: row 8 = 10 and rows 9 to 12 = 5 each gives 30.
                D["H06010_T_1_1_13"].C = D["H06010_T_1_1_8"].C + D["H06010_T_1_1_9"].C + D["H06010_T_1_1_10"].C + D["H06010_T_1_1_11"].C + D["H06010_T_1_1_12"].C;
                D["H06010_T_1_2_13"].C = D["H06010_T_1_2_8"].C + D["H06010_T_1_2_9"].C + D["H06010_T_1_2_10"].C + D["H06010_T_1_2_11"].C + D["H06010_T_1_2_12"].C;
                D["H06010_T_1_3_13"].C = D["H06010_T_1_3_8"].C + D["H06010_T_1_3_9"].C + D["H06010_T_1_3_10"].C + D["H06010_T_1_3_11"].C + D["H06010_T_1_3_12"].C;
            }
            catch (Exception E)
            {
                throw E;
            }
        }

        /// <summary>
        /// Resets only the fields built with +=: rows 9 to 11 in all three columns and the two
        /// H060103 totals. Rows 8, 12 and 13 are overwritten by plain assignment and need no reset.
        /// </summary>
        private void ClearFields(DataManager D_)
        {
            D_["H06010_T_3_1_1"].C = 0M;
            D_["H06010_T_3_1_2"].C = 0M;
            D_["H06010_T_1_1_9"].C = 0M;
            D_["H06010_T_1_2_9"].C = 0M;
            D_["H06010_T_1_3_9"].C = 0M;
            D_["H06010_T_1_1_10"].C = 0M;
            D_["H06010_T_1_2_10"].C = 0M;
            D_["H06010_T_1_3_10"].C = 0M;
            D_["H06010_T_1_1_11"].C = 0M;
            D_["H06010_T_1_2_11"].C = 0M;
            D_["H06010_T_1_3_11"].C = 0M;
        }

        #endregion
    }
}
