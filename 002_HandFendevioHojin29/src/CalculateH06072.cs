// $Id$
using System;
using Infragistics.Win.UltraWinGrid;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
	/// <summary>
	/// H06072 の計算
	/// </summary>
	public class CalculateH06072: ICalculate
	{
		/// <summary>
		/// フォーム名
		/// </summary>
		public string FormName
		{
			get { return "H06072"; }
		}

		public void Calculate(DataManager D, EventArgs eventArgs_)
		{
			try 
			{
				// 事業税の付加価値
				D["H06060_T_6_1_2"].C = D["H06060_T_1_1_22"].C;

				// 事業税の付加価値割額
				D["H06060_T_6_1_3"].C = D["H06060_T_1_1_22"].C + D["H06060_T_5_4_7"].C + D["H06060_T_5_4_8"].C;

				// 特別法人事業税の付加価値
				D["H06070_T_5_1_2"].C = D["H06070_T_1_1_14"].C;

				// 特別法人事業税の付加価値額の計算
				D["H06070_T_5_1_3"].C = D["H06070_T_1_1_14"].C + D["H06070_T_4_4_4"].C;

				// Both pairs are computed just above in this call. The H06060 side is marked when
				// its value is greater, or when the values tie and its amount is greater. For
				// example, values 500 and 500 with amounts 620 and 600 mark H06060.
				if (D["H06060_T_6_1_2"].C > D["H06070_T_5_1_2"].C ||
					(D["H06060_T_6_1_2"].C == D["H06070_T_5_1_2"].C && D["H06060_T_6_1_3"].C > D["H06070_T_5_1_3"].C))
				{				
					// 選択をセット
					D["H06060_T_6_1_1"].S = "選択";
				}
				else
				{
					// Clearing here means the next step marks the H06070 side instead. Exactly one
					// of the two flags ends up holding the marker.
					D["H06060_T_6_1_1"].S = "";
				}

				// 特別法人事業税でON・OFF 入れ替え
				D["H06070_T_5_1_1"].S = D["H06060_T_6_1_1"].S == "選択" ? "" : "選択";
			}
			catch (Exception e)
			{
				throw e;
			}
		}
		
		/// <summary>
		///フィールドを初期化する
		/// </summary>
		/// <param name="D_">データ マネージャ</param>
		private void ClearFields(DataManager D_)
		{
		}
	}
}
