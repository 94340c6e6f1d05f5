/*
 * For every row of table HT00151, sets three flag columns to 4 or 0 and computes C17 as 6 percent
 * of C14. It then turns the article text in C1 and the method text in C18 into codes. Rows are
 * independent, and only the table changes.
 */
using System;
using System.Data;
using Hand.Fendevio;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
	public class CalculateHT0015 : ICalculate
	{
	    #region ICalculate メンバ

	    public string FormName
		{
			get { return "HT0015"; }
		}

		public void Calculate(DataManager D, System.EventArgs eventArgs_)
		{
			try
			{
          ClearFields(D);

          for (int row_index = 0; row_index < D.T.Tables["HT00151"].Rows.Count; row_index++)
          {
              DataRow dr_ = D.T.Tables["HT00151"].Rows[row_index];
              // C7, C11 and C20 must hold boxed Int32 values and C14 a boxed decimal. For example,
              // C14 = 1000 gives 60 for C17 before Utility.RoundDown with 0.
              dr_.BeginEdit();

              // 第1項の異動事業年度
              dr_["C6"] = (Int32)dr_["C7"] != 0 ? 4 : 0;

              // 第2項の異動事業年度
              dr_["C10"] = (Int32)dr_["C11"] != 0 ? 4 : 0;

              // C17YP 当該事業年度に係る課税標準の特例額
              dr_["C17"] = Utility.RoundDown((decimal)dr_["C14"] * 0.06M, 0);

              // 災害が発生した時期
              dr_["C19"] = (Int32)dr_["C20"] != 0 ? 4 : 0;

              // 該当条文
              switch (dr_["C1"].ToString())
              {
                 // Exact article text in C1 gives code 1 to 4 in C24, and any other text gives 0.
                 case "44条の3第1項":
                     dr_["C24"] = 1;
                     break;
                 case "68条の24第1項":
                     dr_["C24"] = 2;
                     break;
 
                 case "旧44条の3第1項":
                     dr_["C24"] = 3;
                     break;
                 case "旧68条の24第1項":
                     dr_["C24"] = 4;
                     break;

                 default:
                     dr_["C24"] = 0;
                     break;
              }

              // 計算方法
              dr_["C25"] = dr_["C18"].ToString() == "償　却" ? "1" : dr_["C18"].ToString() == "準備金" ? "2" : "0";

              // C25, set just above, receives the text "1", "2" or "0" rather than an integer.
              // EndEdit then commits all proposed values of the row.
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
