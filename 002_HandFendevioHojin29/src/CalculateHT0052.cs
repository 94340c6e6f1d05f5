/*
 * Fills derived columns in each row of the HT00521 table, then computes the same form-level
 * copies, sum and guarded ratios as HT0049 on the HT0052_T_1_* items. Per row, three columns
 * become 4 or 0 from partner columns, C20 is C18 times the rate text in C19, and four text columns
 * map to codes. C19 is read twice: once as a number for C20 and once as text for the eight-way C30
 * code. Exceptions are rethrown, and earlier rows stay changed.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    class CalculateHT0052 : ICalculate
    {
        public String FormName { get { return "HT0052"; } }
        public void Calculate(Hand.Fendevio.Lambda.DataManager D, System.EventArgs eventArgs_)
        {
            try
            {
                for (int index = 0; index < D.T.Tables["HT00521"].Rows.Count; index++)
                {
                    System.Data.DataRow dr = D.T.Tables["HT00521"].Rows[index];
                    dr.BeginEdit();
                    dr["C5"] = (int)dr["C6"] != 0 ? 4 : 0;
                    dr["C9"] = (int)dr["C10"] != 0 ? 4 : 0;

                    string eVal = dr["C19"].ToString();
                    // An empty or DBNull C19 gives 0. Otherwise the text must parse as a whole
                    // number, or Convert.ToInt32 throws FormatException. For example, C18 of 1000
                    // and C19 of "12" give 120.
                    dr["C20"] =  eVal == ""  ? 0 : Utility.RoundDown((decimal)dr["C18"] * (decimal)System.Convert.ToInt32(eVal) / 100, 0);

                    dr["C23"] = (int)dr["C24"] != 0 ? 4 : 0;

                    switch (dr["C1"].ToString())
                    {
                        case "被災代替資産": dr["C29"] = 1; break;
                        case "被災区域内供用資産": dr["C29"] = 2; break;
                        default: dr["C29"] = 0; break;
                    }
                    // Matches the exact text of the eight listed rates and codes them 1 to 8 in
                    // ascending order. Any other text, including "", gives 0, so a rate that still
                    // feeds C20 above can code as 0.
                    switch (dr["C19"].ToString())
                    {
                        case "10": dr["C30"] = 1; break;
                        case "12": dr["C30"] = 2; break;
                        case "15": dr["C30"] = 3; break;
                        case "18": dr["C30"] = 4; break;
                        case "20": dr["C30"] = 5; break;
                        case "24": dr["C30"] = 6; break;
                        case "30": dr["C30"] = 7; break;
                        case "36": dr["C30"] = 8; break;
                        default: dr["C30"] = 0; break;
                    }
                    switch (dr["C21"].ToString())
                    {
                        case "償　却": dr["C31"] = 1; break;
                        case "準備金": dr["C31"] = 2; break;
                        default: dr["C31"] = 0; break;
                    }
                    switch (dr["C27"].ToString())
                    {
                        case "有": dr["C32"] = 1; break;
                        case "無": dr["C32"] = 2; break;
                        default: dr["C32"] = 0; break;
                    }
                    dr.EndEdit();
                }
                D["HT0052_T_1_1_4"].C = D["HT0052_T_1_4_1"].C;
                D["HT0052_T_1_1_6"].C = D["HT0052_T_1_1_1"].C != 0 ? Utility.RoundDown(D["HT0052_T_1_1_4"].C / D["HT0052_T_1_1_1"].C * 100, -3) : 0;
                D["HT0052_T_1_4_5"].C = D["HT0052_T_1_4_1"].C + D["HT0052_T_1_4_2"].C + D["HT0052_T_1_4_3"].C + D["HT0052_T_1_4_4"].C;
                D["HT0052_T_1_1_7"].C = D["HT0052_T_1_4_5"].C;
                D["HT0052_T_1_1_9"].C = D["HT0052_T_1_1_1"].C != 0 ? Utility.RoundDown(D["HT0052_T_1_1_7"].C / D["HT0052_T_1_1_1"].C * 100, -3) : 0;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
