/*
 * Decides which of two amounts, H06200's 1_4_6 and H06260's 7_1_1, gets the selection marker
 * string, and totals the marked amounts into H06200_T_5_1_3. It copies 1_4_6, so it must run after
 * CalculateH06200 has filled that field.
 */
using System;
using Hand.Fendevio.Lambda;
namespace Hand.Fendevio.Hojin29
{
    public class CalculateH06200_1 : ICalculate
    {
        public string FormName { get { return "H06200_1"; } }

        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
                D["H06200_T_5_1_2"].C = D["H06200_T_1_4_6"].C;
                D["H06260_T_3_1_2"].C = D["H06260_T_7_1_1"].C;
                // When 5_1_4 is 0, each side is marked on its own whenever its amount is nonzero,
                // so both sides can be marked together.
                if (D["H06200_T_5_1_4"].I == 0 && D["H06200_T_5_1_2"].C != 0)
                {
                    D["H06200_T_5_1_1"].S = "選択";
                }
                else
                {
                    // Otherwise H06200 is marked only if its form is selected and its amount is at
                    // least the H06260 amount, so a tie favours H06200.
                    D["H06200_T_5_1_1"].S = (MenuUtility.IsFormSelected(D, "H06200", "HOJIN") && D["H06200_T_5_1_2"].C >= D["H06260_T_3_1_2"].C ? "選択" : "");
                }
                if (D["H06200_T_5_1_4"].I == 0 && D["H06260_T_3_1_2"].C != 0)
                {
                    D["H06260_T_3_1_1"].S = "選択";
                }
                else
                {
                    // Here the H06260 mark is the opposite of the H06200 mark, so exactly one side
                    // is marked in this branch.
                    D["H06260_T_3_1_1"].S = (D["H06200_T_5_1_1"].S == "選択" ? "" : "選択");
                }
                // Unmarked amounts add 0; for example, marks on both sides with amounts 300 and
                // 200 give 500.
                D["H06200_T_5_1_3"].C = (D["H06200_T_5_1_1"].S == "選択" ? D["H06200_T_5_1_2"].C : 0) + (D["H06260_T_3_1_1"].S == "選択" ? D["H06260_T_3_1_2"].C : 0);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
