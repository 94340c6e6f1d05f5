/*
 * Copies the final H06310 credit (T_1_1_17) and the H06320 credit (T_1_1_9) into summary cells and
 * marks the larger one with "選択". Exactly one of the two is marked.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 本・対策法人税額控除 特例措置を行っているかどうかの判定
    /// </summary>
    public class CalculateH06350_1 : ICalculate
    {

        #region ICalculate メンバ

        public string FormName
        {
            get { return "H06310_1"; }
        }

        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
                // 本対策控除額と対策控除額で大きいほうを採用
                D["H06310_T_5_1_2"].C = D["H06310_T_1_1_17"].C;
                D["H06320_T_4_1_2"].C = D["H06320_T_1_1_9"].C;

                // 判定
                D["H06310_T_5_1_1"].S = D["H06310_T_5_1_2"].C > D["H06320_T_4_1_2"].C ? "選択" : "";
                // The test above is strict, so when the two amounts are equal H06320 receives
                // "選択".
                D["H06320_T_4_1_1"].S = D["H06310_T_5_1_1"].S == "選択" ? "" : "選択";
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion
    }
}
