/*
 * Computes sheet H11012 in three stages. ClearFields zeroes the running totals, and the mode in
 * T_4_1_1 decides which fields are entered and which are calculated. A loop over detail table
 * H110121 then fills each row's C7 and C9 and accumulates totals. Inside the loop, every
 * form-level result from T_3_2_1 through T_1_1_8 is recomputed from the running totals, so after
 * the last row they reflect all rows. With no rows that part does not run and those fields keep
 * their previous values.
 */
using System;
using Hand.Fendevio.Lambda;
using System.Data;

namespace Hand.Fendevio.Hojin29
{
    public class CalculateH11012 : ICalculate
    {
        #region ICalculate メンバ

        public string FormName
        {
            get { return "H11012"; }
        }

        /// <summary>
        /// 欠損金の当期控除額の計算及び計算局金額の控除限度額計算
        /// </summary>
        /// <param name="D"></param>
        /// <param name="eventArgs_"></param>
        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {

                // Totals T_2_1_1 to T_2_1_7 and T_2_1_9 are built with += below, so they must
                // start at zero on each call. T_2_1_8 is assigned directly and needs no reset.
                ClearFields(D);

                // Mode 0 makes T_1_1_5, T_1_2_1 and T_1_2_2 calculated and marks T_1_2_3 and
                // T_1_2_5 to T_1_2_8 as 計算不要. A field is switched to 数値計算値 only while it is 入力, so
                // any other attribute it has stays as it is.
                if (D["H11012_T_4_1_1"].C == 0)
                {
                    if (D["H11012_T_1_1_5"].A == FieldAttribute.入力)
                    {
                        D["H11012_T_1_1_5"].A = FieldAttribute.数値計算値;
                    }

                    if (D["H11012_T_1_2_1"].A == FieldAttribute.入力)
                    {
                        D["H11012_T_1_2_1"].A = FieldAttribute.数値計算値;
                    }

                    if (D["H11012_T_1_2_2"].A == FieldAttribute.入力)
                    {
                        D["H11012_T_1_2_2"].A = FieldAttribute.数値計算値;
                    }

                    D["H11012_T_1_2_3"].A = FieldAttribute.計算不要;
                    D["H11012_T_1_2_5"].A = FieldAttribute.計算不要;
                    D["H11012_T_1_2_6"].A = FieldAttribute.計算不要;
                    D["H11012_T_1_2_7"].A = FieldAttribute.計算不要;
                    D["H11012_T_1_2_8"].A = FieldAttribute.計算不要;
                }
                else
                {
                    // Mode 1 opens T_1_2_1 to T_1_2_8, except T_1_2_4, for input and makes T_1_1_5
                    // calculated.
                    if (D["H11012_T_4_1_1"].C == 1)
                    {
                        D["H11012_T_1_2_1"].A = FieldAttribute.入力;
                        D["H11012_T_1_2_2"].A = FieldAttribute.入力;
                        D["H11012_T_1_2_3"].A = FieldAttribute.入力;
                        D["H11012_T_1_2_5"].A = FieldAttribute.入力;
                        D["H11012_T_1_2_6"].A = FieldAttribute.入力;
                        D["H11012_T_1_2_7"].A = FieldAttribute.入力;
                        D["H11012_T_1_2_8"].A = FieldAttribute.入力;

                        if (D["H11012_T_1_1_5"].A == FieldAttribute.入力)
                        {
                            D["H11012_T_1_1_5"].A = FieldAttribute.数値計算値;
                        }
                    }
                    else
                    {
                        // Mode 2 mirrors mode 0 but opens T_1_1_5 for input. Any other mode value
                        // leaves all attributes untouched.
                        if (D["H11012_T_4_1_1"].C == 2)
                        {
                            D["H11012_T_1_1_5"].A = FieldAttribute.入力;

                            if (D["H11012_T_1_2_1"].A == FieldAttribute.入力)
                            {
                                D["H11012_T_1_2_1"].A = FieldAttribute.数値計算値;
                            }

                            if (D["H11012_T_1_2_2"].A == FieldAttribute.入力)
                            {
                                D["H11012_T_1_2_2"].A = FieldAttribute.数値計算値;
                            }

                            D["H11012_T_1_2_3"].A = FieldAttribute.計算不要;
                            D["H11012_T_1_2_5"].A = FieldAttribute.計算不要;
                            D["H11012_T_1_2_6"].A = FieldAttribute.計算不要;
                            D["H11012_T_1_2_7"].A = FieldAttribute.計算不要;
                            D["H11012_T_1_2_8"].A = FieldAttribute.計算不要;
                        }
                    }
                }


                // defY holds the product before the cap test. defX is the running sum of C8 across
                // rows, so it is declared outside the loop.
                decimal defY = 0, defX = 0;
                for (int i = 0; i < D.T.Tables["H110121"].Rows.Count; i++)
                {
                    DataRow dr = D.T.Tables["H110121"].Rows[i];
                    dr.BeginEdit();

                    // Row columns C2 to C6 and C10 feed totals T_2_1_1 to T_2_1_5 and T_2_1_9.
                    D["H11012_T_2_1_1"].C += (decimal)dr["C2"];
                    D["H11012_T_2_1_2"].C += (decimal)dr["C3"];
                    D["H11012_T_2_1_3"].C += (decimal)dr["C4"];
                    D["H11012_T_2_1_4"].C += (decimal)dr["C5"];
                    D["H11012_T_2_1_9"].C += (decimal)dr["C10"];
                    D["H11012_T_2_1_5"].C += (decimal)dr["C6"];

                    // C7 = C2 + C3 − C4 − C5 − C10 − C6, e.g. 100 + 20 − 10 − 5 − 0 − 5 = 100.
                    dr["C7"] = (decimal)dr["C2"] + (decimal)dr["C3"] - (decimal)dr["C4"] - (decimal)dr["C5"] - (decimal)dr["C10"] - (decimal)dr["C6"];
                    D["H11012_T_2_1_6"].C += (decimal)dr["C7"];

                    // Decimal division by zero throws DivideByZeroException, hence the guard on
                    // T_3_1_1. The quotient then goes through RoundDown with -3 digits.
                    D["H11012_T_3_2_1"].C = (D["H11012_T_3_1_1"].C != 0) ? Utility.RoundDown(D["H11012_T_3_1_2"].C / D["H11012_T_3_1_1"].C, -3) : 0;
                    defY = D["H11012_T_2_1_6"].C * D["H11012_T_3_2_1"].C;
                    // A product above 100,000,000,000,000 is replaced by 0 before it is stored in
                    // T_3_2_2.
                    if (defY > 100000000000000L)
                    {
                        defY = 0;
                    }
                    D["H11012_T_3_2_2"].C = Utility.RoundDown(defY, 0);

                    // T_2_1_7 then takes defX when T_3_1_1 is 0. Otherwise it takes the smaller of
                    // defX and T_3_2_2, or T_3_2_2 alone when defX is 0. Example with T_3_1_1
                    // nonzero and T_3_2_2 = 300: defX 500 gives 300, defX 0 gives 300 and defX 200
                    // gives 200.
                    defX += (decimal)dr["C8"];
                    //同上基準所得金額
                    D["H11012_T_2_1_7"].C = (D["H11012_T_3_1_1"].C == 0) ? defX : (defX != 0 ? Math.Min(defX, D["H11012_T_3_2_2"].C) : D["H11012_T_3_2_2"].C);

                    // C9 is what remains of the row's C7 after its C8. T_2_1_8 is the same
                    // difference taken on the totals.
                    dr["C9"] = (decimal)dr["C7"] - (decimal)dr["C8"];

                    D["H11012_T_2_1_8"].C = D["H11012_T_2_1_6"].C - D["H11012_T_2_1_7"].C;


                    // In modes 0 and 2, T_1_1_2 carries the running total T_2_1_6; in mode 1 it is
                    // 0. T_1_1_4 below is its counterpart and takes T_2_1_8 in modes 0 and 1.
                    D["H11012_T_1_1_2"].C = (D["H11012_T_4_1_1"].C == 0 || D["H11012_T_4_1_1"].C == 2) ? D["H11012_T_2_1_6"].C : 0;

                    // On each row, T_1_2_4 is T_1_2_3 / T_1_2_1, T_1_2_13 is T_1_2_12 × 12 /
                    // T_1_2_2, and T_1_2_14 is T_1_2_13 / T_1_2_4 through RoundUp with -4 digits.
                    // Each divisor is checked first, giving 0 instead of an exception.
                    D["H11012_T_1_2_3"].C = 0;
                    // The divisors are 3 and 36 in modes 0 and 2. In mode 1 they are 0, so every
                    // quotient in the chain is 0.
                    D["H11012_T_1_2_1"].C = (D["H11012_T_4_1_1"].C == 0 || D["H11012_T_4_1_1"].C == 2) ? 3 : 0;
                    if (D["H11012_T_1_2_1"].C != 0)
                    {
                        D["H11012_T_1_2_4"].C = Utility.RoundDown(
                        D["H11012_T_1_2_3"].C / D["H11012_T_1_2_1"].C, 0);
                    }
                    else
                    {
                        D["H11012_T_1_2_4"].C = 0;
                    }

                    D["H11012_T_1_2_5"].C = 0;
                    D["H11012_T_1_2_6"].C = 0;
                    D["H11012_T_1_2_7"].C = 0;
                    D["H11012_T_1_2_8"].C = 0;

                    D["H11012_T_1_2_12"].C = D["H11012_T_1_2_5"].C + D["H11012_T_1_2_6"].C + D["H11012_T_1_2_7"].C - D["H11012_T_1_2_8"].C;
                    D["H11012_T_1_2_2"].C = (D["H11012_T_4_1_1"].C == 0 || D["H11012_T_4_1_1"].C == 2) ? 36 : 0;
                    if (D["H11012_T_1_2_2"].C != 0)
                    {
                        D["H11012_T_1_2_13"].C = Utility.RoundDown(
                        D["H11012_T_1_2_12"].C * 12 / D["H11012_T_1_2_2"].C, 0);
                    }
                    else
                    {
                        D["H11012_T_1_2_13"].C = 0;
                    }

                    if (D["H11012_T_1_2_4"].C != 0)
                    {
                        D["H11012_T_1_2_14"].C = Utility.NegativeToZero(
                        Utility.RoundUp(D["H11012_T_1_2_13"].C / D["H11012_T_1_2_4"].C, -4));
                    }
                    else
                    {
                        D["H11012_T_1_2_14"].C = 0;
                    }

                    // T_1_1_3 takes T_1_2_14 and becomes one factor of the first product compared
                    // at the T_1_1_6 step.
                    D["H11012_T_1_1_3"].C = D["H11012_T_1_2_14"].C;

                    D["H11012_T_1_1_4"].C = (D["H11012_T_4_1_1"].C == 0 || D["H11012_T_4_1_1"].C == 1) ? D["H11012_T_2_1_8"].C : 0;

                    // T_1_1_5 comes from the code in T_4_1_2 (0→10, 1→8, 2→3, 3→13, 4→6, other→0).
                    // This happens when H05010_T_3_5_1 is at most 100,000,000 with
                    // K01000_T_1_1_48.I at 0, or when K01000_T_1_1_19 is nonzero, and the mode is
                    // 0 or 1. Every other path writes 0.
                    if ((D["H05010_T_3_5_1"].C <= 100000000 && D["K01000_T_1_1_48"].I == 0) || D["K01000_T_1_1_19"].C != 0)
                    {
                        if (D["H11012_T_4_1_1"].C == 0 || D["H11012_T_4_1_1"].C == 1)
                        {
                            // The cast to int truncates the decimal toward zero, so 1.7 selects
                            // case 1. A value outside the int range throws OverflowException.
                            switch ((int)D["H11012_T_4_1_2"].C)
                            {
                                case 0:
                                    D["H11012_T_1_1_5"].C = 10;
                                    break;
                                case 1:
                                    D["H11012_T_1_1_5"].C = 8;
                                    break;
                                case 2:
                                    D["H11012_T_1_1_5"].C = 3;
                                    break;
                                case 3:
                                    D["H11012_T_1_1_5"].C = 13;
                                    break;
                                case 4:
                                    D["H11012_T_1_1_5"].C = 6;
                                    break;
                                default:
                                    D["H11012_T_1_1_5"].C = 0;
                                    break;
                            }
                        }
                        else
                        {
                            D["H11012_T_1_1_5"].C = 0;
                        }
                    }
                    else
                    {
                        D["H11012_T_1_1_5"].C = 0;
                    }

                    // This is the same test as H11010's allocation. Because && binds tighter than
                    // ||, it reads: K01000_T_1_1_19 is 0 and H05010_T_3_5_1 is above 100,000,000,
                    // or K01000_T_1_1_21 is 1, or K01000_T_1_1_48 is 1. When it holds, a zero
                    // H11010_T_3_1_1 forces T_1_1_6 to 0.
                    if (D["K01000_T_1_1_19"].C == 0 && D["H05010_T_3_5_1"].C > 100000000 || (D["K01000_T_1_1_21"].C == 1 || D["K01000_T_1_1_48"].C == 1))
                    {
                        //当期控除額
                        if (D["H11010_T_3_1_1"].C == 0)
                        {
                            //当期控除額
                            D["H11012_T_1_1_6"].C = 0;
                        }
                        else
                        {
                            // T_1_1_6 takes the larger of T_1_1_2 × T_1_1_3 and T_1_1_4 × T_1_1_5
                            // / 1000. Example: 2,000 × 0 = 0 against 1,000,000 × 10 / 1000 =
                            // 10,000 gives 10,000.
                            if (D["H11012_T_1_1_2"].C * D["H11012_T_1_1_3"].C >= D["H11012_T_1_1_4"].C * D["H11012_T_1_1_5"].C / 1000)
                            {
                                //当期控除額
                                D["H11012_T_1_1_6"].C = Utility.RoundDown(D["H11012_T_1_1_2"].C * D["H11012_T_1_1_3"].C, 0);
                            }
                            else
                            {
                                //当期控除額
                                D["H11012_T_1_1_6"].C = Utility.RoundDown(D["H11012_T_1_1_4"].C * D["H11012_T_1_1_5"].C / 1000, 0);
                            }
                        }
                    }
                    else
                    {
                        // This makes the same choice of the larger product when the condition
                        // above does not hold.
                        if (D["H11012_T_1_1_2"].C * D["H11012_T_1_1_3"].C >= D["H11012_T_1_1_4"].C * D["H11012_T_1_1_5"].C / 1000)
                        {
                            //当期控除額
                            D["H11012_T_1_1_6"].C = Utility.RoundDown(D["H11012_T_1_1_2"].C * D["H11012_T_1_1_3"].C, 0);
                        }
                        else
                        {
                            //当期控除額
                            D["H11012_T_1_1_6"].C = Utility.RoundDown(D["H11012_T_1_1_4"].C * D["H11012_T_1_1_5"].C / 1000, 0);
                        }
                    }

                    // The rate is 110 when K01000_T_2_1_7.I is 1 and 112 otherwise. It is used
                    // only as a percentage below.
                    D["H11012_T_1_1_9"].C = (D["K01000_T_2_1_7"].I == 1) ? 110 : 112;

                    // T_1_1_6 is scaled only when K01000_T_1_1_19 is 1 or 2, e.g. 10,000 × 110 /
                    // 100 = 11,000 in T_1_1_7.
                    if (D["K01000_T_1_1_19"].C == 1 || D["K01000_T_1_1_19"].C == 2)
                    {
                        D["H11012_T_1_1_7"].C = Utility.RoundDown(D["H11012_T_1_1_6"].C * D["H11012_T_1_1_9"].C / 100, 0);
                    }
                    else
                    {
                        D["H11012_T_1_1_7"].C = 0;
                    }

                    // Under the same test, T_1_1_8 subtracts the scaled T_1_1_7 from T_1_1_1;
                    // otherwise it subtracts the unscaled T_1_1_6. Either way the result goes
                    // through NegativeToZero.
                    if (D["K01000_T_1_1_19"].C == 1 || D["K01000_T_1_1_19"].C == 2)
                    {
                        D["H11012_T_1_1_8"].C = Utility.NegativeToZero(D["H11012_T_1_1_1"].C - D["H11012_T_1_1_7"].C);
                    }
                    else
                    {
                        D["H11012_T_1_1_8"].C = Utility.NegativeToZero(D["H11012_T_1_1_1"].C - D["H11012_T_1_1_6"].C);
                    }

                    dr.EndEdit();

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Resets only the accumulated totals. T_2_1_8 is recomputed by assignment on each row.
        /// </summary>
        private void ClearFields(DataManager D_)
        {
            D_["H11012_T_2_1_1"].C = 0;
            D_["H11012_T_2_1_2"].C = 0;
            D_["H11012_T_2_1_3"].C = 0;
            D_["H11012_T_2_1_4"].C = 0;
            D_["H11012_T_2_1_5"].C = 0;
            D_["H11012_T_2_1_6"].C = 0;
            D_["H11012_T_2_1_7"].C = 0;
            D_["H11012_T_2_1_9"].C = 0;
        }

        #endregion
    }
}
