using System;
using Hand.Fendevio.Lambda;
namespace Hand.Fendevio.Hojin29
{
    class CalculateHT0054 : ICalculate
    {
        public String FormName { get { return "HT0054"; } }
        public void Calculate(Hand.Fendevio.Lambda.DataManager D, System.EventArgs eventArgs_)
        {
            try
            {
                for (int index = 0; index < D.T.Tables["HT00541"].Rows.Count; index++)
                {
                    System.Data.DataRow dr = D.T.Tables["HT00541"].Rows[index];
                    dr.BeginEdit();
                    dr["C5"] = (int)dr["C6"] != 0 ? 4 : 0;
                    dr["C9"] = (int)dr["C10"] != 0 ? 4 : 0;
                    string eVal = dr["C15"].ToString();
                    // An empty or DBNull C15 gives 0. For example, C14 of 2000 and C15 of "45"
                    // give 900, and the switch below codes "45" as 2.
                    dr["C16"] =  eVal =="" ?  0 : Utility.RoundDown((decimal)dr["C14"] * (decimal)System.Convert.ToInt32(eVal) / 100, 0);


                    switch (dr["C1"].ToString())
                    {
                        case "47条第1項": dr["C19"] = 1; break;
                        case "68条の34第1項": dr["C19"] = 2; break;
                        default: dr["C19"] = 0; break;
                    }
                    switch (dr["C15"].ToString())
                    {
                        case "40": dr["C20"] = 1; break;
                        case "45": dr["C20"] = 2; break;
                        default: dr["C20"] = 0; break;
                    }
                    switch (dr["C17"].ToString())
                    {
                        case "償　却": dr["C21"] = 1; break;
                        case "準備金": dr["C21"] = 2; break;
                        default: dr["C21"] = 0; break;
                    }
                    dr.EndEdit();
                }
                // These flags read only the items and not the rows, so they do not depend on the
                // loop above.
                D["HT0054_T_1_1_1"].I = D["HT0054_T_1_1_2"].I != 0 ? 4 : 0;
                D["HT0054_T_1_1_5"].I = D["HT0054_T_1_1_6"].I != 0 ? 4 : 0;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
