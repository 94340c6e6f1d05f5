/*
 * For every row of table HT00241, sets three flags, computes an amount from C19 and the rate text
 * in C20, and codes the rate and method. Afterwards it derives weighted totals in D, where some
 * terms count half, and two percentage values. target_amout1 and target_amout2 are reused, so each
 * pair must be recomputed right before its own CalcDivision call.
 */
using System;
using System.Data;
using Hand.Fendevio;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
	public class CalculateHT0024 : ICalculate
	{
	    #region ICalculate メンバ

	    public string FormName
		{
			get { return "HT0024"; }
		}

		public void Calculate(DataManager D, System.EventArgs eventArgs_)
		{
			try
			{
          ClearFields(D);

          // C11 該当する事実　資産の取得価額N25
          for (int row_index = 0; row_index < D.T.Tables["HT00241"].Rows.Count; row_index++)
          {
              DataRow dr_ = D.T.Tables["HT00241"].Rows[row_index];
              // C11, C15 and C28 must hold boxed Int32 values for the flag casts below.
              dr_.BeginEdit();

              // 第1項の異動事業年度
              dr_["C10"] = (Int32)dr_["C11"] != 0 ? 4 : 0;

              // 該当することとなった前の事業年度の異動事業年度
              dr_["C14"] = (Int32)dr_["C15"] != 0 ? 4 : 0;

              // 1項該当の翌年度から3年を経過した日を含む事業年度適用期限終了直前の措置適用年度の異動事業年度
              dr_["C27"] = (Int32)dr_["C28"] != 0 ? 4 : 0;

              // C21YP 異動グループ．銘柄 N24
              String ga_grade_ = dr_["C20"].ToString();
              // Empty C20 gives 0. Otherwise the amount is C19 × C20 / 100, so 4000 and "24" give
              // 960; non-numeric text throws. The same text then codes C23: "24" gives 1 and "32"
              // gives 2.
              dr_["C21"] = ga_grade_ != "" ? Utility.RoundDown((decimal)dr_["C19"] * System.Convert.ToDecimal(ga_grade_) / 100M, 0) : 0;

              // 年
              dr_["C23"] = ga_grade_ == "24" ? 1 : ga_grade_ == "32" ? 2 : 0;

              // 計算方法
              dr_["C24"] = dr_["C22"].ToString() == "償　却" ? 1 : dr_["C22"].ToString() == "準備金" ? 2 : 0;

              dr_.EndEdit();
          }

          // 特例再表示
          D["HT0024_T_1_2_1"].C = Utility.RoundDown(D["HT0024_T_1_1_2"].C + D["HT0024_T_1_1_3"].C + D["HT0024_T_1_1_4"].C + ((D["HT0024_T_1_2_8"].C) * 0.5M), 0);
          // For example, T_1_1_1 = 100 and T_1_1_6 = 30 give 115 before Utility.RoundDown with 0.
          D["HT0024_T_1_2_9"].C = Utility.RoundDown(D["HT0024_T_1_1_1"].C + ((D["HT0024_T_1_1_6"].C) * 0.5M), 0);

          // 100分率算出
          decimal target_amout1 = D["HT0024_T_1_1_1"].C + ((D["HT0024_T_1_1_6"].C) * 0.5M);
          decimal target_amout2 = D["HT0024_T_1_1_2"].C + D["HT0024_T_1_1_3"].C + D["HT0024_T_1_1_4"].C + ((D["HT0024_T_1_2_8"].C) * 0.5M);
          // The two amounts are the unrounded forms of T_1_2_9 and T_1_2_1. target_amout2 × 100
          // and target_amout1 are passed to Utility.CalcDivision, and the result goes to
          // Utility.RoundDown with -3.
          D["HT0024_T_1_2_2"].C = Utility.RoundDown(Utility.CalcDivision((target_amout2) * 100M, target_amout1), -3);

          D["HT0024_T_1_2_10"].C = Utility.RoundDown(D["HT0024_T_1_1_2"].C + ((D["HT0024_T_1_1_4"].C + D["HT0024_T_1_2_8"].C) * 0.5M), 0);

          target_amout1 = D["HT0024_T_1_1_2"].C + ((D["HT0024_T_1_1_4"].C + D["HT0024_T_1_2_8"].C) * 0.5M);
          target_amout2 = D["HT0024_T_1_1_3"].C + (D["HT0024_T_1_1_4"].C * 0.5M) + D["HT0024_T_1_1_7"].C + ((D["HT0024_T_1_1_5"].C) * 0.5M);
          // target_amout1 repeats T_1_2_10 unrounded. target_amout2 adds T_1_1_3, T_1_1_7 and
          // halves of T_1_1_4 and T_1_1_5.
          D["HT0024_T_1_2_11"].C = Utility.RoundDown(Utility.CalcDivision((target_amout2) * 100M, target_amout1), -3);

          // fact_prev_title_flag 過去に取得価額があるかどうか  IF7002YP
          D["HT0024_T_1_2_3"].C = D["HT0024_T_1_2_4"].C != 0 ? 4 : 0;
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
