/*
 * Derives the H06500 fields from table H065001: each row gets two marker columns and C15 = C13 −
 * C14, and C15 is summed over all rows, over rows with C16 = 1, over rows meeting a C10/C11/C12
 * test, and over rows meeting both. These four sums, stored in T_1_1_1 to T_1_1_4, are rated as
 * disjoint parts at four rates, then capped at 20% of a base read from H01010 or H01020 and
 * reduced by T_1_1_11. K01000 flags decide the base and whether the capped results are 0.
 */
using System;
using Hand.Fendevio.Lambda;


namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// プログラムロジック・クラスです。
    /// 法人税額の計算に関する付表
    /// </summary>
    class CalculateH06500 : ICalculate
    {
        #region ICalculate メンバ

        /// <summary>
        /// フォーム名を取得します。
        /// </summary>
        public string FormName
        {
            get
            {
                return "H06500";
            }
        }

        /// <summary>
        /// プログラムのメイン処理を行います。
        /// </summary>
        /// <param name="D">DataManager.DataManager。プログラムから使用するフィールドなどの 
        /// 情報を含む、このコングロによって提供されるデータを直接格納するために使用されるクラスです。</param>
        /// <param name="eventArgs_">System.EventArgs。
        /// 設定対象となったフィールド情報を含みます。</param>
        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
                #region 変数宣言
                decimal H065001_C15_Total = 0;
                decimal H065001_C15_Total_Shotoku = 0;
                decimal H065001_C15_Total_Tokurei = 0;
                decimal H065001_C15_Total_TokureiKabuteki = 0;
                #endregion
                #region ロジック

                for (int idx = 0; idx < D.T.Tables["H065001"].Rows.Count; idx++)
                {
                    System.Data.DataRow row = D.T.Tables["H065001"].Rows[idx];

                    row.BeginEdit();

                    row["C5"] = ((int)row["C6"] != 0 ? 4 : 0);
                    row["C9"] = ((int)row["C10"] != 0 ? 4 : 0);
                    row["C15"] = ((decimal)row["C13"]) - ((decimal)row["C14"]);

                    H065001_C15_Total += (decimal)row["C15"];

                    // C16 is unboxed as byte, so its cells must hold byte values; only 1 adds to
                    // the second sum.
                    if ((byte)row["C16"] == 1)
                    {
                        H065001_C15_Total_Shotoku += ((decimal)row["C15"]);
                    }

                    // Rows count when C10 is 26 with C11 above 1 or with C11 = 1 and C12 at least
                    // 20, when C10 is 27, or when C10 is 28 with C11 below 4; (26, 1, 19) is left
                    // out and (26, 1, 20) counted.
                    if (
                            ( ((int)row["C10"] == 26) && ((int)row["C11"] > 1) )
                            ||
                            ( ((int)row["C10"] == 26) && ((int)row["C11"] == 1) && ((int)row["C12"] >= 20) )
                            ||
                            ( ((int)row["C10"] == 27) )
                            ||
                            ( ((int)row["C10"] == 28) && ((int)row["C11"] < 4) )
                        )
                    {
                        H065001_C15_Total_Tokurei += ((decimal)row["C15"]);
                    }

                    // Each row counted here is also counted in both previous condition sums.
                    if (
                            (
                                ( ((int)row["C10"] == 26) && ((int)row["C11"] > 1) )
                                ||
                                ( ((int)row["C10"] == 26) && ((int)row["C11"] == 1) && ((int)row["C12"] >= 20) )
                                ||
                                ( ((int)row["C10"] == 27) )
                                ||
                                ( ((int)row["C10"] == 28) && ((int)row["C11"] < 4) )
                            )
                            && ((byte)row["C16"] == 1)
                        )
                    {
                        H065001_C15_Total_TokureiKabuteki += ((decimal)row["C15"]);
                    }

                    row.EndEdit();
                }

                D["H06500_T_1_1_1"].C = H065001_C15_Total;
                D["H06500_T_1_1_2"].C = H065001_C15_Total_Shotoku;
                D["H06500_T_1_1_3"].C = H065001_C15_Total_Tokurei;
                D["H06500_T_1_1_4"].C = H065001_C15_Total_TokureiKabuteki;

                // The four sums are split into disjoint parts so each C15 is rated once: rows in
                // neither set at 4% and C16-only rows at 2% here, condition-only rows at 5% and
                // rows in both at 3% below. With sums 1,000, 400, 300 and 100 this gives 16 + 6 =
                // 22 and 10 + 3 = 13; each total is rounded once, not each part.
                D["H06500_T_1_1_5"].C = Utility.RoundDown(
                    (
                        ((D["H06500_T_1_1_1"].C) - (D["H06500_T_1_1_2"].C) - ((D["H06500_T_1_1_3"].C) - (D["H06500_T_1_1_4"].C)))
                            * 4 / 100
                    )

                    +

                    (
                        ((D["H06500_T_1_1_2"].C) - (D["H06500_T_1_1_4"].C))
                            * 2 / 100
                    )

                , 0);

                D["H06500_T_1_1_6"].C = Utility.RoundDown(
                    (
                        ((D["H06500_T_1_1_3"].C) - (D["H06500_T_1_1_4"].C))
                            * 5 / 100
                    )

                    +

                    (
                        (D["H06500_T_1_1_4"].C)
                            * 3 / 100
                    )
                , 0);

                D["H06500_T_1_1_7"].C = D["H06500_T_1_1_5"].C + D["H06500_T_1_1_6"].C;

                // Unlike H06490, the base is fetched only when T_1_1_1 is non-zero and is forced
                // to 0 otherwise.
                if (D["H06500_T_1_1_1"].C != 0)
                {
                    if ((D["K01000_T_1_1_19"].I == 0)
                        || (D["K01000_T_1_1_42"].I == 1)
                        || (D["K01000_T_1_1_43"].I == 1))
                    {
                        D["H06500_T_1_1_8"].C = D["H01010_T_1_1_2"].C;
                    }
                    else
                    {
                        D["H06500_T_1_1_8"].C = D["H01020_T_1_1_7"].C;
                    }
                }
                else
                {
                    D["H06500_T_1_1_8"].C = 0;
                }

                // 20% of the base: 1,000,000 gives 200,000.
                D["H06500_T_1_1_9"].C = Utility.RoundDown(D["H06500_T_1_1_8"].C * 20 / 100, 0);
                // T_1_1_10 is the smaller of the rated amount and the 20% cap, and 0 whenever
                // K01000_T_1_1_1 is non-zero.
                D["H06500_T_1_1_10"].C = D["K01000_T_1_1_1"].I == 0 ? Math.Min(D["H06500_T_1_1_7"].C, D["H06500_T_1_1_9"].C) : 0;
                // Gated on K01000_T_2_1_7 rather than K01000_T_1_1_1; T_1_1_11 is read but not set
                // by this method.
                D["H06500_T_1_1_12"].C = D["K01000_T_2_1_7"].I == 0 ? Utility.NegativeToZero(D["H06500_T_1_1_10"].C - D["H06500_T_1_1_11"].C) : 0;

                #endregion
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        #endregion
    }
}
