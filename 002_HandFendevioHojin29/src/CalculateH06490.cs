/*
 * Derives the H06490 fields: every row of table H064901 gets two marker columns and a difference
 * C15, the C15 sum becomes T_1_1_1, and a chain of scalar fields then follows in a fixed order,
 * each statement reading fields set by earlier ones. Fields of K01000, H01010, H01020, H06090 and
 * H06520 are read through the same DataManager indexer and never written here, so they must hold
 * their current values before this runs.
 */
using System;
using Hand.Fendevio.Lambda;


namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// プログラムロジック・クラスです。
    /// 所得の計算に用いられるX日以前10年内取得欠損金の損金算入
    /// </summary>
    class CalculateH06490 : ICalculate
    {
        #region ICalculate メンバ

        /// <summary>
        /// フォーム名を取得します。
        /// </summary>
        public string FormName
        {
            get
            {
                return "H06490";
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
                decimal H064901_C15_Total = 0;
                #endregion
                #region ロジック

                // Rows are edited in place, and an empty table leaves the total, and so T_1_1_1,
                // at 0.
                for (int idx = 0; idx < D.T.Tables["H064901"].Rows.Count; idx++)
                {
                    System.Data.DataRow row = D.T.Tables["H064901"].Rows[idx];

                    row.BeginEdit();

                    // C5 and C9 become 4 when C6 or C10 is non-zero, else 0; the casts need int
                    // cells and throw on DBNull.
                    row["C5"] = ((int)row["C6"] != 0 ? 4 : 0);
                    row["C9"] = ((int)row["C10"] != 0 ? 4 : 0);
                    // C15 may go negative, e.g. C13 = 100 and C14 = 250 give −150, and it is
                    // summed as it is.
                    row["C15"] = ((decimal)row["C13"]) - ((decimal)row["C14"]);

                    H064901_C15_Total += (decimal)row["C15"];

                    row.EndEdit();
                }

                // loopIndex 0 to 3 writes fields 1, 5, 9 and 13 from fields 2, 6, 10 and 14 with
                // the same 4-or-0 rule.
                for (int loopIndex = 0; loopIndex <= 3; loopIndex++)
                {
                    D[string.Format("H06490_T_2_1_{0}", 1 + 4 * loopIndex)].I
                        = D[string.Format("H06490_T_2_1_{0}", 2 + 4 * loopIndex)].I != 0 ? 4 : 0;
                }
                
                D["H06490_T_1_1_1"].C = H064901_C15_Total;
                // 7/100 of T_1_1_1: 1,234,567 gives 86,419.69 before Utility.RoundDown to 0
                // places.
                D["H06490_T_1_1_2"].C = Utility.RoundDown(D["H06490_T_1_1_1"].C * 7 / 100, 0);
                D["H06490_T_2_2_3"].C = D["H06490_T_2_2_1"].C + D["H06490_T_2_2_2"].C;

                if (D["H06490_T_1_1_1"].C != 0
                    || D["H06490_T_2_2_3"].C != 0)
                {
                    // H01010_T_1_1_2 is used when K01000_T_1_1_19 is 0 or T_1_1_42 or T_1_1_43 is
                    // 1, else H01020_T_1_1_7; the other three forms use the same test.
                    D["H06490_T_1_1_3"].C = D["K01000_T_1_1_19"].I == 0 || D["K01000_T_1_1_42"].I == 1 || D["K01000_T_1_1_43"].I == 1
                        ? D["H01010_T_1_1_2"].C : D["H01020_T_1_1_7"].C;
                }
                else
                {
                    D["H06490_T_1_1_3"].C = 0;
                }

                D["H06490_T_1_1_4"].C = Utility.NegativeToZero(Utility.RoundDown((D["H06490_T_1_1_3"].C * 20 / 100), 0) - D["H06090_T_1_1_16"].C - D["H06090_T_1_1_24"].C);

                D["H06490_T_1_1_5"].C = Math.Min(D["H06490_T_1_1_2"].C, D["H06490_T_1_1_4"].C);
                D["H06490_T_1_1_7"].C = D["K01000_T_1_1_1"].I == 0 ? Utility.NegativeToZero(D["H06490_T_1_1_5"].C - D["H06490_T_1_1_6"].C) : 0;

                D["H06490_T_1_1_9"].C = D["H06490_T_2_2_3"].C;

                // Reads H06520_T_1_1_6, while H06520 reads T_1_1_5 and T_1_1_10 of this form; this
                // result is not passed through NegativeToZero.
                D["H06490_T_1_1_8"].C = D["H06490_T_1_1_9"].C != 0 ? D["H06490_T_1_1_4"].C - D["H06490_T_1_1_5"].C - D["H06090_T_1_1_18"].C - D["H06520_T_1_1_6"].C : 0;
                D["H06490_T_1_1_10"].C = Math.Min(D["H06490_T_1_1_8"].C, D["H06490_T_1_1_9"].C);

                D["H06490_T_1_1_12"].C = D["K01000_T_1_1_1"].I == 0 ? Utility.NegativeToZero(D["H06490_T_1_1_10"].C - D["H06490_T_1_1_11"].C) : 0;
                D["H06490_T_1_1_13"].C = D["H06490_T_1_1_7"].C + D["H06490_T_1_1_12"].C;

                D["H06490_T_2_3_1"].C = Math.Min(D["H06490_T_1_1_10"].C, D["H06490_T_2_2_1"].C);

                // T_1_1_10 goes first to T_2_2_1 and the rest to T_2_2_2: with 500, 300 and 400,
                // T_2_3_1 = 300, T_2_3_3 = 200 and T_2_4_1 = 200.
                D["H06490_T_2_3_3"].C = Math.Min(D["H06490_T_2_2_2"].C, D["H06490_T_1_1_10"].C - D["H06490_T_2_3_1"].C);

                D["H06490_T_2_4_1"].C = D["H06490_T_2_2_2"].C - D["H06490_T_2_3_3"].C;
                D["H06490_T_2_3_4"].C = D["H06490_T_2_3_1"].C + D["H06490_T_2_3_3"].C;
                D["H06490_T_2_4_2"].C = D["H06490_T_2_4_5"].C + D["H06490_T_2_4_1"].C;

                D["H06490_T_2_2_4"].C = D["H06490_T_1_1_2"].C;
                D["H06490_T_2_3_5"].C = D["H06490_T_1_1_5"].C;
                D["H06490_T_2_4_6"].C = D["H06490_T_1_1_6"].C;

                D["H06490_T_2_4_3"].C = D["H06490_T_2_2_4"].C - D["H06490_T_2_3_5"].C;
                D["H06490_T_2_4_4"].C = D["H06490_T_2_4_2"].C + D["H06490_T_2_4_6"].C + D["H06490_T_2_4_3"].C;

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
