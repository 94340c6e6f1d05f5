// $Id$
using System;
using Hand.Fendevio.Lambda;
using System.Data;

namespace Hand.Fendevio.Hojin29
{
	/// <summary>
	/// H06040の計算
	/// </summary>
	public class CalculateH06040: ICalculate
	{
		/// <summary>
		/// フォーム名
		/// </summary>
		public string FormName
		{
			get { return "H06040"; }
		}

		public void Calculate(DataManager D, EventArgs eventArgs_)
		{
			try
			{
				// The four totals are built with += across the rows, so they are reset before the
				// loop.
				ClearFields(D);

				for (int i=0; i<D.T.Tables["H060401"].Rows.Count; i++)
				{
					DataRow r = D.T.Tables["H060401"].Rows[i];

					r.BeginEdit();

					//税務用原価法算出
					r["C4"] = (int)r["C5"] != 0 ? 4 : 0;

					//一般用 年換算取得価額1
					switch (r["C10"].ToString())
					{
						// The text in C10 picks the code stored in C9. Any value other than the
						// two listed, including empty, gives 0.
						case "平":
							r["C9"] = 4;
							break;

						case "昭":
							r["C9"] = 3;
							break;

						default:
							r["C9"] = 0;
							break;
					}

					//税務用 年換算取得価額1
					switch (r["C15"].ToString())
					{
						// This is the same mapping for the tax side, from C15 into C14.
						case "平":
							r["C14"] = 4;
							break;

						case "昭":
							r["C14"] = 3;
							break;

						default:
							r["C14"] = 0;
							break;
					}

					//雑益償却
					//取得価額按分の場合は「取得価額×厚生労働大臣による管理道具の償却率」
					if ((FieldAttribute)r["A_C22"] == FieldAttribute.AUTO)
					{
						// C22 is recalculated only while its attribute is AUTO, and only when both
						// C20 and C21 have text. For example, 1,000,000 * 25 / 100 = 250,000
						// before Utility.RoundDown at -2 digits. A zero result is stored as an
						// empty string, and the following steps test for that empty string.
						if (r["C20"].ToString() != string.Empty && r["C21"].ToString() != string.Empty)
						{
							r["C22"] = Utility.RoundDown(HojinUtility.ConvDeci(r["C20"]) * HojinUtility.ConvDeci(r["C21"]) / 100, -2);

							if (HojinUtility.ConvDeci(r["C22"]) == 0)
								r["C22"] = string.Empty;
						}
						else
						{
							r["C22"] = string.Empty;
						}
					}

					//一般用普通償却計算
					if (r["C22"].ToString() != string.Empty)
					{
						// C24 is C22 less C23, floored at 0. It is left blank whenever C22 is
						// blank, and that blank in turn decides C31.
						r["C24"] = Utility.NegativeToZero(HojinUtility.ConvDeci(r["C22"]) - HojinUtility.ConvDeci(r["C23"]));

						if (HojinUtility.ConvDeci(r["C24"]) == 0)
							r["C24"] = string.Empty;
					}
					else
					{
						r["C24"] = string.Empty;
					}

					//税務用 雑益償却
					//取得価額按分の場合は「取得価額×厚生労働大臣による管理道具の償却率」
					if ((FieldAttribute)r["A_C28"] == FieldAttribute.AUTO)
					{
						if (r["C26"].ToString() != string.Empty && r["C27"].ToString() != string.Empty)
						{
							r["C28"] = Utility.RoundDown(HojinUtility.ConvDeci(r["C26"]) * HojinUtility.ConvDeci(r["C27"]) / 100, -2);

							if (HojinUtility.ConvDeci(r["C28"]) == 0)
								r["C28"] = string.Empty;
						}
						else
						{
							r["C28"] = string.Empty;
						}
					}

					//税務用普通償却計算
					if (r["C28"].ToString() != string.Empty)
					{
						// This mirrors the C24 step on the tax side: C30 is C28 less C29, floored
						// at 0, and blank when C28 is blank.
						r["C30"] = Utility.NegativeToZero(HojinUtility.ConvDeci(r["C28"]) - HojinUtility.ConvDeci(r["C29"]));

						if (HojinUtility.ConvDeci(r["C30"]) == 0)
							r["C30"] = string.Empty;
					}
					else
					{
						r["C30"] = string.Empty;
					}

					//償却超過額当期認容額（税務用）
					if (r["C30"].ToString() != string.Empty)
					{
						// C31 is how far the tax-side C30 exceeds the general C24. For example,
						// C30=300,000 and C24=250,000 give 50,000. It becomes blank when C30 is
						// not above C24.
						r["C31"] = Utility.NegativeToZero(HojinUtility.ConvDeci(r["C30"]) - HojinUtility.ConvDeci(r["C24"]));

						if (HojinUtility.ConvDeci(r["C31"]) == 0)
							r["C31"] = string.Empty;
					}
					else
					{
						r["C31"] = string.Empty;
					}

					//税務用償却費計
					r["C32"] = HojinUtility.ConvDeci(r["C24"]) + HojinUtility.ConvDeci(r["C31"]);

					if (HojinUtility.ConvDeci(r["C32"]) == 0)
                        r["C32"] = string.Empty;

                    //特別償却準備金積立額基礎額
					if ((FieldAttribute)r["A_C33"] == FieldAttribute.AUTO)
					{
						// The base for C33 is C26 when it is non-zero, otherwise C20. It takes
						// 0.35 of that base, rounded down, capped at C32. For example, with C26=0,
						// C20=1,000,000 and C32=300,000, the result is min(350,000, 300,000) =
						// 300,000.
						if (HojinUtility.ConvDeci(r["C26"]) == 0)
						{
							r["C33"] = Math.Min(Utility.RoundDown(HojinUtility.ConvDeci(r["C20"]) * (decimal)0.35, -2), HojinUtility.ConvDeci(r["C32"]));

							if (HojinUtility.ConvDeci(r["C33"]) == 0)
								r["C33"] = string.Empty;
						}
						else
						{
							r["C33"] = Math.Min(Utility.RoundDown(HojinUtility.ConvDeci(r["C26"]) * (decimal)0.35, -2), HojinUtility.ConvDeci(r["C32"]));

							if (HojinUtility.ConvDeci(r["C33"]) == 0)
								r["C33"] = string.Empty;
						}
					}

					//特別償却準備金積立額
					r["C35"]= Math.Min(HojinUtility.ConvDeci(r["C24"]), HojinUtility.ConvDeci(r["C33"]));

					// C35 is the smaller of C24 and C33. Like the other results, it is blanked
					// rather than stored as 0.
					if (HojinUtility.ConvDeci(r["C35"]) == 0)
						r["C35"] = string.Empty;

					//特別償却準備金取崩額
					r["C37"] = System.Convert.ToString(HojinUtility.ConvDeci(r["C33"]) - HojinUtility.ConvDeci(r["C35"]));

					// C37 is stored as the string form of C33 minus C35. It is not floored, so it
					// keeps any negative difference.
					if (HojinUtility.ConvDeci(r["C37"]) == 0)
						r["C37"] = string.Empty;

					//減価償却費計算表申告調整額
					if (HojinUtility.ConvDeci(r["C38"]) != 0)
					{
						// C40 and C42 are the two one-sided differences between C35 and C38, so at
						// most one of them is non-zero. For example, C35=300,000 and C38=200,000
						// give C40=100,000 and leave C42 blank. Both are blank when C38 is zero.
						r["C40"]= Utility.NegativeToZero(HojinUtility.ConvDeci(r["C35"]) - HojinUtility.ConvDeci(r["C38"]));

						if (HojinUtility.ConvDeci(r["C40"]) == 0)
							r["C40"] = string.Empty;
					}
					else
					{
						r["C40"] = string.Empty;
					}

					//特別償却不足額
					if (HojinUtility.ConvDeci(r["C38"]) != 0)
					{
						r["C42"]= Utility.NegativeToZero(HojinUtility.ConvDeci(r["C38"]) - HojinUtility.ConvDeci(r["C35"]));

						if (HojinUtility.ConvDeci(r["C42"]) == 0)
							r["C42"] = string.Empty;
					}
					else
					{
						r["C42"] = string.Empty;
					}

					//特別償却起算額
					if (HojinUtility.ConvDeci(r["C43"]) != 0)
					{
						// C45 and C47 pair up in the same way, comparing C37 with C43. Both are
						// blank when C43 is zero.
						r["C45"]= Utility.NegativeToZero(HojinUtility.ConvDeci(r["C37"]) - HojinUtility.ConvDeci(r["C43"]));

						if (HojinUtility.ConvDeci(r["C45"]) == 0)
							r["C45"] = string.Empty;
					}
					else
					{
						r["C45"] = string.Empty;
					}

					//減価償却費計算表認容額
					if (HojinUtility.ConvDeci(r["C43"]) != 0)
					{
						r["C47"] = Utility.NegativeToZero(HojinUtility.ConvDeci(r["C43"]) - HojinUtility.ConvDeci(r["C37"]));

						if (HojinUtility.ConvDeci(r["C47"]) == 0)
							r["C47"] = string.Empty;
					}
					else
					{
						r["C47"] = string.Empty;
					}

					//集計
					D["H06040_T_1_1_1"].C += (decimal)r["C39"];

					// T_1_1_1 adds C39 and falls back to C34 only when C39 is zero. T_1_1_2 does
					// the same with C44 and C36. These columns must hold boxed decimals, not
					// strings, for the casts.
					if ((decimal)r["C39"] == 0)
						D["H06040_T_1_1_1"].C += (decimal)r["C34"];

					D["H06040_T_1_1_2"].C += (decimal)r["C44"];

					if ((decimal)r["C44"] == 0)
						D["H06040_T_1_1_2"].C += (decimal)r["C36"];

					// C41 and C46 are added directly, without any fallback.
					D["H06040_T_1_1_3"].C += (decimal)r["C41"];
					D["H06040_T_1_1_4"].C += (decimal)r["C46"];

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
			D_["H06040_T_1_1_1"].C = 0;
			D_["H06040_T_1_1_2"].C = 0;
			D_["H06040_T_1_1_3"].C = 0;
			D_["H06040_T_1_1_4"].C = 0;
		}
	}
}
