/*
 * Derives the H06520 fields: rows of table H065201 get two marker columns and a difference C15
 * whose sum is T_1_1_1, rated at 7% or, when T_4_1_1 is 1, wholly at 10%. That amount is capped by
 * a limit from a base on other forms less amounts from H06090 and H06490, and a second amount tied
 * to T_2_2_1 and T_2_2_2 is capped by what is left. It reads H06490_T_1_1_5 and T_1_1_10 while
 * H06490 reads this form's T_1_1_6, so each form uses a result of the other.
 */
using System;
using Hand.Fendevio.Lambda;


namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// プログラムロジック・クラスです。
    /// 特定の資産に係る譲渡等がある場合の地方法人税の特別控除額の計算に関する付表
    /// </summary>
    public class CalculateH06520 : ICalculate
    {
        #region ICalculate メンバ

        /// <summary>
        /// フォーム名を取得します。
        /// </summary>
        public string FormName
        {
            get
            {
                return "H06520";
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
                string tableName = "H065201";

                decimal H065201_C15_Total = 0;
                #endregion
                #region ロジック
                // An empty table leaves T_1_1_1 at 0; C15 may be negative and is summed as it is.
                for (int i = 0; i < D.T.Tables[tableName].Rows.Count; i++)
                {
                    System.Data.DataRow row = D.T.Tables[tableName].Rows[i];

                    row.BeginEdit();

                    row["C5"] = ((int)row["C6"] != 0 ? 4 : 0);
                    row["C9"] = ((int)row["C10"] != 0 ? 4 : 0);
                    row["C15"] = ((decimal)row["C13"]) - ((decimal)row["C14"]);

                    H065201_C15_Total += (decimal)row["C15"];

                    row.EndEdit();
                }
                
                // Fields 1, 5, 9 and 13 become 4 when fields 2, 6, 10 and 14 are non-zero, else 0.
                for (int loopIndex = 0; loopIndex <= 3; loopIndex++)
                {
                    D[string.Format("H06520_T_2_1_{0}", 1 + 4 * loopIndex)].I
                        = D[string.Format("H06520_T_2_1_{0}", 2 + 4 * loopIndex)].I != 0 ? 4 : 0;
                }

                D["H06520_T_1_1_1"].C = H065201_C15_Total;
                // T_1_1_2 is all of T_1_1_1 or 0, so the whole total gets one rate: 1,000 gives 70
                // when T_4_1_1 is not 1 and 100 when it is; each term is rounded by itself.
                D["H06520_T_1_1_2"].C = D["H06520_T_4_1_1"].I == 1 ? D["H06520_T_1_1_1"].C : 0;
                D["H06520_T_1_1_3"].C = Utility.RoundDown((D["H06520_T_1_1_1"].C - D["H06520_T_1_1_2"].C) * 0.07M, 0) + Utility.RoundDown(D["H06520_T_1_1_2"].C * .1M, 0);

                // T_2_2_3 is stored only further down, so its inputs T_2_2_1 and T_2_2_2 are
                // tested here directly.
                if (D["H06520_T_1_1_1"].C != 0
                    || D["H06520_T_2_2_1"].C + D["H06520_T_2_2_2"].C != 0)
                {
                    if ((D["K01000_T_1_1_19"].I == 0)
                        || (D["K01000_T_1_1_42"].I == 1)
                        || (D["K01000_T_1_1_43"].I == 1))
                    {
                        D["H06520_T_1_1_4"].C = D["H01010_T_1_1_2"].C;
                    }
                    else
                    {
                        D["H06520_T_1_1_4"].C = D["H01020_T_1_1_7"].C;
                    }

                }
                else
                {
                    D["H06520_T_1_1_4"].C = 0;
                }


                // 20% of the base less the two H06090 amounts also used on H06490 and less
                // H06490_T_1_1_5, then Utility.NegativeToZero.
                D["H06520_T_1_1_5"].C = Utility.NegativeToZero(Utility.RoundDown(D["H06520_T_1_1_4"].C * .2M, 0)
                    - D["H06090_T_1_1_16"].C - D["H06090_T_1_1_24"].C - D["H06490_T_1_1_5"].C);

                D["H06520_T_1_1_6"].C = Math.Min(D["H06520_T_1_1_3"].C, D["H06520_T_1_1_5"].C);

                // 0 whenever K01000_T_1_1_1 is non-zero; T_1_1_7 is read but not set here.
                D["H06520_T_1_1_8"].C = D["K01000_T_1_1_1"].I == 0 ? Utility.NegativeToZero(D["H06520_T_1_1_6"].C - D["H06520_T_1_1_7"].C) : 0;

                D["H06520_T_2_2_3"].C = D["H06520_T_2_2_1"].C + D["H06520_T_2_2_2"].C;

                D["H06520_T_1_1_10"].C = D["H06520_T_2_2_3"].C;

                // What is left of the limit after this form's T_1_1_6, H06090_T_1_1_18 and
                // H06490_T_1_1_10, computed only when T_2_2_3 is non-zero.
                D["H06520_T_1_1_9"].C = D["H06520_T_1_1_10"].C != 0 ?
                    Utility.NegativeToZero(D["H06520_T_1_1_5"].C - D["H06520_T_1_1_6"].C - D["H06090_T_1_1_18"].C - D["H06490_T_1_1_10"].C) : 0;

                D["H06520_T_1_1_11"].C = Math.Min(D["H06520_T_1_1_9"].C, D["H06520_T_1_1_10"].C);

                D["H06520_T_1_1_13"].C = D["K01000_T_1_1_1"].I == 0 ? Utility.NegativeToZero(D["H06520_T_1_1_11"].C - D["H06520_T_1_1_12"].C) : 0;

                D["H06520_T_1_1_14"].C = D["H06520_T_1_1_8"].C + D["H06520_T_1_1_13"].C;

                #region　計算書
                // T_1_1_11 goes first to T_2_2_1 and the rest to T_2_2_2: with 500, 300 and 400,
                // T_2_3_1 = 300, T_2_3_2 = 200 and T_2_4_2 = 200.
                D["H06520_T_2_3_1"].C = Math.Min(D["H06520_T_1_1_11"].C, D["H06520_T_2_2_1"].C);

                D["H06520_T_2_3_2"].C = Math.Min(D["H06520_T_2_2_2"].C, D["H06520_T_1_1_11"].C - D["H06520_T_2_3_1"].C);

                D["H06520_T_2_4_2"].C = D["H06520_T_2_2_2"].C - D["H06520_T_2_3_2"].C;
                D["H06520_T_2_3_3"].C = D["H06520_T_2_3_1"].C + D["H06520_T_2_3_2"].C;
                D["H06520_T_2_4_3"].C = D["H06520_T_2_4_1"].C + D["H06520_T_2_4_2"].C;

                // These copies let the second table repeat T_1_1_3, T_1_1_6 and T_1_1_7 before the
                // balance lines add them.
                D["H06520_T_2_2_4"].C = D["H06520_T_1_1_3"].C;
                D["H06520_T_2_3_4"].C = D["H06520_T_1_1_6"].C;
                D["H06520_T_2_4_4"].C = D["H06520_T_1_1_7"].C;

                D["H06520_T_2_4_5"].C = D["H06520_T_2_2_4"].C - D["H06520_T_2_3_4"].C;
                D["H06520_T_2_4_6"].C = D["H06520_T_2_4_3"].C + D["H06520_T_2_4_4"].C + D["H06520_T_2_4_5"].C;

                #endregion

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
