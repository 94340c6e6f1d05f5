/*
 * Sets header codes on form HT0040 and then fills derived columns on each row of table HT00401.
 * Header dates go through Utility.HeiseiSet, and two labels become 1, 2 or 0. Each row gets
 * converted dates, an amount in C14 from C13 and the rate text in C19, and codes chosen from its
 * labels.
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
	public class CalculateHT0040 : ICalculate
	{
		#region ICalculate メンバ

		#region 帳票名
		public string FormName
		{
			get { return "HT0040"; }
		}
		#endregion

		#region 実行処理
		public void Calculate(DataManager D, System.EventArgs eventArgs_)
		{
			try
			{
				//認定を受けた年月日
				D["HT0040_T_1_1_2"].I = Utility.HeiseiSet(D["HT0040_T_1_1_3"].I);

				//認定の有効期限
				D["HT0040_T_1_1_6"].I = Utility.HeiseiSet(D["HT0040_T_1_1_7"].I);

				//基準適合認定会社の区分
				D["HT0040_T_1_1_13"].I = (D["HT0040_T_1_1_11"].S == "基準適合認定") ? 1 : ((D["HT0040_T_1_1_11"].S == "特例基準適合認定") ? 2 : 0);

				//②適用の有無
				D["HT0040_T_1_1_14"].I = (D["HT0040_T_1_1_12"].S == "有") ? 1 : ((D["HT0040_T_1_1_12"].S == "無") ? 2 : 0);

				// The rows are processed after the header, but nothing in this loop reads the
				// header fields.
				for (int i = 0; i < D.T.Tables["HT00401"].Rows.Count; i++)
				{
					DataRow row = D.T.Tables["HT00401"].Rows[i];
					row.BeginEdit();

					// 和暦
					row["C4"] = Utility.HeiseiSet((int)row["C5"]);
					// Below, C14 at rate "12" turns a C13 of 500,000 into 60,000. An empty C19
					// gives 0, and non-numeric text throws in Convert.ToDecimal.
					row["C8"] = Utility.HeiseiSet((int)row["C9"]);

					// 積立金額の計算
					row["C14"] = (row["C19"].ToString() != string.Empty) ? Utility.RoundDown(((decimal)row["C13"]) * Convert.ToDecimal(row["C19"]) / 100, 0) : 0;

					// 規程年
					switch (row["C1"].ToString())
					{
						// C16 is read back with an int cast below, so its column must store Int32.
						case "46条の2第1項":
							row["C16"] = 1;
							break;
						case "68条の33第1項":
							row["C16"] = 2;
							break;
						default:
							row["C16"] = 0;
							break;
					}

					// 規程年号(46条の2第1項のみ)
					row["C25"] = ((int)row["C16"] == 1) ? row["C24"] : "";

					// 規程年号(68条の33第1項のみ)
					row["C26"] = ((int)row["C16"] == 2) ? row["C24"] : "";

					// 事業区分
					switch (row["C2"].ToString())
					{
						// The labels must match exactly, full-width spaces included; any other
						// text gives 0.
						case "建　　　　物":
							row["C17"] = 1;
							break;
						case "建物附属設備":
							row["C17"] = 2;
							break;
						case "車両及び運搬具":
							row["C17"] = 3;
							break;
						case "器具及び備品":
							row["C17"] = 4;
							break;
						default:
							row["C17"] = 0;
							break;
					}

					// 資産区分
					switch (row["C19"].ToString())
					{
						// C19 feeds both the amount and this code: "12" to "32" give 1 to 5, and
						// any other rate gives 0.
						case "12":
							row["C23"] = 1;
							break;
						case "15":
							row["C23"] = 2;
							break;
						case "18":
							row["C23"] = 3;
							break;
						case "24":
							row["C23"] = 4;
							break;
						case "32":
							row["C23"] = 5;
							break;
						default:
							row["C23"] = 0;
							break;
					}

					// 償却・準備金
					row["C18"] = (row["C15"].ToString() == "償　却") ? 1 : ((row["C15"].ToString() == "準備金") ? 2 : 0);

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
