// $Id$
using System;
using Infragistics.Win.UltraWinGrid;
using Hand.Fendevio.Lambda;
using System.Data;

namespace Hand.Fendevio.Hojin29
{
	/// <summary>
	/// H06042 の計算
	/// </summary>
	public class CalculateH06042: ICalculate
	{
		/// <summary>
		/// フォーム名
		/// </summary>
		public string FormName
		{
			get { return "H06042"; }
		}

		public void Calculate(DataManager D, EventArgs eventArgs_)
		{
			try 
			{
				// Only the two totals filled by the row loop are reset. Every other field here is
				// assigned outright.
				ClearFields(D);

				//給与等の範囲の金額
				if (MenuUtility.IsFormSelected(D, "H08000", "HOJIN"))
				{
					// When form H08000 is selected, the field becomes AUTO if it was UNLOCK, and
					// any other attribute is kept. When the form is not selected, the field is
					// forced to UNLOCK.
					if (D["H06042_T_2_3_6"].A == FieldAttribute.UNLOCK)
						D["H06042_T_2_3_6"].A = FieldAttribute.AUTO;
				}
				else
				{
					// 画面ロック
					D["H06042_T_2_3_6"].A = FieldAttribute.UNLOCK;
				}

				//使用人兼務役員の範囲の金額
				if (MenuUtility.IsFormSelected(D, "H08020", "HOJIN"))
				{
					// This applies the same attribute rule to T_2_9_6, keyed on form H08020.
					if (D["H06042_T_2_9_6"].A == FieldAttribute.UNLOCK)
						D["H06042_T_2_9_6"].A = FieldAttribute.AUTO;
				}
				else
				{
					// 画面ロック
					D["H06042_T_2_9_6"].A = FieldAttribute.UNLOCK;
				}

				//当期 年換算取得価額
				D["H06042_T_2_1_1"].C = D["H06042_T_2_1_2"].C != 0 ? 4 : 0;
				// The same rule repeats for each pair of items stepping by four: the first item
				// gets 4 when its neighbour is non-zero, otherwise 0.
				D["H06042_T_2_1_5"].C = D["H06042_T_2_1_6"].C != 0 ? 4 : 0;
				D["H06042_T_2_1_9"].C = D["H06042_T_2_1_10"].C != 0 ? 4 : 0;
				D["H06042_T_2_1_13"].C = D["H06042_T_2_1_14"].C != 0 ? 4 : 0;
				D["H06042_T_2_1_17"].C = D["H06042_T_2_1_18"].C != 0 ? 4 : 0;
				D["H06042_T_2_1_21"].C = D["H06042_T_2_1_22"].C != 0 ? 4 : 0;
				D["H06042_T_2_1_25"].C = D["H06042_T_2_1_26"].C != 0 ? 4 : 0;
				D["H06042_T_2_1_29"].C = D["H06042_T_2_1_30"].C != 0 ? 4 : 0;
				D["H06042_T_2_1_33"].C = D["H06042_T_2_1_34"].C != 0 ? 4 : 0;
				D["H06042_T_2_1_37"].C = D["H06042_T_2_1_38"].C != 0 ? 4 : 0;

				//退職年金に係る定額保険料及び定額掛金
				D["H06042_T_2_2_6"].C = D["H04000_T_5_1_2"].C;

				// T_2_3_6 takes the larger of the two H08000 amounts, whatever attribute was set
				// just above.
				D["H06042_T_2_3_6"].C = Math.Max(D["H08000_T_1_1_12"].C, D["H08000_T_1_2_12"].C);

				//使用人兼務役員の範囲の金額
				D["H06042_T_2_9_6"].C = D["H08020_T_1_1_1"].C;

				//過年度管理基礎金額
				D["H06042_T_2_5_6"].C = D["H06010_T_1_3_13"].C;

				//算定の基礎となる取得価額の合計額
				D["H06042_T_2_7_1"].C = Utility.NegativeToZero(D["H06042_T_2_2_1"].C + D["H06042_T_2_3_1"].C + D["H06042_T_2_9_1"].C - D["H06042_T_2_10_1"].C + D["H06042_T_2_4_1"].C + D["H06042_T_2_5_1"].C + D["H06042_T_2_6_1"].C);
				// Each column c of item 7 is item2 + item3 + item9 - item10 + item4 + item5 +
				// item6 in that column, floored at 0. For example, 100+50+0-200+0+0+0 gives 0, not
				// -50.
				D["H06042_T_2_7_2"].C = Utility.NegativeToZero(D["H06042_T_2_2_2"].C + D["H06042_T_2_3_2"].C + D["H06042_T_2_9_2"].C - D["H06042_T_2_10_2"].C + D["H06042_T_2_4_2"].C + D["H06042_T_2_5_2"].C + D["H06042_T_2_6_2"].C);
				D["H06042_T_2_7_3"].C = Utility.NegativeToZero(D["H06042_T_2_2_3"].C + D["H06042_T_2_3_3"].C + D["H06042_T_2_9_3"].C - D["H06042_T_2_10_3"].C + D["H06042_T_2_4_3"].C + D["H06042_T_2_5_3"].C + D["H06042_T_2_6_3"].C);
				D["H06042_T_2_7_4"].C = Utility.NegativeToZero(D["H06042_T_2_2_4"].C + D["H06042_T_2_3_4"].C + D["H06042_T_2_9_4"].C - D["H06042_T_2_10_4"].C + D["H06042_T_2_4_4"].C + D["H06042_T_2_5_4"].C + D["H06042_T_2_6_4"].C);
				D["H06042_T_2_7_5"].C = Utility.NegativeToZero(D["H06042_T_2_2_5"].C + D["H06042_T_2_3_5"].C + D["H06042_T_2_9_5"].C - D["H06042_T_2_10_5"].C + D["H06042_T_2_4_5"].C + D["H06042_T_2_5_5"].C + D["H06042_T_2_6_5"].C);
                D["H06042_T_2_7_6"].C = Utility.NegativeToZero(D["H06042_T_2_2_6"].C + D["H06042_T_2_3_6"].C + D["H06042_T_2_9_6"].C - D["H06042_T_2_10_6"].C + D["H06042_T_2_4_6"].C + D["H06042_T_2_5_6"].C + D["H06042_T_2_6_6"].C);

				// T_2_7_7 totals the six already-floored columns, so a negative column cannot
				// reduce it.
				D["H06042_T_2_7_7"].C = D["H06042_T_2_7_1"].C + D["H06042_T_2_7_2"].C + D["H06042_T_2_7_3"].C + D["H06042_T_2_7_4"].C + D["H06042_T_2_7_5"].C + D["H06042_T_2_7_6"].C;

				//過年度管理対象額シートから構成比を算出する
				D["H06042_T_2_8_7"].C = D["H06042_T_2_8_1"].C + D["H06042_T_2_8_2"].C + D["H06042_T_2_8_3"].C + D["H06042_T_2_8_4"].C + D["H06042_T_2_8_5"].C + D["H06042_T_2_8_6"].C;
				// T_2_8_8 is T_2_7_7 as a percentage of T_2_8_7, passed through Utility.RoundUp at
				// -1 digits. For example, 150 / 1000 * 100 = 15. It is 0 when T_2_8_7 is zero, and
				// it selects the band for C16 in every row.
				D["H06042_T_2_8_8"].C = D["H06042_T_2_8_7"].C != 0 ? Utility.RoundUp(D["H06042_T_2_7_7"].C / D["H06042_T_2_8_7"].C * 100, -1) : 0;

				for (int i=0; i<D.T.Tables["H060421"].Rows.Count; i++)
				{
					DataRow r = D.T.Tables["H060421"].Rows[i];

					r.BeginEdit();

					//年換算取得価額
					r["C3"] = (int)r["C4"] != 0 ? 4 : 0;

					//普通償却
					if ((FieldAttribute)r["A_C10"] == FieldAttribute.AUTO)
					{
						// C10 and C13 are recalculated only while their attributes are AUTO.
						// Otherwise, the values already entered are kept and used below.
						r["C10"] = Utility.RoundDown(HojinUtility.ConvDeci(r["C8"]) * HojinUtility.ConvDeci(r["C9"]) / 100, -2);

						if (HojinUtility.ConvDeci(r["C10"]) == 0)
							r["C10"] = string.Empty;
					}

					//年度中に指示があった場合の減価償却費
					if ((FieldAttribute)r["A_C13"] == FieldAttribute.AUTO)
					{
						r["C13"] = Utility.RoundDown(HojinUtility.ConvDeci(r["C8"]) * HojinUtility.ConvDeci(r["C12"]) / 100, -2);

						if (HojinUtility.ConvDeci(r["C13"]) == 0)
							r["C13"] = string.Empty;
					}

					//合算額
					r["C14"] = Utility.NegativeToZero(HojinUtility.ConvDeci(r["C13"]) - HojinUtility.ConvDeci(r["C10"]));

					// C14 is the amount by which C13 exceeds C10, floored at 0.
					if (HojinUtility.ConvDeci(r["C14"]) == 0)
						r["C14"] = string.Empty;

					//税務計算上の減価償却費の額
					r["C15"]  = HojinUtility.ConvDeci(r["C10"]) + HojinUtility.ConvDeci(r["C14"]);

					// Because C14 is C13's excess over C10, C15 equals the larger of the two. For
					// example, C10=200,000 and C13=250,000 give C14=50,000 and C15=250,000.
					if (HojinUtility.ConvDeci(r["C15"]) == 0)
						r["C15"] = string.Empty;

					//特別償却準備金積立額の基礎となる控除前所得等の金額に算入する金額
					if (D["H06042_T_2_8_8"].C <= (decimal)10.0)
					{
						// A ratio of 10 or less allows 0.1 of C8, and a ratio above 10 up to 20
						// allows 0.15, each rounded down and capped at C15. Above 20, all of C15
						// is used. For example, a ratio of 15 with C8=2,000,000 gives min(300,000,
						// C15).
						r["C16"] = Math.Min(Utility.RoundDown(HojinUtility.ConvDeci(r["C8"]) * (decimal)0.1, -2), HojinUtility.ConvDeci(r["C15"]));
					}
					else if (D["H06042_T_2_8_8"].C > (decimal)10.0 && D["H06042_T_2_8_8"].C <= (decimal)20.0)
					{
						r["C16"] = Math.Min(Utility.RoundDown(HojinUtility.ConvDeci(r["C8"]) * (decimal)0.15, -2), HojinUtility.ConvDeci(r["C15"]));
					}
					else 
					{
						r["C16"] = HojinUtility.ConvDeci(r["C15"]);
					}
					
					if (HojinUtility.ConvDeci(r["C16"]) == 0)
						r["C16"] = string.Empty;

					//積入限度額
					r["C18"]= Math.Min(HojinUtility.ConvDeci(r["C10"]), HojinUtility.ConvDeci(r["C16"]));

					// C18 is capped by both C10 and C16, and C20 is the part of C16 left over
					// after C18.
					if (HojinUtility.ConvDeci(r["C18"]) == 0)
						r["C18"] = string.Empty;

					//控除前所得等の金額に算入される特別償却準備金の積立額（特別控除準備金勘定の残高）
					r["C20"]  = HojinUtility.ConvDeci(r["C16"]) - HojinUtility.ConvDeci(r["C18"]);

					if (HojinUtility.ConvDeci(r["C20"]) == 0)
						r["C20"] = string.Empty;

					//控除前所得等の金額に算入された金額
					D["H06042_T_1_1_1"].C += (decimal)r["C17"];
					// The totals come from C17 and C19, which this loop does not calculate. They
					// must hold boxed decimals for the casts.
					D["H06042_T_1_1_2"].C += (decimal)r["C19"];

					r.EndEdit();
				} 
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
			D_["H06042_T_1_1_1"].C = 0;
			D_["H06042_T_1_1_2"].C = 0;
		}
	}
}
