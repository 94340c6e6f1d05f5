/*
 * Fills the CKKISO form items in the DataManager from the per-office rows of table CJIGYO1 and
 * from other form items. Calculate works strictly top to bottom, because later steps read items
 * set earlier. It sums office amounts into the T_1_1 totals and marks each total as 該当 or 非該当 by
 * comparing it with prefecture or city subtotals from the private helpers. It then counts the
 * digits of the totals and splits taxable income into bands. Each band is divided by a total,
 * using the digit counts. The static predicates at the end only read flags that Calculate wrote,
 * so they give meaningful answers only after Calculate has run.
 */
using System;
using System.Data;

using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
	/// <summary>
	/// 6.課税標準額等の計算に関する明細書　計算処理クラス
	/// </summary>
	public class CalculateCKKISO : ICalculate
	{
		#region public
		#region プロパティ

		/// <summary>
		/// フォーム名を取得します
		/// </summary>
		public string FormName { get { return "CKKISO"; } }

		#endregion
		#region コンストラクタ
		#endregion
		#region メソッド

		/// <summary>
		/// 指定したデータマネージャで計算を実行します
		/// </summary>
		/// <param name="D">データマネージャ</param>
		/// <param name="eventArgs_">イベント</param>
		public void Calculate(DataManager D, System.EventArgs eventArgs_)
		{
			// The order of the regions matters: the T_1_1 totals feed the flags, the digit counts
			// and every divisor in the adjustment section, and the T_3_1 bands must exist before
			// they are divided.
			try
			{
				#region 課税標準の法人税額の計算

				// 事業所ごとの金額の集計
				int ChuSyotoku = 0;
				// The casts below unbox, so each cell must hold exactly the cast type. C7, C9 and
				// C10 must be int and C11 must be decimal, which is why only C11 is summed as
				// decimal.
				int NaiHanniShotoku = 0;
				int KeiEigyoKeno = 0;
				decimal ChoEigyoShotoku = 0;
				foreach ( DataRow dr in D.T.Tables["CJIGYO1"].Rows )
				{
					try
					{
						// A row is skipped when C3 is empty or parses to 0. If C3 is not numeric,
						// or a cell has another type, the empty catch skips the rest of that row,
						// but any amounts already added from that row stay in the sums.
						if ( dr["C3"].ToString() != "" && int.Parse( dr["C3"].ToString() ) != 0 )
						{
							ChuSyotoku += ( int ) dr["C7"];
							NaiHanniShotoku += ( int ) dr["C9"];
							ChoEigyoShotoku += ( decimal ) dr["C11"];
							KeiEigyoKeno += ( int ) dr["C10"];
						}
					}
					catch
					{
					}
				}
				// The T_1_1_2 total comes from C11 only when CKYOTU_T_3_1_2 is 2, and from C9
				// otherwise. In the C9 case the int sum is widened to decimal by the conditional
				// expression.
				D["CKKISO_T_1_1_1"].I = ChuSyotoku;
				D["CKKISO_T_1_1_2"].C = ( D["CKYOTU_T_3_1_2"].C != 2 ) ? NaiHanniShotoku : ChoEigyoShotoku;
				D["CKKISO_T_1_1_3"].I = KeiEigyoKeno;

				//各項目の「該当・非該当」「一致・不一致」判断
				if ( D["CKKISO_T_1_1_1"].C == 0 )
				{
					// A total of zero is never applicable. Otherwise the flag is 非該当 only when the
					// whole total lies in one prefecture group and CKYOTU_T_9_1_1 is not 1. For
					// example, C7 of 300 in code 13 and 200 in code 14 gives a group sum of 300,
					// which is not 500, so the flag is 該当.
					D["CKKISO_T_1_1_4"].S = "非該当";
				}
				else if ( D["CKKISO_T_1_1_1"].C == GetKenSumCjigyo( D, "C7", false ) &&
						D["CKYOTU_T_9_1_1"].I != 1 )
				{
					D["CKKISO_T_1_1_4"].S = "非該当";
				}
				else
				{
					D["CKKISO_T_1_1_4"].S = "該当";
				}

				if ( D["CKKISO_T_1_1_2"].C == 0 )
				{
					D["CKKISO_T_1_1_5"].S = "非該当";
				}
				else if ( D["CKYOTU_T_3_1_2"].C != 2 )
				{
					// For C9, C10 and C11 the group sum treats codes 48 and 49 as one prefecture.
					// The C7 check above does not.
					if ( D["CKKISO_T_1_1_2"].C == GetKenSumCjigyo( D, "C9", true ) )
					{
						D["CKKISO_T_1_1_5"].S = "非該当";
					}
					else
					{
						D["CKKISO_T_1_1_5"].S = "該当";
					}
				}
				else
				{
					if ( D["CKKISO_T_1_1_2"].C == GetKenSumCjigyo( D, "C11", true ) )
					{
						D["CKKISO_T_1_1_5"].S = "非該当";
					}
					else
					{
						D["CKKISO_T_1_1_5"].S = "該当";
					}
				}

				if ( D["CKKISO_T_1_1_3"].C == 0 )
				{
					D["CKKISO_T_1_1_6"].S = "非該当";
				}
				else if ( D["CKKISO_T_1_1_3"].C == GetKenSumCjigyo( D, "C10", true ) )
				{
					D["CKKISO_T_1_1_6"].S = "非該当";
				}
				else
				{
					D["CKKISO_T_1_1_6"].S = "該当";
				}

				if ( D["CKKISO_T_1_1_1"].C == 0)
				{
					// This is the same test at city level: the subtotal is taken over rows sharing
					// both C3 and C5, or over all code-48 rows, and it is gated by CKYOTU_T_9_1_2.
					D["CKKISO_T_1_1_7"].S = "非該当";
				}
				else if ( D["CKKISO_T_1_1_1"].C == GetCitySumCjigyo( D, "C7" ) &&
						D["CKYOTU_T_9_1_2"].I != 1 )
				{
					D["CKKISO_T_1_1_7"].S = "非該当";
				}
				else
				{
					D["CKKISO_T_1_1_7"].S = "該当";
				}

				if ( D["CKKISO_T_1_1_2"].C == 0)
				{
					// When either total is zero there is nothing to compare, so the exception
					// value is set. Otherwise the first prefecture code holding a nonzero C9 (or
					// C11) is compared with the first one holding a nonzero C10, with 49 counted
					// as 48.
					D["CKKISO_T_1_1_8"].S = "例外不一致";
				}
				else if ( D["CKKISO_T_1_1_3"].C == 0)
				{
					D["CKKISO_T_1_1_8"].S = "例外不一致";
				}
				else if ( D["CKYOTU_T_3_1_2"].C != 2 )
				{
					D["CKKISO_T_1_1_8"].S =
						isSameKen( GetFirstKenCode( D, "C9" ),
								GetFirstKenCode( D, "C10" ), true ) ? "一致":"不一致";
				}
				else
				{
					D["CKKISO_T_1_1_8"].S =
						isSameKen( GetFirstKenCode( D, "C11" ),
								GetFirstKenCode( D, "C10" ), true ) ? "一致" : "不一致";
				}

				#region 年800万円以下の所得の金額の計算

				// 調整所得金額が10兆以上
				if ( D["CKKISO_T_1_1_1"].C >= 1000000000000 )
				{
					// This sets the digit count of the T_1_1_1 total, capped at 13. For example,
					// 8,500,000 is at least 1,000,000, giving 7. Zero or a negative total falls
					// through to 1.
					D["CKKISO_T_2_1_1"].C = 13;
				}

				// 調整所得金額が1兆以上
				else if ( D["CKKISO_T_1_1_1"].C >= 100000000000 )
				{
					D["CKKISO_T_2_1_1"].C = 12;
				}

				// 調整所得金額が1000億以上
				else if ( D["CKKISO_T_1_1_1"].C >= 10000000000 )
				{
					D["CKKISO_T_2_1_1"].C = 11;
				}

				// 調整所得金額が100億以上
				else if ( D["CKKISO_T_1_1_1"].C >= 1000000000 )
				{
					D["CKKISO_T_2_1_1"].C = 10;
				}

				// 調整所得金額が10億以上
				else if ( D["CKKISO_T_1_1_1"].C >= 100000000 )
				{
					D["CKKISO_T_2_1_1"].C = 9;
				}

				// 調整所得金額が1億以上
				else if ( D["CKKISO_T_1_1_1"].C >= 10000000 )
				{
					D["CKKISO_T_2_1_1"].C = 8;
				}

				// 調整所得金額が1000万以上
				else if ( D["CKKISO_T_1_1_1"].C >= 1000000 )
				{
					D["CKKISO_T_2_1_1"].C = 7;
				}

				// 調整所得金額が100万以上
				else if ( D["CKKISO_T_1_1_1"].C >= 100000 )
				{
					D["CKKISO_T_2_1_1"].C = 6;
				}

				// 調整所得金額が10万以上
				else if ( D["CKKISO_T_1_1_1"].C >= 10000 )
				{
					D["CKKISO_T_2_1_1"].C = 5;
				}

				// 調整所得金額が1万以上
				else if ( D["CKKISO_T_1_1_1"].C >= 1000 )
				{
					D["CKKISO_T_2_1_1"].C = 4;
				}

				// 調整所得金額が1000以上
				else if ( D["CKKISO_T_1_1_1"].C >= 100 )
				{
					D["CKKISO_T_2_1_1"].C = 3;
				}

				// 調整所得金額が100以上
				else if ( D["CKKISO_T_1_1_1"].C >= 10 )
				{
					D["CKKISO_T_2_1_1"].C = 2;
				}

				// 調整所得金額が100未満
				else
				{
					D["CKKISO_T_2_1_1"].C = 1;
				}

				// 年800万円以下の所得の金額
				if ( D["CKKISO_T_1_1_1"].C != 0 )
				{
					// The zero check avoids a decimal DivideByZeroException. The second RoundDown
					// argument is the negated digit count, so a 7-digit total passes -7.
					D["CKKISO_T_2_1_2"].C =
						Utility.RoundDown( D["CKYOTU_T_1_1_7"].C / D["CKKISO_T_1_1_1"].C,
						-1 * Convert.ToInt32( D["CKKISO_T_2_1_1"].C ) );
				}
				else
				{
					D["CKKISO_T_2_1_2"].C = 0;
				}

				#endregion

				#region 申告納税による法人税額の計算

				// 課税標準となる所得金額
				if ( IsVisibleC06500( D ) )
				{
					// Taxable income comes from the C06500 form only when its MainMenu entry is
					// marked visible. Otherwise it comes from CKYOTU_T_2_1_7.
					D["CKKISO_T_3_1_1"].C = D["C06500_T_1_1_33"].C;
				}
				else
				{
					D["CKKISO_T_3_1_1"].C = D["CKYOTU_T_2_1_7"].C;
				}

				// 軽減税率対象所得金額
				if ( D["CKYOTU_T_3_1_1"].C == 1 )
				{
					// This band applies only when CKYOTU_T_3_1_1 is 1. For example, K01000_T_3_1_1
					// = 6 gives 4,000,000 × 6 / 12 = 2,000,000. With income of 1,500,000 the band
					// is the smaller value, 1,500,000, and a negative result is floored at 0.
					D["CKKISO_T_3_1_2"].C = Utility.NegativeToZero(
						Math.Min( Utility.RoundDown( 4000000 * D["K01000_T_3_1_1"].C / 12, 0 ),
								D["CKKISO_T_3_1_1"].C ) );
				}
				else
				{
					D["CKKISO_T_3_1_2"].C = 0;
				}

				// 軽減税率対象所得金額（1円未満切捨て）
				D["CKKISO_T_3_1_3"].C = Utility.RoundDown( D["CKKISO_T_3_1_2"].C, 3 );

				// 中小法人等軽減対象所得金額
				if ( D["CKYOTU_T_3_1_1"].C == 1 )
				{
					// The cap depends on the business-tax category. For example, with
					// K01000_T_3_1_1 = 12, income 10,000,000 and T_3_1_2 = 4,000,000, this is
					// min(8,000,000 − 4,000,000, 6,000,000) = 4,000,000. Any category not listed
					// gets 0.
					if ( D["CKYOTU_T_6_1_1"].S == JigyozeiKubun.その他の法人.ToString() ||
						D["CKYOTU_T_6_1_1"].S == JigyozeiKubun.外形標準課税法人.ToString() )
					{
						D["CKKISO_T_3_1_4"].C = Utility.NegativeToZero(
							Math.Min( Utility.RoundDown( 8000000 * D["K01000_T_3_1_1"].C / 12 - D["CKKISO_T_3_1_2"].C, 0 ),
									D["CKKISO_T_3_1_1"].C - D["CKKISO_T_3_1_2"].C ) );
					}
					else if ( D["CKYOTU_T_6_1_1"].S == JigyozeiKubun.特別法人.ToString() )
					{
						// This category has no cap and takes the whole income left after T_3_1_2.
						D["CKKISO_T_3_1_4"].C = Utility.NegativeToZero(
							D["CKKISO_T_3_1_1"].C - D["CKKISO_T_3_1_2"].C );
					}
					else if ( D["CKYOTU_T_6_1_1"].S == JigyozeiKubun.特定の協同組合等.ToString() )
					{
						// This is the same formula with a 1,000,000,000 base instead of 8,000,000.
						D["CKKISO_T_3_1_4"].C = Utility.NegativeToZero(
							Math.Min( Utility.RoundDown( 1000000000 * D["K01000_T_3_1_1"].C / 12 - D["CKKISO_T_3_1_2"].C, 0 ),
									D["CKKISO_T_3_1_1"].C - D["CKKISO_T_3_1_2"].C ) );
					}
					else
					{
						D["CKKISO_T_3_1_4"].C = 0;
					}
				}
				else
				{
					D["CKKISO_T_3_1_4"].C = 0;
				}

				// 中小法人等軽減対象所得金額（1円未満切捨て）
				D["CKKISO_T_3_1_5"].C = Utility.RoundDown( D["CKKISO_T_3_1_4"].C, 3 );

				// 一範囲内留保金額
				if ( D["CKYOTU_T_3_1_1"].C == 1 )
				{
					// The first retained amount is what remains after both bands. Continuing the
					// example, 10,000,000 − 4,000,000 − 4,000,000 = 2,000,000. It is zero whenever
					// the split does not apply.
					D["CKKISO_T_3_1_6"].C = Utility.NegativeToZero(
						Utility.RoundDown( D["CKKISO_T_3_1_1"].C - D["CKKISO_T_3_1_2"].C - D["CKKISO_T_3_1_4"].C, 3 ) );
				}
				else
				{
					D["CKKISO_T_3_1_6"].C = 0;
				}

				// 二範囲内留保金額
				if ( D["CKYOTU_T_3_1_1"].C == 1 )
				{
					D["CKKISO_T_3_1_7"].C = 0;
				}
				else
				{
					// Without the split, the whole taxable income goes into the second retained
					// amount. With the split it is zero, so only one of T_3_1_6 and T_3_1_7 is
					// nonzero.
					D["CKKISO_T_3_1_7"].C = Utility.NegativeToZero(
						Utility.RoundDown( D["CKKISO_T_3_1_1"].C, 3 ) );
				}

				// 外形標準課税法人の金額（申告金額）
				D["CKKISO_T_3_1_8"].C = ( D["CKYOTU_T_6_1_1"].S == JigyozeiKubun.外形標準課税法人.ToString() ) ?
					Utility.NegativeToZero( Utility.RoundDown( D["C06520_T_1_1_10"].C, 3 ) ) : 0;

				// 外形標準課税法人の金額（更正金額）
				D["CKKISO_T_3_1_9"].C = ( D["CKYOTU_T_6_1_1"].S == JigyozeiKubun.外形標準課税法人.ToString() ) ?
					Utility.NegativeToZero( Utility.RoundDown( D["C06520_T_1_2_9"].C, 3 ) ) : 0;

				// 法人　調整所得金額の桁数
				if ( D["CKKISO_T_1_1_2"].C >= 1000000000000 )
				{
					// This is the digit count of the T_1_1_2 total and gives the rounding digits
					// for the odd-numbered T_4_1 items, which divide by T_1_1_2.
					D["CKKISO_T_3_1_10"].C = 13;
				}
				else if ( D["CKKISO_T_1_1_2"].C >= 100000000000 )
				{
					D["CKKISO_T_3_1_10"].C = 12;
				}
				else if ( D["CKKISO_T_1_1_2"].C >= 10000000000 )
				{
					D["CKKISO_T_3_1_10"].C = 11;
				}
				else if ( D["CKKISO_T_1_1_2"].C >= 1000000000 )
				{
					D["CKKISO_T_3_1_10"].C = 10;
				}
				else if ( D["CKKISO_T_1_1_2"].C >= 100000000 )
				{
					D["CKKISO_T_3_1_10"].C = 9;
				}
				else if ( D["CKKISO_T_1_1_2"].C >= 10000000 )
				{
					D["CKKISO_T_3_1_10"].C = 8;
				}
				else if ( D["CKKISO_T_1_1_2"].C >= 1000000 )
				{
					D["CKKISO_T_3_1_10"].C = 7;
				}
				else if ( D["CKKISO_T_1_1_2"].C >= 100000 )
				{
					D["CKKISO_T_3_1_10"].C = 6;
				}
				else if ( D["CKKISO_T_1_1_2"].C >= 10000 )
				{
					D["CKKISO_T_3_1_10"].C = 5;
				}
				else if ( D["CKKISO_T_1_1_2"].C >= 1000 )
				{
					D["CKKISO_T_3_1_10"].C = 4;
				}
				else if ( D["CKKISO_T_1_1_2"].C >= 100 )
				{
					D["CKKISO_T_3_1_10"].C = 3;
				}
				else if ( D["CKKISO_T_1_1_2"].C >= 10 )
				{
					D["CKKISO_T_3_1_10"].C = 2;
				}
				else
				{
					D["CKKISO_T_3_1_10"].C = 1;
				}

				// 中小法人等軽減対象所得金額の桁数
				if ( D["CKKISO_T_1_1_3"].C >= 1000000000000 )
				{
					// This is the digit count of the T_1_1_3 total and is used only by the
					// even-numbered T_4_1 items, which divide by T_1_1_3.
					D["CKKISO_T_3_1_11"].C = 13;
				}
				else if ( D["CKKISO_T_1_1_3"].C >= 100000000000 )
				{
					D["CKKISO_T_3_1_11"].C = 12;
				}
				else if ( D["CKKISO_T_1_1_3"].C >= 10000000000 )
				{
					D["CKKISO_T_3_1_11"].C = 11;
				}
				else if ( D["CKKISO_T_1_1_3"].C >= 1000000000 )
				{
					D["CKKISO_T_3_1_11"].C = 10;
				}
				else if ( D["CKKISO_T_1_1_3"].C >= 100000000 )
				{
					D["CKKISO_T_3_1_11"].C = 9;
				}
				else if ( D["CKKISO_T_1_1_3"].C >= 10000000 )
				{
					D["CKKISO_T_3_1_11"].C = 8;
				}
				else if ( D["CKKISO_T_1_1_3"].C >= 1000000 )
				{
					D["CKKISO_T_3_1_11"].C = 7;
				}
				else if ( D["CKKISO_T_1_1_3"].C >= 100000 )
				{
					D["CKKISO_T_3_1_11"].C = 6;
				}
				else if ( D["CKKISO_T_1_1_3"].C >= 10000 )
				{
					D["CKKISO_T_3_1_11"].C = 5;
				}
				else if ( D["CKKISO_T_1_1_3"].C >= 1000 )
				{
					D["CKKISO_T_3_1_11"].C = 4;
				}
				else if ( D["CKKISO_T_1_1_3"].C >= 100 )
				{
					D["CKKISO_T_3_1_11"].C = 3;
				}
				else if ( D["CKKISO_T_1_1_3"].C >= 10 )
				{
					D["CKKISO_T_3_1_11"].C = 2;
				}
				else
				{
					D["CKKISO_T_3_1_11"].C = 1;
				}

				#endregion
				#endregion
				#region 調整後の法人税額の計算

				// 軽減税率対象所得金額
				if ( D["CKKISO_T_1_1_2"].C != 0 )
				{
					if ( D["CKYOTU_T_3_1_2"].C == 0 )
					{
						// Each band becomes a per-unit ratio over a total. When CKYOTU_T_3_1_2 is
						// 0 the band is halved before dividing. For example, a band of 2,000,000
						// over a total of 500 gives 1,000,000 / 500 = 2,000, rounded with -3.
						D["CKKISO_T_4_1_1"].C = Utility.RoundDown(
							Utility.RoundDown( D["CKKISO_T_3_1_3"].C / 2, 3 )
							/ D["CKKISO_T_1_1_2"].C,
							( int ) ( -1 * D["CKKISO_T_3_1_10"].C ) );
					}
					else
					{
						// For any other CKYOTU_T_3_1_2 value the band is divided whole by T_1_1_2.
						D["CKKISO_T_4_1_1"].C =
							Utility.RoundDown( D["CKKISO_T_3_1_3"].C / D["CKKISO_T_1_1_2"].C, ( int ) ( -1 * D["CKKISO_T_3_1_10"].C ) );
					}
				}
				else
				{
					D["CKKISO_T_4_1_1"].C = 0;
				}

				// 中小法人等軽減対象所得金額
				if ( D["CKKISO_T_1_1_3"].C != 0 )
				{
					if ( D["CKYOTU_T_3_1_2"].C == 0 )
					{
						// This reads T_3_1_3 as well, halved and divided by the T_1_1_3 total.
						D["CKKISO_T_4_1_2"].C =
							Utility.RoundDown( Utility.RoundDown( D["CKKISO_T_3_1_3"].C / 2, 3 )
							/ D["CKKISO_T_1_1_3"].C, ( int ) ( -1 * D["CKKISO_T_3_1_11"].C ) );
					}
					else
					{
						// The items over T_1_1_3 are filled only in the halving case. Every other
						// case leaves them zero.
						D["CKKISO_T_4_1_2"].C = 0;
					}
				}
				else
				{
					D["CKKISO_T_4_1_2"].C = 0;
				}

				// 軽減税率対象所得金額（２分）
				if ( D["CKKISO_T_1_1_2"].C != 0 )
				{
					if ( D["CKYOTU_T_3_1_2"].C == 0 )
					{
						D["CKKISO_T_4_1_3"].C =
							Utility.RoundDown( Utility.RoundDown( D["CKKISO_T_3_1_5"].C / 2, 3 )
							/ D["CKKISO_T_1_1_2"].C, ( int ) ( -1 * D["CKKISO_T_3_1_10"].C ) );
					}
					else
					{
						D["CKKISO_T_4_1_3"].C = Utility.RoundDown(
							D["CKKISO_T_3_1_5"].C / D["CKKISO_T_1_1_2"].C, ( int ) ( -1 * D["CKKISO_T_3_1_10"].C ) );
					}
				}
				else
				{
					D["CKKISO_T_4_1_3"].C = 0;
				}

				// 中小法人等軽減対象所得金額（２分）
				if ( D["CKKISO_T_1_1_3"].C != 0 )
				{
					if ( D["CKYOTU_T_3_1_2"].C == 0 )
					{
						D["CKKISO_T_4_1_4"].C =
							Utility.RoundDown( Utility.RoundDown( D["CKKISO_T_3_1_5"].C / 2, 3 )
							/ D["CKKISO_T_1_1_3"].C, ( int ) ( -1 * D["CKKISO_T_3_1_11"].C ) );
					}
					else
					{
						D["CKKISO_T_4_1_4"].C = 0;
					}
				}
				else
				{
					D["CKKISO_T_4_1_4"].C = 0;
				}

				// 率を適用する留保金額　年800万円以下の部分
				if ( D["CKKISO_T_1_1_2"].C != 0 )
				{
					if ( D["CKYOTU_T_3_1_2"].C == 0 )
					{
						D["CKKISO_T_4_1_5"].C =
							Utility.RoundDown( Utility.RoundDown( D["CKKISO_T_3_1_6"].C / 2, 3 )
							/ D["CKKISO_T_1_1_2"].C, ( int ) ( -1 * D["CKKISO_T_3_1_10"].C ) );
					}
					else
					{
						D["CKKISO_T_4_1_5"].C = Utility.RoundDown( D["CKKISO_T_3_1_6"].C /
							D["CKKISO_T_1_1_2"].C, ( int ) ( -1 * D["CKKISO_T_3_1_10"].C ) );
					}
				}
				else
				{
					D["CKKISO_T_4_1_5"].C = 0;
				}

				// 率を適用する留保金額　超える部分
				if ( D["CKKISO_T_1_1_3"].C != 0 )
				{
					if ( D["CKYOTU_T_3_1_2"].C == 0 )
					{
						D["CKKISO_T_4_1_6"].C =
							Utility.RoundDown( Utility.RoundDown( D["CKKISO_T_3_1_6"].C / 2, 3 )
							/ D["CKKISO_T_1_1_3"].C, ( int ) ( -1 * D["CKKISO_T_3_1_11"].C ) );
					}
					else
					{
						D["CKKISO_T_4_1_6"].C = 0;
					}
				}
				else
				{
					D["CKKISO_T_4_1_6"].C = 0;
				}

				// 課税標準額に対する法人税 (課税留保金額に係る法人税の額として計上される金額) 年800万円以下の部分
				if ( D["CKKISO_T_1_1_2"].C != 0 )
				{
					if ( D["CKYOTU_T_3_1_2"].C == 0 )
					{
						D["CKKISO_T_4_1_7"].C =
							Utility.RoundDown( Utility.RoundDown( D["CKKISO_T_3_1_7"].C / 2, 3 )
							/ D["CKKISO_T_1_1_2"].C, ( int ) ( -1 * D["CKKISO_T_3_1_10"].C ) );
					}
					else
					{
						D["CKKISO_T_4_1_7"].C = Utility.RoundDown(
							D["CKKISO_T_3_1_7"].C / D["CKKISO_T_1_1_2"].C, ( int ) ( -1 * D["CKKISO_T_3_1_10"].C ) );
					}
				}
				else
				{
					D["CKKISO_T_4_1_7"].C = 0;
				}

				// 課税標準額に対する法人税 (課税留保金額に係る法人税の額として計上される金額) 超える部分
				if ( D["CKKISO_T_1_1_3"].C != 0 )
				{
					if ( D["CKYOTU_T_3_1_2"].C == 0 )
					{
						D["CKKISO_T_4_1_8"].C =
							Utility.RoundDown( Utility.RoundDown( D["CKKISO_T_3_1_7"].C / 2, 3 )
							/ D["CKKISO_T_1_1_3"].C, ( int ) ( -1 * D["CKKISO_T_3_1_11"].C ) );
					}
					else
					{
						D["CKKISO_T_4_1_8"].C = 0;
					}
				}
				else
				{
					D["CKKISO_T_4_1_8"].C = 0;
				}

				// 課税標準額に対する法人税 (外形標準課税法人の金額（申告額）に係る法人税額として計上される金額) 年800万円以下の部分
				if ( D["CKKISO_T_1_1_2"].C != 0 )
				{
					if ( D["CKYOTU_T_3_1_2"].C == 0 )
					{
						D["CKKISO_T_4_1_9"].C =
							Utility.RoundDown( Utility.RoundDown( D["CKKISO_T_3_1_8"].C / 2, 3 )
							/ D["CKKISO_T_1_1_2"].C, ( int ) ( -1 * D["CKKISO_T_3_1_10"].C ) );
					}
					else
					{
						D["CKKISO_T_4_1_9"].C = Utility.RoundDown(
							D["CKKISO_T_3_1_8"].C / D["CKKISO_T_1_1_2"].C, ( int ) ( -1 * D["CKKISO_T_3_1_10"].C ) );
					}
				}
				else
				{
					D["CKKISO_T_4_1_9"].C = 0;
				}

				// 課税標準額に対する法人税 (外形標準課税法人の金額（申告額）に係る法人税額として計上される金額) 超える部分
				if ( D["CKKISO_T_1_1_3"].C != 0 )
				{
					if ( D["CKYOTU_T_3_1_2"].C == 0 )
					{
						D["CKKISO_T_4_1_10"].C =
							Utility.RoundDown( Utility.RoundDown( D["CKKISO_T_3_1_8"].C / 2, 3 )
							/ D["CKKISO_T_1_1_3"].C, ( int ) ( -1 * D["CKKISO_T_3_1_11"].C ) );
					}
					else
					{
						D["CKKISO_T_4_1_10"].C = 0;
					}
				}
				else
				{
					D["CKKISO_T_4_1_10"].C = 0;
				}

				// 課税標準額に対する法人税 (外形標準課税法人の金額（更正額）に係る法人税額として計上される金額) 年800万円以下の部分
				if ( D["CKKISO_T_1_1_2"].C != 0 )
				{
					if ( D["CKYOTU_T_3_1_2"].C == 0 )
					{
						D["CKKISO_T_4_1_11"].C =
							Utility.RoundDown( Utility.RoundDown( D["CKKISO_T_3_1_9"].C / 2, 3 )
							/ D["CKKISO_T_1_1_2"].C, ( int ) ( -1 * D["CKKISO_T_3_1_10"].C ) );
					}
					else
					{
						D["CKKISO_T_4_1_11"].C = Utility.RoundDown(
							D["CKKISO_T_3_1_9"].C / D["CKKISO_T_1_1_2"].C, ( int ) -D["CKKISO_T_3_1_10"].C );
					}
				}
				else
				{
					D["CKKISO_T_4_1_11"].C = 0;
				}

				// 課税標準額に対する法人税 (外形標準課税法人の金額（更正額）に係る法人税額として計上される金額) 超える部分
				if ( D["CKKISO_T_1_1_3"].C != 0 )
				{
					if ( D["CKYOTU_T_3_1_2"].C == 0 )
					{
						D["CKKISO_T_4_1_12"].C =
							Utility.RoundDown( Utility.RoundDown( D["CKKISO_T_3_1_9"].C / 2, 3 )
							/ D["CKKISO_T_1_1_3"].C, ( int ) ( -1 * D["CKKISO_T_3_1_11"].C ) );
					}
					else
					{
						D["CKKISO_T_4_1_12"].C = 0;
					}
				}
				else
				{
					D["CKKISO_T_4_1_12"].C = 0;
				}

				#endregion

				// 東京都特別区判定
				var countC3_48 = D.T.Tables["CJIGYO1"].Select( "C3 = '48'" );
				// The Select compares C3 with the string '48', and any match gives 有.
				D["CKKISO_T_5_1_1"].S = ( countC3_48.Length > 0 ) ? "有" : "無";

			}
			catch ( Exception ex )
			{
				throw ex;
			}
		}

		#endregion

		#endregion
		#region private

		#region メソッド

		/// <summary>
		/// 二つの県コードが同じ県を表すかどうかを判定します
		/// </summary>
		/// <param name="KenCode1_">県コード1</param>
		/// <param name="KenCode2_">県コード2</param>
		/// <param name="isSame48and49_">48と49を同じ県とみなす場合はtrue</param>
		/// <returns>同じ県の場合はtrue</returns>
		private bool isSameKen(string KenCode1_, string KenCode2_, bool isSame48and49_)
		{
			// When merging is requested, 49 is rewritten to 48 so that the two codes compare
			// equal. Other codes, including empty strings, are compared as given.
			if(isSame48and49_)
			{
				KenCode1_ = ("49" == KenCode1_) ? "48" : KenCode1_;
				KenCode2_ = ("49" == KenCode2_) ? "48" : KenCode2_;
			}

			return (KenCode1_ == KenCode2_) ? true : false;
		}

		private decimal GetKenSumCjigyo(DataManager D_, string colName_, bool isSame48and49_)
		{
			decimal ret = 0m;
			// The first row in VIEWIDX order with a nonzero value in the column fixes the
			// prefecture. If no row qualifies, the sum stays 0, which the callers' zero checks
			// already treat as 非該当.
			var cjigyo1rows = D_.T.Tables["CJIGYO1"].Select(colName_ + " <> 0", "VIEWIDX");
			if(cjigyo1rows.Length > 0)
			{
				var kencode = cjigyo1rows[0]["C3"].ToString();
				var concatKenCode = "";
				if(isSame48and49_)
				{
					if(kencode == "48" || kencode == "49")
					{
						// With merging, a first code of 48 or 49 sums rows of both codes.
						concatKenCode = " IN ('48', '49')";
					}
					else
					{
						concatKenCode = " = '" + kencode + "'";
					}
				}
				else
				{
					concatKenCode = " = '" + kencode + "'";
				}


				// The second Select drops the nonzero filter. This does not change the sum,
				// because zero rows add nothing.
				cjigyo1rows = D_.T.Tables["CJIGYO1"].Select(
					"C3 " + concatKenCode
				);

				foreach(DataRow rw in cjigyo1rows)
				{
					ret = ret + Convert.ToDecimal(rw[colName_]);
				}
			}

			return ret;
		}

		private decimal GetCitySumCjigyo(DataManager D_, string colName_)
		{
			decimal ret = 0m;
			var cjigyo1rows = D_.T.Tables["CJIGYO1"].Select(colName_ + " <> 0", "VIEWIDX");
			if(cjigyo1rows.Length > 0)
			{
				// For code 48 every code-48 row is summed whatever its C5. For any other code,
				// only rows matching both C3 and C5 of the first nonzero row are summed.
				var kencode = cjigyo1rows[0]["C3"].ToString();
				var concatKenAndCityCode = "";
				if(kencode == "48")
				{
					concatKenAndCityCode = " C3 = '48'";
				}
				else
				{
					concatKenAndCityCode = " C3 = '" + kencode + "' and C5 = '" + cjigyo1rows[0]["C5"].ToString() + "'";
				}

				cjigyo1rows = D_.T.Tables["CJIGYO1"].Select(
					concatKenAndCityCode
				);

				foreach(DataRow rw in cjigyo1rows)
				{
					ret = ret + Convert.ToDecimal(rw[colName_]);
				}
			}

			return ret;
		}

		private string GetFirstKenCode(DataManager D_, string colName_)
		{
			// This returns the C3 of the first row in VIEWIDX order with a nonzero value in the
			// column, or an empty string when no row qualifies.
			var cjigyo1rows = D_.T.Tables["CJIGYO1"].Select(colName_ + " <> 0", "VIEWIDX");
			if(cjigyo1rows.Length > 0)
			{
				return cjigyo1rows[0]["C3"].ToString();
			}
			else
			{
				return string.Empty;
			}
		}

		private bool IsVisibleC06500(DataManager D_)
		{
			// Only the first matching MainMenu row's VISIBLE value is read. With no match the
			// result is false.
			var rows = D_.T.Tables["MainMenu"].Select("ID = 'C06500' AND KUBUN = 'TIHOU'");
			return ( (rows.Length > 0) && (bool)rows[0]["VISIBLE"] );
		}

		/// <summary>
		/// 都道府県で分割法人であることを判定するメソッド
		/// </summary>
		/// <param name="d_">データマネージャ</param>
		public static bool IsBunkatuHojinPrefecture(DataManager d_)
		{
			// These predicates only read flags that Calculate wrote. The prefecture test is true
			// when any of the three prefecture flags is not 非該当.
			return d_["CKKISO_T_1_1_4"].S != "非該当" || d_["CKKISO_T_1_1_5"].S != "非該当" || d_["CKKISO_T_1_1_6"].S != "非該当";
		}

		/// <summary>
		/// 市町村で分割法人であることを判定するメソッド
		/// </summary>
		/// <param name="d_">データマネージャ</param>
		public static bool IsBunkatuHojinCity(DataManager d_)
		{
			// This is true when the city-level flag set from the C7 comparison is not 非該当.
			return d_["CKKISO_T_1_1_7"].S != "非該当";
		}

		/// <summary>
		/// 東京都特別区の有無を判定するメソッド
		/// </summary>
		/// <param name="d_">データマネージャ</param>
		public static bool IsExistTokyoTokubetuku(DataManager d_)
		{
			// This is true only when Calculate found at least one CJIGYO1 row with C3 equal to 48.
			return d_["CKKISO_T_5_1_1"].S == "有";
		}

		#endregion
		#endregion
	}
}
