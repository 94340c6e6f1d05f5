/*
 * Fills derived columns on each row of table HT00411 after calling ClearFields. It puts the value
 * 4 beside nonzero C7, C11 and C28, and computes C17 from C15 and the rate text in C16. The label
 * in C37 becomes an article code, an era year and copied text, and other labels become category
 * codes.
 */
using System;
using System.Data;
using Hand.Fendevio.Lambda;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Microsoft.VisualBasic;

namespace Hand.Fendevio.Hojin29
{
	/// <summary>
	/// 計算クラス
	/// </summary>
	public class CalculateHT0041 : ICalculate
	{
		#region ICalculate メンバ

		#region 帳票名
		public string FormName
		{
			get { return "HT0041"; }
		}
		#endregion

		#region 実行処理
		public void Calculate(DataManager D, System.EventArgs eventArgs_)
		{
			try
			{
				ClearFields(D);

				for (int i = 0; i < D.T.Tables["HT00411"].Rows.Count; i++)
				{
					DataRow row = D.T.Tables["HT00411"].Rows[i];
					row.BeginEdit();

					// Each flag is 4 when its neighbour is nonzero and 0 otherwise; the int casts
					// need those cells to hold int values.
					row["C6"] = ((int)row["C7"] != 0) ? 4 : 0;
					row["C10"] = ((int)row["C11"] != 0) ? 4 : 0;

					// For example, C15 of 300,000 at "14" gives 42,000, and an empty C16 gives 0.
					row["C17"] = (row["C16"].ToString() != "") ? Utility.RoundDown(((decimal)row["C15"]) * Convert.ToDecimal(row["C16"]) / 100, 0) : 0;

					row["C27"] = ((int)row["C28"] != 0) ? 4 : 0;

					// 規程年
					switch (row["C37"].ToString())
					{
						// Each article has three dated labels, and all three map to the same code;
						// the year differs only in C40 or C42.
						case "平(29)旧47条第1項":
						case "平(28)旧47条第1項":
						case "平(25)旧47条第1項":
							row["C39"] = 1;
							break;
						case "平(29)旧68条の34第1項":
						case "平(28)旧68条の34第1項":
						case "平(25)旧68条の34第1項":
							row["C39"] = 2;
							break;
						default:
							row["C39"] = 0;
							break;
					}

					// 規程年号(平(29)旧47条第1項)
					switch (row["C37"].ToString())
					{
						// Only the 47条 labels set C40; the 68条の34 labels leave it empty and fill
						// C42 instead.
						case "平(29)旧47条第1項":
							row["C40"] = "29";
							break;
						case "平(28)旧47条第1項":
							row["C40"] = "28";
							break;
						case "平(25)旧47条第1項":
							row["C40"] = "25";
							break;
						default:
							row["C40"] = "";
							break;
					}
					// C39 is read back with an int cast, so its column must hold Int32.
					row["C41"] = ((int)row["C39"] == 1) ? row["C38"] : "";

					// 規程年号(平(29)旧68条の34第1項のみ)
					switch (row["C37"].ToString())
					{
						case "平(29)旧68条の34第1項":
							row["C42"] = "29";
							break;
						case "平(28)旧68条の34第1項":
							row["C42"] = "28";
							break;
						case "平(25)旧68条の34第1項":
							row["C42"] = "25";
							break;
						default:
							row["C42"] = "";
							break;
					}
					row["C43"] = ((int)row["C39"] == 2) ? row["C38"] : "";

					// 事業区分
					row["C32"] = (row["C1"].ToString() == "建　　　　物") ? 1 : ((row["C1"].ToString() == "建物附属設備") ? 2 : 0);

					// 資産区分
					int temp = 0;
					switch (row["C16"].ToString())
					{
						// This is the same rate text used for C17: "10", "14", "20", "28" and "40"
						// give 1 to 5, and any other rate gives 0.
						case "10":
							temp = 1;
							break;
						case "14":
							temp = 2;
							break;
						case "20":
							temp = 3;
							break;
						case "28":
							temp = 4;
							break;
						case "40":
							temp = 5;
							break;
						default:
							break;
					}
					row["C33"] = temp;

					// 償却・準備金
					row["C34"] = (row["C18"].ToString() == "償　却") ? 1 : ((row["C18"].ToString() == "準備金") ? 2 : 0);

					// 建物用途
					row["C35"] = (row["C19"].ToString() == "共同住宅") ? 1 : ((row["C19"].ToString() == "長　　屋") ? 2 : 0);

					row.EndEdit();
				}

			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		#endregion

		/// <summary>
		/// 計算結果をクリア
		/// </summary>
		/// <param name="D_"></param>
		private void ClearFields(DataManager D_)
		{
		}
		#endregion

	}
}
