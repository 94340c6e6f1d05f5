/*
 * Computes the derived fields of form H06200 in DataManager D in one ordered pass. Values from
 * sections 2, 3 and 4 feed the 1_2 comparison row. Its ratios decide whether the candidate amount
 * 1_4_10 or 1_4_12 applies, and that amount is capped by a percentage of 1_4_2 to give 1_4_4 and
 * 1_4_6. Almost every statement reads fields written by earlier ones, so the order matters. It
 * also reads fields of other forms (K01000, H01010, H01020, H06201 and the X_ period fields),
 * which must already hold their values.
 */
using System;
using System.Linq;
using Hand.Fendevio.Lambda;
namespace Hand.Fendevio.Hojin29
{
    public class CalculateH06200 : ICalculate
    {
        public string FormName { get { return "H06200"; } }

        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
                // Each _1 period entry is set from Utility.DefaultGengoSet applied to its
                // neighbouring entry; nothing later in this method reads these four fields.
                D["H06200_T_2_1_1"].I = Utility.DefaultGengoSet(D["H06200_T_2_1_2"].I);
                D["H06200_T_2_1_5"].I = Utility.DefaultGengoSet(D["H06200_T_2_1_6"].I);
                D["H06200_T_3_1_1"].I = Utility.DefaultGengoSet(D["H06200_T_3_1_2"].I);
                D["H06200_T_3_1_5"].I = Utility.DefaultGengoSet(D["H06200_T_3_1_6"].I);

                // The multiplier 2_3_1 is forced to 0 when the divisor 2_3_2 is 0 and otherwise
                // copies K01000_T_3_1_1; it must be written before 2_4_1 uses it.
                D["H06200_T_2_3_1"].C = D["H06200_T_2_3_2"].I == 0 ? 0 : D["K01000_T_3_1_1"].I;
                // 2_4_1 is recomputed only when DataFieldInputCheck passes; otherwise its stored
                // value stays and still flows into 1_2_2 below.
                if (Utility.DataFieldInputCheck(D, "H06200_T_2_4_1"))
                {
                    // Scales 2_2_1 by 2_3_1 / 2_3_2 and then applies RoundDown with 0 digits, e.g.
                    // 1,200,000 * 6 / 12 = 600,000.
                    D["H06200_T_2_4_1"].C = Utility.RoundDown(Utility.CalcDivision(D["H06200_T_2_2_1"].C * D["H06200_T_2_3_1"].C, D["H06200_T_2_3_2"].C), 0);
                }

                // Section 3 repeats the same pattern; its result 3_4_1 later becomes 1_2_5.
                D["H06200_T_3_3_1"].C = D["H06200_T_3_3_2"].I == 0 ? 0 : D["K01000_T_3_1_1"].I;
                if (Utility.DataFieldInputCheck(D, "H06200_T_3_4_1"))
                {
                    D["H06200_T_3_4_1"].C = Utility.RoundDown(Utility.CalcDivision(D["H06200_T_3_2_1"].C * D["H06200_T_3_3_1"].C, D["H06200_T_3_3_2"].C), 0);
                }

                // Section 4 takes its bases from 1_2_1 and 3_2_1, and these copies come before the
                // 4_x_6 and 4_x_4 steps.
                D["H06200_T_4_1_1"].C = D["H06200_T_1_2_1"].C;
                D["H06200_T_4_2_1"].C = D["H06200_T_3_2_1"].C;

                // Each _6 field is the _2 value minus the _5 value, passed through NegativeToZero.
                D["H06200_T_4_1_6"].C = Utility.NegativeToZero(D["H06200_T_4_1_2"].C - D["H06200_T_4_1_5"].C);
                D["H06200_T_4_2_6"].C = Utility.NegativeToZero(D["H06200_T_4_2_2"].C - D["H06200_T_4_2_5"].C);

                // Divides 4_1_6 by 4_1_3 and then applies RoundDown; a zero 4_1_3 gives 0 without
                // dividing. Unlike 4_2_4, this field is recomputed without an input check.
                D["H06200_T_4_1_4"].C = (D["H06200_T_4_1_3"].I != 0 ? Utility.NegativeToZero(Utility.RoundDown(Utility.CalcDivision(D["H06200_T_4_1_6"].C, D["H06200_T_4_1_3"].C), 0)) : 0);
                if (Utility.DataFieldInputCheck(D, "H06200_T_4_2_4"))
                {
                    D["H06200_T_4_2_4"].C = (D["H06200_T_4_2_3"].I != 0 ? Utility.NegativeToZero(Utility.RoundDown(Utility.CalcDivision(D["H06200_T_4_2_6"].C, D["H06200_T_4_2_3"].C), 0)) : 0);
                }

                // The 1_2 row gathers results from sections 2 to 4 and from form H06201. 1_2_3 and
                // 1_2_10 are increases over 1_2_2 and 1_2_7, and 1_2_4 and 1_2_11 are those
                // increases divided by the earlier value, rounded with -4 digits.
                D["H06200_T_1_2_2"].C = D["H06200_T_2_4_1"].C;
                D["H06200_T_1_2_3"].C = Utility.NegativeToZero(D["H06200_T_1_2_1"].C - D["H06200_T_1_2_2"].C);
                // Example: with 1_2_3 = 30,000 and 1_2_2 = 1,000,000, the ratio is 0.03 before
                // RoundDown.
                D["H06200_T_1_2_4"].C = Utility.RoundDown(Utility.CalcDivision(D["H06200_T_1_2_3"].C, D["H06200_T_1_2_2"].C), -4);
                D["H06200_T_1_2_5"].C = D["H06200_T_3_4_1"].C;
                D["H06200_T_1_2_6"].C = D["H06200_T_4_1_4"].C;
                D["H06200_T_1_2_7"].C = D["H06200_T_4_2_4"].C;
                D["H06200_T_1_2_10"].C = Utility.NegativeToZero(D["H06200_T_1_2_6"].C - D["H06200_T_1_2_7"].C);
                D["H06200_T_1_2_11"].C = Utility.RoundDown(Utility.CalcDivision(D["H06200_T_1_2_10"].C, D["H06200_T_1_2_7"].C), -4);
                D["H06200_T_1_2_8"].C = D["H06201_T_1_2_3"].C;
                D["H06200_T_1_2_9"].C = Utility.NegativeToZero(D["H06200_T_1_2_3"].C - D["H06200_T_1_2_8"].C);
                // The threshold 1_4_7 depends on flag 1_1_1 and on the X_ start year and month.
                // When neither branch matches (a year below 28, or year 28 before month 4), 1_4_7
                // keeps the value it already held.
                if ((D["X_JIGYONENDOFROMyy"].I == 28 && D["X_JIGYONENDOFROMmm"].I >= 4) || (D["X_JIGYONENDOFROMyy"].I == 29 && D["X_JIGYONENDOFROMmm"].I < 4))
                {
                    D["H06200_T_1_4_7"].C = (D["H06200_T_1_1_1"].I == 1 ? 0.03M : 0.04M);
                }
                else if ((D["X_JIGYONENDOFROMyy"].I == 29 && D["X_JIGYONENDOFROMmm"].I >= 4) || (D["X_JIGYONENDOFROMyy"].I >= 30))
                {
                    D["H06200_T_1_4_7"].C = (D["H06200_T_1_1_1"].I == 1 ? 0.03M : 0.05M);
                }
                // 1_4_1 is a tenth of 1_2_9, but only when 1_2_6 exceeds 1_2_7; for example 12,345
                // gives 1,234.5 before RoundDown.
                D["H06200_T_1_4_1"].C = D["H06200_T_1_2_6"].C > D["H06200_T_1_2_7"].C ? Utility.RoundDown(D["H06200_T_1_2_9"].C / 10.0M, 0) : 0;
                // This takes the smaller of (1_2_1 minus 1_2_5) and 1_2_9, and the result can be
                // negative; 1_4_9 and 1_4_11 pass it through NegativeToZero.
                D["H06200_T_1_4_8"].C = Math.Min(D["H06200_T_1_2_1"].C - D["H06200_T_1_2_5"].C, D["H06200_T_1_2_9"].C);
                D["H06200_T_1_4_9"].C = (D["H06200_T_1_1_1"].I == 0 ? Utility.NegativeToZero(Utility.RoundDown(D["H06200_T_1_4_8"].C * 0.02M, 0)) : 0);
                // 1_4_10 is used only for flag 0 and 1_4_12 only for flag 1. Each can be nonzero
                // only before year 30 month 4, and only when 1_2_1 >= 1_2_5 and the 1_2_3 / 1_2_2
                // ratio reaches 1_4_7.
                if (D["H06200_T_1_1_1"].I == 0)
                {
                    if (D["X_JIGYONENDOFROMyy"].I < 30 || (D["X_JIGYONENDOFROMyy"].I == 30 && D["X_JIGYONENDOFROMmm"].I < 4))
                    {
                        if (D["H06200_T_1_2_1"].C >= D["H06200_T_1_2_5"].C && Utility.CalcDivision(D["H06200_T_1_2_3"].C, D["H06200_T_1_2_2"].C) >= D["H06200_T_1_4_7"].C)
                        {
                            if (D["K01000_T_2_1_7"].I == 1)
                            {
                                // When K01000_T_2_1_7 is 1, the result requires the 1_2_10 / 1_2_7
                                // ratio to reach 0.02 with a nonzero 1_2_7. If that test fails,
                                // the whole value is 0, not just the 1_4_9 part.
                                D["H06200_T_1_4_10"].C = (Utility.CalcDivision(D["H06200_T_1_2_10"].C, D["H06200_T_1_2_7"].C) >= 0.02M && D["H06200_T_1_2_7"].C != 0 ? D["H06200_T_1_4_1"].C + D["H06200_T_1_4_9"].C : 0);
                            }
                            else
                            {
                                D["H06200_T_1_4_10"].C = D["H06200_T_1_4_1"].C;
                            }
                        }
                        else
                        {
                            D["H06200_T_1_4_10"].C = 0;
                        }
                    }
                    else
                    {
                        D["H06200_T_1_4_10"].C = 0;
                    }
                }
                else
                {
                    D["H06200_T_1_4_10"].C = 0;
                }
                // 1_4_11 is 12 percent of 1_4_8, set only for flag 1 and only under the same 0.02
                // ratio test; it is added to 1_4_12 below.
                if (D["H06200_T_1_1_1"].I == 1 && Utility.CalcDivision(D["H06200_T_1_2_10"].C, D["H06200_T_1_2_7"].C) >= 0.02M && D["H06200_T_1_2_7"].C != 0)
                {
                    D["H06200_T_1_4_11"].C = Utility.NegativeToZero(Utility.RoundDown(D["H06200_T_1_4_8"].C * 0.12M, 0));
                }
                else
                {
                    D["H06200_T_1_4_11"].C = 0;
                }
                if (D["H06200_T_1_1_1"].I == 1)
                {
                    if (D["X_JIGYONENDOFROMyy"].I < 30 || (D["X_JIGYONENDOFROMyy"].I == 30 && D["X_JIGYONENDOFROMmm"].I < 4))
                    {
                        if (D["H06200_T_1_2_1"].C >= D["H06200_T_1_2_5"].C && Utility.CalcDivision(D["H06200_T_1_2_3"].C, D["H06200_T_1_2_2"].C) >= D["H06200_T_1_4_7"].C)
                        {
                            if (D["K01000_T_2_1_7"].I == 1)
                            {
                                D["H06200_T_1_4_12"].C = D["H06200_T_1_4_1"].C + D["H06200_T_1_4_11"].C;
                            }
                            else
                            {
                                D["H06200_T_1_4_12"].C = D["H06200_T_1_4_1"].C;
                            }
                        }
                        else
                        {
                            D["H06200_T_1_4_12"].C = 0;
                        }
                    }
                    else
                    {
                        D["H06200_T_1_4_12"].C = 0;
                    }
                }
                else
                {
                    D["H06200_T_1_4_12"].C = 0;
                }
                // 1_4_2 takes H01010_T_1_1_2 when any of the three K01000 conditions holds and
                // H01020_T_1_1_7 otherwise. It is 0 when 1_2_1 is 0.
                if (Utility.DataFieldInputCheck(D, "H06200_T_1_4_2"))
                {
                    D["H06200_T_1_4_2"].C = (D["H06200_T_1_2_1"].C != 0 ? ((D["K01000_T_1_1_19"].I == 0 || D["K01000_T_1_1_42"].I == 1 || D["K01000_T_1_1_43"].I == 1) ? D["H01010_T_1_1_2"].C : D["H01020_T_1_1_7"].C) : 0);
                }
                // The percentage is 20 for flag 1 and 10 otherwise; e.g. a 1_4_2 of 500,000 gives
                // 100,000 or 50,000 in 1_4_3.
                D["H06200_T_1_3_1"].C = D["H06200_T_1_1_1"].I == 1 ? 20 : 10;
                D["H06200_T_1_4_3"].C = Utility.RoundDown(D["H06200_T_1_4_2"].C * D["H06200_T_1_3_1"].C / 100.0M, 0);
                // Caps the candidate chosen by flag 1_1_1 at 1_4_3, and is 0 whenever
                // K01000_T_1_1_1 is nonzero. 1_4_6 then subtracts 1_4_5, floored by
                // NegativeToZero, and form H06200_1 reads it.
                D["H06200_T_1_4_4"].C = D["K01000_T_1_1_1"].I == 0 ? Math.Min((D["H06200_T_1_1_1"].I == 1 ? D["H06200_T_1_4_12"].C : D["H06200_T_1_4_10"].C), D["H06200_T_1_4_3"].C) : 0;
                D["H06200_T_1_4_6"].C = Utility.NegativeToZero(D["H06200_T_1_4_4"].C - D["H06200_T_1_4_5"].C);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
