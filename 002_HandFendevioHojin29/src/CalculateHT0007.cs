/*
 * Recomputes the derived columns of every row in table HT00071. It sets flag columns to 4 or 0,
 * computes a special amount from a base and a rate, and turns several text selections into numeric
 * codes, each in its own column. Rows are handled independently, and only the table's rows are
 * written.
 */
using System;
using System.Data;
using Hand.Fendevio;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
	public class CalculateHT0007 : ICalculate
	{
	    #region ICalculate メンバ

	    public string FormName
		{
			get { return "HT0007"; }
		}

		public void Calculate(DataManager D, System.EventArgs eventArgs_)
		{
			try
			{
          ClearFields(D);

          for (int row_index = 0; row_index < D.T.Tables["HT00071"].Rows.Count; row_index++)
          {
              DataRow dr_ = D.T.Tables["HT00071"].Rows[row_index];
              // C7, C11 and C25 must hold boxed Int32 values for the casts below; a nonzero value
              // sets its paired column to 4 and zero sets 0. For C17, an empty C16 gives 0;
              // otherwise C15 × C16 / 100, so 2000 and "6" give 120 before Utility.RoundDown with
              // 0. Non-numeric C16 text makes Convert.ToDecimal throw.
              dr_.BeginEdit();

              // 第1項の異動事業年度
              dr_["C6"] = (Int32)dr_["C7"] != 0 ? 4 : 0;

              // 第4項の異動事業年度
              dr_["C10"] = (Int32)dr_["C11"] != 0 ? 4 : 0;

              // C17YP 地域再生法の指定地域内に所在する一般電気事業固定資産及び鉱業用軌道建設業固定資産に係る固定資産税の課税標準の特例額
              dr_["C17"] = dr_["C16"].ToString() != "" ? Utility.RoundDown((decimal)dr_["C15"] * System.Convert.ToDecimal(dr_["C16"]) / 100M, 0) : 0;

              // 自然災害発生時の課税標準の時期
              if (dr_["C20"].ToString() == "平")
              {
                  // C20 "平" gives 4 and "昭" gives 3 in C19. Any other text gives 0.
                  dr_["C19"] = 4;
              }
              else if (dr_["C20"].ToString() == "昭")
              {
                  dr_["C19"] = 3;
              }
              else
              {
                  dr_["C19"] = 0;
              }

              dr_["C24"] = (Int32)dr_["C25"] != 0 ? 4 : 0;

              // 該当条文
              switch (dr_["C32"].ToString())
              {
                 // Exact article text in C32 gives code 1 to 4 in C33, and anything else gives 0.
                 case "44条第1項":
                     dr_["C33"] = 1;
                     break;
                 case "68条の19第1項":
                     dr_["C33"] = 2;
                     break;
 
                 case "旧44条第1項":
                     dr_["C33"] = 3;
                     break;
                 case "旧68条の19第1項":
                     dr_["C33"] = 4;
                     break;

                 default:
                     dr_["C33"] = 0;
                     break;
              }

              // 特別控除割合
              switch (dr_["C16"].ToString())
              {
                 // C16 is read a second time here. Only the exact texts "6" and "12" give codes 1
                 // and 2; a rate written any other way still feeds C17 but gets code 0.
                 case "6":
                     dr_["C30"] = 1;
                     break;
                 case "12":
                     dr_["C30"] = 2;
                     break;

                 default:
                     dr_["C30"] = 0;
                     break;
              }

              // 計算方法
              if (dr_["C18"].ToString() == "償　却")
              {
                  // The method text in C18 must match exactly, including the full-width space.
                  dr_["C31"] = 1;
              }
              else if (dr_["C18"].ToString() == "準備金")
              {
                  dr_["C31"] = 2;
              }
              else
              {
                  dr_["C31"] = 0;
              }

              // 新設増設の別
              switch (dr_["C34"].ToString())
              {
                 // C34 "新設" gives 1 and "増設" gives 2 in C35; otherwise 0.
                 case "新設":
                     dr_["C35"] = 1;
                     break;
                 case "増設":
                     dr_["C35"] = 2;
                     break;

                 default:
                     dr_["C35"] = 0;
                     break;
              }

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
