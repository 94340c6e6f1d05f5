/*
 * Computes sheet H11020 in one pass. Two ratios, T_1_1_3 and T_1_1_7, are each guarded against a
 * zero divisor and scale T_1_2_2 and T_1_2_4. The larger of the two results is taken off T_1_2_1
 * through NegativeToZero.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    public class CalculateH11020 : ICalculate
    {
        #region ICalculate メンバ

        public string FormName
        {
            get { return "H11020"; }
        }

        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
                D["H11020_T_1_1_3"].C = (D["H11020_T_1_1_1"].C != 0) ? D["H11020_T_1_1_2"].C / D["H11020_T_1_1_1"].C : 0;

                D["H11020_T_1_1_6"].C = Utility.NegativeToZero(
                    D["H11020_T_1_1_4"].C - D["H11020_T_1_1_5"].C
                    );


                D["H11020_T_1_1_7"].C = (D["H11020_T_1_1_4"].C != 0) ? D["H11020_T_1_1_6"].C / D["H11020_T_1_1_4"].C : 0;

                // The ratios are not rounded; only the products go through RoundDown. Example: 50
                // / 200 = 0.25 and (100 − 20) / 100 = 0.8, so T_1_2_2 = 1,000 gives 1,000 × 0.25 ×
                // 0.8 = 200.
                D["H11020_T_1_2_3"].C = Utility.RoundDown(
                    D["H11020_T_1_2_2"].C * D["H11020_T_1_1_3"].C * D["H11020_T_1_1_7"].C
                    , 0);


                D["H11020_T_1_2_5"].C = Utility.RoundDown(
                    D["H11020_T_1_2_4"].C * D["H11020_T_1_1_3"].C * D["H11020_T_1_1_7"].C
                    , 0);

                D["H11020_T_1_2_6"].C = Utility.NegativeToZero(
                    D["H11020_T_1_2_1"].C - Math.Max(D["H11020_T_1_2_3"].C, D["H11020_T_1_2_5"].C)
                    );

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        #endregion
    }
}
