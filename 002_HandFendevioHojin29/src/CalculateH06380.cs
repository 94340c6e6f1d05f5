/*
 * Computes the cells of form "H06330" under two schemes selected by H06330_T_3_1_1. The value 0
 * runs both schemes, 1 runs only the special-measures scheme (T_2_1_*) and 2 runs only the general
 * scheme (T_2_2_*). Each scheme derives a credit from the amount T_2_1_1 and caps it at 10% of the
 * corporate tax T_2_1_2. The result is then picked according to the same selector. The general
 * credit T_2_2_8 is read by CalculateH06350 and CalculateH06370, which drop their additional rates
 * when it is nonzero.
 */
using System;
using System.Linq;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    public class CalculateH06380 : ICalculate
    {
        #region ICalculate メンバ

        public string FormName
        {
            get { return "H06330"; }
        }

        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
                // 適用割合（１）
                D["H06330_T_2_1_2"].C = D["K01000_T_1_1_19"].C == 0 || D["K01000_T_1_1_42"].C == 1 || D["K01000_T_1_1_43"].C == 1 ? D["H01010_T_1_1_2"].C : D["H01020_T_1_1_7"].C;

                // 特別措置法
                if (D["H06330_T_3_1_1"].C == 0 || D["H06330_T_3_1_1"].C == 1)
                {
                    // The special scheme also requires K01000_T_2_1_7 to be 0. Otherwise its base,
                    // threshold and excess are all zeroed.
                    if (D["K01000_T_2_1_7"].I == 0)
                    {
                        D["H06330_T_2_1_3"].C = D["H06340_T_2_4_8"].C;
                        D["H06330_T_2_1_4"].C = D["H06340_T_2_4_9"].C;
                        // The excess over the base T_2_1_3 counts only when T_2_1_1 exceeds the
                        // threshold T_2_1_4.
                        D["H06330_T_2_1_5"].C = D["H06330_T_2_1_1"].C > D["H06330_T_2_1_4"].C ? Utility.NegativeToZero(D["H06330_T_2_1_1"].C - D["H06330_T_2_1_3"].C) : 0;
                    }else{
						D["H06330_T_2_1_3"].C = 0;
						D["H06330_T_2_1_4"].C = 0;
						D["H06330_T_2_1_5"].C = 0;
					}
				}
                else
                {
					D["H06330_T_2_1_3"].C = 0;
                    D["H06330_T_2_1_4"].C = 0;
                    D["H06330_T_2_1_5"].C = 0;
                }

                // 分子
                D["H06330_T_2_1_9"].C = D["H06330_T_2_1_3"].C != 0 ? Utility.RoundDown(D["H06330_T_2_1_5"].C / D["H06330_T_2_1_3"].C, -10) : 0;

                // 軽減税額
                D["H06330_T_2_1_10"].C = D["H06330_T_2_1_9"].C < 0.3m ? Utility.RoundDown(D["H06330_T_2_1_9"].C, -10) : 0;

                // A credit arises only when the excess is more than 5% of the base.
                if (D["H06330_T_2_1_5"].C > D["H06330_T_2_1_3"].C * 0.05m)
                {
                    // A ratio of 0.3 or more takes 30% of the excess, and so does a nonzero excess
                    // over a zero base. Example: base 1,000,000 and excess 400,000 give ratio 0.4,
                    // so the credit is 120,000.
                    if (D["H06330_T_2_1_9"].C >= 0.3m || (D["H06330_T_2_1_5"].C != 0 && D["H06330_T_2_1_3"].C == 0))
                    {
                        D["H06330_T_2_1_6"].C = Utility.RoundDown(D["H06330_T_2_1_5"].C * 0.3m, 0);
                    }
                    else
                    {
                        // Below a ratio of 0.3 the credit is the excess times the ratio. Example:
                        // base 1,000,000 and excess 200,000 give 200,000 × 200,000 / 1,000,000 =
                        // 40,000.
                        D["H06330_T_2_1_6"].C = D["H06330_T_2_1_3"].C != 0 ? Utility.RoundDown(D["H06330_T_2_1_5"].C * D["H06330_T_2_1_5"].C / D["H06330_T_2_1_3"].C, 0) : 0;
                    }
                }
                else
                {
                    D["H06330_T_2_1_6"].C = 0;
                }

                // 特別措置法で有効控除限度額
                D["H06330_T_2_1_7"].C = ((D["H06330_T_3_1_1"].C == 0 || D["H06330_T_3_1_1"].C == 1) && D["K01000_T_2_1_7"].I == 0) ? Utility.RoundDown(D["H06330_T_2_1_2"].C * 0.1m, 0) : 0;

                // 控除税額
                D["H06330_T_2_1_8"].C = Math.Min(D["H06330_T_2_1_6"].C, D["H06330_T_2_1_7"].C);

                //一般法
                D["H06330_T_2_2_1"].C = D["H06330_T_3_1_1"].C == 0 || D["H06330_T_3_1_1"].C == 2 ? D["H06340_T_1_4_9"].C : 0;

                // The general scheme takes 10% of its base. The amount above that is T_2_2_3, and
                // the reduction rate is (ratio − 0.1) × 0.2 through NegativeToZero, so a ratio of
                // 0.3 gives 0.04.
                D["H06330_T_2_2_2"].C = Utility.RoundDown(D["H06330_T_2_2_1"].C * 0.1m, 0);

                // 差引
                D["H06330_T_2_2_3"].C = D["H06330_T_3_1_1"].C == 0 || D["H06330_T_3_1_1"].C == 2 ? Utility.NegativeToZero(D["H06330_T_2_1_1"].C - D["H06330_T_2_2_2"].C) : 0;

                // 割合
                D["H06330_T_2_2_4"].C = D["H06330_T_2_2_3"].C > 0 ? D["H06330_T_2_1_1"].C == 0 || D["H06330_T_2_2_1"].C == 0 ? 0 : Utility.RoundDown(D["H06330_T_2_1_1"].C / D["H06330_T_2_2_1"].C, -10) : 0;

                // 軽減
                D["H06330_T_2_2_5"].C = Utility.NegativeToZero(Utility.RoundDown((D["H06330_T_2_2_4"].C - 0.1m) * 0.2m, -10));

                // 計算式算出
                D["H06330_T_2_2_6"].C = Utility.RoundDown(D["H06330_T_2_2_3"].C * D["H06330_T_2_2_5"].C, 0);

                // 限度額一般法
                D["H06330_T_2_2_7"].C = D["H06330_T_3_1_1"].C == 0 || D["H06330_T_3_1_1"].C == 2 ? Utility.RoundDown(D["H06330_T_2_1_2"].C * 0.1m, 0) : 0;

                // 控除税額
                D["H06330_T_2_2_8"].C = Math.Min(D["H06330_T_2_2_6"].C, D["H06330_T_2_2_7"].C);

                // 本制度の控除税額
                if (D["K01000_T_1_1_1"].I == 0)
                {
                    // Selector 0 takes the larger of the two scheme credits, 1 takes the special
                    // one and any other value takes the general one.
                    if (D["H06330_T_3_1_1"].C == 0)
                    {
                        D["H06330_T_2_2_10"].C = Math.Max(D["H06330_T_2_1_8"].C, D["H06330_T_2_2_8"].C);
                    }
                    else if (D["H06330_T_3_1_1"].C == 1)
                    {
                        D["H06330_T_2_2_10"].C = D["H06330_T_2_1_8"].C;
                    }
                    else
                    {
                        D["H06330_T_2_2_10"].C = D["H06330_T_2_2_8"].C;
                    }
                }
                else
                {
                    D["H06330_T_2_2_10"].C = 0;
                }

                // The final amount is the chosen credit minus T_2_2_11, through NegativeToZero. It
                // is 0 when K01000_T_1_1_1 is not 0.
                D["H06330_T_2_2_9"].C = Utility.NegativeToZero(D["H06330_T_2_2_10"].C - D["H06330_T_2_2_11"].C);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion
    }
}
