/*
 * For every row of table HT00301, sets three flags and computes C18 from C16 and the rate text in
 * C17. It codes the article, asset type, useful life, method and housing type. C17 serves both as
 * the rate and as the source of the useful-life code, and C39 is written before it is read back
 * for C40 and C41.
 */
using System;
using System.Data;
using Hand.Fendevio;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
	public class CalculateHT0030 : ICalculate
	{
	    #region ICalculate メンバ

	    public string FormName
		{
			get { return "HT0030"; }
		}

		public void Calculate(DataManager D, System.EventArgs eventArgs_)
		{
			try
			{
          ClearFields(D);

          for (int row_index = 0; row_index < D.T.Tables["HT00301"].Rows.Count; row_index++)
          {
              DataRow dr_ = D.T.Tables["HT00301"].Rows[row_index];
              // C7, C11 and C29 must hold boxed Int32 values and C16 a boxed decimal.
              dr_.BeginEdit();

              // 第6項の異動事業年度
              dr_["C6"] = (Int32)dr_["C7"] != 0 ? 4 : 0;

              // 第9項の異動事業年度
              dr_["C10"] = (Int32)dr_["C11"] != 0 ? 4 : 0;

              // C18YP 当該事業年度に係る課税標準の特例額
              String choj_keta_ = dr_["C17"].ToString();
              // Empty C17 gives 0. Otherwise the result is C16 × C17 / 100, so 800 and "40" give
              // 320 before Utility.RoundDown with 0; non-numeric text throws.
              dr_["C18"] = choj_keta_ != "" ? Utility.RoundDown((decimal)dr_["C16"] * System.Convert.ToDecimal(choj_keta_) / 100M, 0) : 0;

              // 第1項の異動事業年度
              dr_["C28"] = (Int32)dr_["C29"] != 0 ? 4 : 0;

              // 該当条文
              String john_no_ = dr_["C37"].ToString();
              Int32 sd_no_ = 0;
              // Only the two old article texts in C37 give codes 1 and 2; anything else gives 0.
              switch (john_no_)
              {
                  case "旧47条第1項":
                      sd_no_ = 1;
                      break;
                  case "旧68条の34第1項":
                      sd_no_ = 2;
                      break;

                  default:
                      sd_no_ = 0;
                      break;
              }
              dr_["C39"] = sd_no_;
              // Within the edit, C39 reads back sd_no_ just written. C38's value goes to C40 for
              // code 1 and to C41 for code 2, and the other column gets an empty string.
              dr_["C40"] = (Int32)dr_["C39"] == 1 ? dr_["C38"] : "";
              dr_["C41"] = (Int32)dr_["C39"] == 2 ? dr_["C38"] : "";

              // 資産の種類
              dr_["C33"] = dr_["C1"].ToString() == "建　　　　物" ? 1 : dr_["C1"].ToString() == "建物附属設備" ? 2 : 0;

              // 耐用年数 G16
              Int32 resi_no_ = 0;
              String gj16_ = dr_["C17"].ToString();
              // "20", "28", "40" and "55" give 1 to 4. For example, "40" gives C34 = 3 and C18 =
              // C16 × 40 / 100.
              switch (gj16_)
              {
                  case "20":
                      resi_no_ = 1;
                      break;
                  case "28":
                      resi_no_ = 2;
                      break;
                  case "40":
                      resi_no_ = 3;
                      break;
                  case "55":
                      resi_no_ = 4;
                      break;
                  default:
                      resi_no_ = 0;
                      break;
              }
              dr_["C34"] = resi_no_;

              // 計算方法
              dr_["C35"] = dr_["C19"].ToString() == "償　却" ? 1 : dr_["C19"].ToString() == "準備金" ? 2 : 0;

              // 住宅の種類 区分
              dr_["C36"] = dr_["C20"].ToString() == "共同住宅" ? 1 : dr_["C20"].ToString() == "長　　屋" ? 2 : 0;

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
