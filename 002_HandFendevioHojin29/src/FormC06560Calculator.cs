/*
 * Computes a chain of derived amounts on the shared DataManager D, reading input cells of this
 * form and of other forms by string key and writing results back into C06560 cells. The work runs
 * as four sheets in a fixed order, since each sheet reads cells that earlier steps wrote. Sheet 2
 * ends by storing a 0/1 flag in C06560_T_9_1_1; when it is 0, sheets 3 and 4 leave their results
 * at zero. Almost every division is guarded so that a zero divisor yields 0 instead of throwing.
 */
using Hand.Fendevio.Lambda;
using System;
using System.Windows.Forms;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// Implements ICalculate only explicitly, so its members are reachable only through that
    /// interface.
    /// </summary>
    class FormC06560Calculator : ICalculate
    {
        #region ICalculate メンバ

        /// <summary>
        /// Returns the fixed code "C06560", the same prefix as the cells this calculator writes.
        /// </summary>
        string ICalculate.FormName
        {
            get { return "C06560"; }
        }

        /// <summary>
        /// Overwrites its output cells in D on every call, so repeated calls with the same inputs
        /// give the same results.
        /// </summary>
        void ICalculate.Calculate(Hand.Fendevio.Lambda.DataManager D, EventArgs eventArgs_)
        {
            try
            {
                //--------------------- 計算シート 1 ------------------------

                int intNaibuGengaKanri = 4;

                //控除対象新規雇用者の計算
                for (int intNum = 0; intNum < 2; intNum++)
                {
                    // The loop runs for intNum 0 and 1 and handles cell indexes 1/2 and 5/6. Each
                    // odd cell gets 4 when its partner cell is nonzero, and 0 otherwise.
                    D[string.Format("C06560_T_2_1_{0}", 1 + 4 * intNum)].I = D[string.Format("C06560_T_2_1_{0}", 2 + 4 * intNum)].I != 0 ?
                        intNaibuGengaKanri : 0;
                    D[string.Format("C06560_T_3_1_{0}", 1 + 4 * intNum)].I = D[string.Format("C06560_T_3_1_{0}", 2 + 4 * intNum)].I != 0 ?
                        intNaibuGengaKanri : 0;
                }

                //控除対象新規雇用者の人件費の額の合計の計算
                D["C06560_T_2_3_1"].C = D["C06560_T_2_3_2"].C != 0 ?
                    D["K01000_T_3_1_1"].C : 0;
                // Prorates T_2_2_1 by T_2_3_1/T_2_3_2 and truncates the result; for example 1000 ×
                // 6 / 12 gives 500.
                D["C06560_T_2_4_1"].C = D["C06560_T_2_3_2"].C != 0 ?
                    Utility.RoundDown(D["C06560_T_2_2_1"].C * D["C06560_T_2_3_1"].C / D["C06560_T_2_3_2"].C, 0) : 0;

                D["C06560_T_3_3_1"].C = D["C06560_T_3_3_2"].C != 0 ?
                    D["K01000_T_3_1_1"].C : 0;
                D["C06560_T_3_4_1"].C = D["C06560_T_3_3_2"].C != 0 ?
                    Utility.RoundDown(D["C06560_T_3_2_1"].C * D["C06560_T_3_3_1"].C / D["C06560_T_3_3_2"].C, 0) : 0;

                //比較試験研究費の額の増加割合等の計算

                D["C06560_T_4_1_1"].C = D["C06560_T_1_1_1"].C;
                // Column 2 of table 4 reuses the T_3_2_1 value computed just above, so it must
                // come after it.
                D["C06560_T_4_2_1"].C = D["C06560_T_3_2_1"].C;

                // Gives the excess of item 2 over item 3, or 0 when it is not larger.
                D["C06560_T_4_1_4"].C = Utility.NegativeToZero(D["C06560_T_4_1_2"].C - D["C06560_T_4_1_3"].C);
                D["C06560_T_4_2_4"].C = Utility.NegativeToZero(D["C06560_T_4_2_2"].C - D["C06560_T_4_2_3"].C);

                // Truncated quotient, clamped at zero; it is 0 when the divisor cell is 0.
                D["C06560_T_4_1_6"].C = D["C06560_T_4_1_5"].C != 0 ?
                    Utility.NegativeToZero(Utility.RoundDown(D["C06560_T_4_1_4"].C / D["C06560_T_4_1_5"].C, 0)) : 0;
                D["C06560_T_4_2_6"].C = D["C06560_T_4_2_5"].C != 0 ?
                    Utility.NegativeToZero(Utility.RoundDown(D["C06560_T_4_2_4"].C / D["C06560_T_4_2_5"].C, 0)) : 0;


                //---------------------- 計算シート 2 -------------------------------

                //増減試験研究費の額の比較割合等の計算

                D["C06560_T_1_1_2"].C = D["C06560_T_2_4_1"].C;
                // Gives how far T_1_1_1 exceeds the sheet-1 result just copied into T_1_1_2, never
                // below zero.
                D["C06560_T_1_1_3"].C = Utility.NegativeToZero(D["C06560_T_1_1_1"].C - D["C06560_T_1_1_2"].C);

                // Uses digits −4 for Utility.RoundDown, unlike the 0 used elsewhere.
                D["C06560_T_1_2_1"].C = D["C06560_T_1_1_2"].C != 0 ?
                    Utility.RoundDown(D["C06560_T_1_1_3"].C / D["C06560_T_1_1_2"].C, -4) : 0;

                // These copies pull sheet-1 results into sheet 2, so they depend on sheet 1 having
                // run earlier in this call.
                D["C06560_T_1_2_2"].C = D["C06560_T_3_4_1"].C;
                D["C06560_T_1_2_3"].C = D["C06560_T_4_1_6"].C;
                D["C06560_T_1_2_4"].C = D["C06560_T_4_2_6"].C;
                D["C06560_T_1_2_5"].C = Utility.NegativeToZero(D["C06560_T_1_2_3"].C - D["C06560_T_1_2_4"].C);

                D["C06560_T_1_2_6"].C = D["C06560_T_1_2_4"].C != 0 ?
                    Utility.RoundDown(D["C06560_T_1_2_5"].C / D["C06560_T_1_2_4"].C, -4) : 0;


                //増減試験研究費の額の増加割合等の判定
                decimal decRatio = (decimal)0;

                // Chooses the threshold from the start year and month. For example yy=28, mm=3
                // gives 0.03, and yy=28, mm=4 gives 0.04. Years before 27/04 keep 0.
                if ((D["X_JIGYONENDOFROMyy"].I == 27 && D["X_JIGYONENDOFROMmm"].I >= 4) ||
                    (D["X_JIGYONENDOFROMyy"].I == 28 && D["X_JIGYONENDOFROMmm"].I < 4))
                {
                    decRatio = (decimal)0.03;
                }
                else if ((D["X_JIGYONENDOFROMyy"].I == 28 && D["X_JIGYONENDOFROMmm"].I >= 4) ||
                    (D["X_JIGYONENDOFROMyy"].I == 29 && D["X_JIGYONENDOFROMmm"].I < 4))
                {
                    decRatio = (decimal)0.04;
                }
                else if ((D["X_JIGYONENDOFROMyy"].I == 29 && D["X_JIGYONENDOFROMmm"].I >= 4) ||
                        D["X_JIGYONENDOFROMyy"].I >= 30)
                {
                    decRatio = (decimal)0.05;
                }

                //セルチェック
                int intCheck = 0;
                if (D["X_JIGYONENDOFROMyy"].I >= 27)
                {
                    // Passes only for start dates from 27/04 through 30/03, with both divisors
                    // nonzero and T_1_1_1 at least T_1_2_2. The untruncated growth ratio must also
                    // reach decRatio; for example 30/1000 = 0.03 passes at 0.03. Because && stops
                    // at the first false test, the divisions here and below are never reached with
                    // a zero divisor.
                    if ((D["X_JIGYONENDOFROMyy"].I != 27 || D["X_JIGYONENDOFROMmm"].I >= 4) &&
                        (D["X_JIGYONENDOFROMyy"].I != 30 || D["X_JIGYONENDOFROMmm"].I < 4) &&
                        D["X_JIGYONENDOFROMyy"].I <= 30 &&
                        D["C06560_T_1_1_2"].C != 0 &&
                        D["C06560_T_1_2_4"].C != 0 &&
                        D["C06560_T_1_1_1"].C >= D["C06560_T_1_2_2"].C &&
                        D["C06560_T_1_1_3"].C / D["C06560_T_1_1_2"].C >= decRatio)
                    {
                        // When K01000_T_2_1_7 is 1, the flag needs at least 2% growth (3/100 =
                        // 0.03 passes). Otherwise any increase is enough.
                        if (D["K01000_T_2_1_7"].I == 1)
                        {
                            intCheck = D["C06560_T_1_2_5"].C / D["C06560_T_1_2_4"].C >= (decimal)0.02 ? 1 : 0;
                        }
                        else
                        {
                            intCheck = D["C06560_T_1_2_3"].C > D["C06560_T_1_2_4"].C ? 1 : 0;
                        }
                    }
                }
                // This flag gates every later sheet.
                D["C06560_T_9_1_1"].I = intCheck;


                //--------------------- 計算シート 3 ----------------------------

                if (D["C06560_T_9_1_1"].I == 1)
                {
                    // Takes C06530_T_3_1_3 only when MenuUtility.IsFormSelected reports C06532
                    // with "TIHOU".
                    D["C06560_T_5_1_1"].C = MenuUtility.IsFormSelected(D, "C06532", "TIHOU") ? D["C06530_T_3_1_3"].C : 0;
                    D["C06560_T_5_1_2"].C = D["C06530_T_3_2_1"].C;
                    D["C06560_T_5_1_3"].C = D["C06530_T_3_2_2"].C;
                }
                else
                {
                    D["C06560_T_5_1_1"].C = 0;
                    D["C06560_T_5_1_2"].C = 0;
                    D["C06560_T_5_1_3"].C = 0;
                }

                // Takes the smaller of T_5_1_2 and 75% of T_5_1_3, truncated; for 500 and 600 that
                // is min(500, 450) = 450.
                D["C06560_T_5_2_1"].C = Math.Min(D["C06560_T_5_1_2"].C,
                    Utility.RoundDown(D["C06560_T_5_1_3"].C * (decimal)0.75, 0));
                // Gives the share of T_1_1_3 matching T_5_1_1's part of the pair total; for
                // example 30 × 100 / 150 = 20.
                D["C06560_T_5_2_2"].C = D["C06560_T_5_1_1"].C + D["C06560_T_5_2_1"].C != 0 ?
                    Utility.RoundDown(D["C06560_T_1_1_3"].C * D["C06560_T_5_1_1"].C / (D["C06560_T_5_1_1"].C + D["C06560_T_5_2_1"].C), 0) : 0;


                //-------------------- 計算シート 4 -------------------------

                decimal decWakeTRKH = 0;
                decimal decWaritsuke = 0;

                //分母試験研究費額への配分額

                if (D["C06560_T_9_1_1"].I == 1)
                {
                    // Uses the sheet-3 share as the base when it is nonzero, and otherwise the
                    // whole increase T_1_1_3.
                    decWaritsuke = D["C06560_T_5_2_2"].C != 0 ? D["C06560_T_5_2_2"].C : D["C06560_T_1_1_3"].C;

                    // When T_6_1_1 is set, scales by T_6_1_1/T_1_1_1; otherwise scales by the
                    // T_6_2_1/T_6_2_2 pair.
                    if (D["C06560_T_6_1_1"].C != 0)
                    {
                        decWakeTRKH = D["C06560_T_1_1_1"].C != 0 ?
                            Utility.RoundDown(decWaritsuke * D["C06560_T_6_1_1"].C / D["C06560_T_1_1_1"].C, 0) :
                            0;
                    }
                    else
                    {
                        decWakeTRKH = D["C06560_T_6_2_2"].C != 0 ?
                            Utility.RoundDown(decWaritsuke * D["C06560_T_6_2_1"].C / D["C06560_T_6_2_2"].C, 0) :
                            0;
                    }
                }
                // Stays 0 whenever the flag is not 1.
                D["C06560_T_6_1_2"].C = decWakeTRKH;

                //試験研究費の額の合計

                D["C06560_T_7_1_2"].C = D["C06560_T_9_1_1"].I == 1 ? D["C06520_T_1_1_9"].C : 0;
                D["C06560_T_7_1_1"].C = D["C06560_T_7_1_2"].C != 0 ? D["C06520_T_1_1_4"].C : 0;

                // Reuses decWaritsuke with the most refined nonzero amount so far: T_6_1_2, then
                // T_5_2_2, then T_1_1_3.
                decWaritsuke = D["C06560_T_6_1_2"].C != 0 ? D["C06560_T_6_1_2"].C :
                    D["C06560_T_5_2_2"].C != 0 ? D["C06560_T_5_2_2"].C : D["C06560_T_1_1_3"].C;

                // Keeps the part of that amount outside T_7_1_2; for example 20 × (800 − 200) /
                // 800 = 15.
                D["C06560_T_7_2_1"].C = D["C06560_T_7_1_1"].C != 0 ?
                    Utility.RoundDown(decWaritsuke * (D["C06560_T_7_1_1"].C - D["C06560_T_7_1_2"].C) / D["C06560_T_7_1_1"].C, 0) : 0;

                //増減試験研究費の額

                decimal decResult = 0;
                // The result is the first nonzero of T_7_2_1, T_6_1_2 and T_5_2_2. If all are
                // zero, it falls back to T_1_1_3, but only when the flag is 1.
                if (D["C06560_T_7_2_1"].C != 0)
                {
                    decResult = D["C06560_T_7_2_1"].C;
                }
                else if (D["C06560_T_6_1_2"].C != 0)
                {
                    decResult = D["C06560_T_6_1_2"].C;
                }
                else if (D["C06560_T_5_2_2"].C != 0)
                {
                    decResult = D["C06560_T_5_2_2"].C;
                }
                else
                {
                    decResult = D["C06560_T_9_1_1"].I == 1 ? D["C06560_T_1_1_3"].C : 0;
                }

                // Any negative result is stored as 0.
                D["C06560_T_8_1_1"].C = Utility.NegativeToZero(decResult);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        #endregion
    }
}
