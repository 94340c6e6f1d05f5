/*
 * Totals the CIRYOU detail items and derives an apportioned amount from them. Section 2_2 items
 * 1–22 sum into item 23, section 2_4 items 1–17 into item 18, items 19–21 into item 22, and the
 * three subtotals into 2_4_23. Item 1_1_7 scales a base amount by the ratio 1_1_5 / 1_1_6, and
 * items 8–10 split the remainder against the limit in C06900_T_1_3_11. Each statement reads values
 * written by earlier ones, so their order matters.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    public class CalculateCIRYOU : ICalculate
    {
        #region ICalculate メンバ

        public string FormName
        {
            get
            {
                return "CIRYOU";
            }
        }

        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
                decimal sum22 = 0;

                for (int i = 1; i < 23; i++)
                {
                    sum22 += D["CIRYOU_T_2_2_" + i].C;
                }

                D["CIRYOU_T_2_2_23"].C = sum22;

                decimal sum24 = 0;

                for (int i = 1; i < 18; i++)
                {
                    sum24 += D["CIRYOU_T_2_4_" + i].C;
                }

                D["CIRYOU_T_2_4_18"].C = sum24;

                D["CIRYOU_T_2_4_22"].C = D["CIRYOU_T_2_4_19"].C +
                                              D["CIRYOU_T_2_4_20"].C +
                                                D["CIRYOU_T_2_4_21"].C;

                D["CIRYOU_T_2_4_23"].C = D["CIRYOU_T_2_2_23"].C +
                                              D["CIRYOU_T_2_4_18"].C +
                                                D["CIRYOU_T_2_4_22"].C;

                // The base 1_1_1 is copied from C06500 item 18, while 1_1_2 is read as entered
                // and, when nonzero, replaces the base as the numerator.
                D["CIRYOU_T_1_1_1"].C = D["C06500_T_1_1_18"].C;
                D["CIRYOU_T_1_1_5"].C = D["CIRYOU_T_2_2_23"].C;
                D["CIRYOU_T_1_1_6"].C = D["CIRYOU_T_2_4_23"].C;

                // A zero denominator sets item 7 to 0 instead of dividing. Worked example: base
                // 1000, item 5 = 300 and item 6 = 900 give 333.33…, which goes to RoundUp if
                // nonnegative and RoundDown if negative, both to 0 places.
                if (D["CIRYOU_T_1_1_6"].C != 0)
                {
                    if (D["CIRYOU_T_1_1_2"].C != 0)
                    {
                        D["CIRYOU_T_1_1_7"].C = D["CIRYOU_T_1_1_2"].C * D["CIRYOU_T_1_1_5"].C /
                                                    D["CIRYOU_T_1_1_6"].C;
                    }
                    else
                    {
                        D["CIRYOU_T_1_1_7"].C = D["CIRYOU_T_1_1_1"].C * D["CIRYOU_T_1_1_5"].C /
                                                    D["CIRYOU_T_1_1_6"].C;
                    }

                    D["CIRYOU_T_1_1_7"].C = D["CIRYOU_T_1_1_7"].C >= 0 ?
                                               Utility.RoundUp(D["CIRYOU_T_1_1_7"].C, 0) :
                                                   Utility.RoundDown(D["CIRYOU_T_1_1_7"].C, 0);
                }
                else
                {
                    D["CIRYOU_T_1_1_7"].C = 0;
                }

                D["CIRYOU_T_1_1_8"].C = D["CIRYOU_T_1_1_1"].C - D["CIRYOU_T_1_1_7"].C;

                // Item 9 is the smaller of item 8 and C06900_T_1_3_11, passed through
                // Utility.NegativeToZero, and item 10 is the rest; for example, item 8 = 667 and a
                // limit of 500 give item 9 = 500 and item 10 = 167.
                D["CIRYOU_T_1_1_9"].C = Utility.NegativeToZero(
                                             D["CIRYOU_T_1_1_8"].C < D["C06900_T_1_3_11"].C ?
                                                 D["CIRYOU_T_1_1_8"].C : D["C06900_T_1_3_11"].C
                                        );

                D["CIRYOU_T_1_1_10"].C = D["CIRYOU_T_1_1_8"].C - D["CIRYOU_T_1_1_9"].C;
            }
            catch (Exception ex_)
            {
                throw ex_;
            }
        }
        #endregion
    }
}
