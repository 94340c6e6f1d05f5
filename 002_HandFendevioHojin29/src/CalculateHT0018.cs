/*
 * For every row of table HT00181, clamps a negative rate in C22 to 0 and sets flags. It computes a
 * special amount from C21 or, when C21 is zero, from C20, and maps text selections to codes. C34
 * and C35 record which article applies together with the accompanying text from C2. Only the table
 * changes.
 */
using System;
using System.Data;
using Hand.Fendevio;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
	public class CalculateHT0018 : ICalculate
	{
	    #region ICalculate メンバ

	    public string FormName
		{
			get { return "HT0018"; }
		}

		public void Calculate(DataManager D, System.EventArgs eventArgs_)
		{
			try
			{
          ClearFields(D);

          for (int row_index = 0; row_index < D.T.Tables["HT00181"].Rows.Count; row_index++)
          {
              DataRow dr_ = D.T.Tables["HT00181"].Rows[row_index];
              dr_.BeginEdit();

              // C22 must be a boxed Int32, and a negative one becomes 0 before use. C23 then uses
              // C21 when it is nonzero and C20 otherwise; for example, C21 = 0, C20 = 3000 and C22
              // = 10 give 300 before Utility.RoundDown with 0.
              if ((Int32)dr_["C22"] < 0)
              {
                  dr_["C22"] = 0;
              }

              // 第6項の異動事業年度
              dr_["C11"] = (Int32)dr_["C12"] != 0 ? 4 : 0;

              // 第9項の異動事業年度
              dr_["C15"] = (Int32)dr_["C16"] != 0 ? 4 : 0;

              // C23YP 当該事業年度に係る課税標準の特例額
              dr_["C23"] = (decimal)dr_["C21"] != 0 ? Utility.RoundDown((decimal)dr_["C21"] * System.Convert.ToInt32(dr_["C22"]) / 100M, 0) : Utility.RoundDown((decimal)dr_["C20"] * System.Convert.ToInt32(dr_["C22"]) / 100M, 0);

              // 自然災害発生時の課税標準の時期
              if (dr_["C26"].ToString() == "平")
              {
                  // C26 "平" gives 4 and "昭" gives 3 in C25. Any other text gives 0.
                  dr_["C25"] = 4;
              }
              else if (dr_["C26"].ToString() == "昭")
              {
                  dr_["C25"] = 3;
              }
              else
              {
                  dr_["C25"] = 0;
              }

              // 該当条文
              String job_no_ = dr_["C1"].ToString();
              String job_no_std_ = dr_["C2"].ToString();
              Int32 title_flags_ = 0;
              switch (job_no_)
              {
                 // Exact article text gives code 1 to 4, and anything else 0.
                 case "45条第1項":
                     title_flags_ = 1;
                     break;
                 case "68条の27第1項":
                     title_flags_ = 2;
                     break;
 
                 case "旧45条第1項":
                     title_flags_ = 3;
                     break;
                 case "旧68条の27第1項":
                     title_flags_ = 4;
                     break;

                 default:
                     title_flags_ = 0;
                     break;
              }

              // For example, "旧45条第1項" gives C34 = 3 and copies C2's text into C35. Code 0 leaves
              // C35 empty.
              dr_["C34"] = title_flags_;
              dr_["C35"] = title_flags_ != 0 ? job_no_std_ : string.Empty;

              // 計算方法
              dr_["C39"] = dr_["C24"].ToString() == "償　却" ? 1 : dr_["C24"].ToString() == "準備金" ? 2 : 0;

              // 新設増設の別
              dr_["C40"] = dr_["C32"].ToString() == "新設" ? 1 : dr_["C32"].ToString() == "増設" ? 2 : 0;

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
