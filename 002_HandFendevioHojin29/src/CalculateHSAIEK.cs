/*
 * Computes form HSAIEK. Four year fields, and columns C5 and C9 of each HSAIEK1 row, are set by
 * Utility.HeiseiSet from their paired inputs. Column C14 is summed over all rows into
 * HSAIEK_T_1_1_17, and the remaining _1_1 and _1_2 fields are then derived from that sum and
 * entered amounts. The sum must be complete before those steps, since _1_1_19 and _1_1_20 branch
 * on whether it is zero.
 */
using System;
using System.Data;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// CalculateHSAIEK の概要の説明です。
    /// </summary>
    public class CalculateHSAIEK : ICalculate
    {
        public string FormName
        {
            get { return "HSAIEK"; }
        }

        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
                // 平成年の設定
                D["HSAIEK_T_1_1_1"].I = Utility.HeiseiSet(D["HSAIEK_T_1_1_2"].I);
                D["HSAIEK_T_1_1_5"].I = Utility.HeiseiSet(D["HSAIEK_T_1_1_6"].I);
                D["HSAIEK_T_1_1_9"].I = Utility.HeiseiSet(D["HSAIEK_T_1_1_10"].I);
                D["HSAIEK_T_1_1_13"].I = Utility.HeiseiSet(D["HSAIEK_T_1_1_14"].I);

                //巻戻し控除額
                decimal G = 0;

                //控除額計算
                foreach (DataRow R in D.T.Tables["HSAIEK1"].Rows)
                {
                    R.BeginEdit();
                    R["C5"] = Utility.HeiseiSet((int)R["C6"]);
                    R["C9"] = Utility.HeiseiSet((int)R["C10"]);

                    //行計取得
                    G += (decimal)R["C14"];
                    R.EndEdit();
                }

                // With no rows G stays 0, so _1_1_19 becomes 0 and _1_1_20 copies that 0.
                D["HSAIEK_T_1_1_17"].C = G;

                //法人税額控除不足額
                if (D["HSAIEK_T_1_1_17"].C == 0)
                {
                    D["HSAIEK_T_1_1_19"].C = 0;
                }
                else
                {
                    D["HSAIEK_T_1_1_19"].C = D["HSAIEK_T_1_2_2"].C - D["HSAIEK_T_1_2_1"].C;
                }

                //法人税額控除除却額
                if (D["HSAIEK_T_1_1_17"].C != 0)
                {
                    // With a nonzero sum, _1_1_20 is the smaller of the sum less _1_1_18 and the
                    // gap _1_2_2 − _1_2_1. Example: 500 − 100 = 400 against 300 gives 300.
                    decimal Min1 = D["HSAIEK_T_1_1_17"].C - D["HSAIEK_T_1_1_18"].C;
                    decimal Min2 = D["HSAIEK_T_1_2_2"].C - D["HSAIEK_T_1_2_1"].C;
                    D["HSAIEK_T_1_1_20"].C = Math.Min(Min1, Min2);
                }
                else
                {
                    D["HSAIEK_T_1_1_20"].C = D["HSAIEK_T_1_1_19"].C;
                }

                D["HSAIEK_T_1_2_5"].C = D["HSAIEK_T_1_2_3"].C + D["HSAIEK_T_1_2_4"].C;

                //税額計算に関する控除額
                D["HSAIEK_T_1_2_6"].C = D["HSAIEK_T_1_2_2"].C - D["HSAIEK_T_1_2_5"].C;


                //税額控除（還付）
                D["HSAIEK_T_1_1_21"].C = D["HSAIEK_T_1_1_20"].C - (D["HSAIEK_T_1_2_2"].C - D["HSAIEK_T_1_2_1"].C) + (D["HSAIEK_T_1_2_6"].C - D["HSAIEK_T_1_2_7"].C);

                // _1_2_8 copies _1_1_21, and _1_2_9 subtracts it from the _1_2_6 − _1_2_7 gap.
                // Both therefore depend on the 還付 step above.
                D["HSAIEK_T_1_2_8"].C = D["HSAIEK_T_1_1_21"].C;

                D["HSAIEK_T_1_2_9"].C = D["HSAIEK_T_1_2_6"].C - D["HSAIEK_T_1_2_7"].C - D["HSAIEK_T_1_2_8"].C;

            }
            catch (Exception e_)
            {
                throw e_;
            }
        }
    }
}
