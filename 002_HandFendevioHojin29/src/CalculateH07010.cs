/*
 * Computes form H07010 in place on the shared DataManager. It first sets which fields can be typed
 * in, then derives values in a fixed order, with each later step reading fields written earlier in
 * the same call. Deductions are spread over nine row amounts in turn, and the remainders feed the
 * income and tax sections. Rows with remainders are then coded, numbered and copied with their
 * date fields into display blocks. Inputs come from this form and from K01000, H04000, H05010,
 * H07020, H07030, HKANPU and the X_ period fields, so results reflect whatever those hold when
 * Calculate runs.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
	/// <summary>
	/// H07010の計算クラス
	/// </summary>
	public class CalculateH07010 : ICalculate
	{
		/// <summary>See <see cref="ICalculate.FormName"/>.</summary>
		public string FormName
		{
			get { return "H07010"; }
		}

		/// <summary>See <see cref="ICalculate.Calculate"/>.</summary>
		public void Calculate( DataManager D , EventArgs eventArgs_ )
		{
			try
			{
				// Both accumulators are reset and reused several times below; d合計 later also
				// serves as a once-only flag for the first row coded 1.
				decimal d合計 = 0;
				decimal d合計19 = 0;

				// H07010 課税留保金額に係る法人税の額の計算に関する明細書
				// 中小法人等の特例対象外なら、A欄「課税留保金額」、A欄「税抜同上計」を入力可能にする。
				if ( D["K01000_T_1_1_1"].C == 0 )
				{
					// Only a Computational field is switched, so any other attribute already set
					// on it is kept.
					if ( D["H07010_T_2_1_3"].A == FieldAttribute.Computational )
						D["H07010_T_2_1_3"].A = FieldAttribute.DirectInput;

					if ( MenuUtility.IsFormSelected( D , "HKANPU" , "HOJIN" ) )
					{
						// A Protect attribute survives; otherwise the field opens for direct input
						// when HKANPU is selected, and for real-number input when it is not.
						if ( D["H07010_T_2_2_1"].A != FieldAttribute.Protect )
							D["H07010_T_2_2_1"].A = FieldAttribute.DirectInput;
					}
					else
					{
						D["H07010_T_2_2_1"].A = FieldAttribute.RealNumberInput;
					}
				}
				else
				{
					// With K01000_T_1_1_1 nonzero, the assignments further down also write 0 into
					// both fields.
					D["H07010_T_2_1_3"].A = FieldAttribute.Computational;
					D["H07010_T_2_2_1"].A = FieldAttribute.Computational;
				}

				bool b = MenuUtility.IsFormSelected( D , "H07020" , "HOJIN" );

				// H07010 (1)「当期税引当後」
				// グループ会社変更対応
				for ( int I = 0 ; I < 18 ; I++ )
				{
					// Covers 18 groups of four fields: fields 1, 5, …, 69 are set from fields 2,
					// 6, …, 70 through Utility.DefaultGengoSet.
					D["H07010_T_1_1_" + Convert.ToString( 1 + 4 * I )].I = Utility.DefaultGengoSet( D["H07010_T_1_1_" + Convert.ToString( 2 + 4 * I )].I );
				}

				d合計 = 0;
				// H07010_(1)「当期税引前」と等しくなりpoint 修正begin
				for ( int I = 0 ; I < 9 ; I++ )
				{
					// Sums the nine odd-indexed row amounts 1 to 17; the total goes into slot 19.
					d合計 += D["H07010_T_1_2_" + Convert.ToString( 1 + 2 * I )].C;
				}

				//wk基準所得金額cd( 期末の繰越欠損金個別 ) 修正point begin
				D["H07010_T_1_2_19"].C = d合計;
				//wk基準所得金額cd( 期末の繰越欠損金個別 ) 修正point end
				// H07010_(1)「当期税引前」と等しくなりpoint 修正end
				// H07010 税務上の繰越欠損金の損金算入額
				D["H07010_T_1_8_1"].C = Utility.NegativeToZero( D["H04000_T_9_1_1"].C - D["H07020_T_1_2_6"].C - D["H07020_T_2_2_5"].C );
				
				//H07010繰越控除率
				short sh告割合 = 0;
				// The rate follows the period-start year and month. For example, 30/4 gives 50,
				// 30/3 gives 55, 29/4 gives 55, and 29/3 gives 60.
				if ( D["X_JIGYONENDOFROMyy"].I > 30 || D["X_JIGYONENDOFROMyy"].I == 30 && D["X_JIGYONENDOFROMmm"].I >= 4)
				{
					sh告割合 = 50;
				}
				else
				if ( D["X_JIGYONENDOFROMyy"].I == 29 && D["X_JIGYONENDOFROMmm"].I >= 4 || D["X_JIGYONENDOFROMyy"].I == 30 && D["X_JIGYONENDOFROMmm"].I < 4 )
				{
					sh告割合 = 55;
				}
				else
				{
					sh告割合 = 60;
				}

				// Set to 100 instead when T_6_1_1 is nonzero, or when any of K01000_T_1_1_19,
				// K01000_T_1_1_21 or H05010_T_3_5_1 ≤ 100000000 holds while K01000_T_1_1_48 is not
				// 1.
				D["H07010_T_1_8_2"].I = ( D["H07010_T_6_1_1"].I != 0 
											|| ( ( D["K01000_T_1_1_19"].I != 0 || D["H05010_T_3_5_1"].C <= 100000000 || D["K01000_T_1_1_21"].I != 0 )
												&& D["K01000_T_1_1_48"].I != 1 ) ) ? 100 : sh告割合;

				// For example, 1,000,000 at a rate of 55 gives 550,000, rounded down to a whole
				// number.
				D["H07010_T_1_8_3"].C = Utility.RoundDown( D["H07010_T_1_8_1"].C * D["H07010_T_1_8_2"].C / 100 , 0 );
				decimal d税 = D["H07010_T_1_8_3"].C;
				decimal d額 = D["H07030_T_1_3_4"].C;

				decimal d;
				decimal d01;
				decimal d02;

				d合計 = 0;
				d合計19 = 0;
				string s;
				// Each of the nine rows takes what it can, in order, first from d税 and then from
				// d額. For example, with d税 = 100 and rows of 60 and 70, row 1 takes 60 and row 3
				// takes 40, which leaves 30 in T_1_9_3 for d額.
				for ( int I = 0 ; I <= 8 ; I++ )
				{
					s = Convert.ToString( 1 + 2 * I );
					d = Utility.NegativeToZero( Math.Min( D["H07010_T_1_2_" + s].C , d税 ) );
					D["H07010_T_1_3_" + s].C = d;
					d税 -= d;
					d合計 += d;
					D["H07010_T_1_9_" + s].C = D["H07010_T_1_2_" + s].C - d;
					d01 = Utility.NegativeToZero( Math.Min( D["H07010_T_1_9_" + s].C , d額 ) );
					D["H07010_T_1_10_" + s].C = d01;
					d額 -= d01;
					if ( I != 0 )
					{
						d02 = D["H07010_T_1_9_" + s].C - d01;
						// A row's leftover is stored one odd slot back: row 3 goes to T_1_4_1 and
						// row 17 to T_1_4_15. Row 1's leftover is not stored.
						D["H07010_T_1_4_" + Convert.ToString( 1 + 2 * I - 2 )].C = d02;
						d合計19 += d02;
					}
				}
				D["H07010_T_1_3_19"].C = d合計;
				D["H07010_T_1_4_17"].C = d合計19;

				// H07010 所得金額の計算
				D["H07010_T_2_1_1"].C = Utility.NegativeToZero( D["H04000_T_12_1_1"].C + D["H04000_T_12_1_2"].C + D["H04000_T_12_1_3"].C + D["H04000_T_12_1_4"].C + D["H04000_T_12_1_5"].C + D["H04000_T_12_1_6"].C + D["H04000_T_12_1_7"].C + D["H07020_T_1_2_6"].C + D["H07020_T_2_2_5"].C + D["H07010_T_1_3_19"].C - D["H04000_T_9_1_1"].C );

				// H07020 (3)「公益法人等の特例計算」欄適用フラグ
				D["H07010_T_3_3_1"].C = ( decimal )( ( D["H07010_T_3_3_2"].C != 0 ) ? 4 : 0 );

				//====================================================
				// H07010 (1)公益法人等
				D["H07010_T_3_1_1"].S = "";
				// T_3_3_1 is derived above from the value of T_3_3_2 before this reset, so that
				// order must be kept.
				D["H07010_T_3_3_2"].I = 0;
				D["H07010_T_3_3_3"].I = 0;
				D["H07010_T_3_3_4"].I = 0;
				D["H07010_T_3_1_2"].C = 0;
				D["H07010_T_3_1_3"].C = 0;
				D["H07010_T_3_1_12"].C = 0;
				// The parts were just set to zero, so this sum and its difference below are zero.
				D["H07010_T_3_1_4"].C = D["H07010_T_3_1_2"].C + D["H07010_T_3_1_3"].C + D["H07010_T_3_1_12"].C;
				D["H07010_T_3_1_5"].C = 0;

				// H07010_(3)「公益法人等の特例」前期計A差し引き額
				D["H07010_T_3_1_6"].C = Utility.NegativeToZero( D["H07010_T_3_1_4"].C - D["H07010_T_3_1_5"].C );

				//====================================================
				// H07010 (2)
				D["H07010_T_3_2_1"].C = 0;
				D["H07010_T_3_2_2"].C = 0;
				D["H07010_T_3_2_11"].C = 0;

				// H07020_(3)「公益法人等の特例」軽減利率10/100以下の合計
				D["H07010_T_3_2_3"].C = D["H07010_T_3_2_1"].C + D["H07010_T_3_2_2"].C + D["H07010_T_3_2_11"].C;
				D["H07010_T_3_2_4"].C = 0;

				// H07010_(3)「公益法人等の特例」利率差額
				D["H07010_T_3_2_5"].C = Utility.NegativeToZero( D["H07010_T_3_2_3"].C - D["H07010_T_3_2_4"].C );

				// H07010_(3)「公益法人等の特例」軽減利率１０／１００以下の各合計
				D["H07010_T_3_3_6"].C = D["H07010_T_3_1_2"].C + D["H07010_T_3_2_1"].C;
				// Because the (1) and (2) inputs are zeroed above, T_3_3_8 is zero too, so the
				// T_3_3_5 and T_3_3_20 choices below give 0.
				D["H07010_T_3_3_7"].C = D["H07010_T_3_1_3"].C + D["H07010_T_3_2_2"].C;
				D["H07010_T_3_3_18"].C = D["H07010_T_3_1_12"].C + D["H07010_T_3_2_11"].C;

				// H07010_(3)「公益法人等の特例」軽減利率１０／１００超えの各合計
				D["H07010_T_3_3_8"].C = D["H07010_T_3_1_4"].C + D["H07010_T_3_2_3"].C;

				// H07010_(3)「公益法人等の特例」軽減利率１０／１００以下の特例差し引き額
				D["H07010_T_3_3_9"].C = D["H07010_T_3_1_5"].C + D["H07010_T_3_2_4"].C;
				// H07010_(3)「公益法人等の特例」軽減利率１０／１００以下の前期差引き計
				D["H07010_T_3_3_10"].C = D["H07010_T_3_1_6"].C + D["H07010_T_3_2_5"].C;

				// H07010_(3)「公益法人等の特例」軽減利率１０／１００超えの特例措置差引計
				D["H07010_T_3_3_5"].C = D["H07010_T_3_3_8"].C != 0 ? D["H07010_T_2_1_1"].C : 0;

				//wk「公益法人等の特例」所得金額計 修正point begin
				D["H07010_T_3_3_19"].C = D["H07010_T_3_1_13"].C + D["H07010_T_3_2_12"].C;
				//wk「公益法人等の特例」所得金額計 修正point end

				// H07010_(3)「公益法人等の特例」決算調整金
				D["H07010_T_3_3_20"].C = D["H07010_T_3_3_8"].C != 0 ? D["H04000_T_8_1_4"].C : 0;

				// H07010_(3)「公益法人等の特例」超える額計
				//wk「公益法人等の特例」差引所得金額 修正point begin
				D["H07010_T_3_3_21"].C = Utility.NegativeToZero( Math.Min( D["H07010_T_3_3_5"].C , D["H07010_T_3_3_19"].C - D["H07010_T_3_3_20"].C ) );
				//wk「公益法人等の特例」差引所得金額 修正point end

				//wk20以下差引所得金額 修正point begin
				D["H07010_T_3_3_11"].C = Utility.NegativeToZero( Math.Min( D["H07010_T_3_3_5"].C , D["H07010_T_3_3_10"].C - D["H07010_T_3_3_20"].C ) ); //C
				//wk20以下差引所得金額 修正point end

				//====================================================
				// H07010 (2)
				D["H07010_T_2_1_2"].C = D["K01000_T_1_1_1"].C == 1 ? D["H07010_T_3_3_11"].C : 0;
				// Only K01000_T_1_1_1 equal to 1 fills T_2_1_2, and only 0 fills T_2_1_3; any
				// other value leaves both at 0.
				D["H07010_T_2_1_3"].C = D["K01000_T_1_1_1"].C == 0 ? D["H07010_T_2_1_1"].C : 0;

				// When K01000_T_1_1_1 is 0, this overwrites the field with the HKANPU value,
				// whatever attribute was set on it at the top.
				D["H07010_T_2_2_1"].C = D["K01000_T_1_1_1"].C == 0 ? D["HKANPU_T_2_1_2"].C : 0;

				// H07010 「基礎控除後の」C欄「10／100対象差引法人税額」 
				D["H07010_T_2_3_1"].C = D["X_SHINKOKUKBNkubunCD"].I != 2 ? Utility.NegativeToZero( D["H07010_T_2_1_2"].C - D["H07010_T_2_2_2"].C ) : 0;

				// H07010 「基礎控除後の」D欄「10／100対象差引法人税額」
				D["H07010_T_2_3_2"].C = D["X_SHINKOKUKBNkubunCD"].I != 2 ? Utility.NegativeToZero( D["H07010_T_2_1_3"].C - D["H07010_T_2_2_1"].C ) : 0;

				// H07010 E欄    2010/3/24 「課税留保金額に係る法人税の額」wk1額＋wk2額 修正point begin
				D["H07010_T_2_3_3"].C = D["H07010_T_1_4_17"].C + D["H07010_T_2_3_1"].C + D["H07010_T_2_3_2"].C;//修正point end

				// H07010 各年度の繰越控除金額の計算
				// ======================================
				int I1;
				//税額控除に係る欠損金額の繰戻し等  4000 修正point begin
				d01 = 2;//税額控除に係る欠損金額の繰戻し等  4000 修正point end

				// Codes each of the eight rows that has a leftover in T_1_4. Code 1 means it
				// passes the period test; otherwise it gets the next number from 2 upward,
				// wrapping to 0 after 9. A row with no leftover gets 0.
				for ( I1 = 0 ; I1 <= 7 ; I1++ )
				{
					// The row's fields 14 and 15 pick the gap threshold, and field 12 is the low
					// part of its date key.
					d02 = D["H07010_T_1_1_" + Convert.ToString( 14 + 8 * I1 )].C;
					d = D["H07010_T_1_1_" + Convert.ToString( 15 + 8 * I1 )].C;

					//wk_tmp 修正point begin
					decimal wk_tmp = D["H07010_T_1_1_" + Convert.ToString( 12 + 8 * I1 )].C;
					//wk_tmp 修正point end

					if ( D["H07010_T_1_4_" + Convert.ToString( 1 + 2 * I1 )].C != 0 )
					{
						// The threshold is 6 when field 14 is below 20, or equal to 20 with field
						// 15 below 4; otherwise it is 8.
						d税 = ( d02 < 20 || ( d02 == 20 && d < 4 ) ? 6m : 8m );
						// On an equal gap, each pair is folded into first*31 + second, so the two
						// pairs compare as single ordered keys.
						if ( ( D["K01000_T_2_1_1"].C - D["H07010_T_1_1_" + Convert.ToString( 10 + 8 * I1 )].C > d税 )
							|| ( D["K01000_T_2_1_1"].C - D["H07010_T_1_1_" + Convert.ToString( 10 + 8 * I1 )].C  == d税 
									&& D[ "K01000_T_2_1_2"].C * 31 + D[ "K01000_T_2_1_3"].C > 
									D[ "H07010_T_1_1_" + Convert.ToString( 11 + 8 * I1 )].C * 31
										//wk_tmp 修正point begin
										+ wk_tmp ) )
										//wk_tmp 修正point end
						{
							D["H07010_T_1_5_" + Convert.ToString( 1 + I1 )].C = 1;
						}
						else
						{
							D["H07010_T_1_5_" + Convert.ToString( 1 + I1 )].C = d01;
							d01++;
							if ( d01 > 9 ) d01 = 0;
						}
					}
					else
					{
						D["H07010_T_1_5_" + Convert.ToString( 1 + I1 )].C = 0;
					}
				}

				// The current period takes the next unused number, but only when either amount in
				// T_2_3_1 or T_2_3_2 is nonzero.
				D["H07010_T_1_5_9"].C = ( D["H07010_T_2_3_1"].C != 0 || D["H07010_T_2_3_2"].C != 0 ) ? d01 : 0;

				// ======================================
				for ( I1 = 0 ; I1 < 9 ; I1++ )
				{
					// Clears the nine blocks of six fields, at offsets 2–4 and 6–8 of each 8-field
					// block, along with the odd T_1_7 amounts, before the rows are placed.
					D["H07010_T_1_6_" + Convert.ToString( 2 + 8 * I1 )].C = 0;
					D["H07010_T_1_6_" + Convert.ToString( 3 + 8 * I1 )].C = 0;
					D["H07010_T_1_6_" + Convert.ToString( 4 + 8 * I1 )].C = 0;
					D["H07010_T_1_6_" + Convert.ToString( 6 + 8 * I1 )].C = 0;
					D["H07010_T_1_6_" + Convert.ToString( 7 + 8 * I1 )].C = 0;
					D["H07010_T_1_6_" + Convert.ToString( 8 + 8 * I1 )].C = 0;
					D["H07010_T_1_7_" + Convert.ToString( 1 + 2 * I1 )].C = 0;
				}

				d合計 = 0;
				d合計19 = 0;

				// ======================================
				// Ⅲ所得の金額
				for ( int I = 0 ; I <= 7 ; I++ )
				{
					if ( D["H07010_T_1_5_" + Convert.ToString( 1 + I )].C != 0 )
					{
						if ( D["H07010_T_1_5_" + Convert.ToString( 1 + I )].C == 1 )
						{
							// ▼▼のコンパイル式
							if ( d合計 == 0 )
							{
								// Only the first row coded 1 supplies block 0's fields, while
								// every row coded 1 adds its leftover into T_1_7_1.
								D["H07010_T_1_6_2"].C = D["H07010_T_1_1_" + Convert.ToString( 10 + 8 * I )].C;
								D["H07010_T_1_6_3"].C = D["H07010_T_1_1_" + Convert.ToString( 11 + 8 * I )].C;
								D["H07010_T_1_6_4"].C = D["H07010_T_1_1_" + Convert.ToString( 12 + 8 * I )].C;
								D["H07010_T_1_6_6"].C = D["H07010_T_1_1_" + Convert.ToString( 14 + 8 * I )].C;
								D["H07010_T_1_6_7"].C = D["H07010_T_1_1_" + Convert.ToString( 15 + 8 * I )].C;
								D["H07010_T_1_6_8"].C = D["H07010_T_1_1_" + Convert.ToString( 16 + 8 * I )].C;
								d合計++;
							}

							d合計19 += D["H07010_T_1_4_" + Convert.ToString( 1 + 2 * I )].C;
						}
						else
						{
							// A code of n fills block n−2+1. For example, code 3 gives d01 = 1,
							// which writes fields 18–24 and amount T_1_7_5.
							d01 = D["H07010_T_1_5_" + Convert.ToString( 1 + I )].C - 2;
							D["H07010_T_1_6_" + Convert.ToString( 10 + 8 * d01 )].C = D["H07010_T_1_1_" + Convert.ToString( 10 + 8 * I )].C;
							D["H07010_T_1_6_" + Convert.ToString( 11 + 8 * d01 )].C = D["H07010_T_1_1_" + Convert.ToString( 11 + 8 * I )].C;
							D["H07010_T_1_6_" + Convert.ToString( 12 + 8 * d01 )].C = D["H07010_T_1_1_" + Convert.ToString( 12 + 8 * I )].C;
							D["H07010_T_1_6_" + Convert.ToString( 14 + 8 * d01 )].C = D["H07010_T_1_1_" + Convert.ToString( 14 + 8 * I )].C;
							D["H07010_T_1_6_" + Convert.ToString( 15 + 8 * d01 )].C = D["H07010_T_1_1_" + Convert.ToString( 15 + 8 * I )].C;
							D["H07010_T_1_6_" + Convert.ToString( 16 + 8 * d01 )].C = D["H07010_T_1_1_" + Convert.ToString( 16 + 8 * I )].C;
							D["H07010_T_1_7_" + Convert.ToString( 3 + 2 * d01 )].C = D["H07010_T_1_4_" + Convert.ToString( 1 + 2 * I )].C;
						}
					}
				}

				// ======================================
				// ▼▼　コンパイル式 H07010_(1)「３」
				D["H07010_T_1_7_1"].C = d合計19;

				// The number is read back from the field because d01 was overwritten in the
				// placement loop.
				if ( D["H07010_T_1_5_9"].C != 0 )
				{
					d01 = D["H07010_T_1_5_9"].C - 2;

					D["H07010_T_1_6_" + Convert.ToString( 10 + 8 * d01 )].C = D["X_JIGYONENDOFROMyy"].C;
					D["H07010_T_1_6_" + Convert.ToString( 11 + 8 * d01 )].C = D["X_JIGYONENDOFROMmm"].C;
					D["H07010_T_1_6_" + Convert.ToString( 12 + 8 * d01 )].C = D["X_JIGYONENDOFROMdd"].C;
					D["H07010_T_1_6_" + Convert.ToString( 14 + 8 * d01 )].C = D["X_JIGYONENDOTOyy"].C;
					D["H07010_T_1_6_" + Convert.ToString( 15 + 8 * d01 )].C = D["X_JIGYONENDOTOmm"].C;
					D["H07010_T_1_6_" + Convert.ToString( 16 + 8 * d01 )].C = D["X_JIGYONENDOTOdd"].C;
					D["H07010_T_1_7_" + Convert.ToString( 3 + 2 * d01 )].C = D["H07010_T_2_3_1"].C + D["H07010_T_2_3_2"].C;
					// Only odd T_1_7 slots are cleared above, so the even slot beside this amount
					// is zeroed here.
					D["H07010_T_1_7_" + Convert.ToString( 4 + 2 * d01 )].C = 0;
				}
			}
			catch ( Exception ex )
			{
				throw ex;
			}

			return;
		}
	}
}
