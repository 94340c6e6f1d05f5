/*
 * Fills the LITRAN attachment form inside the shared DataManager D. Calculate first sets display
 * attributes on some LITRAN fields according to the filing-type code X_SHINKOKUKBNkubunCD, then
 * hands the amount calculation to one of two private routines. Code 27 goes to YoteiProc, which
 * copies figures from H18000, LFUKEN and LSICHO into columns 1 to 3 and zeroes columns 4 to 6.
 * Every other code goes to NotYoteiProc, which derives columns 1 to 3 from H01010 or H01020 and
 * fills all six columns. Both routines end with row 16 totals built from cells they wrote earlier,
 * so those totals must stay last.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 連結通算法人 添付書類 
    /// </summary>
    public class CalculateLITRAN : ICalculate
    {
        /// <summary>
        /// フォーム識別子プロパティ
        /// </summary>
        public string FormName
        {
            // Returns the fixed identifier "LITRAN"; every field this class reads or writes on its
            // own form carries the same prefix.
            get
            {
                return "LITRAN";
            }
        }

        /// <summary>
        /// 計算処理
        /// </summary>
        /// <param name="D">内部データ連結クラス</param>
        /// <param name="eventArgs_">発生イベント起動引数クラス</param>
        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
                // Attribute switching depends only on code 1, while the calculation branch below
                // tests code 27, so code 1 gets these attributes and then runs NotYoteiProc.
                if (D["X_SHINKOKUKBNkubunCD"].I == 1)
                {
                    D["LITRAN_T_2_4_1"].A = FieldAttribute.Wren;
                    D["LITRAN_T_2_4_19"].A = FieldAttribute.Wren;
                    D["LITRAN_T_2_6_15"].A = FieldAttribute.Wren;

                    // Each of the next five cells becomes Wren_Dis only when it currently is Dmmy.
                    // A cell already holding any other attribute keeps it, so running Calculate
                    // again leaves an earlier setting in place.
                    if (D["LITRAN_T_2_6_4"].A == FieldAttribute.Dmmy)
                    {
                        D["LITRAN_T_2_6_4"].A = FieldAttribute.Wren_Dis;
                    }

                    if (D["LITRAN_T_2_6_5"].A == FieldAttribute.Dmmy)
                    {
                        D["LITRAN_T_2_6_5"].A = FieldAttribute.Wren_Dis;
                    }

                    if (D["LITRAN_T_2_6_6"].A == FieldAttribute.Dmmy)
                    {
                        D["LITRAN_T_2_6_6"].A = FieldAttribute.Wren_Dis;
                    }

                    if (D["LITRAN_T_2_6_9"].A == FieldAttribute.Dmmy)
                    {
                        D["LITRAN_T_2_6_9"].A = FieldAttribute.Wren_Dis;
                    }

                    if (D["LITRAN_T_2_6_13"].A == FieldAttribute.Dmmy)
                    {
                        D["LITRAN_T_2_6_13"].A = FieldAttribute.Wren_Dis;
                    }
                }
                else
                {
                    // For every other code the same three cells and four of the five conditional
                    // cells are set to Dmmy; LITRAN_T_2_6_13 is not written here and keeps
                    // whatever attribute it had.
                    D["LITRAN_T_2_4_1"].A = FieldAttribute.Dmmy;
                    D["LITRAN_T_2_4_19"].A = FieldAttribute.Dmmy;
                    D["LITRAN_T_2_6_15"].A = FieldAttribute.Dmmy;

                    D["LITRAN_T_2_6_4"].A = FieldAttribute.Dmmy;

                    D["LITRAN_T_2_6_5"].A = FieldAttribute.Dmmy;

                    D["LITRAN_T_2_6_6"].A = FieldAttribute.Dmmy;

                    D["LITRAN_T_2_6_9"].A = FieldAttribute.Dmmy;
                }


                //連結予定申告提出正当性判定
                if (D["X_SHINKOKUKBNkubunCD"].I == 27)
                {
                    //連結予定申告正当性の場合
                    YoteiProc(D);
                }
                else
                {
                    // Every code except 27, including code 1 from the block above, takes the full
                    // six-column calculation.
                    NotYoteiProc(D);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 連結予定申告の場合
        /// </summary>
        /// <param name="D">内部データ連結クラス</param>
        private void YoteiProc(DataManager D)
        {
            // Only these two column captions depend on the branch; NotYoteiProc writes different
            // captions into the same two cells.
            D["LITRAN_T_1_1_1"].S = "既納付額";
            D["LITRAN_T_1_1_2"].S = "申告納付額";

            //⑯中間納付額
            D["LITRAN_T_2_1_1"].C = D["H18000_T_1_1_5"].C;

            D["LITRAN_T_2_2_1"].C = D["H18000_T_1_1_6"].C;

            // Column 3 is column 1 minus column 2 in each row copied from H18000. For example,
            // 500,000 and 200,000 leave 300,000. Columns 4 to 6 of every row are zeroed in this
            // routine.
            D["LITRAN_T_2_3_1"].C = D["LITRAN_T_2_1_1"].C - D["LITRAN_T_2_2_1"].C;

            D["LITRAN_T_2_4_1"].C = 0;

            D["LITRAN_T_2_5_1"].C = 0;

            D["LITRAN_T_2_6_1"].C = 0;

            //⑱特別控除税額の控除
            D["LITRAN_T_2_1_19"].C = D["H18000_T_1_2_5"].C;

            D["LITRAN_T_2_2_19"].C = D["H18000_T_1_2_6"].C;

            D["LITRAN_T_2_3_19"].C = D["LITRAN_T_2_1_19"].C - D["LITRAN_T_2_2_19"].C;

            D["LITRAN_T_2_4_19"].C = 0;

            D["LITRAN_T_2_5_19"].C = 0;

            // Column 6 of the row-19 group is held in LITRAN_T_2_6_18, not _6_19. Both routines
            // write that cell, and NotYoteiProc's column-6 total reads it.
            D["LITRAN_T_2_6_18"].C = 0;

            //㉑外国税額の控除
            D["LITRAN_T_2_1_2"].C = 0;

            // Foreign-tax row 2 is zero in every column for this branch, so it adds nothing to the
            // totals.
            D["LITRAN_T_2_2_2"].C = 0;

            D["LITRAN_T_2_3_2"].C = 0;

            D["LITRAN_T_2_4_2"].C = 0;

            D["LITRAN_T_2_5_2"].C = 0;

            D["LITRAN_T_2_6_2"].C = 0;

            //㉒控除対象所得税額等
            D["LITRAN_T_2_1_3"].C = D["LFUKEN_T_2_3_4"].C;

            // Rows 3 to 9 and 17 copy LFUKEN columns 3, 4 and 5 into LITRAN columns 1, 2 and 3
            // with no arithmetic. The LFUKEN row number is taken for each cell as written, rather
            // than always matching the LITRAN row.
            D["LITRAN_T_2_2_3"].C = D["LFUKEN_T_2_4_4"].C;

            D["LITRAN_T_2_3_3"].C = D["LFUKEN_T_2_5_4"].C;

            D["LITRAN_T_2_4_3"].C = 0;

            D["LITRAN_T_2_5_3"].C = 0;

            D["LITRAN_T_2_6_3"].C = 0;

            //㉕源泉所得税額
            D["LITRAN_T_2_1_4"].C = D["LFUKEN_T_2_3_1"].C;

            D["LITRAN_T_2_2_4"].C = D["LFUKEN_T_2_4_1"].C;

            D["LITRAN_T_2_3_4"].C = D["LFUKEN_T_2_5_1"].C;

            D["LITRAN_T_2_4_4"].C = 0;

            D["LITRAN_T_2_5_4"].C = 0;

            D["LITRAN_T_2_6_4"].C = 0;

            //㉗利子割額
            D["LITRAN_T_2_1_5"].C = D["LFUKEN_T_2_3_2"].C;

            D["LITRAN_T_2_2_5"].C = D["LFUKEN_T_2_4_2"].C;

            D["LITRAN_T_2_3_5"].C = D["LFUKEN_T_2_5_2"].C;

            D["LITRAN_T_2_4_5"].C = 0;

            D["LITRAN_T_2_5_5"].C = 0;

            D["LITRAN_T_2_6_5"].C = 0;

            //㉙配当割額
            D["LITRAN_T_2_1_6"].C = D["LFUKEN_T_2_3_3"].C;

            D["LITRAN_T_2_2_6"].C = D["LFUKEN_T_2_4_3"].C;

            D["LITRAN_T_2_3_6"].C = D["LFUKEN_T_2_5_3"].C;

            D["LITRAN_T_2_4_6"].C = 0;

            D["LITRAN_T_2_5_6"].C = 0;

            D["LITRAN_T_2_6_6"].C = 0;

            //㉛特別控除還付法人税欄
            D["LITRAN_T_2_1_17"].C = D["LFUKEN_T_2_3_10"].C;

            D["LITRAN_T_2_2_17"].C = D["LFUKEN_T_2_4_10"].C;

            // Column 3 of row 17 reads LFUKEN row 11, while columns 1 and 2 read row 10.
            D["LITRAN_T_2_3_17"].C = D["LFUKEN_T_2_5_11"].C;

            D["LITRAN_T_2_4_17"].C = 0;

            D["LITRAN_T_2_5_17"].C = 0;

            D["LITRAN_T_2_6_17"].C = 0;

            //㉜課税標準法人税額
            D["LITRAN_T_2_1_7"].C = D["LFUKEN_T_2_3_8"].C;

            D["LITRAN_T_2_2_7"].C = D["LFUKEN_T_2_4_8"].C;

            D["LITRAN_T_2_3_7"].C = D["LFUKEN_T_2_5_8"].C;

            D["LITRAN_T_2_4_7"].C = 0;

            D["LITRAN_T_2_5_7"].C = 0;

            D["LITRAN_T_2_6_7"].C = 0;

            //㉝法人税額
            D["LITRAN_T_2_1_8"].C = D["LFUKEN_T_2_3_5"].C;

            D["LITRAN_T_2_2_8"].C = D["LFUKEN_T_2_4_5"].C;

            D["LITRAN_T_2_3_8"].C = D["LFUKEN_T_2_5_5"].C;

            D["LITRAN_T_2_4_8"].C = 0;

            D["LITRAN_T_2_5_8"].C = 0;

            D["LITRAN_T_2_6_8"].C = 0;

            //㉟法人税額計
            D["LITRAN_T_2_1_9"].C = D["LFUKEN_T_2_3_6"].C;

            D["LITRAN_T_2_2_9"].C = D["LFUKEN_T_2_4_6"].C;

            D["LITRAN_T_2_3_9"].C = D["LFUKEN_T_2_5_6"].C;

            D["LITRAN_T_2_4_9"].C = 0;

            D["LITRAN_T_2_5_9"].C = 0;

            D["LITRAN_T_2_6_9"].C = 0;

            //地方税
            //㊸法人住民税額
            D["LITRAN_T_2_1_11"].C = D["LSICHO_T_2_3_3"].C;

            D["LITRAN_T_2_2_11"].C = D["LSICHO_T_2_4_3"].C;

            // Column 3 of the resident-tax row adds LSICHO rows 3 and 4, whereas columns 1 and 2
            // read row 3 alone. For example, 70,000 plus 20,000 gives 90,000.
            D["LITRAN_T_2_3_11"].C = D["LSICHO_T_2_5_3"].C + D["LSICHO_T_2_5_4"].C;

            D["LITRAN_T_2_4_11"].C = 0;

            D["LITRAN_T_2_5_11"].C = 0;

            D["LITRAN_T_2_6_11"].C = 0;

            //㊺法人税割額
            D["LITRAN_T_2_1_12"].C = D["LSICHO_T_2_3_1"].C;

            D["LITRAN_T_2_2_12"].C = D["LSICHO_T_2_4_1"].C;

            D["LITRAN_T_2_3_12"].C = D["LSICHO_T_2_5_1"].C;

            D["LITRAN_T_2_4_12"].C = 0;

            D["LITRAN_T_2_5_12"].C = 0;

            D["LITRAN_T_2_6_12"].C = 0;

            //㊻均等割額
            D["LITRAN_T_2_1_13"].C = D["LSICHO_T_2_3_2"].C;

            D["LITRAN_T_2_2_13"].C = D["LSICHO_T_2_4_2"].C;

            D["LITRAN_T_2_3_13"].C = D["LSICHO_T_2_5_2"].C;

            D["LITRAN_T_2_4_13"].C = 0;

            D["LITRAN_T_2_5_13"].C = 0;

            D["LITRAN_T_2_6_13"].C = 0;

            //㊼道府県民税利子割額
            D["LITRAN_T_2_1_14"].C = 0;

            D["LITRAN_T_2_2_14"].C = 0;

            D["LITRAN_T_2_3_14"].C = 0;

            D["LITRAN_T_2_4_14"].C = 0;

            D["LITRAN_T_2_5_14"].C = 0;

            D["LITRAN_T_2_6_14"].C = 0;

            //㊽事業税額
            D["LITRAN_T_2_3_15"].C = D["LITRAN_T_2_1_15"].C - D["LITRAN_T_2_2_15"].C;

            // This class never writes row 15 columns 1 and 2, so the difference uses whatever D
            // already holds. A positive result goes through Utility.RoundDown with 2; zero or a
            // negative amount is kept unchanged.
            D["LITRAN_T_2_3_15"].C = D["LITRAN_T_2_3_15"].C > 0 ?
                Utility.RoundDown(D["LITRAN_T_2_3_15"].C, 2) : D["LITRAN_T_2_3_15"].C;

            D["LITRAN_T_2_4_15"].C = 0;

            D["LITRAN_T_2_5_15"].C = 0;

            D["LITRAN_T_2_6_15"].C = 0;

            //㊾計
            D["LITRAN_T_2_1_16"].C = D["LITRAN_T_2_1_1"].C + D["LITRAN_T_2_1_19"].C + D["LITRAN_T_2_1_2"].C + D["LITRAN_T_2_1_3"].C +
                D["LITRAN_T_2_1_7"].C + D["LITRAN_T_2_1_11"].C + D["LITRAN_T_2_1_14"].C + D["LITRAN_T_2_1_15"].C;

            // Each row 16 total sums only rows 1, 19, 2, 3, 7, 11, 14 and 15 of its column; rows 4
            // to 6, 8, 9, 12, 13 and 17 are filled but left out. The totals must run after every
            // row they read.
            D["LITRAN_T_2_2_16"].C = D["LITRAN_T_2_2_1"].C + D["LITRAN_T_2_2_19"].C + D["LITRAN_T_2_2_2"].C + D["LITRAN_T_2_2_3"].C +
                D["LITRAN_T_2_2_7"].C + D["LITRAN_T_2_2_11"].C + D["LITRAN_T_2_2_14"].C + D["LITRAN_T_2_2_15"].C;

            D["LITRAN_T_2_3_16"].C = D["LITRAN_T_2_3_1"].C + D["LITRAN_T_2_3_19"].C + D["LITRAN_T_2_3_2"].C + D["LITRAN_T_2_3_3"].C +
                D["LITRAN_T_2_3_7"].C + D["LITRAN_T_2_3_11"].C + D["LITRAN_T_2_3_14"].C + D["LITRAN_T_2_3_15"].C;

            // Columns 4 to 6 of the total are set directly to zero rather than summed, which
            // agrees with every component being zeroed above.
            D["LITRAN_T_2_4_16"].C = 0;

            D["LITRAN_T_2_5_16"].C = 0;

            D["LITRAN_T_2_6_16"].C = 0;
        }

        /// <summary>
        /// 連結予定申告が不当性の場合
        /// </summary>
        /// <param name="D">内部データ連結クラス</param>
        private void NotYoteiProc(DataManager D)
        {
            //③仮決算中間申告
            bool hasKariKessan = (D["K01000_T_1_1_19"].C == 0);
            // The three flags choose the source form for rows 1, 19 and 2: when any one is set,
            // amounts come from H01010, otherwise from H01020. hasKariKessan is true when
            // K01000_T_1_1_19 equals 0, while the other two flags need the value 1.
            bool hasDOU1 = (D["K01000_T_1_1_42"].C == 1); //中間申告（同上１）
            bool hasDOU2 = (D["K01000_T_1_1_43"].C == 1); //中間申告（同上２）

            // The raw code is mapped through LambdaMainProperty.ShinkokuKubun. A code that maps to
            // neither CHUKAN nor SHUSEI_KAKUTEI takes the non-corrective formulas, and column 5 of
            // rows 2 and 14 stays zero for it.
            ShinkokuKubunCD shinkokuKubun = LambdaMainProperty.ShinkokuKubun(D["X_SHINKOKUKBNkubunCD"].I);
            bool isChuukan = (shinkokuKubun == ShinkokuKubunCD.CHUKAN);

            bool isKakutei = (shinkokuKubun == ShinkokuKubunCD.SHUSEI_KAKUTEI);

            // Row 14 column 1 is hidden as Dmmy only for SHUSEI, which is a different value from
            // the SHUSEI_KAKUTEI tested by isKakutei; every other kind gets Wren.
            D["LITRAN_T_2_1_14"].A = (shinkokuKubun == ShinkokuKubunCD.SHUSEI) ? FieldAttribute.Dmmy : FieldAttribute.Wren;


            D["LITRAN_T_1_1_1"].S = isKakutei ? "既確定納付額" : "予定中間納付額";
            D["LITRAN_T_1_1_2"].S = isKakutei ? "修正申告納付額" : "申告納付額";

            // Columns 2 and 3 of rows 1 and 19 are each chosen by the same two-level test:
            // isKakutei first, then whether any of the three flags is set.
            if (isKakutei)
            {
                //修正申告法人の場合
                if (hasKariKessan || hasDOU1 || hasDOU2)
                {
                    // Column 2 is H01010_T_1_1_15 plus 1_2_10, minus 1_2_12 and 1_2_11. For
                    // example, 400,000 + 50,000 − 30,000 − 20,000 = 400,000.
                    D["LITRAN_T_2_2_1"].C = D["H01010_T_1_1_15"].C + D["H01010_T_1_2_10"].C - D["H01010_T_1_2_12"].C - D["H01010_T_1_2_11"].C;
                }
                else
                {
                    D["LITRAN_T_2_2_1"].C = D["H01020_T_1_2_8"].C - D["H01020_T_1_2_10"].C - D["H01020_T_1_2_9"].C;
                }
            }
            else
            {
                //修正申告法人以外
                if (hasKariKessan || hasDOU1 || hasDOU2)
                {
                    D["LITRAN_T_2_2_1"].C = D["H01010_T_1_1_15"].C;
                }
                else
                {
                    // Without any of the three flags, a non-corrective filing has no column-2
                    // amount for row 1.
                    D["LITRAN_T_2_2_1"].C = 0;
                }
            }

            if (isKakutei)
            {
                //修正申告法人の場合
                if (hasKariKessan || hasDOU1 || hasDOU2)
                {
                    // Row 19 follows the row-1 pattern: one base cell plus one addition, minus two
                    // deductions, all taken from H01010.
                    D["LITRAN_T_2_2_19"].C = D["H01010_T_8_1_10"].C + D["H01010_T_10_1_4"].C - D["H01010_T_10_1_5"].C - D["H01010_T_10_1_6"].C;
                }
                else
                {
                    D["LITRAN_T_2_2_19"].C = D["H01020_T_9_1_2"].C - D["H01020_T_9_1_3"].C;
                }
            }
            else
            {
                //修正申告法人以外
                if (hasKariKessan || hasDOU1 || hasDOU2)
                {
                    D["LITRAN_T_2_2_19"].C = D["H01010_T_8_1_10"].C;
                }
                else
                {
                    D["LITRAN_T_2_2_19"].C = 0;
                }
            }

            if (isKakutei)
            {
                //修正申告法人の場合
                if (hasKariKessan || hasDOU1 || hasDOU2)
                {
                    // For corrective filings, column 3 of row 1 adds two cells from the chosen
                    // source form with no subtraction.
                    D["LITRAN_T_2_3_1"].C = D["H01010_T_1_2_14"].C + D["H01010_T_1_2_13"].C;
                }
                else
                {
                    D["LITRAN_T_2_3_1"].C = D["H01020_T_1_2_12"].C + D["H01020_T_1_2_11"].C;
                }
            }
            else
            {
                if (hasKariKessan || hasDOU1 || hasDOU2)
                {
                    // For non-corrective filings, column 3 subtracts three H01010 cells from
                    // H01010_T_1_1_16, so it can be negative; nothing here clamps it.
                    D["LITRAN_T_2_3_1"].C = D["H01010_T_1_1_16"].C - D["H01010_T_1_2_2"].C - D["H01010_T_1_2_3"].C - D["H01010_T_1_2_4"].C;
                }
                else
                {
                    D["LITRAN_T_2_3_1"].C = D["H01020_T_1_1_17"].C - D["H01020_T_1_2_2"].C;
                }

            }

            if (isKakutei)
            {
                //修正申告法人の場合
                if (hasKariKessan || hasDOU1 || hasDOU2)
                {
                    D["LITRAN_T_2_3_19"].C = D["H01010_T_10_1_7"].C;
                }
                else
                {
                    D["LITRAN_T_2_3_19"].C = D["H01020_T_9_1_4"].C;
                }
            }
            else
            {
                //修正申告法人以外
                if (hasKariKessan || hasDOU1 || hasDOU2)
                {
                    // Row 19 column 3 for non-corrective filings likewise subtracts two cells from
                    // a base cell and may go below zero.
                    D["LITRAN_T_2_3_19"].C = D["H01010_T_8_1_11"].C - D["H01010_T_8_2_1"].C - D["H01010_T_8_2_2"].C;
                }
                else
                {
                    D["LITRAN_T_2_3_19"].C = D["H01020_T_7_1_5"].C - D["H01020_T_7_2_1"].C - D["H01020_T_7_2_2"].C;
                }

            }

            //⑯中間納付額
               D["LITRAN_T_2_1_1"].C = D["LITRAN_T_2_2_1"].C + D["LITRAN_T_2_3_1"].C;

            //⑱特別控除税額の控除
               D["LITRAN_T_2_1_19"].C = D["LITRAN_T_2_2_19"].C + D["LITRAN_T_2_3_19"].C;

            // Column 1 of rows 1 and 19 was just built as column 2 plus column 3, so those columns
            // must be final before that step. Column 4 is zeroed here before column 5 reads it.
            D["LITRAN_T_2_4_1"].C = 0;

            D["LITRAN_T_2_4_19"].C =0;

            // Because column 4 is 0, column 5 equals column 3 for non-corrective filings; for
            // example, 120,000 gives 120,000. Corrective filings get 0.
            D["LITRAN_T_2_5_1"].C = isKakutei ? 0 : D["LITRAN_T_2_3_1"].C - D["LITRAN_T_2_4_1"].C;

            D["LITRAN_T_2_5_19"].C = isKakutei ? 0 : D["LITRAN_T_2_3_19"].C - D["LITRAN_T_2_4_19"].C;

            // Working values for the column-6 figure of row 1; they stay 0 unless the interim
            // branch with hasKariKessan runs.
            decimal kyousei1 = 0;
            decimal kyousei2 = 0;
            decimal kyousei3 = 0;

            // Column 6 of row 1 defaults to 0 and is replaced only in the interim case with
            // hasKariKessan below.
            D["LITRAN_T_2_6_1"].C = 0;

            //欄外
            if (isChuukan)
            {
                if (hasKariKessan)
                {
                    // The base is H01010_T_1_1_14 minus cells 1_1_5, 1_1_7 and 1_1_10, clamped at
                    // zero by Utility.NegativeToZero.
                    kyousei1 = Utility.NegativeToZero(D["H01010_T_1_1_14"].C - (D["H01010_T_1_1_5"].C + D["H01010_T_1_1_7"].C + D["H01010_T_1_1_10"].C));
                    // The division by K01000_T_3_1_1 is skipped when that value is 0, which gives
                    // 0 instead of a division error. The quotient is truncated to a whole number
                    // and then multiplied by 6; for example, 150,000 over 12 gives 12,500, and
                    // times 6 that is 75,000.
                    kyousei2 = (D["K01000_T_3_1_1"].C != 0) ? Utility.RoundDown(kyousei1 / D["K01000_T_3_1_1"].C, 0) : 0;
                    kyousei3 = Utility.RoundDown(kyousei2, 0) * 6;

                    // Continuing the example, 75,000 is at most 100,000, so column 6 stays 0. A
                    // base of 1,200,000 over 12 gives 100,000 × 6 = 600,000, which exceeds the
                    // threshold and is stored after Utility.RoundDown with 2.
                    D["LITRAN_T_2_6_1"].C = (kyousei3 <= 100000) ? 0 : Utility.RoundDown(kyousei3, 2);

                }
                else
                {
                    D["LITRAN_T_2_6_1"].C = 0;
                }
            }

            // Column 6 of row 19 (cell LITRAN_T_2_6_18) is computed only for an interim filing
            // with hasKariKessan and a positive K01000_T_3_1_1; every other case writes 0.
            if (hasKariKessan && isChuukan)
            {
                //過少申告加算金計算期間の月数が6か月を超える場合

                //「特例基準所得金額又は欠損金額に係る加算税の特例」の付表が作成されているとき
                if (D["K01000_T_3_1_1"].C > 0)
                {
                    // The test repeats the row-1 quotient but without the zero clamp, so a
                    // negative base never passes. Above 100,000, the amount is H01010_T_8_1_9 less
                    // the truncated 4.4% of H01010_T_1_1_10, divided by K01000_T_3_1_1, truncated,
                    // times 6, then RoundDown with 2. For example, 1,000,000 in 1_1_10 deducts
                    // 44,000.
                    D["LITRAN_T_2_6_18"].C = Utility.RoundDown(((D["H01010_T_1_1_14"].C - D["H01010_T_1_1_10"].C - D["H01010_T_1_1_7"].C - D["H01010_T_1_1_5"].C) /
                        D["K01000_T_3_1_1"].C), 0) * 6 > 100000 ? Utility.RoundDown((Utility.RoundDown((D["H01010_T_8_1_9"].C - 
                        Utility.RoundDown(D["H01010_T_1_1_10"].C * 0.044m, 0)) / 
                        D["K01000_T_3_1_1"].C, 0) * 6), 2) : 0;
                }
                else
                {
                    D["LITRAN_T_2_6_18"].C = 0;
                }
            }
            else
            {
                D["LITRAN_T_2_6_18"].C = 0;
            }


            //㉑外国税額の控除
            D["LITRAN_T_2_2_2"].C = isKakutei ? 0 :
                ((hasKariKessan || hasDOU1 || hasDOU2) ?
                D["H01010_T_4_1_3"].C + D["H01010_T_8_1_7"].C : D["H01020_T_3_1_4"].C + D["H01020_T_7_1_3"].C);

            // Corrective filings put the foreign-tax amount straight into column 1 and zero
            // columns 2 and 3. Other filings use the negated source value for column 3, and column
            // 1 is the sum of columns 2 and 3. For example, 30,000 in column 2 and a source of
            // 10,000 give −10,000 in column 3 and 20,000 in column 1.
            D["LITRAN_T_2_3_2"].C = isKakutei ? 0 :
                 ((hasKariKessan || hasDOU1 || hasDOU2) ?
                D["H01010_T_1_2_1"].C * -1 : D["H01020_T_3_1_6"].C * -1);

            // In the non-corrective case, column 1 reads columns 2 and 3 written just above, so it
            // has to stay after them.
            D["LITRAN_T_2_1_2"].C = isKakutei ?
                ((hasKariKessan || hasDOU1 || hasDOU2) ?
                D["H01010_T_4_1_3"].C + D["H01010_T_8_1_7"].C : D["H01020_T_3_1_4"].C + D["H01020_T_7_1_3"].C) :
                D["LITRAN_T_2_2_2"].C + D["LITRAN_T_2_3_2"].C;

            D["LITRAN_T_2_4_2"].C = 0;

            // Only interim filings carry column 3 into column 5; column 5 is 0 for every other
            // kind.
            D["LITRAN_T_2_5_2"].C =isChuukan? D["LITRAN_T_2_3_2"].C:0;

            D["LITRAN_T_2_6_2"].C =0;

            //㉒控除対象所得税額等
            D["LITRAN_T_2_1_3"].C = D["LFUKEN_T_2_3_4"].C;

            // Rows 3 to 9 and 17 copy LFUKEN columns 3 to 8 into LITRAN columns 1 to 6, so LITRAN
            // column n reads LFUKEN column n+2. The LFUKEN row number is taken per cell as
            // written.
            D["LITRAN_T_2_2_3"].C = D["LFUKEN_T_2_4_4"].C;

            D["LITRAN_T_2_3_3"].C = D["LFUKEN_T_2_5_4"].C;

            D["LITRAN_T_2_4_3"].C = D["LFUKEN_T_2_6_4"].C;

            D["LITRAN_T_2_5_3"].C = D["LFUKEN_T_2_7_4"].C;

            D["LITRAN_T_2_6_3"].C = D["LFUKEN_T_2_8_4"].C;

            //㉕源泉所得税額
            D["LITRAN_T_2_1_4"].C = D["LFUKEN_T_2_3_1"].C;

            D["LITRAN_T_2_2_4"].C = D["LFUKEN_T_2_4_1"].C;

            D["LITRAN_T_2_3_4"].C = D["LFUKEN_T_2_5_1"].C;

            D["LITRAN_T_2_4_4"].C = D["LFUKEN_T_2_6_1"].C;

            D["LITRAN_T_2_5_4"].C = D["LFUKEN_T_2_7_1"].C;

            D["LITRAN_T_2_6_4"].C = D["LFUKEN_T_2_8_1"].C;

            //㉗利子割額
            D["LITRAN_T_2_1_5"].C = D["LFUKEN_T_2_3_2"].C;

            D["LITRAN_T_2_2_5"].C = D["LFUKEN_T_2_4_2"].C;

            D["LITRAN_T_2_3_5"].C = D["LFUKEN_T_2_5_2"].C;

            D["LITRAN_T_2_4_5"].C = D["LFUKEN_T_2_6_2"].C;

            D["LITRAN_T_2_5_5"].C = D["LFUKEN_T_2_7_2"].C;

            D["LITRAN_T_2_6_5"].C = D["LFUKEN_T_2_8_2"].C;

            //㉙配当割額
            D["LITRAN_T_2_1_6"].C = D["LFUKEN_T_2_3_3"].C;

            D["LITRAN_T_2_2_6"].C = D["LFUKEN_T_2_4_3"].C;

            D["LITRAN_T_2_3_6"].C = D["LFUKEN_T_2_5_3"].C;

            D["LITRAN_T_2_4_6"].C = D["LFUKEN_T_2_6_3"].C;

            D["LITRAN_T_2_5_6"].C = D["LFUKEN_T_2_7_3"].C;

            D["LITRAN_T_2_6_6"].C = D["LFUKEN_T_2_8_3"].C;

            //㉛特別控除還付法人税欄
            D["LITRAN_T_2_1_17"].C = D["LFUKEN_T_2_3_10"].C;

            D["LITRAN_T_2_2_17"].C = D["LFUKEN_T_2_4_10"].C;

            D["LITRAN_T_2_3_17"].C = D["LFUKEN_T_2_5_11"].C;

            // For row 17 the LFUKEN row differs by column: columns 1, 2, 4 and 6 read rows 10 or
            // 9, while columns 3 and 5 read row 11.
            D["LITRAN_T_2_4_17"].C = D["LFUKEN_T_2_6_9"].C;

            D["LITRAN_T_2_5_17"].C = D["LFUKEN_T_2_7_11"].C;

            D["LITRAN_T_2_6_17"].C = D["LFUKEN_T_2_8_9"].C;

            //㉜課税標準法人税額
            D["LITRAN_T_2_1_7"].C = D["LFUKEN_T_2_3_8"].C;

            D["LITRAN_T_2_2_7"].C = D["LFUKEN_T_2_4_8"].C;

            D["LITRAN_T_2_3_7"].C = D["LFUKEN_T_2_5_8"].C;

            D["LITRAN_T_2_4_7"].C = D["LFUKEN_T_2_6_7"].C;

            D["LITRAN_T_2_5_7"].C = D["LFUKEN_T_2_7_8"].C;

            D["LITRAN_T_2_6_7"].C = D["LFUKEN_T_2_8_7"].C;

            //㉝法人税額
            D["LITRAN_T_2_1_8"].C = D["LFUKEN_T_2_3_5"].C;

            D["LITRAN_T_2_2_8"].C = D["LFUKEN_T_2_4_5"].C;

            D["LITRAN_T_2_3_8"].C = D["LFUKEN_T_2_5_5"].C;

            D["LITRAN_T_2_4_8"].C = D["LFUKEN_T_2_6_5"].C;

            D["LITRAN_T_2_5_8"].C = D["LFUKEN_T_2_7_5"].C;

            D["LITRAN_T_2_6_8"].C = D["LFUKEN_T_2_8_5"].C;

            //㉟法人税額計
            D["LITRAN_T_2_1_9"].C = D["LFUKEN_T_2_3_6"].C;

            D["LITRAN_T_2_2_9"].C = D["LFUKEN_T_2_4_6"].C;

            D["LITRAN_T_2_3_9"].C = D["LFUKEN_T_2_5_6"].C;

            D["LITRAN_T_2_4_9"].C = D["LFUKEN_T_2_6_6"].C;

            D["LITRAN_T_2_5_9"].C = D["LFUKEN_T_2_7_6"].C;

            D["LITRAN_T_2_6_9"].C = D["LFUKEN_T_2_8_6"].C;

            //地方税
            //㊸法人住民税額
            D["LITRAN_T_2_1_11"].C = D["LSICHO_T_2_3_3"].C;

            D["LITRAN_T_2_2_11"].C = D["LSICHO_T_2_4_3"].C;

            D["LITRAN_T_2_3_11"].C = D["LSICHO_T_2_5_3"].C + D["LSICHO_T_2_5_4"].C;

            D["LITRAN_T_2_4_11"].C = D["LSICHO_T_2_6_3"].C;

            // As in column 3, column 5 of the resident-tax row adds LSICHO rows 3 and 4; columns
            // 1, 2, 4 and 6 read row 3 alone.
            D["LITRAN_T_2_5_11"].C = D["LSICHO_T_2_7_3"].C + D["LSICHO_T_2_7_4"].C;

            D["LITRAN_T_2_6_11"].C = D["LSICHO_T_2_8_3"].C;

            //㊺法人税割額
            D["LITRAN_T_2_1_12"].C = D["LSICHO_T_2_3_1"].C;

            D["LITRAN_T_2_2_12"].C = D["LSICHO_T_2_4_1"].C;

            D["LITRAN_T_2_3_12"].C = D["LSICHO_T_2_5_1"].C;

            D["LITRAN_T_2_4_12"].C = D["LSICHO_T_2_6_1"].C;

            D["LITRAN_T_2_5_12"].C = D["LSICHO_T_2_7_1"].C;

            D["LITRAN_T_2_6_12"].C = D["LSICHO_T_2_8_1"].C;

            //㊻均等割額
            D["LITRAN_T_2_1_13"].C = D["LSICHO_T_2_3_2"].C;

            D["LITRAN_T_2_2_13"].C = D["LSICHO_T_2_4_2"].C;

            D["LITRAN_T_2_3_13"].C = D["LSICHO_T_2_5_2"].C;

            D["LITRAN_T_2_4_13"].C = D["LSICHO_T_2_6_2"].C;

            D["LITRAN_T_2_5_13"].C = D["LSICHO_T_2_7_2"].C;

            D["LITRAN_T_2_6_13"].C = D["LSICHO_T_2_8_2"].C;


            //㊼道府県民税利子割額
            D["LITRAN_T_2_1_14"].C = 0;

            D["LITRAN_T_2_2_14"].C = 0;

            // Columns 1 and 2 were set to 0 just above, so this difference and the interim copy
            // into column 5 both come out as 0.
            D["LITRAN_T_2_3_14"].C = D["LITRAN_T_2_1_14"].C - D["LITRAN_T_2_2_14"].C;

            D["LITRAN_T_2_4_14"].C = 0;

            D["LITRAN_T_2_5_14"].C = isChuukan ? D["LITRAN_T_2_3_14"].C : 0;

            D["LITRAN_T_2_6_14"].C = 0;

            //㊽事業税額
            D["LITRAN_T_2_3_15"].C = D["LITRAN_T_2_1_15"].C - D["LITRAN_T_2_2_15"].C;

            D["LITRAN_T_2_4_15"].C = 0;

            // Row 15 columns 1 and 2 come from D as already stored, and unlike YoteiProc the
            // difference is not rounded. Column 5 copies it for every filing except corrective
            // ones.
            D["LITRAN_T_2_5_15"].C = isKakutei ? 0 : D["LITRAN_T_2_3_15"].C;

            D["LITRAN_T_2_6_15"].C = 0;

            //㊾計
            D["LITRAN_T_2_1_16"].C = D["LITRAN_T_2_1_1"].C + D["LITRAN_T_2_1_19"].C + D["LITRAN_T_2_1_2"].C + D["LITRAN_T_2_1_3"].C +
                D["LITRAN_T_2_1_7"].C + D["LITRAN_T_2_1_11"].C + D["LITRAN_T_2_1_14"].C + D["LITRAN_T_2_1_15"].C;

            // All six totals sum rows 1, 19, 2, 3, 7, 11, 14 and 15 of their column; rows 4 to 6,
            // 8, 9, 12, 13 and 17 are not included.
            D["LITRAN_T_2_2_16"].C = D["LITRAN_T_2_2_1"].C + D["LITRAN_T_2_2_19"].C + D["LITRAN_T_2_2_2"].C + D["LITRAN_T_2_2_3"].C +
                D["LITRAN_T_2_2_7"].C + D["LITRAN_T_2_2_11"].C + D["LITRAN_T_2_2_14"].C + D["LITRAN_T_2_2_15"].C;

            D["LITRAN_T_2_3_16"].C = D["LITRAN_T_2_3_1"].C + D["LITRAN_T_2_3_19"].C + D["LITRAN_T_2_3_2"].C + D["LITRAN_T_2_3_3"].C +
                D["LITRAN_T_2_3_7"].C + D["LITRAN_T_2_3_11"].C + D["LITRAN_T_2_3_14"].C + D["LITRAN_T_2_3_15"].C;

            D["LITRAN_T_2_4_16"].C = D["LITRAN_T_2_4_1"].C + D["LITRAN_T_2_4_19"].C + D["LITRAN_T_2_4_2"].C + D["LITRAN_T_2_4_3"].C +
                D["LITRAN_T_2_4_7"].C + D["LITRAN_T_2_4_11"].C + D["LITRAN_T_2_4_14"].C + D["LITRAN_T_2_4_15"].C;

            D["LITRAN_T_2_5_16"].C = D["LITRAN_T_2_5_1"].C + D["LITRAN_T_2_5_19"].C + D["LITRAN_T_2_5_2"].C + D["LITRAN_T_2_5_3"].C +
                D["LITRAN_T_2_5_7"].C + D["LITRAN_T_2_5_11"].C + D["LITRAN_T_2_5_14"].C + D["LITRAN_T_2_5_15"].C;

            // Column 6 uses LITRAN_T_2_6_18 in place of a row-19 cell. That value comes from the
            // interim computation above, which must therefore run before this total.
            D["LITRAN_T_2_6_16"].C = D["LITRAN_T_2_6_1"].C + D["LITRAN_T_2_6_18"].C + D["LITRAN_T_2_6_2"].C + D["LITRAN_T_2_6_3"].C +
                D["LITRAN_T_2_6_7"].C + D["LITRAN_T_2_6_11"].C + D["LITRAN_T_2_6_14"].C + D["LITRAN_T_2_6_15"].C;
        }
    }
}
