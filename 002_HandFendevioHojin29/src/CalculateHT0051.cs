/*
 * Fills derived columns in each row of the HT00511 table, then computes form-level values on the
 * HT0051_T_1_* items. Per row, four columns become 4 or 0 from their partners, C18 is C16 minus
 * C17 passed through NegativeToZero, and three text columns map to codes 1, 2 or 0. The form-level
 * block has the same steps as HT0049, in the same order: a copy, a guarded ratio, a sum of four
 * items, another copy and a second guarded ratio.
 */
using System;
using Hand.Fendevio.Lambda;
using System.Data;
namespace Hand.Fendevio.Hojin29
{
    class CalculateHT0051 : ICalculate
    {
        public String FormName { get { return "HT0051"; } }
        public void Calculate(Hand.Fendevio.Lambda.DataManager D, System.EventArgs eventArgs_)
        {
            try
            {
                for (int index = 0; index < D.T.Tables["HT00511"].Rows.Count; index++)
                {
                    System.Data.DataRow dr = D.T.Tables["HT00511"].Rows[index];
                    dr.BeginEdit();
                    dr["C7"] = (int)dr["C8"] != 0 ? 4 : 0;
                    dr["C11"] = (int)dr["C12"] != 0 ? 4 : 0;
                    // For example, C16 of 300 and C17 of 500 give -200, which NegativeToZero
                    // receives. C16 of 500 and C17 of 300 give 200.
                    dr["C18"] = Utility.NegativeToZero((decimal)dr["C16"] - (decimal)dr["C17"]);
                    dr["C20"] = (int)dr["C21"] != 0 ? 4 : 0;
                    dr["C25"] = (int)dr["C26"] != 0 ? 4 : 0;

                    switch (dr["C1"].ToString())
                    {
                        case "42条の12の4第1項": dr["C31"] = 1; break;
                        case "68条の15の5第1項": dr["C31"] = 2; break;
                        default: dr["C31"] = 0; break;
                    }
                    switch (dr["C19"].ToString())
                    {
                        case "償　却": dr["C32"] = 1; break;
                        case "準備金": dr["C32"] = 2; break;
                        default: dr["C32"] = 0; break;
                    }
                    switch (dr["C30"].ToString())
                    {
                        case "有": dr["C33"] = 1; break;
                        case "無": dr["C33"] = 2; break;
                        default: dr["C33"] = 0; break;
                    }
                    dr.EndEdit();
                }

                D["HT0051_T_1_1_4"].C = D["HT0051_T_1_4_1"].C;
                D["HT0051_T_1_1_6"].C = D["HT0051_T_1_1_1"].C != 0 ? Utility.RoundDown(D["HT0051_T_1_1_4"].C / D["HT0051_T_1_1_1"].C * 100, -3) : 0;

                // The sum must be written before the next two lines, which read it through
                // HT0051_T_1_4_5 and then HT0051_T_1_1_7.
                D["HT0051_T_1_4_5"].C = D["HT0051_T_1_4_1"].C + D["HT0051_T_1_4_2"].C + D["HT0051_T_1_4_3"].C + D["HT0051_T_1_4_4"].C;
                D["HT0051_T_1_1_7"].C = D["HT0051_T_1_4_5"].C;
                D["HT0051_T_1_1_9"].C = D["HT0051_T_1_1_1"].C != 0 ? Utility.RoundDown(D["HT0051_T_1_1_7"].C / D["HT0051_T_1_1_1"].C * 100, -3) : 0;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
