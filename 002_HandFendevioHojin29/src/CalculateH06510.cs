/*
 * Derives the H06510 fields without table rows: it first sets whether T_1_1_2 is editable from
 * whether H06350 or H06370 is selected, then totals five amounts, normalises their five labels and
 * separately totals the amounts labelled "1". The total less T_1_1_2 is rated at 30% up to the "1"
 * total and 20% beyond it, and the result is capped at 5% of a base chosen by K01000 flags from
 * H01010 or H01020.
 */
using System;
using System.Linq;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// プログラムロジック・クラスです。
    /// 特定同族会社の特別税額の計算に関する付表
    /// </summary>
    public class CalculateH06510 : ICalculate
    {
        #region ICalculate メンバ

        /// <summary>
        /// フォーム名を取得します。
        /// </summary>
        public string FormName
        {
            get
            {
                return "H06510";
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
                // With H06350 or H06370 selected, T_1_1_2 is hidden only if it is currently Edit,
                // so any other attribute is kept; otherwise it is reset to Edit.
                if (Hand.Fendevio.Lambda.MenuUtility.IsFormSelected(D, "H06350", "HOJIN")
                         || Hand.Fendevio.Lambda.MenuUtility.IsFormSelected(D, "H06370", "HOJIN"))
                {
                    if (D["H06510_T_1_1_2"].A == FieldAttribute.Edit)
                    {
                        D["H06510_T_1_1_2"].A = FieldAttribute.UndisplayDisabled;
                    }
                }
                else
                {
                    D["H06510_T_1_1_2"].A = FieldAttribute.Edit;
                }
                #region 変数宣言

                #endregion
                #region ロジック

                D["H06510_T_2_3_6"].C = D["H06510_T_2_3_1"].C + D["H06510_T_2_3_2"].C + D["H06510_T_2_3_3"].C + D["H06510_T_2_3_4"].C + D["H06510_T_2_3_5"].C;
                // Reset before the loop because the loop adds into it with +=; without it a
                // repeated call would add onto the previous total.
                D["H06510_T_2_3_7"].C = 0;

                // loopIndex 1 to 5 pairs each label T_2_1_n with its amount T_2_3_n.
                for (int loopIndex = 1; loopIndex <= 5; loopIndex++)
                {
                    //判断
                    switch (D[string.Format("H06510_T_2_1_{0}", loopIndex)].S)
                    {
                        // The full-width-space labels are normalised in place to "1" or "2", which are
                        // kept, and anything else is cleared. Only "1" rows add their amount to T_2_3_7.
                        case "第\u30001\u3000号":
                        case "1":
                            D["H06510_T_2_3_7"].C += D[string.Format("H06510_T_2_3_{0}", loopIndex)].C;
                            D[string.Format("H06510_T_2_1_{0}", loopIndex)].S = "1";
                            break;
                        case "第\u30002\u3000号":
                        case "2":
                            D[string.Format("H06510_T_2_1_{0}", loopIndex)].S = "2";
                            break;
                        default:
                            D[string.Format("H06510_T_2_1_{0}", loopIndex)].S = string.Empty;
                            break;
                    }
                }

                D["H06510_T_1_1_1"].C = D["H06510_T_2_3_6"].C;
                if (D["H06510_T_1_1_1"].C != 0)
                {
                    // H06310 is checked first and wins when both are "選択"; if neither is, T_1_1_2
                    // keeps whatever value it already holds.
                    if (D["H06310_T_5_1_1"].S == "選択")
                    {
                        D["H06510_T_1_1_2"].C = D["H06310_T_1_1_29"].C;
                    }
                    else if (D["H06320_T_4_1_1"].S == "選択")
                    {
                        D["H06510_T_1_1_2"].C = D["H06320_T_1_1_19"].C;
                    }
                }
                else
                {
                    D["H06510_T_1_1_2"].C = 0;
                }
                D["H06510_T_1_1_3"].C = Utility.NegativeToZero(D["H06510_T_1_1_1"].C - D["H06510_T_1_1_2"].C);
                D["H06510_T_1_1_4"].C = Math.Min(D["H06510_T_1_1_3"].C, D["H06510_T_2_3_7"].C);
                // The part up to T_2_3_7 is rated 30% and the rest 20%: T_1_1_3 = 1,000 and
                // T_1_1_4 = 400 give 120 + 120 = 240 before rounding.
                D["H06510_T_1_1_5"].C = Utility.RoundDown(D["H06510_T_1_1_4"].C * 30 / 100 + (D["H06510_T_1_1_3"].C - D["H06510_T_1_1_4"].C) * 20 / 100, 0);

                D["H06510_T_1_2_1"].C = D["K01000_T_1_1_19"].I == 0 || D["K01000_T_1_1_42"].I == 1 || D["K01000_T_1_1_43"].I == 1
                    ? D["H01010_T_1_1_2"].C : D["H01020_T_1_1_7"].C;
                D["H06510_T_1_2_2"].C = Utility.RoundDown(D["H06510_T_1_2_1"].C * 5 / 100, 0);

                // Capped at 5% of the base: a base of 3,000 gives 150, so T_1_2_3 = min(240, 150)
                // = 150.
                D["H06510_T_1_2_3"].C = Math.Min(D["H06510_T_1_1_5"].C, D["H06510_T_1_2_2"].C);

                // 0 whenever K01000_T_1_1_1 is non-zero; T_1_2_4 is read but not set here.
                D["H06510_T_1_2_5"].C = D["K01000_T_1_1_1"].I == 0 ? Utility.NegativeToZero(D["H06510_T_1_2_3"].C - D["H06510_T_1_2_4"].C) : 0;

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
