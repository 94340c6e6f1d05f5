/*
 * Fills the income-tax credit columns of every C200001 row, but only when X_SHINKOKUKBNkubunCD is
 * 27. Each target column is recomputed only when Utility.DataFieldInputCheck passes for it.
 * Otherwise its stored value is kept and still feeds the later steps, so the order of the steps
 * matters. The first region derives C225 from C219 and the ratio C217/C218. The second works out
 * the day-based credits C258 to C265, the month count C205 and the carried amounts, ending in
 * C215.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Hand.Fendevio.Lambda;
using Hand.Fendevio.Athena.DenshiMaster2;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 所得税額等の控除に関する明細を計算する
    /// </summary>
    public class CalculateC20300 : ICalculate
    {
        public string FormName
        {
            get { return "C20300"; }
        }

        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
                //--------------------------------------------------
                // 本画面計算処理
				//--------------------------------------------------
				if (D["X_SHINKOKUKBNkubunCD"].I != 27)
                {
					return;
				}

                //－－－－－－－－－－－－－－－－－－－－
                // 以下は表示されているカウント数分の処理を行う
                for (int i = 0; i < D.T.Tables["C200001"].Rows.Count; i++)
                {
                    DataRow Drow = D.T.Tables["C200001"].Rows[i];

                    Drow.BeginEdit();

					#region 源泉徴収等に係る控除所得税額の計算
					// C219:源泉徴収等に係る控除所得税額（法人税額相当分）
					bool calc_flg = (Drow["C97"].ToString() == "要") && (D["CKYOTU_T_6_1_3"].S == "要");
                    if (Utility.DataFieldInputCheck(Drow, "C219"))
                    {
                        if (calc_flg)
                        {
                            // Takes C31 when C27 is nonzero, else C30.
                            Drow["C219"] = (decimal)Drow["C27"] != 0 ? (decimal)Drow["C31"] : (decimal)Drow["C30"];
                        }
                        else
                        {
                            Drow["C219"] = 0;
                        }
					}

					// C217;源泉徴収等に係る控除対象所得税額の計算（分子）
					if (Utility.DataFieldInputCheck(Drow, "C217"))
					{
						// C217 and C218 depend on C219, so they must follow it. When C219 is 0
						// both become 0, which sends C224 down the zero-denominator branch.
						Drow["C217"] = (D["CKYOTU_T_6_1_3"].S == "要" && (decimal)Drow["C219"] != 0) ?
							D["K01000_T_1_1_34"].C : 0;
					}

					// C218:源泉徴収等に係る控除対象所得税額の計算（分母）
					if (Utility.DataFieldInputCheck(Drow, "C218"))
					{
						Drow["C218"] = (D["CKYOTU_T_6_1_3"].S == "要" && (decimal)Drow["C219"] != 0) ?
							D["K01000_T_1_1_35"].C : 0;
					}

					// C223：法人税額相当分
					if (Utility.DataFieldInputCheck(Drow, "C223"))
					{
						Drow["C223"] = (decimal)Drow["C219"] - (decimal)Drow["C266"] - (decimal)Drow["C220"]
							- (decimal)Drow["C221"] - (decimal)Drow["C222"];
						// Only a positive difference goes through RoundDown; a zero or negative
						// result is stored unrounded.
						if (0.0M < (decimal)Drow["C223"])
						{
							Drow["C223"] = Utility.RoundDown((decimal)Drow["C223"], 2);
						}
					}

					// C224:源泉徴収等に係る控除対象所得税額 = 源泉徴収額 x C217 / C218
					if (Utility.DataFieldInputCheck(Drow, "C224"))
					{
						if ((decimal)Drow["C218"] != 0)
						{
							// Example: C219 = 1000, C217 = 3 and C218 = 4 give 750. A ratio above
							// one, such as 5/4, yields 1250, which Math.Min caps at C219. A zero
							// C218 takes the whole C219.
							Drow["C224"] = Math.Min(Utility.RoundDown(((decimal)Drow["C219"]
								* (decimal)Drow["C217"]) / (decimal)Drow["C218"], 0), (decimal)Drow["C219"]);
						}
						else
						{
							Drow["C224"] = Drow["C219"];
						}

					}

					// C225:法人税額から控除を受けるべき金額
					if (Utility.DataFieldInputCheck(Drow, "C225"))
					{
						Drow["C225"] = (decimal)Drow["C223"] - (decimal)Drow["C224"];
					}
					#endregion

					#region 法人税額から控除を受けるべき金額に係る控除額の計算
					// C258～C265:日数計算の控除額計算
					decimal kojo_gaku_goukei = 0;
                    // There are eight slots. For k = 0, credit C258 is C250 times rate C234 over
                    // 12, and so on up to C265 from C257 and C241. Slots whose A_ attribute is
                    // jukushibikikaeosi or dispOnly keep their stored value, yet every slot still
                    // adds into kojo_gaku_goukei.
                    for (int k = 0; k <= 7; k++)
                    {
                        string kojogaku_col = "C" + Convert.ToString(258 + k);
                        string dict_col = "C" + Convert.ToString(250 + k);
                        string ritsu_col = "C" + Convert.ToString(234 + k);
						if ((FieldAttribute)Drow["A_" + kojogaku_col] != FieldAttribute.jukushibikikaeosi
							&& (FieldAttribute)Drow["A_" + kojogaku_col] != FieldAttribute.dispOnly)
						{
							Drow[kojogaku_col] = Utility.RoundDown((decimal)Drow[dict_col]
	                            * Convert.ToDecimal(Drow[ritsu_col]) / 12, 2);
						}
						kojo_gaku_goukei += (decimal)Drow[kojogaku_col];
                    }

                    // C201：次①②の合計額
                    if (Utility.DataFieldInputCheck(Drow, "C201"))
                    {
                        // A negative C225 becomes 0 after rounding.
                        Drow["C201"] = Utility.NegativeToZero(Utility.RoundDown((decimal)Drow["C225"], 2));
                    }

                    // C202：合計額のうち
                    if (Utility.DataFieldInputCheck(Drow, "C202"))
                    {
                        if (D["K01000_T_1_1_11"].C != 0)
                        {
                            // Example: C201 = 1200 with K01000_T_1_1_11 = 12 gives 600. A zero
                            // divisor gives 0 instead of dividing.
                            Drow["C202"] = Utility.RoundDown(((decimal)Drow["C201"] * 6) / D["K01000_T_1_1_11"].C, 2);
                        }
                        else
                        {
                            Drow["C202"] = 0;
                        }
                    }

                    // C203：控除限度額
                    Drow["C203"] = Utility.RoundDown((decimal)Drow["C203"], 2);

                    // C204：C202からC203を差し引いた額
                    if (Utility.DataFieldInputCheck(Drow, "C204"))
                    {
                        // C203 was re-rounded just above on every pass, with no input check,
                        // before it is subtracted here.
                        Drow["C204"] = (decimal)Drow["C202"] - (decimal)Drow["C203"];
                    }

					// C205：C10の月数
					if (Utility.DataFieldInputCheck(Drow, "C205"))
					{
						Drow["C205"] = 0;
						if (calc_flg)
						{
							if ((int)Drow["C9"] == 1)
							{
								Drow["C205"] = 6;
							}
							else
							{
								// The span from (C11, C12) to (C14, C15), with the first of each
								// pair weighted by 12; for example, (5, 4) to (5, 9) gives 5. It
								// gains 1 when C13 is 1 and C14/C15/C16 is a last day per
								// IsYMLastDay_Wareki. It loses 1 when C13 is not 1, that date is
								// not a last day, and C13 exceeds C16 + 1.
								int cnt = ((int)Drow["C14"] - (int)Drow["C11"]) * 12 + ((int)Drow["C15"] - (int)Drow["C12"]);

								if (((int)Drow["C13"] == 1) &&
									Utility.IsYMLastDay_Wareki((int)Drow["C14"], (int)Drow["C15"], (int)Drow["C16"]))
								{
									cnt++;
								}
								if (((int)Drow["C13"] != 1) &&
									!Utility.IsYMLastDay_Wareki((int)Drow["C14"], (int)Drow["C15"], (int)Drow["C16"]) &&
									((int)Drow["C13"] > (int)Drow["C16"] + 1))
								{
									cnt--;
								}
								// A zero span becomes 1 and a negative span becomes 0. The zero
								// check runs first, so the order only affects a result of 0.
								if (cnt == 0)
								{
									cnt = 1;
								}
								if (cnt < 0)
								{
									cnt = 0;
								}
								// The count is capped at C10 once it exceeds C10; C9 equal to
								// 1 skips all of this and uses 6.
								Drow["C205"] = (decimal)Drow["C10"] >= cnt ? cnt : (decimal)Drow["C10"];
							}
						}
					}

					// C206：所得税額の控除限度額
					if (Utility.DataFieldInputCheck(Drow, "C206"))
					{
						Drow["C206"] = calc_flg ? (decimal)Drow["C39"] : 0;
					}

					// C207：所得税の額から控除された金額の合計
					if (Utility.DataFieldInputCheck(Drow, "C207"))
					{
						if (calc_flg)
						{
							// A nonzero sum of the eight day-based credits wins. Only when that
							// sum is 0 is C206 × C205 / 12 used, for example 1200 × 6 / 12 = 600.
							Drow["C207"] = kojo_gaku_goukei != 0 ? kojo_gaku_goukei :
								Utility.RoundDown((decimal)Drow["C206"] * Convert.ToDecimal(Drow["C205"]) / 12, 2);
						}
						else
						{
							Drow["C207"] = 0;
						}
					}

					// C208：控除しきれない金額
					if (Utility.DataFieldInputCheck(Drow, "C208"))
                    {
                        Drow["C208"] = (decimal)Drow["C204"] + (decimal)Drow["C207"];
                    }

                    // C209：翌期へ繰越される金額
                    if (Utility.DataFieldInputCheck(Drow, "C209"))
                    {
                        // C209 to C212 copy C46, C7, C48 and C8 through their string form, and the
                        // target column's type does the conversion.
                        Drow["C209"] = Drow["C46"].ToString();
                    }

                    // C210：　　当期中に再翌期へ繰越される金額
                    if (Utility.DataFieldInputCheck(Drow, "C210"))
                    {
                        Drow["C210"] = Drow["C7"].ToString();
                    }

                    // C211：翌期へ繰り越される金額
                    if (Utility.DataFieldInputCheck(Drow, "C211"))
                    {
                        Drow["C211"] = Drow["C48"].ToString();
                    }

                    // C212：　　当期中に再翌期へ繰り越される金額
                    if (Utility.DataFieldInputCheck(Drow, "C212"))
                    {
                        Drow["C212"] = Drow["C8"].ToString();
                    }

                    // C213：翌期へ繰り越される控除税額
                    if (Utility.DataFieldInputCheck(Drow, "C213"))
                    {
                        Drow["C213"] = (decimal)Drow["C54"];
                    }

                    // C214：当期中に再翌期へ繰り越される控除税額
                    if (Utility.DataFieldInputCheck(Drow, "C214"))
                    {
                        Drow["C214"] = (decimal)Drow["C55"];
                    }

					// C215：控除しきれなかった金額
					if (Utility.DataFieldInputCheck(Drow, "C215"))
					{
						// C213 and C214 are unboxed as int, so both columns must hold boxed int
						// values when this line runs.
						Drow["C215"] = (int)Drow["C213"] + (int)Drow["C214"];
					}
					#endregion

					Drow.EndEdit();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
