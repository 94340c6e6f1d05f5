/*
 * For every row of table HT00261, sets two flag columns and computes C19 as 20 percent of C17. The
 * article text in C1 is used three ways: as a code in C21, and to decide whether C2's text goes
 * into C23 or C25. After the loop it sets a flag in D and four percentage ratios, each dividing a
 * T_1_3 value by its matching T_1_2 value.
 */
using System;
using System.Data;
using Hand.Fendevio;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
	public class CalculateHT0026 : ICalculate
	{
	    #region ICalculate メンバ

	    public string FormName
		{
			get { return "HT0026"; }
		}

		public void Calculate(DataManager D, System.EventArgs eventArgs_)
		{
			try
			{
          ClearFields(D);

          for (int row_index = 0; row_index < D.T.Tables["HT00261"].Rows.Count; row_index++)
          {
              DataRow dr_ = D.T.Tables["HT00261"].Rows[row_index];
              dr_.BeginEdit();

              // C1 is read once and reused by all three switches. C9 and C13 must be boxed Int32
              // values and C17 a boxed decimal; for example, C17 = 250 gives 50 before
              // Utility.RoundDown with 0.
              string job_no_ = dr_["C1"].ToString();

              // 第8項の異動事業年度
              dr_["C8"] = (Int32)dr_["C9"] != 0 ? 4 : 0;

              // 第12項の異動事業年度
              dr_["C12"] = (Int32)dr_["C13"] != 0 ? 4 : 0;

              // C19YP 当該事業年度に係る課税標準の特例額
              dr_["C19"] = Utility.RoundDown((decimal)dr_["C17"] * 0.2M, 0);

              // 該当条文
              Int32 choj_keta_ = 0;
              switch (job_no_)
              {
                  // Only the two old article texts are recognised, as codes 1 and 2; anything else
                  // gives 0.
                  case "旧46条の3第1項":
                      choj_keta_ = 1;
                      break;
                  case "旧68条の32第1項":
                      choj_keta_ = 2;
                      break;

                  default:
                      choj_keta_ = 0;
                      break;
              }
              dr_["C21"] = choj_keta_;

              // C23 特別対象である旨の承認を受けた軽減オ過去適用事業年度
              String past_approval_B46_ = string.Empty;
              // C2's text goes to C23 only for "旧46条の3第1項" and to C25 only for "旧68条の32第1項". At
              // most one of the two is nonempty per row, and both are empty for any other article.
              switch (job_no_)
              {
                  case "旧46条の3第1項":
                      past_approval_B46_ = dr_["C2"].ToString();
                      break;

                  default:
                      past_approval_B46_ = string.Empty;
                      break;
              }
              dr_["C23"] = past_approval_B46_;

              // C25 特別対象である旨の承認を受けた軽減オ過去適用事業年度
              String past_approval_B68_ = string.Empty;
              switch (job_no_)
              {
                  case "旧68条の32第1項":
                      past_approval_B68_ = dr_["C2"].ToString();
                      break;

                  default:
                      past_approval_B68_ = string.Empty;
                      break;
              }
              dr_["C25"] = past_approval_B68_;

              // 計算方法
              dr_["C27"] = dr_["C20"].ToString() == "償　却" ? 1 : dr_["C20"].ToString() == "準備金" ? 2 : 0;

              dr_.EndEdit();
          }

          // 4 when T_1_1_2 is nonzero, otherwise 0.
          D["HT0026_T_1_1_1"].C = D["HT0026_T_1_1_2"].C != 0 ? 4 : 0;

          // Each ratio is 0 when its T_1_2 denominator is zero. For example, T_1_3_1 = 30 and
          // T_1_2_1 = 120 give 25 before Utility.RoundDown with -3.
          D["HT0026_T_1_1_5"].C = D["HT0026_T_1_2_1"].C != 0 ? Utility.RoundDown((D["HT0026_T_1_3_1"].C / D["HT0026_T_1_2_1"].C) * 100, -3) : 0;
          D["HT0026_T_1_1_6"].C = D["HT0026_T_1_2_2"].C != 0 ? Utility.RoundDown((D["HT0026_T_1_3_2"].C / D["HT0026_T_1_2_2"].C) * 100, -3) : 0;
          D["HT0026_T_1_1_7"].C = D["HT0026_T_1_2_3"].C != 0 ? Utility.RoundDown((D["HT0026_T_1_3_3"].C / D["HT0026_T_1_2_3"].C) * 100, -3) : 0;
          D["HT0026_T_1_1_8"].C = D["HT0026_T_1_2_4"].C != 0 ? Utility.RoundDown((D["HT0026_T_1_3_4"].C / D["HT0026_T_1_2_4"].C) * 100, -3) : 0;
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
