/*
 * Fills derived columns on every row of table HT00371 from the columns already entered: date
 * fields go through Utility.HeiseiSet, C19 gets an amount, and selected labels become numeric or
 * text codes. C19 is C18 less C34 when C34 is nonzero; otherwise it is 30% of C18, so 1,000,005
 * gives 300,001.5 before Utility.RoundDown to 0 places. Each row is changed between BeginEdit and
 * EndEdit.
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
	public class CalculateHT0037 : ICalculate
	{
		#region ICalculate メンバ

		#region 帳票名
		public string FormName
		{
			get { return "HT0037"; }
		}
		#endregion

		#region 実行処理
		public void Calculate(DataManager D, System.EventArgs eventArgs_)
		{
			try
			{
				for (int i = 0; i < D.T.Tables["HT00371"].Rows.Count; i++)
				{
					DataRow row = D.T.Tables["HT00371"].Rows[i];
					row.BeginEdit();

					// 和暦
					row["C9"] = Utility.HeiseiSet((int)row["C10"]);
					// These casts, and those on C36 and C25 below, need int cells; a DBNull or
					// another type throws, and the catch rethrows the error.
					row["C13"] = Utility.HeiseiSet((int)row["C14"]);

					// 保安・管理上重要か否か
					if ((decimal)row["C34"] != 0)
						row["C19"] = (decimal)row["C18"] - (decimal)row["C34"]; // 取得価額 - 撤去費用に係る見積額
					else
						row["C19"] = Utility.RoundDown((decimal)row["C18"] * 0.3m, 0);

					// 取得年月日
					row["C35"] = Utility.HeiseiSet((int)row["C36"]);

					//除却年月日
					row["C24"] = Utility.HeiseiSet((int)row["C25"]);

					// 規程年
					int temp = 0;
					// The label in C1 maps to codes 1 to 6, stored in C28; an unmatched label
					// leaves 0, which blanks every dependent field below.
					switch (row["C1"].ToString())
					{
						case "42条の5第1項":
							temp = 1;
							break;
						case "68条の10第1項":
							temp = 2;
							break;
						case "平(29)旧42条の5第1項":
							temp = 3;
							break;
						case "平(29)旧68条の10第1項":
							temp = 4;
							break;
						case "平(28)旧42条の5第1項":
							temp = 5;
							break;
						case "平(28)旧68条の10第1項":
							temp = 6;
							break;
						default:
							break;
					}
					row["C28"] = temp;

					// 規程年号(42条の5第1項のみ)
					if (temp == 1) row["C29"] = row["C2"].ToString();
					else row["C29"] = "";

					// (68条の10第1項のみ)
					if (temp == 2) row["C31"] = row["C2"].ToString();
					else row["C31"] = "";

					// 規程年号(平(29)旧42条の5第1項のみ)
					string tempg = "";
					// Codes 3 and 5, the two older 42条の5 labels, set C45 to "29" or "28" and are
					// the only codes that copy C2 and C3 into C40 and C41.
					if (temp == 3) tempg = "29";
					else if (temp == 5) tempg = "28";

					row["C45"] = tempg;

					// 規程年号(平(29)旧42条の5第1項、平(28)旧42規定の5第1項のみ)
					row["C40"] = (temp == 3 || temp == 5) ? row["C2"].ToString() : "";

					// 規程第
					row["C41"] = (temp == 3 || temp == 5) ? row["C3"].ToString() : "";

					// 規程年号(平(29)旧68条の10第1項のみ)
					tempg = "";
					// Codes 4 and 6 follow the same pattern into C46, C42 and C43.
					if (temp == 4) tempg = "29";
					else if (temp == 6) tempg = "28";

					row["C46"] = tempg;

					// 規程年号(平(29)旧68条の10第1項、平(28)旧68規定の10第1項のみ)
					row["C42"] = (temp == 4 || temp == 6) ? row["C2"].ToString() : "";

					// 規程第
					row["C43"] = (temp == 4 || temp == 6) ? row["C3"].ToString() : "";

					// 償却・準備金
					row["C33"] = (row["C20"].ToString() == "償　却") ? 1 : ((row["C20"].ToString() == "準備金") ? 2 : 0);

					// 海技
					string temps = row["C44"].ToString();
					// C47 is stored as the text "1", "2" or "0", unlike the integer codes in C33,
					// C51 and C52.
					string temps2 = "0";
					if (temps == "有")
					{
						temps2 = "1";
					}
					else if (temps == "無")
					{
						temps2 = "2";
					}

					row["C47"] = temps2;

					// 特別修繕引当金が多くなることとなる特別の事情に係る確認書
					string C51temp = row["C48"].ToString();
					row["C51"] = (C51temp == "該当") ? 1 : ((C51temp == "非該当") ? 2 : 0);

					// 平成29年旧措置法の規定によるものを除く
					int C52temp = 0;
					// An unmatched or empty C49 leaves C52 at 0.
					switch (row["C49"].ToString())
					{
						case "小売電気事業者":
							C52temp = 1;
							break;
						case "一般送配電事業者":
							C52temp = 2;
							break;
						case "送電事業者":
							C52temp = 3;
							break;
						case "特定送配電事業者":
							C52temp = 4;
							break;
						case "その他":
							C52temp = 5;
							break;
						default:
							break;
					}
					row["C52"] = C52temp;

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
