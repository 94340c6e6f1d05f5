/*
 * Fills the H06022 fields from totals already stored in D for H06040, H06042 and H06043 and from
 * its own entries. It ends with two one-sided differences between the T_2_2_12 and T_1_1_12
 * totals. H06020 copies T_2_2_14 into its row 3, so this form should be calculated first for that
 * copy to be current.
 */
using System;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    public class CalculateH06022 : ICalculate
    {
        #region ICalculate メンバ

        public string FormName
        {
            get
            {
                return "H06022";
            }
        }

        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
                // 明細欄
                D["H06022_T_1_1_1"].C = D["H06040_T_1_1_1"].C + D["H06043_T_1_1_1"].C;
                // Rows 1 and 3 combine H06040 and H06043, while rows 2 and 4 come from H06042
                // alone.
                D["H06022_T_1_1_2"].C = D["H06042_T_1_1_1"].C;
                D["H06022_T_1_1_3"].C = D["H06040_T_1_1_2"].C + D["H06043_T_1_1_2"].C;
                D["H06022_T_1_1_4"].C = D["H06042_T_1_1_2"].C;

                D["H06022_T_1_1_5"].C = D["H06022_T_1_1_1"].C + D["H06022_T_1_1_2"].C + D["H06022_T_1_1_3"].C + D["H06022_T_1_1_4"].C;

                // 合計欄
                D["H06022_T_1_1_10"].C = D["H06022_T_1_1_1"].C + D["H06022_T_1_1_2"].C + D["H06022_T_1_1_9"].C;
                D["H06022_T_1_1_11"].C = D["H06022_T_1_1_3"].C + D["H06022_T_1_1_4"].C;
                D["H06022_T_1_1_12"].C = D["H06022_T_1_1_10"].C + D["H06022_T_1_1_11"].C;

                // Each of these fields gets 4 when the field after it is nonzero. The (int) cast
                // truncates first, so a value such as 0.5 counts as zero and gives 0.
                D["H06022_T_2_1_1"].C = (int)D["H06022_T_2_1_2"].C != 0 ? 4 : 0M;
                D["H06022_T_2_1_5"].C = (int)D["H06022_T_2_1_6"].C != 0 ? 4 : 0M;
                D["H06022_T_2_1_9"].C = (int)D["H06022_T_2_1_10"].C != 0 ? 4 : 0M;
                D["H06022_T_2_1_13"].C = (int)D["H06022_T_2_1_14"].C != 0 ? 4 : 0M;
                D["H06022_T_2_1_17"].C = (int)D["H06022_T_2_1_18"].C != 0 ? 4 : 0M;
                D["H06022_T_2_1_21"].C = (int)D["H06022_T_2_1_22"].C != 0 ? 4 : 0M;
                D["H06022_T_2_1_25"].C = (int)D["H06022_T_2_1_26"].C != 0 ? 4 : 0M;
                D["H06022_T_2_1_29"].C = (int)D["H06022_T_2_1_30"].C != 0 ? 4 : 0M;

                D["H06022_T_2_2_1"].C = D["H06040_T_1_1_3"].C;
                D["H06022_T_2_2_2"].C = D["H06040_T_1_1_4"].C;

                D["H06022_T_2_2_6"].C = (decimal)D["H06022_T_2_2_1"].C + (decimal)D["H06022_T_2_2_2"].C + (decimal)D["H06022_T_2_2_5"].C;
                D["H06022_T_2_2_11"].C = (decimal)D["H06022_T_2_2_7"].C + (decimal)D["H06022_T_2_2_8"].C + (decimal)D["H06022_T_2_2_9"].C + (decimal)D["H06022_T_2_2_10"].C;
                D["H06022_T_2_2_12"].C = (decimal)D["H06022_T_2_2_6"].C + (decimal)D["H06022_T_2_2_11"].C;

                // At most one of rows 13 and 14 is positive: row 13 holds any excess of T_2_2_12
                // over T_1_1_12, and row 14 the reverse. Example: 300 against 500 gives 0 and 200.
                D["H06022_T_2_2_13"].C = Utility.NegativeToZero((decimal)D["H06022_T_2_2_12"].C - (decimal)D["H06022_T_1_1_12"].C);
                D["H06022_T_2_2_14"].C = Utility.NegativeToZero((decimal)D["H06022_T_1_1_12"].C - (decimal)D["H06022_T_2_2_12"].C);
            }
            catch (Exception E)
            {
                throw E;
            }
        }

        #endregion
    }
}
