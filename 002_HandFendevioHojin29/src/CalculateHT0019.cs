/*
 * For every row of table HT00191, sets two flag columns to 4 or 0 and computes C18 as 12 percent
 * of C16. It then maps the article text in C1 and the method text in C19 to codes. Rows are
 * independent, and only the table changes.
 */
using System;
using System.Data;
using Hand.Fendevio;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
	public class CalculateHT0019 : ICalculate
	{
	    #region ICalculate メンバ

	    public string FormName
		{
			get { return "HT0019"; }
		}

		public void Calculate(DataManager D, System.EventArgs eventArgs_)
		{
			try
			{
          ClearFields(D);

          for (int row_index = 0; row_index < D.T.Tables["HT00191"].Rows.Count; row_index++)
          {
              DataRow dr_ = D.T.Tables["HT00191"].Rows[row_index];
              // C8 and C12 must hold boxed Int32 values and C16 a boxed decimal. For example, C16
              // = 500 gives 60 for C18 before Utility.RoundDown with 0.
              dr_.BeginEdit();

              // 第1項の異動事業年度
              dr_["C7"] = (Int32)dr_["C8"] != 0 ? 4 : 0;

              // 第4項の異動事業年度
              dr_["C11"] = (Int32)dr_["C12"] != 0 ? 4 : 0;

              // C18YP 適用対象設備（太陽光発電設備を除く）に係る固定資産税の課税標準の特例額  ROUND_DOWN(K16*0.12,0)
              dr_["C18"] = Utility.RoundDown((decimal)dr_["C16"] * 0.12M, 0);

              // 該当条文
              switch (dr_["C1"].ToString())
              {
                 // Exact article text in C1 gives code 1 to 4 in C24, and any other text gives 0.
                 case "45条の2第1項":
                     dr_["C24"] = 1;
                     break;
                 case "68条の29第1項":
                     dr_["C24"] = 2;
                     break;
 
                 case "旧45条の2第1項":
                     dr_["C24"] = 3;
                     break;
                 case "旧68条の29第1項":
                     dr_["C24"] = 4;
                     break;

                 default:
                     dr_["C24"] = 0;
                     break;
              }

              // 計算方法
              dr_["C28"] = dr_["C19"].ToString() == "償　却" ? 1 : dr_["C19"].ToString() == "準備金" ? 2 : 0;

              dr_.EndEdit();
          }
			}
			catch (Exception e)
			{
				throw e;
			}
        }

        private void ClearFields(DataManager D_)
        {
        }

        #endregion
    }
}
