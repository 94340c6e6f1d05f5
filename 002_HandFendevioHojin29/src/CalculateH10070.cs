/*
 * Computes sheet H10070 in place on the shared DataManager. The amount in T_1_1_2 is split into
 * four bands, and each band is multiplied by its own rate. The band total becomes T_1_1_3 only
 * when T_1_1_1 is within a limit. Sections 2, 4 and 6 then derive sums, differences and flags from
 * other fields of the same sheet. Each statement reads values written by earlier ones, so the
 * blocks must keep their order.
 */
using System;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinTree;

using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    public class CalculateH10070 : ICalculate
    {
        public string FormName
        {
            get { return "H10070"; }
        }

        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
                // Every band limit below scales by this factor. It is 1.0 normally and 0.5 when
                // X_SHINKOKUKBNkubunCD is 2, so the 50,000,000 ceiling becomes 25,000,000.
                decimal denindsuHosei = ((decimal)D["X_SHINKOKUKBNkubunCD"].C == 2) ? 0.5M : 1.0M;

                // An amount above 50,000,000 × factor, or a negative one, zeroes all four bands.
                // That in turn makes T_1_3_5 and T_1_4_5 zero.
                if ((D["H10070_T_1_1_2"].C > 50000000 * denindsuHosei)
                    || (D["H10070_T_1_1_2"].C < 0))
                {
                    D["H10070_T_1_3_1"].C = 0;
                    D["H10070_T_1_3_2"].C = 0;
                    D["H10070_T_1_3_3"].C = 0;
                    D["H10070_T_1_3_4"].C = 0;
                }
                else
                {
                    // With factor 1 the bands fill in order: the first takes up to 25,000,000, the
                    // second the next 5,000,000, the third the next 10,000,000 and the fourth the
                    // rest. Example: 32,000,000 gives 25,000,000, 5,000,000, 2,000,000 and 0.
                    D["H10070_T_1_3_1"].C = Math.Min(D["H10070_T_1_1_2"].C, 25000000 * denindsuHosei);
                    D["H10070_T_1_3_2"].C = Math.Min(
                        Utility.NegativeToZero(D["H10070_T_1_1_2"].C - (25000000 * denindsuHosei)),
                        5000000 * denindsuHosei);
                    D["H10070_T_1_3_3"].C = Math.Min(
                        Utility.NegativeToZero(D["H10070_T_1_1_2"].C - (30000000 * denindsuHosei)),
                        10000000 * denindsuHosei);
                    D["H10070_T_1_3_4"].C = D["H10070_T_1_1_2"].C
                        - D["H10070_T_1_3_1"].C - D["H10070_T_1_3_2"].C - D["H10070_T_1_3_3"].C;
                }

                D["H10070_T_1_3_5"].C = D["H10070_T_1_3_1"].C + D["H10070_T_1_3_2"].C
                    + D["H10070_T_1_3_3"].C + D["H10070_T_1_3_4"].C;

                // Each band gets its own rate before RoundDown, e.g. 25,000,000 × 0.72 =
                // 18,000,000 in T_1_4_1.
                D["H10070_T_1_4_1"].C = Utility.RoundDown(D["H10070_T_1_3_1"].C * 0.72M, 0);
                D["H10070_T_1_4_2"].C = Utility.RoundDown(D["H10070_T_1_3_2"].C * 0.7M, 0);
                D["H10070_T_1_4_3"].C = Utility.RoundDown(D["H10070_T_1_3_3"].C * 0.62M, 0);
                D["H10070_T_1_4_4"].C = Utility.RoundDown(D["H10070_T_1_3_4"].C * 0.57M, 0);
                D["H10070_T_1_4_5"].C = D["H10070_T_1_4_1"].C + D["H10070_T_1_4_2"].C
                    + D["H10070_T_1_4_3"].C + D["H10070_T_1_4_4"].C;

                // The limit on T_1_1_1 is 35,000,000 for 連結 returns and 70,000,000 otherwise.
                // Above it, T_1_1_3 is 0.
                D["H10070_T_1_1_3"].C =
                    D["H10070_T_1_1_1"].C <= (HojinUtility.GetShinkokuKubun(D) == ShinkokuKubunCD.連結 ? 3.5M * 10000000M : 7.0M * 10000000M)
                    ? D["H10070_T_1_4_5"].C
                    : 0;
                D["H10070_T_1_2_3"].C = Utility.NegativeToZero(
                    D["H10070_T_1_1_3"].C - D["H10070_T_1_2_2"].C);

                D["H10070_T_2_1_3"].C =
                    D["H10070_T_2_1_1"].C + D["H10070_T_2_1_2"].C;
                D["H10070_T_2_2_2"].C =
                    D["H10070_T_2_1_3"].C;
                D["H10070_T_2_2_3"].C = Utility.NegativeToZero(
                    D["H10070_T_2_2_1"].C - D["H10070_T_2_2_2"].C);

                // Each of the five section-4 rows gets flag 4 in its third column when its fourth
                // column is nonzero, and 0 otherwise.
                D["H10070_T_4_1_3"].C = (D["H10070_T_4_1_4"].C == 0) ? 0 : 4;
                D["H10070_T_4_2_3"].C = (D["H10070_T_4_2_4"].C == 0) ? 0 : 4;
                D["H10070_T_4_3_3"].C = (D["H10070_T_4_3_4"].C == 0) ? 0 : 4;
                D["H10070_T_4_4_3"].C = (D["H10070_T_4_4_4"].C == 0) ? 0 : 4;
                D["H10070_T_4_5_3"].C = (D["H10070_T_4_5_4"].C == 0) ? 0 : 4;

                // Column 9 of those five rows is only read here; this method does not compute it.
                D["H10070_T_6_1_1"].C = D["H10070_T_4_1_9"].C + D["H10070_T_4_2_9"].C + D["H10070_T_4_3_9"].C +
                                        D["H10070_T_4_4_9"].C + D["H10070_T_4_5_9"].C;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
