/*
 * Computes the cells of form "H06310" in the shared DataManager, reading inputs written by other
 * forms (H06340, H06330, H01010/H01020 and the K01000 flags). K01000_T_2_1_7 chooses between two
 * rate paths: 0 derives the rate T_1_1_31 from the ratio T_1_1_3, and 1 derives T_1_1_37 from the
 * ratio T_1_1_34 through T_1_1_32 to T_1_1_36. The chosen rate times the total T_1_1_30 gives the
 * credit T_1_1_5, which is capped by the limit T_1_1_7 (tax times 0.25 plus any addition
 * T_1_1_38). Each statement reads cells set by earlier ones, so the order of steps matters.
 */
using System;
using System.Linq;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    public class CalculateH06350 : ICalculate
    {
        #region ICalculate メンバ

        public string FormName
        {
            get { return "H06310"; }
        }

        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
				// Read before any writes; it is used only by the final credit amount, which stays
				// 0 unless K01000_T_1_1_1 is 0.
				bool IsHyoujunZeiritsu = D["K01000_T_1_1_1"].I == 0;

                // 合計
                D["H06310_T_1_1_30"].C = D["H06310_T_1_1_28"].C + D["H06310_T_1_1_29"].C;

                // 当期の所得等の金額の計算の基礎となる法人税の額（標準税率）
                D["H06310_T_1_1_2"].C = D["H06340_T_1_4_9"].C;

                // 年800万以下内税額の計算（１）
                D["H06310_T_1_1_3"].C = D["H06310_T_1_1_2"].C == 0 ? 0 : Utility.RoundDown(D["H06310_T_1_1_1"].C / D["H06310_T_1_1_2"].C, -10);

                //①計算式算出金 
                D["H06310_T_1_1_4"].C = D["K01000_T_2_1_7"].I == 0 && D["H06310_T_1_1_3"].D < 0.1 ? Utility.RoundDown(D["H06310_T_1_1_3"].C * 0.20m + 0.08m, -3) : 0;

                //②適用割合（１）
                if (D["K01000_T_2_1_7"].I == 0)
                {
                    // On this path a ratio of 0.10 or more fixes the rate at 0.10. Below that it
                    // takes the formula rate T_1_1_4, which the step above fills only for ratios
                    // under 0.1.
                    D["H06310_T_1_1_31"].C = D["H06310_T_1_1_3"].C >= 0.10m ? 0.10m : D["H06310_T_1_1_4"].C;
                }
                else
                {
                    D["H06310_T_1_1_31"].C = 0;
                }

                //①－２
                D["H06310_T_1_1_32"].C = D["K01000_T_2_1_7"].I == 1 ? D["H06340_T_2_4_8"].C : 0;

                //②－２
                D["H06310_T_1_1_33"].C = D["K01000_T_2_1_7"].I == 1 ? D["H06310_T_1_1_1"].C - D["H06310_T_1_1_32"].C : 0;

                //③年800万以下内税額の算定（２）
                D["H06310_T_1_1_34"].C = Utility.RoundDown(Utility.CalcDivision(D["H06310_T_1_1_33"].C, D["H06310_T_1_1_32"].C), -10);

                //④計算式算出金
                decimal decMax1 = D["X_JIGYONENDOFROMyy"].I > 31 || (D["X_JIGYONENDOFROMyy"].I == 31 && D["X_JIGYONENDOFROMmm"].I >= 4) ? 0.1m : 0.14m;  //平成20年4月1日以後開始事業年度は最大10％
                // Example: a ratio of 0.08 gives 0.09 + 0.03 × 0.3 = 0.099 before rounding down.
                // That stays under the cap decMax1, which is 0.1 from year 31 month 4 onward and
                // 0.14 before that.
                D["H06310_T_1_1_35"].C = D["K01000_T_2_1_7"].I == 1 && D["H06310_T_1_1_34"].C > 0.05m ? Math.Min(Utility.RoundDown(0.09m + (D["H06310_T_1_1_34"].C - 0.05m) * 0.3m, -3), decMax1) : 0;

                //①計算式算出金
                decimal decMin1 = 0.06m;  //最小６％
                // Example: a ratio of 0.02 gives 0.09 − 0.03 × 0.1 = 0.087, above the 0.06 floor.
                // A ratio of 0 would give 0.085.
                D["H06310_T_1_1_36"].C = D["K01000_T_2_1_7"].I == 1 && D["H06310_T_1_1_34"].C <= 0.05m ? Math.Max(Utility.RoundDown(0.09m - (0.05m - D["H06310_T_1_1_34"].C) * 0.1m, -3), decMin1) : 0;

                //②適用割合（２）
				if ( D["K01000_T_2_1_7"].I == 1 )
				{
					// The formula rates are used only when the base T_1_1_32 is nonzero and
					// H06310_T_5_1_3 is 0. Otherwise a flat 0.085 applies.
					if ( D["H06310_T_1_1_32"].C != 0 && D["H06310_T_5_1_3"].I == 0) 
					{
						// Takes whichever of the two formula rates belongs to the side of 0.05
						// that the ratio T_1_1_34 falls on.
						D["H06310_T_1_1_37"].C = D["H06310_T_1_1_34"].C > 0.05m ? D["H06310_T_1_1_35"].C : D["H06310_T_1_1_36"].C;
					}
					else
					{
						D["H06310_T_1_1_37"].C = 0.085m;
					}
				}
				else
				{
                    D["H06310_T_1_1_37"].C = 0;
				}

                //年800万以下課税所得金額合計
                if (D["K01000_T_2_1_7"].I == 1)
                {
                    // Path 1 applies the rate T_1_1_37 to the total. Path 0 below applies
                    // T_1_1_31, and the rate of the other path is 0 in both cases.
                    D["H06310_T_1_1_5"].C = Utility.RoundDown(D["H06310_T_1_1_30"].C * D["H06310_T_1_1_37"].C, 0);
                }
                else
                {
                    D["H06310_T_1_1_5"].C = Utility.RoundDown(D["H06310_T_1_1_30"].C * D["H06310_T_1_1_31"].C, 0);
                }

                //年800万以下課税所得金額
                //税率
                D["H06310_T_1_1_6"].C = D["K01000_T_1_1_19"].C == 0 || D["K01000_T_1_1_42"].C == 1 || D["K01000_T_1_1_43"].C == 1 ? D["H01010_T_1_1_2"].C : D["H01020_T_1_1_7"].C;

                //平成20年4月1日前開始事業年度の加算割合
                if (D["K01000_T_2_1_7"].I == 1
                    && (D["X_JIGYONENDOFROMyy"].I < 31 || (D["X_JIGYONENDOFROMyy"].I == 31 && D["X_JIGYONENDOFROMmm"].I < 4))
                    && D["H06310_T_1_1_3"].C > 0.1m && D["H06330_T_2_2_8"].C == 0)
                {
                    // The addition applies only to path 1 before year 31 month 4, and only when
                    // the H06330 credit T_2_2_8 is 0. Example: a ratio of 0.13 gives (0.03 × 2) =
                    // 0.06, under the 0.1 cap, so the limit rate T_1_1_27 becomes 0.31.
                    D["H06310_T_1_1_38"].C = Math.Min(Utility.RoundDown((D["H06310_T_1_1_3"].C - 0.1m) * 2, -3), 0.1m);
                }
                else
                {
                    D["H06310_T_1_1_38"].C = 0;
                }

                //控除限度の割合
                D["H06310_T_1_1_27"].C = 0.25m + D["H06310_T_1_1_38"].C;

                //控除限度額
                D["H06310_T_1_1_7"].C = Utility.RoundDown(D["H06310_T_1_1_6"].C * D["H06310_T_1_1_27"].C, 0);

                //控除税額
                D["H06310_T_1_1_18"].C = Math.Min(D["H06310_T_1_1_5"].C, D["H06310_T_1_1_7"].C);
                // The credit is the smaller of the computed amount and the limit, minus T_1_1_19,
                // passed through NegativeToZero. It is forced to 0 when K01000_T_1_1_1 is not 0.
                D["H06310_T_1_1_17"].C = IsHyoujunZeiritsu ? Utility.NegativeToZero(D["H06310_T_1_1_18"].C - D["H06310_T_1_1_19"].C) : 0;

            }
            catch (Exception e)
            {
                throw e;
            }
        }

        #endregion
    }
}
