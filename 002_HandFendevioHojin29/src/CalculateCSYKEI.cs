/*
 * Totals the rows of DataTables C060001 and C200001 into the CSYKEI_T_1_1_*, T_2_1_* and T_3_1_*
 * fields. Each signed column is split into a sum of its positive values and a sum of its negative
 * values. It then combines those totals into T_4_1_1..9 according to X_SHINKOKUKBNkubunCD.
 * ClearFields runs first because every loop accumulates with +=. If the code is anything other
 * than 1, 2 or 3, the T_4_1 fields stay at the zero that ClearFields set.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 所得計算クラス
    /// </summary>
    public class CalculateCSYKEI : ICalculate
    {
        #region ICalculate メンバ

        /// <summary>
        /// 所得計算情報
        /// </summary>
        public string FormName
        {
            get { return "CSYKEI"; }
        }

        /// <summary>
        /// 計算処理
        /// </summary>
        /// <param name="D"></param>
        /// <param name="eventArgs_"></param>
        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
                // Without this reset, each repeated Calculate call would add the row totals on top
                // of the previous results.
                this.ClearFields(D);

                #region CSYKEI_T_1_1

                // Each cell is cast straight to decimal, so a DBNull or non-decimal cell throws.
                // Example split for C37: rows of 100, -40 and 0 give T_1_1_2 = 100 and T_1_1_3 =
                // -40. A zero adds to neither side.
                for (int i = 0; i < D.T.Tables["C060001"].Rows.Count; i++)
                {
                    DataRow DR = D.T.Tables["C060001"].Rows[i];
                    D["CSYKEI_T_1_1_1"].C += (decimal)DR["C34"];
                    D["CSYKEI_T_1_1_2"].C += (decimal)DR["C37"] > 0 ? (decimal)DR["C37"] : 0;
                    D["CSYKEI_T_1_1_3"].C += (decimal)DR["C37"] < 0 ? (decimal)DR["C37"] : 0;
                    D["CSYKEI_T_1_1_4"].C += (decimal)DR["C41"];
                    D["CSYKEI_T_1_1_5"].C += (decimal)DR["C42"] > 0 ? (decimal)DR["C42"] : 0;
                    D["CSYKEI_T_1_1_6"].C += (decimal)DR["C42"] < 0 ? (decimal)DR["C42"] : 0;
                    D["CSYKEI_T_1_1_9"].C += (decimal)DR["C127"];
                    D["CSYKEI_T_1_1_10"].C += (decimal)DR["C128"] > 0 ? (decimal)DR["C128"] : 0;
                    D["CSYKEI_T_1_1_11"].C += (decimal)DR["C128"] < 0 ? (decimal)DR["C128"] : 0;
                    D["CSYKEI_T_1_1_12"].C += (decimal)DR["C130"];
                    D["CSYKEI_T_1_1_13"].C += (decimal)DR["C131"] > 0 ? (decimal)DR["C131"] : 0;
                    D["CSYKEI_T_1_1_14"].C += (decimal)DR["C131"] < 0 ? (decimal)DR["C131"] : 0;
                    D["CSYKEI_T_1_1_16"].C += (decimal)DR["C147"];
                }

                #endregion

                #region CSYKEI_T_2_1

                // Reads the same C060001 rows a second time, this time for a different set of
                // columns.
                for (int i = 0; i < D.T.Tables["C060001"].Rows.Count; i++)
                {
                    DataRow DR = D.T.Tables["C060001"].Rows[i];
                    D["CSYKEI_T_2_1_1"].C += (decimal)DR["C108"];
                    D["CSYKEI_T_2_1_8"].C += (decimal)DR["C165"];
                    D["CSYKEI_T_2_1_2"].C += (decimal)DR["C113"] > 0 ? (decimal)DR["C113"] : 0;
                    D["CSYKEI_T_2_1_3"].C += (decimal)DR["C113"] < 0 ? (decimal)DR["C113"] : 0;
                    D["CSYKEI_T_2_1_9"].C += (decimal)DR["C167"] > 0 ? (decimal)DR["C167"] : 0;
                    D["CSYKEI_T_2_1_10"].C += (decimal)DR["C167"] < 0 ? (decimal)DR["C167"] : 0;
                    D["CSYKEI_T_2_1_4"].C += (decimal)DR["C142"];
                    D["CSYKEI_T_2_1_5"].C += (decimal)DR["C143"] > 0 ? (decimal)DR["C143"] : 0;
                    D["CSYKEI_T_2_1_6"].C += (decimal)DR["C143"] < 0 ? (decimal)DR["C143"] : 0;
                    D["CSYKEI_T_2_1_7"].C += (decimal)DR["C149"];
                }
                #endregion

                #region CSYKEI_T_3_1

                // Same accumulate-and-split pattern, applied to the C200001 table.
                for (int i = 0; i < D.T.Tables["C200001"].Rows.Count; i++)
                {
                    DataRow DR = D.T.Tables["C200001"].Rows[i];
                    D["CSYKEI_T_3_1_1"].C += (decimal)DR["C35"];
                    D["CSYKEI_T_3_1_2"].C += (decimal)DR["C37"] > 0 ? (decimal)DR["C37"] : 0;
                    D["CSYKEI_T_3_1_3"].C += (decimal)DR["C37"] < 0 ? (decimal)DR["C37"] : 0;
                    D["CSYKEI_T_3_1_4"].C += (decimal)DR["C41"];
                    D["CSYKEI_T_3_1_5"].C += (decimal)DR["C42"] > 0 ? (decimal)DR["C42"] : 0;
                    D["CSYKEI_T_3_1_6"].C += (decimal)DR["C42"] < 0 ? (decimal)DR["C42"] : 0;
                    D["CSYKEI_T_3_1_7"].C += (decimal)DR["C104"];
                    D["CSYKEI_T_3_1_8"].C += (decimal)DR["C105"] > 0 ? (decimal)DR["C105"] : 0;
                    D["CSYKEI_T_3_1_9"].C += (decimal)DR["C105"] < 0 ? (decimal)DR["C105"] : 0;
                    D["CSYKEI_T_3_1_10"].C += (decimal)DR["C107"];
                    D["CSYKEI_T_3_1_11"].C += (decimal)DR["C108"] > 0 ? (decimal)DR["C108"] : 0;
                    D["CSYKEI_T_3_1_12"].C += (decimal)DR["C108"] < 0 ? (decimal)DR["C108"] : 0;
                    D["CSYKEI_T_3_1_13"].C += (decimal)DR["C111"];
                }

                #endregion

                #region CSYKEI_T_4_1

                // Code 1 pairs the unsplit sums with the negative-part sums and the positive-part
                // sums. Code 2 adds all six first-group fields into fields 1, 4 and 7, and forces
                // the other six fields to 0. Example: 10 + 5 - 3 = 12. Code 3 draws on the later
                // columns. It subtracts T_1_1_16 and T_3_1_13 in the 差引計 fields while adding them
                // to the 減算 fields. T_4_1_9 also subtracts H05020_T_4_3_5, which comes from
                // another form.
                if (D["X_SHINKOKUKBNkubunCD"].I == 1)
                {
                    // 加算金額
                    D["CSYKEI_T_4_1_1"].C = D["CSYKEI_T_1_1_1"].C + D["CSYKEI_T_1_1_4"].C;
                    // 減算金額
                    D["CSYKEI_T_4_1_2"].C = D["CSYKEI_T_1_1_3"].C + D["CSYKEI_T_1_1_6"].C;
                    // 差引計
                    D["CSYKEI_T_4_1_3"].C = D["CSYKEI_T_1_1_2"].C + D["CSYKEI_T_1_1_5"].C;
                    // 加算金額
                    D["CSYKEI_T_4_1_4"].C = D["CSYKEI_T_3_1_1"].C + D["CSYKEI_T_3_1_4"].C;
                    // 減算金額
                    D["CSYKEI_T_4_1_5"].C = D["CSYKEI_T_3_1_3"].C + D["CSYKEI_T_3_1_6"].C;
                    // 差引計
                    D["CSYKEI_T_4_1_6"].C = D["CSYKEI_T_3_1_2"].C + D["CSYKEI_T_3_1_5"].C;
                    // 加算金額
                    D["CSYKEI_T_4_1_7"].C = D["CSYKEI_T_2_1_1"].C + D["CSYKEI_T_2_1_8"].C;
                    // 減算金額
                    D["CSYKEI_T_4_1_8"].C = D["CSYKEI_T_2_1_3"].C + D["CSYKEI_T_2_1_10"].C;
                    // 差引計
                    D["CSYKEI_T_4_1_9"].C = D["CSYKEI_T_2_1_2"].C + D["CSYKEI_T_2_1_9"].C;
                }
                else if (D["X_SHINKOKUKBNkubunCD"].I == 2)
                {
                    // 加算金額
                    D["CSYKEI_T_4_1_1"].C = D["CSYKEI_T_1_1_1"].C + D["CSYKEI_T_1_1_2"].C + D["CSYKEI_T_1_1_3"].C + D["CSYKEI_T_1_1_4"].C + D["CSYKEI_T_1_1_5"].C + D["CSYKEI_T_1_1_6"].C;
                    // 減算金額
                    D["CSYKEI_T_4_1_2"].C = 0;
                    // 差引計
                    D["CSYKEI_T_4_1_3"].C = 0;
                    // 加算金額
                    D["CSYKEI_T_4_1_4"].C = D["CSYKEI_T_3_1_1"].C + D["CSYKEI_T_3_1_2"].C + D["CSYKEI_T_3_1_3"].C + D["CSYKEI_T_3_1_4"].C + D["CSYKEI_T_3_1_5"].C + D["CSYKEI_T_3_1_6"].C;
                    // 減算金額
                    D["CSYKEI_T_4_1_5"].C = 0;
                    // 差引計
                    D["CSYKEI_T_4_1_6"].C = 0;
                    // 加算金額
                    D["CSYKEI_T_4_1_7"].C = D["CSYKEI_T_2_1_1"].C + D["CSYKEI_T_2_1_2"].C + D["CSYKEI_T_2_1_3"].C + D["CSYKEI_T_2_1_8"].C + D["CSYKEI_T_2_1_9"].C + D["CSYKEI_T_2_1_10"].C;
                    // 減算金額
                    D["CSYKEI_T_4_1_8"].C = 0;
                    // 差引計
                    D["CSYKEI_T_4_1_9"].C = 0;
                }
                else if (D["X_SHINKOKUKBNkubunCD"].I == 3)
                {
                    // 加算金額
                    D["CSYKEI_T_4_1_1"].C = D["CSYKEI_T_1_1_9"].C + D["CSYKEI_T_1_1_12"].C;
                    // 減算金額
                    D["CSYKEI_T_4_1_2"].C = D["CSYKEI_T_1_1_3"].C + D["CSYKEI_T_1_1_6"].C + D["CSYKEI_T_1_1_11"].C + D["CSYKEI_T_1_1_14"].C + D["CSYKEI_T_1_1_16"].C;
                    // 差引計
                    D["CSYKEI_T_4_1_3"].C = D["CSYKEI_T_1_1_2"].C + D["CSYKEI_T_1_1_5"].C + D["CSYKEI_T_1_1_10"].C + D["CSYKEI_T_1_1_13"].C - D["CSYKEI_T_1_1_16"].C;
                    // 加算金額
                    D["CSYKEI_T_4_1_4"].C = D["CSYKEI_T_3_1_7"].C + D["CSYKEI_T_3_1_10"].C;
                    // 減算金額
                    D["CSYKEI_T_4_1_5"].C = D["CSYKEI_T_3_1_3"].C + D["CSYKEI_T_3_1_6"].C + D["CSYKEI_T_3_1_9"].C + D["CSYKEI_T_3_1_12"].C + D["CSYKEI_T_3_1_13"].C;
                    // 差引計
                    D["CSYKEI_T_4_1_6"].C = D["CSYKEI_T_3_1_2"].C + D["CSYKEI_T_3_1_5"].C + D["CSYKEI_T_3_1_8"].C + D["CSYKEI_T_3_1_11"].C - D["CSYKEI_T_3_1_13"].C;
                    // 加算金額
                    D["CSYKEI_T_4_1_7"].C = D["CSYKEI_T_2_1_4"].C;
                    // 減算金額
                    D["CSYKEI_T_4_1_8"].C = D["CSYKEI_T_2_1_6"].C + D["CSYKEI_T_2_1_7"].C;
                    // 差引計
                    D["CSYKEI_T_4_1_9"].C = D["CSYKEI_T_2_1_2"].C + D["CSYKEI_T_2_1_3"].C + D["CSYKEI_T_2_1_9"].C + D["CSYKEI_T_2_1_10"].C + D["CSYKEI_T_2_1_4"].C + D["CSYKEI_T_2_1_5"].C - D["H05020_T_4_3_5"].C - D["CSYKEI_T_2_1_7"].C;
                }

                #endregion
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        #endregion ICalculate メンバ

        #region Private メソッド
        /// <summary>
        /// 各Formの集計項目のフィールドのクリアを行います。
        /// </summary>
        /// <param name="D_">データマネージャ</param>
        private void ClearFields(DataManager D_)
        {
            // Zeroes T_1_1_1 through T_1_1_17. Fields in this range that Calculate never sums,
            // such as T_1_1_7, _8, _15 and _17, stay at 0.
            for (int i = 0; i <= 16; i++)
            {
                D_["CSYKEI_T_1_1_" + Convert.ToString(1 + i)].C = 0;
            }
            // Zeroes T_2_1_1 through T_2_1_10.
            for (int i = 0; i <= 9; i++)
            {
                D_["CSYKEI_T_2_1_" + Convert.ToString(1 + i)].C = 0;
            }
            // Zeroes T_3_1_1 through T_3_1_13.
            for (int i = 0; i <= 12; i++)
            {
                D_["CSYKEI_T_3_1_" + Convert.ToString(1 + i)].C = 0;
            }
            // Zeroes T_4_1_1 through T_4_1_9. These are the values left in place when the code is
            // not 1, 2 or 3.
            for (int i = 0; i <= 8; i++)
            {
                D_["CSYKEI_T_4_1_" + Convert.ToString(1 + i)].C = 0;
            }
        }

        #endregion
    }
}
