/*
 * For every row of table HT00231, sets two flag columns, computes C16 as 27 percent of C15 and
 * codes the method text in C17. After the loop it sets one flag in D, then two differences or
 * sums, each with a percentage ratio. Each ratio reads the value computed just before it.
 */
using System;
using System.Data;
using Hand.Fendevio;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
	public class CalculateHT0023 : ICalculate
	{
	    #region ICalculate メンバ

	    public string FormName
		{
			get { return "HT0023"; }
		}

		public void Calculate(DataManager D, System.EventArgs eventArgs_)
		{
			try
			{
          ClearFields(D);

          for (int row_index = 0; row_index < D.T.Tables["HT00231"].Rows.Count; row_index++)
          {
              DataRow dr_ = D.T.Tables["HT00231"].Rows[row_index];
              // C7 and C11 must hold boxed Int32 values and C15 a boxed decimal; for example, C15
              // = 1000 gives 270 before Utility.RoundDown with 0.
              dr_.BeginEdit();

              // 第1項の異動事業年度
              dr_["C6"] = (Int32)dr_["C7"] != 0 ? 4 : 0;

              // 第2項の異動事業年度
              dr_["C10"] = (Int32)dr_["C11"] != 0 ? 4 : 0;

              // C16YP 当該事業年度に係る課税標準の特例額
              dr_["C16"] = Utility.RoundDown((decimal)dr_["C15"] * 0.27M, 0);

              // 計算方法
              dr_["C18"] = dr_["C17"].ToString() == "償　却" ? 1 : dr_["C17"].ToString() == "準備金" ? 2 : 0;

              dr_.EndEdit();
          }

          // C2 工事又は協定の認可の日等 K10
          D["HT0023_T_1_2_2"].C = D["HT0023_T_1_2_3"].C != 0 ? 4 : 0;

          // Example: 500 − 100 = 400 and 80 − 20 = 60 give a ratio of 15 before Utility.RoundDown
          // with -3. A zero difference gives 0 instead of dividing.
          D["HT0023_T_2_1_3"].C = (D["HT0023_T_2_1_1"].C) - (D["HT0023_T_2_1_2"].C);
          D["HT0023_T_2_1_6"].C = (D["HT0023_T_2_1_4"].C) - (D["HT0023_T_2_1_5"].C);
          D["HT0023_T_2_1_7"].C = D["HT0023_T_2_1_3"].C != 0 ? Utility.RoundDown((D["HT0023_T_2_1_6"].C / D["HT0023_T_2_1_3"].C) * 100, -3) : 0;

          // The second group adds its two pairs instead of subtracting and keeps the same zero
          // guard.
          D["HT0023_T_2_2_3"].C = (D["HT0023_T_2_2_1"].C) + (D["HT0023_T_2_2_2"].C);
          D["HT0023_T_2_2_6"].C = (D["HT0023_T_2_2_4"].C) + (D["HT0023_T_2_2_5"].C);
          D["HT0023_T_2_2_7"].C = D["HT0023_T_2_2_3"].C != 0 ? Utility.RoundDown((D["HT0023_T_2_2_6"].C / D["HT0023_T_2_2_3"].C) * 100, -3) : 0;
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
