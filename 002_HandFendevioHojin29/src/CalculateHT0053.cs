/*
 * Fills derived columns in each row of the HT00531 table and sets no form-level values. Per row,
 * four columns become 4 or 0 from partner columns, C18 is a base amount times the rate text in
 * C17, and four text columns map to codes 1, 2 or 0. Exceptions are rethrown, and earlier rows
 * stay changed.
 */
using System;
using Hand.Fendevio.Lambda;
namespace Hand.Fendevio.Hojin29
{
    class CalculateHT0053 : ICalculate
    {
        public String FormName { get { return "HT0053"; } }
        public void Calculate(Hand.Fendevio.Lambda.DataManager D, System.EventArgs eventArgs_)
        {
            try
            {
                for (int index = 0; index < D.T.Tables["HT00531"].Rows.Count; index++)
                {
                    System.Data.DataRow dr = D.T.Tables["HT00531"].Rows[index];
                    dr.BeginEdit();
                    dr["C6"]  = (int)dr["C7"]  != 0 ? 4 : 0;
                    dr["C10"] = (int)dr["C11"] != 0 ? 4 : 0;
                    string eVal = dr["C17"].ToString();
                    // The base is C16 when it is non-zero, otherwise C15. For example, C15 of 800,
                    // C16 of 0 and C17 of "20" give 160, while C16 of 500 gives 100. An empty C17
                    // gives 0 without reading either column.
                    dr["C18"] = eVal =="" ? 0 : Utility.RoundDown(((decimal)dr["C16"] != 0 ? (decimal)dr["C16"] : (decimal)dr["C15"]) * (decimal)System.Convert.ToInt32(eVal) / 100, 0);
                    dr["C20"] = (int)dr["C21"] != 0 ? 4 : 0;
                    dr["C24"] = (int)dr["C25"] != 0 ? 4 : 0;

                    switch (dr["C1"].ToString())
                    {
                        case "42条の11の2第1項": dr["C31"] = 1; break;
                        case "68条の14の3第1項": dr["C31"] = 2; break;
                        default: dr["C31"] = 0; break;
                    }
                    // Only "20" and "40" get codes. Any other rate still feeds C18 above but codes
                    // as 0.
                    switch (dr["C17"].ToString())
                    {
                        case "20": dr["C32"] = 1; break;
                        case "40": dr["C32"] = 2; break;
                        default: dr["C32"] = 0; break;
                    }
                    switch (dr["C19"].ToString())
                    {
                        case "償　却": dr["C33"] = 1; break;
                        case "準備金": dr["C33"] = 2; break;
                        default: dr["C33"] = 0; break;
                    }
                    switch (dr["C29"].ToString())
                    {
                        case "新設": dr["C34"] = 1; break;
                        case "増設": dr["C34"] = 2; break;
                        default: dr["C34"] = 0; break;
                    }
                    dr.EndEdit();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
