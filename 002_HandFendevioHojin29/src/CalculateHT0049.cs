/*
 * Fills derived columns in each row of the HT00491 table, then sets form-level values on the items
 * keyed HT0049_T_1_*. Within one BeginEdit/EndEdit pair per row, four columns become 4-or-0 flags
 * from partner columns, C16 becomes an amount times a rate, and four text columns become codes 1,
 * 2 or 0. The form-level steps run after the loop in a fixed order, because later lines read what
 * earlier ones wrote. Any exception is rethrown to the caller, and rows already finished keep
 * their new values.
 */
using System;
using Hand.Fendevio.Lambda;
using System.Data;
namespace Hand.Fendevio.Hojin29
{
    class CalculateHT0049 : ICalculate
    {
        String ICalculate.FormName { get { return "HT0049"; } }
        /// <summary>
        /// Implemented explicitly, so this method and FormName can be reached only through an
        /// ICalculate reference.
        /// </summary>
        void ICalculate.Calculate(Hand.Fendevio.Lambda.DataManager D, System.EventArgs eventArgs_)
        {
            try
            {
                for (int index = 0; index < D.T.Tables["HT00491"].Rows.Count; index++)
                {
                    DataRow dr = D.T.Tables["HT00491"].Rows[index];
                    dr.BeginEdit();

                    dr["C5"] = (int)dr["C6"] != 0 ? 4 : 0;
                    dr["C9"] = (int)dr["C10"] != 0 ? 4 : 0;
                    dr["C18"] = (int)dr["C19"] != 0 ? 4 : 0;
                    dr["C22"] = (int)dr["C23"] != 0 ? 4 : 0;

                    // An empty or DBNull C15 gives "" from ToString and so yields 0. Otherwise C14
                    // × C15 / 100 goes to RoundDown with 0 digits: for example, C14 of 12345 and
                    // C15 of "15" give 1851.75 before rounding.
                    dr["C16"] = (dr["C15"].ToString() != String.Empty) ? Utility.RoundDown((decimal)dr["C14"] * Convert.ToDecimal(dr["C15"]) / 100, 0) : 0 ;

                    switch (dr["C1"].ToString())
                    {
                        case "42条の11の3第1項": dr["C30"] = 1; break;
                        case "68条の15第1項": dr["C30"] = 2; break;
                        default: dr["C30"] = 0; break;
                    }
                    switch (dr["C15"].ToString())
                    {
                        case "15": dr["C31"] = 1; break;
                        case "25": dr["C31"] = 2; break;
                        default: dr["C31"] = 0; break;
                    }
                    switch (dr["C17"].ToString())
                    {
                        case "償　却": dr["C32"] = 1; break;
                        case "準備金": dr["C32"] = 2; break;
                        default: dr["C32"] = 0; break;
                    }
                    switch (dr["C26"].ToString())
                    {
                        case "移転型": dr["C33"] = 1; break;
                        case "拡充型": dr["C33"] = 2; break;
                        default: dr["C33"] = 0; break;
                    }

                    dr.EndEdit();
                }

                D["HT0049_T_1_1_4"].C = D["HT0049_T_1_4_1"].C;
                // A zero HT0049_T_1_1_1 gives 0 instead of a division by zero. This line must
                // follow the copy above, because it reads HT0049_T_1_1_4.
                D["HT0049_T_1_1_6"].C = D["HT0049_T_1_1_1"].C != 0 ? Utility.RoundDown(D["HT0049_T_1_1_4"].C / D["HT0049_T_1_1_1"].C * 100, -3) : 0;

                D["HT0049_T_1_4_5"].C = D["HT0049_T_1_4_1"].C + D["HT0049_T_1_4_2"].C + D["HT0049_T_1_4_3"].C + D["HT0049_T_1_4_4"].C;
                D["HT0049_T_1_1_7"].C = D["HT0049_T_1_4_5"].C;
                D["HT0049_T_1_1_9"].C = D["HT0049_T_1_1_1"].C != 0 ? Utility.RoundDown(D["HT0049_T_1_1_7"].C / D["HT0049_T_1_1_1"].C * 100, -3) : 0;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
