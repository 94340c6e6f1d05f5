/*
 * For every row of table HT00271, sets three flags and computes a deduction C15 from C13 and the
 * rate text in C14. It maps the article, asset type, useful life, method and kind texts to codes.
 * After the loop it turns three texts held in D into codes 1, 2 or 0.
 */
using System;
using System.Data;
using Hand.Fendevio;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
	public class CalculateHT0027 : ICalculate
	{
	    #region ICalculate メンバ

	    public string FormName
		{
			get { return "HT0027"; }
		}

		public void Calculate(DataManager D, System.EventArgs eventArgs_)
		{
			try
			{
          ClearFields(D);

          for (int row_index = 0; row_index < D.T.Tables["HT00271"].Rows.Count; row_index++)
          {
              DataRow dr_ = D.T.Tables["HT00271"].Rows[row_index];
              // C5, C9 and C18 must hold boxed Int32 values and C13 a boxed decimal for the casts
              // below.
              dr_.BeginEdit();

              // 第1項の異動事業年度
              dr_["C4"] = (Int32)dr_["C5"] != 0 ? 4 : 0;

              // 第4項の異動事業年度
              dr_["C8"] = (Int32)dr_["C9"] != 0 ? 4 : 0;

              // 第6項の異動事業年度
              dr_["C17"] = (Int32)dr_["C18"] != 0 ? 4 : 0;

              // 特別控除額
              String total_vol_ = dr_["C14"].ToString();
              // Empty C14 gives 0; for example, C13 = 1000 and "20" give 200 before
              // Utility.RoundDown with 0. Non-numeric text throws. C14 also drives C24 below: "20"
              // gives 1 and "30" gives 2.
              dr_["C15"] = total_vol_ != "" ? Utility.RoundDown((decimal)dr_["C13"] * System.Convert.ToDecimal(total_vol_) / 100M, 0) : 0;

              // 該当条文
              dr_["C22"] = dr_["C1"].ToString() == "旧46条の4第1項" ? 1 : dr_["C1"].ToString() == "旧68条の33第1項" ? 2 : 0;

              // 減価償却資産の種類
              String depre_type_ = dr_["C2"].ToString();
              switch (depre_type_)
              {
                  // Asset type texts in C2 must match exactly, including their full-width spaces;
                  // anything else gives 0.
                  case "建　　　　物":
                      dr_["C23"] = 1;
                      break;
                  case "建物附属設備":
                      dr_["C23"] = 2;
                      break;

                  case "器具及び備品":
                      dr_["C23"] = 3;
                      break;

                  default:
                      dr_["C23"] = 0;
                      break;
              }

              // 耐用年数
              dr_["C24"] = dr_["C14"].ToString() == "20" ? 1 : dr_["C14"].ToString() == "30" ? 2 : 0;

              // 計算方法
              dr_["C25"] = dr_["C16"].ToString() == "償　却" ? 1 : dr_["C16"].ToString() == "準備金" ? 2 : 0;

              // 種類
              String kind_ = dr_["C21"].ToString();
              // The kind text in C21 gives 1 to 3 only on an exact match of the spacing written
              // here; other text gives 0.
              if (kind_ == "遊 戯 具")
              {
                  dr_["C26"] = 1;
              }
              else if (kind_ == "家　　具")
              {
                  dr_["C26"] = 2;
              }
              else if (kind_ == "防犯設備")
              {
                  dr_["C26"] = 3;
              }
              else
              {
                  dr_["C26"] = 0;
              }

              dr_.EndEdit();
          }

          D["HT0027_T_1_1_6"].C = D["HT0027_T_1_1_1"].S == "有" ? 1 : D["HT0027_T_1_1_1"].S == "無" ? 2 : 0;
          D["HT0027_T_1_1_7"].C = D["HT0027_T_1_1_2"].S == "有" ? 1 : D["HT0027_T_1_1_2"].S == "無" ? 2 : 0;
          D["HT0027_T_1_1_8"].C = D["HT0027_T_1_1_5"].S == "該　当" ? 1 : D["HT0027_T_1_1_5"].S == "非該当" ? 2 : 0;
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
