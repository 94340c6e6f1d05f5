/*
 * Derives the H06020 fields from its own entries and from values already stored in D for other
 * forms (H06022, H06023, H06030, H07010, H04000, H01010, H01020, K01000), so those values should
 * be current before this runs. Sections 2 and 3 are column sums, and section 4 turns them into
 * balances that feed row 11 of section 1. Row 11 is then limited by 0.9 times row 10, prorated
 * against row 4 and capped by row 3. Section 5 repeats the proration, with row 4 rounded and
 * scaled by 0.044.
 */
using System;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 別表六 (二)
    /// </summary>
    public class CalculateH06020 : ICalculate
    {
        #region ICalculate メンバ

        public string FormName
        {
            get
            {
                return "H06020";
            }
        }

        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
                D["H06020_T_1_1_3"].C = D["H06022_T_2_2_14"].C;

                // Row 4 takes H01010_T_1_1_4 when K01000_T_1_1_19 is zero or when either K01000
                // flag 42 or 43 equals 1. Otherwise it takes H01020_T_1_1_9.
                D["H06020_T_1_1_4"].C = D["K01000_T_1_1_19"].C == 0M || D["K01000_T_1_1_42"].I == 1 || D["K01000_T_1_1_43"].I == 1 ? D["H01010_T_1_1_4"].C : D["H01020_T_1_1_9"].C;

                D["H06020_T_1_1_5"].C = D["H04000_T_13_1_1"].C;
                D["H06020_T_1_1_6"].C = D["H07010_T_1_3_19"].C;
                // Row 10 is rows 5 + 6 + 7 + 9 minus row 8, floored at zero.
                D["H06020_T_1_1_10"].C = Utility.NegativeToZero(D["H06020_T_1_1_5"].C + D["H06020_T_1_1_6"].C
                    + D["H06020_T_1_1_7"].C - D["H06020_T_1_1_8"].C + D["H06020_T_1_1_9"].C);

                // 計算
                D["H06020_T_2_2_13"].C = (decimal)D["H06020_T_2_2_2"].C + (decimal)D["H06020_T_2_2_3"].C + (decimal)D["H06020_T_2_2_4"].C
                    + (decimal)D["H06020_T_2_2_5"].C + (decimal)D["H06020_T_2_2_6"].C + (decimal)D["H06020_T_2_2_7"].C
                    + (decimal)D["H06020_T_2_2_8"].C + (decimal)D["H06020_T_2_2_9"].C + (decimal)D["H06020_T_2_2_10"].C
                    + (decimal)D["H06020_T_2_2_11"].C;

                D["H06020_T_2_3_13"].C = (decimal)D["H06020_T_2_3_2"].C + (decimal)D["H06020_T_2_3_3"].C + (decimal)D["H06020_T_2_3_4"].C
                    + (decimal)D["H06020_T_2_3_5"].C + (decimal)D["H06020_T_2_3_6"].C + (decimal)D["H06020_T_2_3_7"].C
                    + (decimal)D["H06020_T_2_3_8"].C + (decimal)D["H06020_T_2_3_9"].C + (decimal)D["H06020_T_2_3_10"].C
                    + (decimal)D["H06020_T_2_3_11"].C;

                D["H06020_T_3_2_11"].C = (decimal)D["H06020_T_3_2_1"].C + (decimal)D["H06020_T_3_2_2"].C + (decimal)D["H06020_T_3_2_3"].C
                    + (decimal)D["H06020_T_3_2_4"].C + (decimal)D["H06020_T_3_2_5"].C + (decimal)D["H06020_T_3_2_6"].C
                    + (decimal)D["H06020_T_3_2_7"].C + (decimal)D["H06020_T_3_2_8"].C + (decimal)D["H06020_T_3_2_9"].C;

                D["H06020_T_3_3_11"].C = (decimal)D["H06020_T_3_3_1"].C + (decimal)D["H06020_T_3_3_2"].C + (decimal)D["H06020_T_3_3_3"].C
                    + (decimal)D["H06020_T_3_3_4"].C + (decimal)D["H06020_T_3_3_5"].C + (decimal)D["H06020_T_3_3_6"].C
                    + (decimal)D["H06020_T_3_3_7"].C + (decimal)D["H06020_T_3_3_8"].C + (decimal)D["H06020_T_3_3_9"].C;

                // Section 4 balances each column: the opening value in row 1, plus the additions
                // total, minus the deductions total.
                D["H06020_T_4_1_1"].C = D["H06020_T_2_2_1"].C + D["H06020_T_2_2_13"].C - D["H06020_T_3_2_11"].C;
                D["H06020_T_4_2_1"].C = D["H06020_T_2_3_1"].C + D["H06020_T_2_3_13"].C - D["H06020_T_3_3_11"].C;

                // Every run blanks T_4_3_1 and resets the attributes of T_4_3_2 and T_4_3_3 to 入力.
                D["H06020_T_4_3_1"].S = "";
                D["H06020_T_4_3_2"].I = (int)FieldAttribute.入力;
                D["H06020_T_4_3_3"].I = (int)FieldAttribute.入力;

                // T_4_1_2 is the column-3 balance rounded down with 0 digits and floored at zero.
                // T_4_1_3 is what remains of the column-2 balance after it.
                D["H06020_T_4_1_2"].C = Utility.NegativeToZero(Utility.RoundDown(D["H06020_T_4_2_1"].C, 0));
                D["H06020_T_4_1_3"].C = D["H06020_T_4_1_1"].C - D["H06020_T_4_1_2"].C;

                D["H06020_T_1_1_24"].C = D["H06023_T_2_1_1"].C;
                D["H06020_T_1_1_25"].C = D["H06020_T_4_1_1"].C;
                // Row 26 is row 24 plus row 25, floored at zero. Row 27 adds the column-3 balance
                // to H06023_T_2_1_2, also floored. Row 11 is their difference, floored.
                D["H06020_T_1_1_26"].C = Utility.NegativeToZero(D["H06020_T_1_1_24"].C + D["H06020_T_1_1_25"].C);

                D["H06020_T_1_1_27"].C = Utility.NegativeToZero(D["H06020_T_4_2_1"].C + D["H06023_T_2_1_2"].C);

                D["H06020_T_1_1_11"].C = Utility.NegativeToZero(D["H06020_T_1_1_26"].C - D["H06020_T_1_1_27"].C);


                // Row 12 is 0.9 times row 10, rounded down. For example, a row 10 of 1000 gives
                // 900.
                D["H06020_T_1_1_12"].C = Utility.RoundDown(D["H06020_T_1_1_10"].C * 0.9M, 0);
                // Row 18 is the smaller of rows 11 and 12, and never below zero.
                D["H06020_T_1_1_18"].C = Utility.NegativeToZero(Math.Min(D["H06020_T_1_1_11"].C, D["H06020_T_1_1_12"].C));
                // Prorates row 4 by row 18 / row 10, rounding down, and a zero row 10 gives 0.
                // Example: row 4 = 500, row 18 = 900 and row 10 = 1000 give 450.
                D["H06020_T_1_1_19"].C = D["H06020_T_1_1_10"].C != 0M ? Utility.RoundDown(D["H06020_T_1_1_4"].C * D["H06020_T_1_1_18"].C / D["H06020_T_1_1_10"].C, 0) : 0M;
                // Row 20 caps row 19 at row 3, which was copied from H06022_T_2_2_14.
                D["H06020_T_1_1_20"].C = Math.Min(D["H06020_T_1_1_3"].C, D["H06020_T_1_1_19"].C);

                // Rows 21 and 22 come from H06030, and row 23 adds them to row 20.
                D["H06020_T_1_1_21"].C = D["H06030_T_2_3_19"].C;
                D["H06020_T_1_1_22"].C = D["H06030_T_2_3_23"].C;
                D["H06020_T_1_1_23"].C = D["H06020_T_1_1_20"].C + D["H06020_T_1_1_21"].C + D["H06020_T_1_1_22"].C;

                D["H06020_T_5_1_1"].C = D["H06020_T_1_1_3"].C;
                D["H06020_T_5_1_3"].C = D["H06020_T_1_1_19"].C;
                // How far row 3 exceeds row 19, floored at zero.
                D["H06020_T_5_1_4"].C = Utility.NegativeToZero(D["H06020_T_5_1_1"].C - D["H06020_T_5_1_3"].C);

                // Row 4 is rounded down by Utility.RoundDown with 3 digits, then multiplied by
                // 0.044 without further rounding.
                D["H06020_T_5_2_1"].C = Utility.RoundDown(D["H06020_T_1_1_4"].C, 3);
                D["H06020_T_5_2_2"].C = D["H06020_T_5_2_1"].C * 0.044M;
                // The same proration as row 19, applied to T_5_2_2 with the same zero guard. The
                // final value is the smaller of it and T_5_1_4.
                D["H06020_T_5_2_3"].C = D["H06020_T_1_1_10"].C != 0M ? Utility.RoundDown(D["H06020_T_5_2_2"].C * D["H06020_T_1_1_18"].C / D["H06020_T_1_1_10"].C, 0) : 0M;
                D["H06020_T_5_2_4"].C = Math.Min(D["H06020_T_5_1_4"].C, D["H06020_T_5_2_3"].C);
            }
            catch (Exception E)
            {
                throw E;
            }
        }

        #endregion
    }
}
