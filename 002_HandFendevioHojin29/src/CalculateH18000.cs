/*
 * Computes form H18000 only when X_SHINKOKUKBNkubunCD holds 27. For any other value it returns at
 * once and leaves every H18000 field untouched. Two parallel rows, _1_1 and _1_2, each take an
 * input and subtract a deduction drawn from K01000. The remainder is divided by K01000_T_1_1_11
 * and compared with an entered figure.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// CalculateH18000 (外形標準課税)
    /// </summary>
    public class CalculateH18000 : ICalculate
    {
        public string FormName
        {
            get { return "H18000"; }
        }

        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
                //外形標準課税を選択していない場合は計算しない。
                if (D["X_SHINKOKUKBNkubunCD"].I != 27)
                {
                    return;
                }


                D["H18000_T_1_1_8"].C = ((D["H18000_T_1_1_9"].C != 0) ? (decimal)4 : (decimal)0);

                // Row one deducts K01000_T_1_1_34 itself and row two deducts that value × 0.044
                // rounded down. Each row deducts only when its input is nonzero.
                D["H18000_T_1_1_2"].C = (D["H18000_T_1_1_1"].C != 0) ? D["K01000_T_1_1_34"].C : 0;
                D["H18000_T_1_1_3"].C = D["H18000_T_1_1_1"].C - D["H18000_T_1_1_2"].C;

                D["H18000_T_1_1_4"].C = D["K01000_T_1_1_11"].C;

                // The quotient is truncated to whole units before the × 6. A zero divisor gives 0
                // instead of dividing. Example: 1,000 / 3 → 333 → 1,998.
                D["H18000_T_1_1_5"].C = (D["H18000_T_1_1_4"].C != 0) ? Utility.RoundDown(Utility.RoundDown(D["H18000_T_1_1_3"].C / D["H18000_T_1_1_4"].C, 0) * 6, 2) : (decimal)0;

                // The entered figure's text (.SS) is rewritten rounded down to two decimals. The
                // difference is produced only when that figure is nonzero.
                D["H18000_T_1_1_6"].SS = Convert.ToString(Utility.RoundDown(D["H18000_T_1_1_6"].C, 2));
                D["H18000_T_1_1_7"].C = (D["H18000_T_1_1_6"].C != 0) ? D["H18000_T_1_1_5"].C - D["H18000_T_1_1_6"].C : (decimal)0;

                D["H18000_T_1_2_2"].C = (D["H18000_T_1_2_1"].C != 0) ? Utility.RoundDown(D["K01000_T_1_1_34"].C * 0.044M, 0) : (decimal)0;
                D["H18000_T_1_2_3"].C = D["H18000_T_1_2_1"].C - D["H18000_T_1_2_2"].C;

                D["H18000_T_1_2_4"].C = D["K01000_T_1_1_11"].C;

                D["H18000_T_1_2_5"].C = (D["H18000_T_1_2_4"].C != 0) ? Utility.RoundDown(Utility.RoundDown(D["H18000_T_1_2_3"].C / D["H18000_T_1_2_4"].C, 0) * 6, 2) : (decimal)0;

                D["H18000_T_1_2_6"].SS = Convert.ToString(Utility.RoundDown(D["H18000_T_1_2_6"].C, 2));
                D["H18000_T_1_2_7"].C = (D["H18000_T_1_2_6"].C != 0) ? D["H18000_T_1_2_5"].C - D["H18000_T_1_2_6"].C : (decimal)0;

            }
            catch (Exception e_)
            {
                throw e_;
            }
        }
    }
}
