/*
 * Recomputes the derived values of form HT0006. Each row of table HT00061 gets a clamped rate,
 * flag columns, a deduction amount and numeric codes for its text choices. After the loop, totals
 * and percentages are built from values held in D. Rows are independent, but the summary steps
 * after the loop read each other's results and must keep their order.
 */
using System;
using System.Data;
using Hand.Fendevio;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
	public class CalculateHT0006 : ICalculate
	{
	    #region ICalculate メンバ

	    /// <summary>
	    /// Fixed identifier "HT0006" exposed through ICalculate; it matches the prefix of the table
	    /// and the D keys used below.
	    /// </summary>
	    public string FormName
		{
			get { return "HT0006"; }
		}

		public void Calculate(DataManager D, System.EventArgs eventArgs_)
		{
			try
			{
          ClearFields(D);

          for (int row_index = 0; row_index < D.T.Tables["HT00061"].Rows.Count; row_index++)
          {
              DataRow dr_ = D.T.Tables["HT00061"].Rows[row_index];
              // Edits stay proposed until EndEdit, and reading a column in between returns the
              // value just written; the C27 read further down relies on this.
              dr_.BeginEdit();

              // C21 must hold a boxed Int32, or the cast throws. A negative rate becomes 0 before
              // C22 is computed as C18 × C21 / 100; for example, 1000 and 5 give 50, then
              // Utility.RoundDown with 0.
              if ((Int32)dr_["C21"] < 0)
              {
                  dr_["C21"] = 0;
              }

              // 第1項の異動事業年度
              dr_["C9"] = (Int32)dr_["C10"] != 0 ? 4 : 0;

              // 第2項の異動事業年度
              dr_["C13"] = (Int32)dr_["C14"] != 0 ? 4 : 0;

              // C22YP 供給力増加設備の新設に係る一般電気事業固定資産税の課税標準額の特別控除額
              dr_["C22"] = dr_["C21"].ToString() != "" ? Utility.RoundDown((decimal)dr_["C18"] * System.Convert.ToDecimal(dr_["C21"]) / 100M, 0) : 0;

              // 該当条文
              switch (dr_["C1"].ToString())
              {
                 // Exact article text in C1 gives code 1 to 4 in C27. Any other text, including an
                 // empty one, gives 0.
                 case "43条第1項":
                     dr_["C27"] = 1;
                     break;
                 case "68条の16第1項":
                     dr_["C27"] = 2;
                     break;
 
                 case "旧43条第1項":
                     dr_["C27"] = 3;
                     break;
                 case "旧68条の16第1項":
                     dr_["C27"] = 4;
                     break;

                 default:
                     dr_["C27"] = 0;
                     break;
              }

              // For example, code 2 copies C2's text into C29 only and leaves C28, C39 and C40
              // empty. Code 0 leaves all four empty.
              Int32 title_flags_ = (Int32)dr_["C27"];
              dr_["C28"] = title_flags_ == 1 ? dr_["C2"].ToString() : string.Empty;  // 928.2ZP 11
              dr_["C29"] = title_flags_ == 2 ? dr_["C2"].ToString() : string.Empty;  // 928.2ZP 15
              dr_["C39"] = title_flags_ == 3 ? dr_["C2"].ToString() : string.Empty;  // 928.2ZP 35
              dr_["C40"] = title_flags_ == 4 ? dr_["C2"].ToString() : string.Empty;  // 928.2ZP 39

              // 計算方法
              if (dr_["C23"].ToString() == "償　却")
              {
                  dr_["C34"] = 1;
              }
              else if (dr_["C23"].ToString() == "準備金")
              {
                  dr_["C34"] = 2;
              }
              else
              {
                  dr_["C34"] = 0;
              }

              dr_.EndEdit();
          }

          // T_1_1_4 must be set before T_1_1_6 reads it. For example, T_1_1_1 = 400 and T_1_4_1 =
          // 50 give 12.5 for Utility.RoundDown with -3. A zero T_1_1_1 gives 0 instead of
          // dividing.
          D["HT0006_T_1_1_4"].C = D["HT0006_T_1_4_1"].C;
          D["HT0006_T_1_1_6"].C = (D["HT0006_T_1_1_1"].C) != 0M ? Utility.RoundDown((D["HT0006_T_1_1_4"].C / D["HT0006_T_1_1_1"].C) * 100, -3) : 0;

          // The four T_1_4 amounts are summed first so that T_1_1_7 and T_1_1_9 see the total; for
          // example, 100 over 400 gives 25.
          D["HT0006_T_1_4_5"].C = D["HT0006_T_1_4_1"].C + D["HT0006_T_1_4_2"].C + D["HT0006_T_1_4_3"].C + D["HT0006_T_1_4_4"].C;
          D["HT0006_T_1_1_7"].C = D["HT0006_T_1_4_5"].C;
          D["HT0006_T_1_1_9"].C = (D["HT0006_T_1_1_1"].C) != 0M ? Utility.RoundDown((D["HT0006_T_1_1_7"].C / D["HT0006_T_1_1_1"].C) * 100, -3) : 0;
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
