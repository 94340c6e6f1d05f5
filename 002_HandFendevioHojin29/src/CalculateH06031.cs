// $Id$
using System;
using Infragistics.Win.UltraWinGrid;
using Hand.Fendevio.Lambda;
using System.Data;

namespace Hand.Fendevio.Hojin29
{
	/// <summary>
	/// H06031 の計算
	/// </summary>
	public class CalculateH06031: ICalculate
	{
		/// <summary>
		/// フォーム名
		/// </summary>
		public string FormName
		{
			get { return "H06031"; }
		}
		public void Calculate(DataManager D, EventArgs eventArgs_)
		{
			try 
			{
				// The totals below are built with +=, so they are reset first; without this,
				// running the calculation again would add to the previous totals.
				ClearFields(D);
				//当期純損益金額
				D["H06031_T_1_1_1"].C = (decimal)D["H06020_T_1_1_19"].C;

				//Main
				for (int i=0; i<D.T.Tables["H060311"].Rows.Count; i++)
				{
					// The first pass adds column C3 of every row into T_1_2_1. That sum then
					// becomes the divisor T_1_1_2 for each row's share, so it must be complete
					// before any row is worked out. C3 must be stored as an int for the unboxing
					// cast.
					DataRow r = D.T.Tables["H060311"].Rows[i];

					//持株数
					D["H06031_T_1_2_1"].C += (int)r["C3"];
				}

				//譲渡損失階計
				D["H06031_T_1_1_2"].C = (decimal)D["H06031_T_1_2_1"].C;

				// The second pass gives each row its share of T_1_1_1 in proportion to C3 times a
				// percentage. For example, with T_1_1_1=1000, C3=30, C4=50 and a C3 total of 100,
				// the share is 1000*30*50/100/100 = 150, rounded down to whole units. A zero total
				// gives 0.
				for (int i=0; i<D.T.Tables["H060311"].Rows.Count; i++)
				{
					DataRow r = D.T.Tables["H060311"].Rows[i];

					r.BeginEdit();
	
					//譲渡損失額
					if (Utility.DataFieldInputCheck(r, "C6"))
						r["C6"] = D["H06031_T_1_1_2"].C != 0 ?
							Utility.RoundDown(D["H06031_T_1_1_1"].C * Convert.ToDecimal(r["C3"]) * (decimal)r["C4"] / 100 / D["H06031_T_1_1_2"].C, 0) : 0;

					//影響額
					if (Utility.DataFieldInputCheck(r, "C7"))
						r["C7"] = D["H06031_T_1_1_2"].C != 0 ?
							Utility.RoundDown(D["H06031_T_1_1_1"].C * Convert.ToDecimal(r["C3"]) * (decimal)r["C5"] / 100 / D["H06031_T_1_1_2"].C, 0) : 0;

					//集計
					D["H06031_T_1_2_2"].C += (decimal)r["C6"];
					// C6 and C7 are summed whether or not they were recalculated above. A row that
					// fails DataFieldInputCheck keeps its existing value and still counts. Both
					// columns must hold boxed decimals for these casts.
					D["H06031_T_1_2_3"].C += (decimal)r["C7"];
                    
					r.EndEdit();
				}

			} 
			catch (Exception e)
			{
				throw e;
			}
		}

		/// <summary>
		/// フィールドを初期化する
		/// </summary>
		/// <param name="D_">データ マネージャ</param>
		private void ClearFields(DataManager D_)
		{
			D_["H06031_T_1_2_1"].C = 0;
			D_["H06031_T_1_2_2"].C = 0;
			D_["H06031_T_1_2_3"].C = 0;
		}
	}
}
