/*
 * Computes form H16100 from scalar fields of the DataManager for five entries (_1_1 to _1_5) and a
 * sixth entry fed from the H16100_T_2 section. Each entry gets flag fields set from whether a
 * paired input is nonzero. It also gets an amount apportioned by K01000_T_3_1_1 over 60 and
 * rounded down, plus difference and minimum fields derived from that amount. Statements are
 * ordered so each field is written before a later statement reads it. The method keeps no state
 * between calls.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// CalculateH16100 の概要の説明です。
    /// </summary>
    public class CalculateH16100 : ICalculate
    {
        public string FormName
        {
            get { return "H16100"; }
        }

        /// <summary>
        /// Writes its results straight into D's fields. Any exception is rethrown to the caller.
        /// </summary>
        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
                //繰戻額
                D["H16100_T_1_1_2"].C = ((D["H16100_T_1_1_3"].C != 0) ? (decimal)4 : (decimal)0);
                D["H16100_T_1_2_2"].C = ((D["H16100_T_1_2_3"].C != 0) ? (decimal)4 : (decimal)0);
                D["H16100_T_1_3_2"].C = ((D["H16100_T_1_3_3"].C != 0) ? (decimal)4 : (decimal)0);
                D["H16100_T_1_4_2"].C = ((D["H16100_T_1_4_3"].C != 0) ? (decimal)4 : (decimal)0);
                D["H16100_T_1_5_2"].C = ((D["H16100_T_1_5_3"].C != 0) ? (decimal)4 : (decimal)0);

                //請求書上の発行年月日が入力されているか否かにより判定
                D["H16100_T_1_1_6"].C = ((D["H16100_T_1_1_7"].C != 0) ? (decimal)4 : (decimal)0);
                D["H16100_T_1_2_6"].C = ((D["H16100_T_1_2_7"].C != 0) ? (decimal)4 : (decimal)0);
                D["H16100_T_1_3_6"].C = ((D["H16100_T_1_3_7"].C != 0) ? (decimal)4 : (decimal)0);
                D["H16100_T_1_4_6"].C = ((D["H16100_T_1_4_7"].C != 0) ? (decimal)4 : (decimal)0);
                D["H16100_T_1_5_6"].C = ((D["H16100_T_1_5_7"].C != 0) ? (decimal)4 : (decimal)0);

                //月数按分計算
                D["H16100_T_1_2_10"].C = Utility.RoundDown(D["H16100_T_1_2_1"].C * D["K01000_T_3_1_1"].C / 60, 0);
                // Entries _1_3 to _1_5 repeat the formula of _1_2: input × K01000_T_3_1_1 / 60,
                // rounded down to whole units. Example: 1,200,000 × 12 / 60 = 240,000.
                D["H16100_T_1_3_10"].C = Utility.RoundDown(D["H16100_T_1_3_1"].C * D["K01000_T_3_1_1"].C / 60, 0);
                D["H16100_T_1_4_10"].C = Utility.RoundDown(D["H16100_T_1_4_1"].C * D["K01000_T_3_1_1"].C / 60, 0);
                D["H16100_T_1_5_10"].C = Utility.RoundDown(D["H16100_T_1_5_1"].C * D["K01000_T_3_1_1"].C / 60, 0);


                // Entry _1_1 subtracts two separately rounded parts from its input. A_1 is half
                // the apportioned amount and A_2 is four times it. Example: input 600 with
                // K01000_T_3_1_1 = 12 gives A_1 = 60 and A_2 = 120 × 4 = 480, so _1_1_10 = 600 −
                // 60 − 480 = 60.
                decimal A_1 = Utility.RoundDown(D["H16100_T_1_1_1"].C * D["K01000_T_3_1_1"].C / 60 / 2, 0);       //一
                decimal A_2 = Utility.RoundDown(D["H16100_T_1_1_1"].C * D["K01000_T_3_1_1"].C / 60, 0) * 4;        //二
                D["H16100_T_1_1_10"].C = D["H16100_T_1_1_1"].C - A_1 - A_2;

                // Column 11 of each entry is filled from column 10 before columns 12 and 13 read
                // the pair.
                D["H16100_T_1_1_11"].C = D["H16100_T_1_1_10"].C;
                D["H16100_T_1_2_11"].C = D["H16100_T_1_2_10"].C;
                D["H16100_T_1_3_11"].C = D["H16100_T_1_3_10"].C;
                D["H16100_T_1_4_11"].C = D["H16100_T_1_4_10"].C;
                D["H16100_T_1_5_11"].C = D["H16100_T_1_5_10"].C;


                // １
                D["H16100_T_1_1_12"].C = Utility.NegativeToZero(D["H16100_T_1_1_10"].C - D["H16100_T_1_1_11"].C);
                D["H16100_T_1_2_12"].C = Utility.NegativeToZero(D["H16100_T_1_2_10"].C - D["H16100_T_1_2_11"].C);
                D["H16100_T_1_3_12"].C = Utility.NegativeToZero(D["H16100_T_1_3_10"].C - D["H16100_T_1_3_11"].C);
                D["H16100_T_1_4_12"].C = Utility.NegativeToZero(D["H16100_T_1_4_10"].C - D["H16100_T_1_4_11"].C);
                D["H16100_T_1_5_12"].C = Utility.NegativeToZero(D["H16100_T_1_5_10"].C - D["H16100_T_1_5_11"].C);

                // ２
                D["H16100_T_1_1_13"].C = Utility.NegativeToZero(D["H16100_T_1_1_11"].C - D["H16100_T_1_1_10"].C);
                D["H16100_T_1_2_13"].C = Utility.NegativeToZero(D["H16100_T_1_2_11"].C - D["H16100_T_1_2_10"].C);
                D["H16100_T_1_3_13"].C = Utility.NegativeToZero(D["H16100_T_1_3_11"].C - D["H16100_T_1_3_10"].C);
                D["H16100_T_1_4_13"].C = Utility.NegativeToZero(D["H16100_T_1_4_11"].C - D["H16100_T_1_4_10"].C);
                D["H16100_T_1_5_13"].C = Utility.NegativeToZero(D["H16100_T_1_5_11"].C - D["H16100_T_1_5_10"].C);

                // ３
                D["H16100_T_1_1_15"].C = Math.Min(D["H16100_T_1_1_12"].C, D["H16100_T_1_1_14"].C);
                // Column 15 is the smaller of columns 12 and 14.
                D["H16100_T_1_2_15"].C = Math.Min(D["H16100_T_1_2_12"].C, D["H16100_T_1_2_14"].C);
                D["H16100_T_1_3_15"].C = Math.Min(D["H16100_T_1_3_12"].C, D["H16100_T_1_3_14"].C);
                D["H16100_T_1_4_15"].C = Math.Min(D["H16100_T_1_4_12"].C, D["H16100_T_1_4_14"].C);
                D["H16100_T_1_5_15"].C = Math.Min(D["H16100_T_1_5_12"].C, D["H16100_T_1_5_14"].C);

                // Column 16 = 13 + 14 − 15. Example: 12 = 30, 13 = 0 and 14 = 50 give 15 = 30 and
                // 16 = 20.
                D["H16100_T_1_1_16"].C = D["H16100_T_1_1_13"].C + D["H16100_T_1_1_14"].C - D["H16100_T_1_1_15"].C;
                D["H16100_T_1_2_16"].C = D["H16100_T_1_2_13"].C + D["H16100_T_1_2_14"].C - D["H16100_T_1_2_15"].C;
                D["H16100_T_1_3_16"].C = D["H16100_T_1_3_13"].C + D["H16100_T_1_3_14"].C - D["H16100_T_1_3_15"].C;
                D["H16100_T_1_4_16"].C = D["H16100_T_1_4_13"].C + D["H16100_T_1_4_14"].C - D["H16100_T_1_4_15"].C;
                D["H16100_T_1_5_16"].C = D["H16100_T_1_5_13"].C + D["H16100_T_1_5_14"].C - D["H16100_T_1_5_15"].C;


                // _2_2_5 is _2_1_4 minus four other second-section fields. Nothing floors it, so
                // it can be negative, and it seeds entry 6 through _1_6_1.
                D["H16100_T_2_2_5"].C = D["H16100_T_2_1_4"].C - D["H16100_T_2_2_2"].C - D["H16100_T_2_2_3"].C - D["H16100_T_2_2_6"].C - D["H16100_T_2_2_4"].C;
                D["H16100_T_1_6_1"].C = D["H16100_T_2_2_5"].C;

                // ２項
                D["H16100_T_1_6_2"].C = Utility.RoundDown(D["H16100_T_1_6_1"].C * D["K01000_T_3_1_1"].C / 60 / 2, 0);
                // _1_6_2 uses the halved formula, e.g. 600 × 12 / 60 / 2 = 60. _1_6_3 copies it
                // before the 3項 and 4項 steps compare the pair.
                D["H16100_T_1_6_3"].C = D["H16100_T_1_6_2"].C;

                // ３項
                D["H16100_T_1_6_4"].C = Utility.NegativeToZero(D["H16100_T_1_6_2"].C - D["H16100_T_1_6_3"].C);

                // ４項
                D["H16100_T_1_6_5"].C = Utility.NegativeToZero(D["H16100_T_1_6_3"].C - D["H16100_T_1_6_2"].C);

                // _1_6_6 copies _1_6_5, so it must stay after the 4項 step.
                D["H16100_T_1_6_6"].C = D["H16100_T_1_6_5"].C;
            }
            catch (Exception e_)
            {
                throw e_;
            }
        }
    }
}
