/*
 * Recalculates form H05020 in place on the shared DataManager, reading figures from other forms
 * (H01010, H01020, K01000, CSYKEI) and writing the results back into H05020 cells. It first sets
 * the edit attributes of two cells based on the X_SHINKOKUKBNkubunCD code, and sets flags for four
 * groups. It then fills four row groups, each with copied values, row totals, column totals and
 * per-column differences. After that it computes sections 5 and 6 and finally section 7, which
 * splits row-4 amounts by sign. The statements must run top to bottom, because many formulas read
 * cells written earlier in the same call.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 表面計算クラス
    /// </summary>
    public class CalculateH05020 : ICalculate
    {
        /// <summary>
        /// フォーム名を返します
        /// </summary>
        public string FormName
        {
            get
            {
                // Every cell this class writes carries this same "H05020_" prefix.
                return "H05020";
            }
        }

        /// <summary>
        /// 計算を実行します
        /// </summary>
        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
                // 195（特定寄附金）の加算金額は修正申告書の場合は自動集計はしない
                if (D["X_SHINKOKUKBNkubunCD"].I == 2)
                {
                    // With code 2, only a cell that is currently WriteOnly is switched to
                    // ReadOnly; any other attribute is left as it is.
                    if (D["H05020_T_1_3_1"].A == FieldAttribute.WriteOnly)
                    {
                        D["H05020_T_1_3_1"].A = FieldAttribute.ReadOnly;
                    }
                    if (D["H05020_T_1_3_5"].A == FieldAttribute.WriteOnly)
                    {
                        D["H05020_T_1_3_5"].A = FieldAttribute.ReadOnly;
                    }
                }
                else
                {
                    // For any other code, both cells are forced back to WriteOnly, so switching
                    // away from code 2 undoes the ReadOnly change.
                    D["H05020_T_1_3_1"].A = FieldAttribute.WriteOnly;
                    D["H05020_T_1_3_5"].A = FieldAttribute.WriteOnly;
                }

                //【利益計算】
                for (int dainumber_ = 1; dainumber_ <= 4; dainumber_++)
                {
                    // For each group 1 to 4, a flag cell becomes 4 when the cell to its right is
                    // nonzero, and 0 otherwise. For example, if H05020_T_2_1_6 is 150, then
                    // H05020_T_2_1_5 becomes 4.
                    D["H05020_T_" + dainumber_ + "_1_1"].C = D["H05020_T_" + dainumber_ + "_1_2"].C == 0 ? 0 : 4;
                    D["H05020_T_" + dainumber_ + "_1_5"].C = D["H05020_T_" + dainumber_ + "_1_6"].C == 0 ? 0 : 4;
                    D["H05020_T_" + dainumber_ + "_1_9"].C = D["H05020_T_" + dainumber_ + "_1_10"].C == 0 ? 0 : 4;
                    D["H05020_T_" + dainumber_ + "_1_13"].C = D["H05020_T_" + dainumber_ + "_1_14"].C == 0 ? 0 : 4;
                }

                // 前回
                D["H05020_T_1_3_1"].C = D["H01010_T_1_1_16"].C;
                // These copies into H05020_T_1_3_1 and H05020_T_1_3_5 run for every code; only the
                // attribute set above depends on the code.
                D["H05020_T_1_3_5"].C = D["H01010_T_8_1_11"].C;
                // This must follow the two copies, because it sums them, and H05020_T_1_3_3 and
                // H05020_T_1_7_5 then read this result.
                D["H05020_T_1_3_4"].C =
                  D["H05020_T_1_3_1"].C + D["H05020_T_1_3_5"].C;

                if (D["X_SHINKOKUKBNkubunCD"].I != 2)
                {
                    // The H01010 branch is used when K01000_T_1_1_19 is 0, or when K01000_T_1_1_42
                    // or K01000_T_1_1_43 is 1. For example, 19=5, 42=0 and 43=0 takes the H01020
                    // branch instead.
                    D["H05020_T_1_3_2"].C =
                      D["K01000_T_1_1_19"].C == 0 || D["K01000_T_1_1_42"].C == 1 || D["K01000_T_1_1_43"].C == 1 ?
                      D["H01010_T_1_1_16"].C - D["H01010_T_1_2_2"].C + D["H01010_T_8_1_11"].C - D["H01010_T_8_2_2"].C :
                      D["H01020_T_1_1_17"].C + D["H01020_T_7_1_5"].C;              //当該期末の利益積立金額

                }
                else
                {
                    // With code 2 this cell is zeroed, which also zeroes H05020_T_1_7_6 and leaves
                    // H05020_T_1_3_3 equal to H05020_T_1_3_4.
                    D["H05020_T_1_3_2"].C = 0;
                }

                D["H05020_T_1_2_5"].C =
                  D["H05020_T_1_2_1"].C + D["H05020_T_1_2_2"].C + D["H05020_T_1_2_3"].C + D["H05020_T_1_2_4"].C;

                // This depends on both H05020_T_1_3_4 and H05020_T_1_3_2 having been set above.
                D["H05020_T_1_3_3"].C =
                  D["H05020_T_1_3_4"].C + D["H05020_T_1_3_2"].C;

                // Rows 4, 5 and 6 each total their first five columns into column 6.
                D["H05020_T_1_4_6"].C =
                  D["H05020_T_1_4_1"].C + D["H05020_T_1_4_2"].C + D["H05020_T_1_4_3"].C + D["H05020_T_1_4_4"].C + D["H05020_T_1_4_5"].C;

                D["H05020_T_1_5_6"].C =
                  D["H05020_T_1_5_1"].C + D["H05020_T_1_5_2"].C + D["H05020_T_1_5_3"].C + D["H05020_T_1_5_4"].C + D["H05020_T_1_5_5"].C;

                D["H05020_T_1_6_6"].C =
                  D["H05020_T_1_6_1"].C + D["H05020_T_1_6_2"].C + D["H05020_T_1_6_3"].C + D["H05020_T_1_6_4"].C + D["H05020_T_1_6_5"].C;

                // Row 7 holds, per column, row 2 minus rows 4, 5 and 6. For example, 1000 - 200 -
                // 100 - 50 = 650.
                D["H05020_T_1_7_1"].C =
                  D["H05020_T_1_2_1"].C - D["H05020_T_1_4_1"].C - D["H05020_T_1_5_1"].C - D["H05020_T_1_6_1"].C;

                D["H05020_T_1_7_2"].C =
                  D["H05020_T_1_2_2"].C - D["H05020_T_1_4_2"].C - D["H05020_T_1_5_2"].C - D["H05020_T_1_6_2"].C;

                D["H05020_T_1_7_3"].C =
                  D["H05020_T_1_2_3"].C - D["H05020_T_1_4_3"].C - D["H05020_T_1_5_3"].C - D["H05020_T_1_6_3"].C;

                D["H05020_T_1_7_4"].C =
                  D["H05020_T_1_2_4"].C - D["H05020_T_1_4_4"].C - D["H05020_T_1_5_4"].C - D["H05020_T_1_6_4"].C;

                // Column 5 starts from H05020_T_1_3_4 rather than a row-2 cell, because
                // H05020_T_1_2_5 is the row-2 total.
                D["H05020_T_1_7_5"].C =
                  D["H05020_T_1_3_4"].C - D["H05020_T_1_4_5"].C - D["H05020_T_1_5_5"].C - D["H05020_T_1_6_5"].C;

                // Column 6 takes H05020_T_1_3_2 with no deductions.
                D["H05020_T_1_7_6"].C =
                  D["H05020_T_1_3_2"].C;

                // The grand total adds columns 1 to 6 of row 7, so it depends on every row-7 cell
                // computed above.
                D["H05020_T_1_7_7"].C =
                  D["H05020_T_1_7_1"].C + D["H05020_T_1_7_2"].C + D["H05020_T_1_7_3"].C + D["H05020_T_1_7_4"].C + D["H05020_T_1_7_5"].C + D["H05020_T_1_7_6"].C;

                // 当期
                D["H05020_T_2_3_2"].C = D["CSYKEI_T_4_1_1"].C;
                // Together with the unnumbered line above, the current-period copies take
                // CSYKEI_T_4_1_1 to 4_1_3.
                D["H05020_T_2_3_3"].C = D["CSYKEI_T_4_1_2"].C;
                D["H05020_T_2_3_4"].C = D["CSYKEI_T_4_1_3"].C;

                D["H05020_T_2_2_5"].C =
                  D["H05020_T_2_2_1"].C + D["H05020_T_2_2_2"].C + D["H05020_T_2_2_3"].C + D["H05020_T_2_2_4"].C;

                D["H05020_T_2_3_5"].C =
                  D["H05020_T_2_3_2"].C + D["H05020_T_2_3_3"].C + D["H05020_T_2_3_4"].C;

                // In this group, column 5 is skipped and column 6 is summed, and the total goes
                // into column 7.
                D["H05020_T_2_4_7"].C =
                  D["H05020_T_2_4_1"].C + D["H05020_T_2_4_2"].C + D["H05020_T_2_4_3"].C + D["H05020_T_2_4_4"].C + D["H05020_T_2_4_6"].C;

                D["H05020_T_2_5_7"].C =
                  D["H05020_T_2_5_1"].C + D["H05020_T_2_5_2"].C + D["H05020_T_2_5_3"].C + D["H05020_T_2_5_4"].C + D["H05020_T_2_5_6"].C;

                D["H05020_T_2_6_7"].C =
                  D["H05020_T_2_6_1"].C + D["H05020_T_2_6_2"].C + D["H05020_T_2_6_3"].C + D["H05020_T_2_6_4"].C + D["H05020_T_2_6_6"].C;

                D["H05020_T_2_7_1"].C =
                  D["H05020_T_2_2_1"].C - D["H05020_T_2_4_1"].C - D["H05020_T_2_5_1"].C - D["H05020_T_2_6_1"].C;

                D["H05020_T_2_7_2"].C =
                  D["H05020_T_2_2_2"].C - D["H05020_T_2_4_2"].C - D["H05020_T_2_5_2"].C - D["H05020_T_2_6_2"].C;

                D["H05020_T_2_7_3"].C =
                  D["H05020_T_2_2_3"].C - D["H05020_T_2_4_3"].C - D["H05020_T_2_5_3"].C - D["H05020_T_2_6_3"].C;

                D["H05020_T_2_7_4"].C =
                  D["H05020_T_2_2_4"].C - D["H05020_T_2_4_4"].C - D["H05020_T_2_5_4"].C - D["H05020_T_2_6_4"].C;

                // In this group, row 7 column 6 starts from H05020_T_2_3_2 and subtracts the
                // column-6 cells of rows 4, 5 and 6.
                D["H05020_T_2_7_6"].C =
                  D["H05020_T_2_3_2"].C - D["H05020_T_2_4_6"].C - D["H05020_T_2_5_6"].C - D["H05020_T_2_6_6"].C;

                // Columns 7 and 8 of row 7 are plain copies of H05020_T_2_3_3 and H05020_T_2_3_4,
                // with nothing deducted.
                D["H05020_T_2_7_7"].C =
                  D["H05020_T_2_3_3"].C;

                D["H05020_T_2_7_8"].C =
                  D["H05020_T_2_3_4"].C;

                // The total covers columns 1 to 4 and 6 to 8; column 5 of row 7 is not part of it.
                D["H05020_T_2_7_9"].C =
                  D["H05020_T_2_7_1"].C + D["H05020_T_2_7_2"].C + D["H05020_T_2_7_3"].C + D["H05020_T_2_7_4"].C + D["H05020_T_2_7_6"].C + D["H05020_T_2_7_7"].C + D["H05020_T_2_7_8"].C;

                // 翌期
                // 益金の加算に手入力の対象はないので見ない
                // 一応翌期の【利益積立金額】をこちら（利益計算行）にも表示
                D["H05020_T_3_3_1"].C = D["CSYKEI_T_4_1_4"].C;
                // The next-period group takes CSYKEI_T_4_1_4 to 4_1_6 in the same way as the
                // current period.
                D["H05020_T_3_3_2"].C = D["CSYKEI_T_4_1_5"].C;
                D["H05020_T_3_3_3"].C = D["CSYKEI_T_4_1_6"].C;

                // Unlike groups 1 and 2, group 3's row 7 column 5 is taken from H05020_T_3_3_1.
                D["H05020_T_3_2_5"].C =
                  D["H05020_T_3_2_1"].C + D["H05020_T_3_2_2"].C + D["H05020_T_3_2_3"].C + D["H05020_T_3_2_4"].C;

                D["H05020_T_3_3_4"].C =
                  D["H05020_T_3_3_1"].C + D["H05020_T_3_3_2"].C + D["H05020_T_3_3_3"].C;

                D["H05020_T_3_4_6"].C =
                  D["H05020_T_3_4_1"].C + D["H05020_T_3_4_2"].C + D["H05020_T_3_4_3"].C + D["H05020_T_3_4_4"].C + D["H05020_T_3_4_5"].C;

                D["H05020_T_3_5_6"].C =
                  D["H05020_T_3_5_1"].C + D["H05020_T_3_5_2"].C + D["H05020_T_3_5_3"].C + D["H05020_T_3_5_4"].C + D["H05020_T_3_5_5"].C;

                D["H05020_T_3_6_6"].C =
                  D["H05020_T_3_6_1"].C + D["H05020_T_3_6_2"].C + D["H05020_T_3_6_3"].C + D["H05020_T_3_6_4"].C + D["H05020_T_3_6_5"].C;

                D["H05020_T_3_7_1"].C =
                  D["H05020_T_3_2_1"].C - D["H05020_T_3_4_1"].C - D["H05020_T_3_5_1"].C - D["H05020_T_3_6_1"].C;

                D["H05020_T_3_7_2"].C =
                  D["H05020_T_3_2_2"].C - D["H05020_T_3_4_2"].C - D["H05020_T_3_5_2"].C - D["H05020_T_3_6_2"].C;

                D["H05020_T_3_7_3"].C =
                  D["H05020_T_3_2_3"].C - D["H05020_T_3_4_3"].C - D["H05020_T_3_5_3"].C - D["H05020_T_3_6_3"].C;

                D["H05020_T_3_7_4"].C =
                  D["H05020_T_3_2_4"].C - D["H05020_T_3_4_4"].C - D["H05020_T_3_5_4"].C - D["H05020_T_3_6_4"].C;

                // Column 5 starts from H05020_T_3_3_1, the first copied CSYKEI value.
                D["H05020_T_3_7_5"].C =
                  D["H05020_T_3_3_1"].C - D["H05020_T_3_4_5"].C - D["H05020_T_3_5_5"].C - D["H05020_T_3_6_5"].C;

                // Columns 6 and 7 copy the remaining two CSYKEI values unchanged.
                D["H05020_T_3_7_6"].C =
                  D["H05020_T_3_3_2"].C;

                D["H05020_T_3_7_7"].C =
                  D["H05020_T_3_3_3"].C;

                // H05020_T_3_7_8 totals row 7 columns 1 to 7.
                D["H05020_T_3_7_8"].C =
                  D["H05020_T_3_7_1"].C + D["H05020_T_3_7_2"].C + D["H05020_T_3_7_3"].C + D["H05020_T_3_7_4"].C + D["H05020_T_3_7_5"].C + D["H05020_T_3_7_6"].C + D["H05020_T_3_7_7"].C;

                // 所得金額又は欠損金額
                // 翌期
                // ③の計
                D["H05020_T_4_3_5"].C = D["CSYKEI_T_4_1_7"].C;

                // Page1 加算計
                D["H05020_T_4_2_5"].C =
                  D["H05020_T_4_2_1"].C + D["H05020_T_4_2_2"].C + D["H05020_T_4_2_3"].C + D["H05020_T_4_2_4"].C;


                // Page2 減算計
                D["H05020_T_4_3_6"].C =
                  D["H05020_T_4_3_1"].C + D["H05020_T_4_3_2"].C + D["H05020_T_4_3_3"].C + D["H05020_T_4_3_4"].C + D["H05020_T_4_3_5"].C;

                // 前期
                D["H05020_T_4_4_6"].C =
                  D["H05020_T_4_4_1"].C + D["H05020_T_4_4_2"].C + D["H05020_T_4_4_3"].C + D["H05020_T_4_4_4"].C + D["H05020_T_4_4_5"].C;

                // 前々期
                D["H05020_T_4_5_6"].C =
                  D["H05020_T_4_5_1"].C + D["H05020_T_4_5_2"].C + D["H05020_T_4_5_3"].C + D["H05020_T_4_5_4"].C + D["H05020_T_4_5_5"].C;

                // 計
                D["H05020_T_4_6_6"].C =
                  D["H05020_T_4_6_1"].C + D["H05020_T_4_6_2"].C + D["H05020_T_4_6_3"].C + D["H05020_T_4_6_4"].C + D["H05020_T_4_6_5"].C;

                // 仮計
                D["H05020_T_4_7_1"].C =
                  D["H05020_T_4_2_1"].C + D["H05020_T_4_3_1"].C - D["H05020_T_4_4_1"].C - D["H05020_T_4_5_1"].C - D["H05020_T_4_6_1"].C;

                // Row 7 of group 4 adds rows 2 and 3, then subtracts rows 4, 5 and 6, column by
                // column.
                D["H05020_T_4_7_2"].C =
                  D["H05020_T_4_2_2"].C + D["H05020_T_4_3_2"].C - D["H05020_T_4_4_2"].C - D["H05020_T_4_5_2"].C - D["H05020_T_4_6_2"].C;

                D["H05020_T_4_7_3"].C =
                  D["H05020_T_4_2_3"].C + D["H05020_T_4_3_3"].C - D["H05020_T_4_4_3"].C - D["H05020_T_4_5_3"].C - D["H05020_T_4_6_3"].C;

                D["H05020_T_4_7_4"].C =
                  D["H05020_T_4_2_4"].C + D["H05020_T_4_3_4"].C - D["H05020_T_4_4_4"].C - D["H05020_T_4_5_4"].C - D["H05020_T_4_6_4"].C;

                // Column 5 has no row-2 term, because H05020_T_4_2_5 is the row-2 total. Its row-3
                // value is the CSYKEI_T_4_1_7 copy written above.
                D["H05020_T_4_7_5"].C =
                  D["H05020_T_4_3_5"].C - D["H05020_T_4_4_5"].C - D["H05020_T_4_5_5"].C - D["H05020_T_4_6_5"].C;

                // The total sums row 7 columns 1 to 5 only.
                D["H05020_T_4_7_6"].C =
                  D["H05020_T_4_7_1"].C + D["H05020_T_4_7_2"].C + D["H05020_T_4_7_3"].C + D["H05020_T_4_7_4"].C + D["H05020_T_4_7_5"].C;



                //①源泉所得税等

                D["H05020_T_6_1_1"].S = "源泉所得税等";

                // Section 5 uses the same rule as group 4, rows 2 plus 3 minus rows 4, 5 and 6,
                // over four columns.
                D["H05020_T_5_7_1"].C =
                  D["H05020_T_5_2_1"].C + D["H05020_T_5_3_1"].C - D["H05020_T_5_4_1"].C - D["H05020_T_5_5_1"].C - D["H05020_T_5_6_1"].C;

                D["H05020_T_5_7_2"].C =
                  D["H05020_T_5_2_2"].C + D["H05020_T_5_3_2"].C - D["H05020_T_5_4_2"].C - D["H05020_T_5_5_2"].C - D["H05020_T_5_6_2"].C;

                D["H05020_T_5_7_3"].C =
                  D["H05020_T_5_2_3"].C + D["H05020_T_5_3_3"].C - D["H05020_T_5_4_3"].C - D["H05020_T_5_5_3"].C - D["H05020_T_5_6_3"].C;

                D["H05020_T_5_7_4"].C =
                  D["H05020_T_5_2_4"].C + D["H05020_T_5_3_4"].C - D["H05020_T_5_4_4"].C - D["H05020_T_5_5_4"].C - D["H05020_T_5_6_4"].C;


                //②税額控除額

                D["H05020_T_6_7_1"].C =
                  D["H05020_T_6_2_1"].C + D["H05020_T_6_3_1"].C - D["H05020_T_6_4_1"].C - D["H05020_T_6_5_1"].C - D["H05020_T_6_6_1"].C;

                // Section 6 applies the same rule over six columns.
                D["H05020_T_6_7_2"].C =
                  D["H05020_T_6_2_2"].C + D["H05020_T_6_3_2"].C - D["H05020_T_6_4_2"].C - D["H05020_T_6_5_2"].C - D["H05020_T_6_6_2"].C;

                D["H05020_T_6_7_3"].C =
                  D["H05020_T_6_2_3"].C + D["H05020_T_6_3_3"].C - D["H05020_T_6_4_3"].C - D["H05020_T_6_5_3"].C - D["H05020_T_6_6_3"].C;

                D["H05020_T_6_7_4"].C =
                  D["H05020_T_6_2_4"].C + D["H05020_T_6_3_4"].C - D["H05020_T_6_4_4"].C - D["H05020_T_6_5_4"].C - D["H05020_T_6_6_4"].C;

                D["H05020_T_6_7_5"].C =
                  D["H05020_T_6_2_5"].C + D["H05020_T_6_3_5"].C - D["H05020_T_6_4_5"].C - D["H05020_T_6_5_5"].C - D["H05020_T_6_6_5"].C;

                D["H05020_T_6_7_6"].C =
                  D["H05020_T_6_2_6"].C + D["H05020_T_6_3_6"].C - D["H05020_T_6_4_6"].C - D["H05020_T_6_5_6"].C - D["H05020_T_6_6_6"].C;

                // This cell is reset before the += chain; without the reset, each run would add
                // onto the value from the previous run.
                D["H05020_T_7_1_4"].C = 0;
                // Only negative values in row 4 columns 1 to 4 of groups 1 to 3 are collected
                // here.
                D["H05020_T_7_1_4"].C += D["H05020_T_1_4_1"].C < 0 ? D["H05020_T_1_4_1"].C : 0;
                D["H05020_T_7_1_4"].C += D["H05020_T_1_4_2"].C < 0 ? D["H05020_T_1_4_2"].C : 0;
                D["H05020_T_7_1_4"].C += D["H05020_T_1_4_3"].C < 0 ? D["H05020_T_1_4_3"].C : 0;
                D["H05020_T_7_1_4"].C += D["H05020_T_1_4_4"].C < 0 ? D["H05020_T_1_4_4"].C : 0;
                D["H05020_T_7_1_4"].C += D["H05020_T_2_4_1"].C < 0 ? D["H05020_T_2_4_1"].C : 0;
                D["H05020_T_7_1_4"].C += D["H05020_T_2_4_2"].C < 0 ? D["H05020_T_2_4_2"].C : 0;
                D["H05020_T_7_1_4"].C += D["H05020_T_2_4_3"].C < 0 ? D["H05020_T_2_4_3"].C : 0;
                D["H05020_T_7_1_4"].C += D["H05020_T_2_4_4"].C < 0 ? D["H05020_T_2_4_4"].C : 0;
                D["H05020_T_7_1_4"].C += D["H05020_T_3_4_1"].C < 0 ? D["H05020_T_3_4_1"].C : 0;
                D["H05020_T_7_1_4"].C += D["H05020_T_3_4_2"].C < 0 ? D["H05020_T_3_4_2"].C : 0;
                D["H05020_T_7_1_4"].C += D["H05020_T_3_4_3"].C < 0 ? D["H05020_T_3_4_3"].C : 0;
                D["H05020_T_7_1_4"].C += D["H05020_T_3_4_4"].C < 0 ? D["H05020_T_3_4_4"].C : 0;
                // The negative sum is flipped to a positive amount. For example, -300 and -200
                // give -500, which becomes 500.
                D["H05020_T_7_1_4"].C = -1 * D["H05020_T_7_1_4"].C;

                // The label is shown only while the amount just computed is nonzero; otherwise it
                // is cleared to an empty string.
                D["H05020_T_7_1_1"].S = D["H05020_T_7_1_4"].C != 0 ? "還付法人税等" : "";
                // This must come after H05020_T_7_1_4 is final.
                D["H05020_T_7_1_5"].C = D["H05020_T_7_1_3"].C + D["H05020_T_7_1_4"].C;
                // This is reset for the same reason as H05020_T_7_1_4, and collects only the
                // positive cells from the same twelve positions. Zero values fall into neither
                // sum.
                D["H05020_T_7_1_6"].C = 0;
                D["H05020_T_7_1_6"].C += D["H05020_T_1_4_1"].C > 0 ? D["H05020_T_1_4_1"].C : 0;
                D["H05020_T_7_1_6"].C += D["H05020_T_1_4_2"].C > 0 ? D["H05020_T_1_4_2"].C : 0;
                D["H05020_T_7_1_6"].C += D["H05020_T_1_4_3"].C > 0 ? D["H05020_T_1_4_3"].C : 0;
                D["H05020_T_7_1_6"].C += D["H05020_T_1_4_4"].C > 0 ? D["H05020_T_1_4_4"].C : 0;
                D["H05020_T_7_1_6"].C += D["H05020_T_2_4_1"].C > 0 ? D["H05020_T_2_4_1"].C : 0;
                D["H05020_T_7_1_6"].C += D["H05020_T_2_4_2"].C > 0 ? D["H05020_T_2_4_2"].C : 0;
                D["H05020_T_7_1_6"].C += D["H05020_T_2_4_3"].C > 0 ? D["H05020_T_2_4_3"].C : 0;
                D["H05020_T_7_1_6"].C += D["H05020_T_2_4_4"].C > 0 ? D["H05020_T_2_4_4"].C : 0;
                D["H05020_T_7_1_6"].C += D["H05020_T_3_4_1"].C > 0 ? D["H05020_T_3_4_1"].C : 0;
                D["H05020_T_7_1_6"].C += D["H05020_T_3_4_2"].C > 0 ? D["H05020_T_3_4_2"].C : 0;
                D["H05020_T_7_1_6"].C += D["H05020_T_3_4_3"].C > 0 ? D["H05020_T_3_4_3"].C : 0;
                D["H05020_T_7_1_6"].C += D["H05020_T_3_4_4"].C > 0 ? D["H05020_T_3_4_4"].C : 0;
                // The fifth or sixth column cells are added whole, whatever their sign. For
                // example, 400 in H05020_T_1_4_1, -100 in H05020_T_2_4_3 and 50 in H05020_T_1_4_5
                // give 450; the -100 went to H05020_T_7_1_4.
                D["H05020_T_7_1_6"].C += D["H05020_T_1_4_5"].C + D["H05020_T_2_4_6"].C + D["H05020_T_3_4_5"].C;
                // This copies the group-4 row-4 total, which was computed earlier in this method.
                D["H05020_T_7_1_7"].C = D["H05020_T_4_4_6"].C;

                // This sums section 5 row 4 across its four columns.
                D["H05020_T_7_2_2"].C =
                  D["H05020_T_5_4_1"].C + D["H05020_T_5_4_2"].C + D["H05020_T_5_4_3"].C + D["H05020_T_5_4_4"].C;
                // This sums section 6 row 4 across its six columns.
                D["H05020_T_7_2_3"].C =
                  D["H05020_T_6_4_1"].C + D["H05020_T_6_4_2"].C + D["H05020_T_6_4_3"].C + D["H05020_T_6_4_4"].C + D["H05020_T_6_4_5"].C + D["H05020_T_6_4_6"].C;

                // H05020_T_7_2_4 and H05020_T_7_2_5 are read as they stand; this method never
                // writes them.
                D["H05020_T_7_2_6"].C =
                  D["H05020_T_7_1_6"].C + D["H05020_T_7_1_7"].C + D["H05020_T_7_2_2"].C + D["H05020_T_7_2_3"].C + D["H05020_T_7_2_4"].C + D["H05020_T_7_2_5"].C;

                // The final figure adds H05020_T_7_1_2 and H05020_T_7_1_5 and subtracts the total
                // above. For example, 100 + 500 - 450 = 150.
                D["H05020_T_7_2_7"].C =
                  D["H05020_T_7_1_2"].C + D["H05020_T_7_1_5"].C - D["H05020_T_7_2_6"].C;


            }
            catch (Exception e)
            {
                // Any exception raised while reading or writing cells is passed on to the caller,
                // so cells already written keep their new values.
                throw (e);
            }
        }
    }
}
