/*
 * Fills derived columns in each row of the HT00501 table and sets no form-level values. Within one
 * BeginEdit/EndEdit pair per row, three columns become 4 when their partner is non-zero, C17 takes
 * a fixed 10 percent of C16, and three text columns map to codes 1, 2 or 0. Exceptions are
 * rethrown, and earlier rows stay changed.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    class CalculateHT0050 : ICalculate
    {
        public String FormName { get { return "HT0050"; } }
        public void Calculate(Hand.Fendevio.Lambda.DataManager D, System.EventArgs eventArgs_)
        {
            try
            {
                for (int index = 0; index < D.T.Tables["HT00501"].Rows.Count; index++)
                {
                    System.Data.DataRow dr = D.T.Tables["HT00501"].Rows[index];
                    dr.BeginEdit();
                    // The unboxing casts need a boxed int in each partner column. A DBNull or any
                    // other type throws InvalidCastException and stops the loop.
                    dr["C7"] = (int)dr["C8"] != 0 ? 4 : 0;
                    dr["C11"] = (int)dr["C12"] != 0 ? 4 : 0;

                    // Unlike the other forms here, the rate is fixed rather than read from a
                    // column: C16 of 4567 gives 456.7 before RoundDown with 0 digits.
                    dr["C17"] = Utility.RoundDown((decimal)dr["C16"] * 10 / 100, 0);

                    dr["C19"] = (int)dr["C20"] != 0 ? 4 : 0;
                    switch (dr["C1"].ToString())
                    {
                        case "44条の5第1項": dr["C25"] = 1; break;
                        case "68条の26第1項": dr["C25"] = 2; break;
                        default: dr["C25"] = 0; break;
                    }
                    switch (dr["C18"].ToString())
                    {
                        case "償　却": dr["C26"] = 1; break;
                        case "準備金": dr["C26"] = 2; break;
                        default: dr["C26"] = 0; break;
                    }
                    switch (dr["C23"].ToString())
                    {
                        case "新設": dr["C27"] = 1; break;
                        case "増設": dr["C27"] = 2; break;
                        default: dr["C27"] = 0; break;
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
