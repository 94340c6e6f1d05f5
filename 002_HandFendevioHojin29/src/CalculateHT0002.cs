/*
 * Computes form HT0002. For each row of table HT00021 it sets flag, amount and code columns from
 * that row's own inputs. Text columns are turned into small integer codes by exact string match,
 * with 0 for anything unmatched. After the loop, _1_4_5 sums four amounts and is copied into
 * _1_1_7. _1_1_4 and _1_1_7 are then each divided by _1_1_1, times 100, and passed to RoundDown
 * with −3. When _1_1_1 is 0 they become 0 instead.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// CalculateHT0002 の概要の説明です。
    /// </summary>
    public class CalculateHT0002 : ICalculate
    {
        public string FormName
        {
            get { return "HT0002"; }
        }

        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
                // テーブル計算項目初期化
                ClearFields(D);

                #region ledger 明細部（各表の循環処理）

                // HT0002
                for (int i = 0; i < D.T.Tables["HT00021"].Rows.Count; i++)
                {
                    DataRow R = D.T.Tables["HT00021"].Rows[i];
                    R.BeginEdit();

                    // １項特例計算明細書の添付の有無　を判定
                    R["C6"] = ((int)R["C7"] != 0) ? 4 : 0;

                    // １項特例計算明細書の添付の有無　を判定
                    R["C10"] = ((int)R["C11"] != 0) ? 4 : 0;

                    // R17
                    if (R["C16"].ToString() != "")
                    {
                        // C16 is tested as text first, so an empty cell yields C17 = 0 instead of
                        // reaching Convert.ToDecimal. Otherwise C17 = C15 × C16 / 100 rounded
                        // down, e.g. 1,000,000 × 75 / 100 = 750,000.
                        R["C17"] = Utility.RoundDown((decimal)R["C15"] * Convert.ToDecimal(R["C16"]) / 100, 0);
                    }
                    else
                    {
                        R["C17"] = (decimal)0;
                    }

                    // R18
                    R["C18"] = Utility.RoundDown((decimal)R["C17"] * (decimal)0.3, 0);

                    // C26 must equal one of the four labels exactly. Any other text, including an
                    // empty cell, gives C28 = 0, and C29 then becomes an empty string instead of
                    // C27's text.
                    switch (R["C26"].ToString())
                    {
                        case "42条の6第1項":
                            R["C28"] = 1;
                            break;
                        case "68条の11第1項":
                            R["C28"] = 2;
                            break;
                        case "旧42条の6第1項":
                            R["C28"] = 3;
                            break;
                        case "旧68条の11第1項":
                            R["C28"] = 4;
                            break;
                        default:
                            R["C28"] = 0;
                            break;
                    }

                    R["C29"] = ((int)R["C28"] != 0) ? R["C27"].ToString() : "";


                    // C22 is reset to 0 before matching, so a C16 other than 75 or 100 (for
                    // example 50) leaves code 0 rather than a code from an earlier run.
                    R["C22"] = 0;
                    if (R["C16"].ToString() == "75")
                    {
                        R["C22"] = 1;
                    }
                    else if (R["C16"].ToString() == "100")
                    {
                        R["C22"] = 2;
                    }

                    #region etax番号付与用テーブル作成
                    // C23 and C25 follow the same reset-then-match pattern against the exact
                    // labels shown, including the full-width space in the first one.
                    R["C23"] = 0;
                    if (R["C19"].ToString() == "償　却")
                    {
                        R["C23"] = 1;
                    }
                    else if (R["C19"].ToString() == "準備金")
                    {
                        R["C23"] = 2;
                    }
                    R["C25"] = 0;
                    if (R["C24"].ToString() == "有")
                    {
                        R["C25"] = 1;
                    }
                    else if (R["C24"].ToString() == "無")
                    {
                        R["C25"] = 2;
                    }
                    #endregion

                    R.EndEdit();
                }

                #endregion

                // 準備金明細-1行目

                // 取得価額
                D["HT0002_T_1_1_4"].C = D["HT0002_T_1_4_1"].C;

                // 指定割合
                D["HT0002_T_1_1_6"].C = (D["HT0002_T_1_1_1"].C != 0) ? Utility.RoundDown(D["HT0002_T_1_1_4"].C / D["HT0002_T_1_1_1"].C * 100, -3) : 0;

                #region 特別税額控除額
                // 特別税額控除額
                D["HT0002_T_1_4_5"].C = D["HT0002_T_1_4_1"].C + D["HT0002_T_1_4_2"].C + D["HT0002_T_1_4_3"].C + D["HT0002_T_1_4_4"].C;
                #endregion

                // 税額控除累計
                D["HT0002_T_1_1_7"].C = D["HT0002_T_1_4_5"].C;

                // 指定割合
                D["HT0002_T_1_1_9"].C = (D["HT0002_T_1_1_1"].C != 0) ? Utility.RoundDown(D["HT0002_T_1_1_7"].C / D["HT0002_T_1_1_1"].C * 100, -3) : 0;

            }
            catch (Exception e_)
            {
                throw e_;
            }
        }

        /// <summary>
        /// 各フィールドをクリアする
        /// </summary>
        private void ClearFields(DataManager D_)
        {
        }
    }
}
