/*
 * Fills derived columns on each row of table HT00381: date fields go through Utility.HeiseiSet,
 * C17 gets an amount from C15 and the rate text in C16, and selected labels become codes.
 */
using System;
using System.Data;
using Hand.Fendevio.Lambda;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace Hand.Fendevio.Hojin29
{
	/// <summary>
	/// 計算クラス
	/// </summary>
	public class CalculateHT0038 : ICalculate
	{
		#region ICalculate メンバ

		#region 帳票名
		public string FormName
		{
			get { return "HT0038"; }
		}
		#endregion

		#region 実行処理
		public void Calculate(DataManager D, System.EventArgs eventArgs_)
		{
			try
			{
				for (int i = 0; i < D.T.Tables["HT00381"].Rows.Count; i++)
				{
					DataRow row = D.T.Tables["HT00381"].Rows[i];
					row.BeginEdit();

					// 和暦
					row["C6"] = Utility.HeiseiSet((int)row["C7"]);
					// Below, C17 is 0 when C16 is empty; otherwise C15 of 1,234,567 at "20" gives
					// 246,913.4 before Utility.RoundDown to 0 places. Non-numeric C16 text makes
					// Convert.ToDecimal throw.
					row["C10"] = Utility.HeiseiSet((int)row["C11"]);

					// 積立金額の計算
					if (row["C16"].ToString() == string.Empty)
						row["C17"] = 0;
					else
						row["C17"] = Utility.RoundDown(((decimal)row["C15"]) * Convert.ToDecimal(row["C16"]) / 100, 0);

					// 和暦
					row["C19"] = Utility.HeiseiSet((int)row["C20"]);

					// 規程年
					int temp = 0;
					// Only the two listed labels give 1 or 2 in C25; C29 copies C28 only when the
					// code is nonzero.
					switch (row["C1"].ToString())
					{
						case "42条の11第1項":
							temp = 1;
							break;
						case "68条の14の2第1項":
							temp = 2;
							break;
						default:
							break;
					}
					row["C25"] = temp;

					// 規程年号
					row["C29"] = (temp != 0) ? row["C28"] : "";

					// 事業区分
					int C26temp = 0;
					// The same C16 rate text picks C26: "20" gives 1, "40" gives 2, and any other
					// rate gives 0, although C17 is still computed from it.
					switch (row["C16"].ToString())
					{
						case "20":
							C26temp = 1;
							break;
						case "40":
							C26temp = 2;
							break;
						default:
							break;
					}
					row["C26"] = C26temp;

					// 償却・準備金
					row["C27"] = (row["C18"].ToString() == "償　却") ? 1 : ((row["C18"].ToString() == "準備金") ? 2 : 0);

					row.EndEdit();
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		#endregion

		#endregion
	}
}
