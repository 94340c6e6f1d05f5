/*
 * Computes the cells of form "H06320": a credit rate between 0.12 and 0.17 driven by an excess
 * ratio, a limit of 0.25 to 0.35 of the corporate tax, and the credit T_1_1_9, which
 * CalculateH06350_1 compares with H06310. The special rate and limit apply only when
 * K01000_T_2_1_7 is 1 and fKaishi1 holds, meaning the year is before 31 or the year is 31 and the
 * month is before 4. Otherwise fixed rates of 0.12 and 0.25 are used. Several conditions read
 * H06340 and H06330 cells, so those forms' values must already be set.
 */
using System;
using System.Linq;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    public class CalculateH06370 : ICalculate
    {
        #region ICalculate メンバ

        public string FormName
        {
            get { return "H06320"; }
        }

        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
                //平成20年4月1日前開始事業年度
                bool fKaishi1 = D["X_JIGYONENDOFROMyy"].I < 31 || (D["X_JIGYONENDOFROMyy"].I == 31 && D["X_JIGYONENDOFROMmm"].I < 4);

                // 合計
                D["H06320_T_1_1_20"].C = D["H06320_T_1_1_18"].C + D["H06320_T_1_1_19"].C;

                // The base T_1_1_21 and the excess T_1_1_22 are filled only on the special path.
                // Otherwise both become 0 before the ratio T_1_1_23 is taken from them.
                if (D["K01000_T_2_1_7"].I == 1 && fKaishi1 != false)
                {
                    // 当期の所得等の金額の計算の基礎となる法人税の額
                    D["H06320_T_1_1_21"].C = D["H06340_T_2_4_8"].C;
                    // The excess is the amount T_1_1_1 minus the base, so it is negative when
                    // T_1_1_1 is below the base.
                    D["H06320_T_1_1_22"].C = D["H06320_T_1_1_1"].C - D["H06320_T_1_1_21"].C;
                }
                else
                {
                    D["H06320_T_1_1_21"].C = 0;
                    D["H06320_T_1_1_22"].C = 0;
                }

                // 限度超過額の割合
                D["H06320_T_1_1_23"].C = Utility.RoundDown(Utility.CalcDivision(D["H06320_T_1_1_22"].C, D["H06320_T_1_1_21"].C), -10);

                // Example: a ratio of 0.10 gives 0.12 + 0.05 × 0.3 = 0.135, which is kept. A ratio
                // of 0.30 gives 0.195, which is cut to 0.17.
                if (D["K01000_T_2_1_7"].I == 1 && fKaishi1 != false)
                {
                    // 本対策控除率（０．１２＋（Ｂ×３／10））
                    decimal dec = Utility.RoundDown(0.12m + (D["H06320_T_1_1_23"].C - 0.05m) * 0.3m, -3);

                    // 本対策控除の上限（０．１２以上０．１７以下）
                    if (dec > 0.17m)
                    {
                        D["H06320_T_1_1_24"].C = 0.17m;
                    }
                    else if (dec < 0.12m || D["H06320_T_1_1_21"].C == 0)
                    {
                        // A zero base forces the 0.12 floor whatever the computed rate is.
                        D["H06320_T_1_1_24"].C = 0.12m;
                    }
                    else
                    {
                        D["H06320_T_1_1_24"].C = dec;
                    }
                }
                else
                {
                    D["H06320_T_1_1_24"].C = 0;
                }

                // 本対策分の控除税額を計算
                if (D["K01000_T_2_1_7"].I == 1 && fKaishi1 != false && D["H06320_T_4_1_3"].I == 0) 
                {
                    // Uses the special rate only when H06320_T_4_1_3 is also 0. Every other case
                    // uses a flat 12% of the total T_1_1_20.
                    D["H06320_T_1_1_2"].C = Utility.RoundDown(D["H06320_T_1_1_20"].C * D["H06320_T_1_1_24"].C, 0);
                }else{
                    // 上記以外
                    D["H06320_T_1_1_2"].C = Utility.RoundDown(D["H06320_T_1_1_20"].C * 0.12m, 0);
                }

                //法人税額
                D["H06320_T_1_1_3"].C = D["K01000_T_1_1_19"].I == 0 || D["K01000_T_1_1_42"].I == 1 || D["K01000_T_1_1_43"].I == 1 ? D["H01010_T_1_1_2"].C : D["H01020_T_1_1_7"].C;

                // 年800万以下内税額の算定（２）の分子の金額
                D["H06320_T_1_1_25"].C = D["K01000_T_2_1_7"].I == 1 && fKaishi1 != false ? D["H06340_T_1_4_9"].C : 0;

                // 年800万以下内税額の算定（２）
                D["H06320_T_1_1_26"].C = Utility.RoundDown(Utility.CalcDivision(D["H06320_T_1_1_1"].C, D["H06320_T_1_1_25"].C), -10);

                // 年800万以下の税額軽減等措置が適用される金額がある場合
                D["H06320_T_1_1_27"].C = D["K01000_T_2_1_7"].I == 1 && fKaishi1 != false && D["H06320_T_1_1_26"].C > 0.1m ? Math.Min(Utility.RoundDown((D["H06320_T_1_1_26"].C - 0.1m) * 2, -3), 0.1m) : 0;

                //①計算式算出金
                if (D["K01000_T_2_1_7"].I == 1 && fKaishi1 != false && D["H06330_T_2_2_8"].C == 0)
                {
                    // By operator precedence this yields either 0.35, or 0.25 plus T_1_1_27.
                    // Example: T_1_1_26 of 0.14 gives T_1_1_27 = 0.08, so the rate is 0.33 when
                    // the ratio T_1_1_23 is 0.05 or below.
                    D["H06320_T_1_1_17"].C = D["H06320_T_1_1_23"].C > 0.05m ? 0.35m : 0.25m + D["H06320_T_1_1_27"].C;
                }else{
                    // Also used when the H06330 credit T_2_2_8 is nonzero.
                    D["H06320_T_1_1_17"].C = 0.25m;
                }

				//控除限度額
				D["H06320_T_1_1_4"].C = Utility.RoundDown(D["H06320_T_1_1_3"].C * D["H06320_T_1_1_17"].C, 0);

                // 控除税額
                D["H06320_T_1_1_10"].C = Math.Min(D["H06320_T_1_1_2"].C, D["H06320_T_1_1_4"].C);

                //差引所得に対する法人税の額
                D["H06320_T_1_1_9"].C = D["K01000_T_1_1_1"].I == 0 ? Utility.NegativeToZero(D["H06320_T_1_1_10"].C - D["H06320_T_1_1_11"].C) : 0;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion
    }
}
