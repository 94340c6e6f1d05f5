/*
 * Computes the loss-carryforward schedule fields of form C06900 as one ICalculate step, reading
 * and writing every value by name through the shared DataManager D and reading other forms' fields
 * (CKYOTU, C06110, C06500, H07010, K01000) as they stand when called. It first locks or unlocks
 * entry fields depending on K01000_T_1_1_1. It then derives income before the deduction and a
 * deduction limit from a percentage chosen by the fiscal-year start and company flags, and
 * allocates that limit over nine loss rows in order. What remains is reduced by a disaster-loss
 * pool and carried into next-period totals. Unless the filing code is 2, the surviving rows are
 * then assigned to detail slots, and their dates and amounts are copied into the detail table.
 */
using System;
using System.Data;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29 {
	/** <summary>
	 * プログラム部品： 計算マスタ（法人税別表6(1),(2)（平28.4.1以後終了事業年度分））
	 * </summary>
	 */
	public class CalculateC06900 : ICalculate {
		/// <summary>
		/// Key of this calculation's form; every field this class writes carries the C06900_
		/// prefix.
		/// </summary>
		public string FormName {
			get {
				return "C06900";
			}
		}
		/** <summary>
		 * 計算をコーディングします。
		 * </summary>
		 * <param name="D">データ管理クラス</param>
		 * <param name="eventArgs_">イベント引数</param>
		 */
		public void Calculate(DataManager D, EventArgs eventArgs_) {
			try {
				// Selects which source formula feeds 1_8_1 and 1_2_13: true only when MainMenu has
				// a C06500/TIHOU row whose VISIBLE is true, and only the first matching row is
				// checked.
				bool blnHasuu = false;
				// ****** 欠損金控除前所得金額の算出
				DataRow[] dataR_ = D.T.Tables["MainMenu"].Select("ID = 'C06500' AND KUBUN = 'TIHOU'");
				if (dataR_.Length > 0 && (bool)dataR_[0]["VISIBLE"]) {
					blnHasuu = true;
				}



				// With K01000_T_1_1_1 at 0 the 2_x fields are locked and 1_2_11 opened, otherwise
				// the reverse; only fields currently PROTECT are switched to UNDER_WHITE, so any
				// other attribute set elsewhere is kept.
				if (D["K01000_T_1_1_1"].I == 0) {
					D["C06900_T_2_1_1"].A = FieldAttribute.PROTECT;
					D["C06900_T_2_2_2"].A = FieldAttribute.PROTECT;
					D["C06900_T_2_2_3"].A = FieldAttribute.PROTECT;
					D["C06900_T_2_2_4"].A = FieldAttribute.PROTECT;
					D["C06900_T_2_1_2"].A = FieldAttribute.PROTECT;
					D["C06900_T_2_1_3"].A = FieldAttribute.PROTECT;
					D["C06900_T_2_1_4"].A = FieldAttribute.PROTECT;

					// 1-2-11:繰越控除後の所得金額0　に制御
					if (D["C06900_T_1_2_11"].A == FieldAttribute.PROTECT) {
						D["C06900_T_1_2_11"].A = FieldAttribute.UNDER_WHITE;
					}
				} else {
					D["C06900_T_1_2_11"].A = FieldAttribute.PROTECT;
					if (D["C06900_T_2_1_1"].A == FieldAttribute.PROTECT) {
						D["C06900_T_2_1_1"].A = FieldAttribute.UNDER_WHITE;
					}
					if (D["C06900_T_2_2_2"].A == FieldAttribute.PROTECT) {
						D["C06900_T_2_2_2"].A = FieldAttribute.UNDER_WHITE;
					}
					if (D["C06900_T_2_2_3"].A == FieldAttribute.PROTECT) {
						D["C06900_T_2_2_3"].A = FieldAttribute.UNDER_WHITE;
					}
					if (D["C06900_T_2_2_4"].A == FieldAttribute.PROTECT) {
						D["C06900_T_2_2_4"].A = FieldAttribute.UNDER_WHITE;
					}
					if (D["C06900_T_2_1_2"].A == FieldAttribute.PROTECT) {
						D["C06900_T_2_1_2"].A = FieldAttribute.UNDER_WHITE;
					}
					if (D["C06900_T_2_1_3"].A == FieldAttribute.PROTECT) {
						D["C06900_T_2_1_3"].A = FieldAttribute.UNDER_WHITE;
					}
					if (D["C06900_T_2_1_4"].A == FieldAttribute.PROTECT) {
						D["C06900_T_2_1_4"].A = FieldAttribute.UNDER_WHITE;
					}
				}
				
				// 別表六の内容を初期化
				for (int l = 0; l <= 17; l++) {
					// Walks 18 rows four fields apart: field 1+4l becomes 4 when field 2+4l is
					// nonzero, else 0; e.g. l=2 sets field 9 from field 10.
					D["C06900_T_1_1_" + Convert.ToString(1 + (l * 4))].C =
						((D["C06900_T_1_1_" + Convert.ToString(2 + (l * 4))].C != 0) ? 4 : 0);
				}

				// 2-1. 適用前計
				D["C06900_T_1_8_1"].C =
					(!blnHasuu) ? 
					Utility.NegativeToZero(D["CKYOTU_T_2_1_1"].C + D["CKYOTU_T_2_1_2"].C + D["CKYOTU_T_2_1_3"].C
						- D["CKYOTU_T_2_1_4"].C - D["CKYOTU_T_2_1_5"].C - D["C06110_T_1_2_4"].C - D["C06110_T_2_2_5"].C) :
						Utility.NegativeToZero(D["C06500_T_1_1_24"].C
						- D["C06110_T_1_2_4"].C - D["C06110_T_2_2_5"].C);

				// 損金算入限度額の割合（事業年度開始日により判定）
				int limitRate;
				// The start year and month pick the percentage: yy=31 or yy=30/mm=4 gives 50,
				// yy=29/mm=4 or yy=30/mm=3 gives 55, and anything earlier, such as yy=29/mm=3,
				// gives 60.
				if (D["X_JIGYONENDOFROMyy"].I > 30 || (D["X_JIGYONENDOFROMyy"].I == 30 && D["X_JIGYONENDOFROMmm"].I >= 4)) {
					limitRate = 50;
				} else if ((D["X_JIGYONENDOFROMyy"].I == 29 && D["X_JIGYONENDOFROMmm"].I >= 4)
					|| (D["X_JIGYONENDOFROMyy"].I == 30 && D["X_JIGYONENDOFROMmm"].I < 4)) {
					limitRate = 55;
				} else {
					limitRate = 60;
				}

				// The reduced limitRate applies only when H07010_T_6_1_1 is 0 and either
				// K01000_T_1_1_48 is 1, or both K01000 flags 19 and 21 are 0 with H05010_T_3_5_1
				// above 100,000,000; every other case allows 100.
				if (D["H07010_T_6_1_1"].I == 0) {
					if ((D["K01000_T_1_1_19"].I == 0 && D["H05010_T_3_5_1"].C > 100000000 && D["K01000_T_1_1_21"].I == 0)
					  || D["K01000_T_1_1_48"].I == 1) {
						D["C06900_T_1_8_2"].I = limitRate;
					} else {
						D["C06900_T_1_8_2"].I = 100;
					}
				} else {
					D["C06900_T_1_8_2"].I = 100;
				}

				// Deduction limit as income times percent, rounded with Utility.RoundDown to zero
				// places; e.g. 1,000,000 at 50 gives 500,000.
				D["C06900_T_1_8_3"].C = Utility.RoundDown(D["C06900_T_1_8_1"].C * D["C06900_T_1_8_2"].C * 0.01M,0);

				// 適用前欠損金又は災害損失金 / 被合併・分割等
				if (D["K01000_T_1_1_1"].I == 0) {
					// Without the K01000_T_1_1_1 flag these copied H07010 values are cleared, so
					// stale entries do not flow into 2_1_2 and 2_2_5 below.
					D["C06900_T_2_1_1"].S = "";
					D["C06900_T_2_2_2"].I = 0;
					D["C06900_T_2_2_3"].I = 0;
					D["C06900_T_2_2_4"].I = 0;
				} else {
					D["C06900_T_2_1_1"].S = D["H07010_T_3_1_1"].S;
					D["C06900_T_2_2_2"].I = D["H07010_T_3_3_2"].I;
					D["C06900_T_2_2_3"].I = D["H07010_T_3_3_3"].I;
					D["C06900_T_2_2_4"].I = D["H07010_T_3_3_4"].I;
				}

				// 2_2_1 is 4 whenever 2_2_2 holds a nonzero value, mirroring the row marking
				// above.
				D["C06900_T_2_2_1"].I = ((D["C06900_T_2_2_2"].I != 0) ? 4 : 0);

				if (D["K01000_T_1_1_1"].I == 0) {
					D["C06900_T_2_1_3"].C = 0;
					D["C06900_T_2_1_4"].C = 0;
				} else {
					D["C06900_T_2_1_3"].C = D["H07010_T_3_3_8"].C;
					D["C06900_T_2_1_4"].C = D["H07010_T_3_3_9"].C;
				}

				// Sums 1_3_1..9 before the loop further down recomputes them, so dec_ holds the
				// amounts left by the previous call.
				decimal dec_ = 0;			// 適用前欠損金又は災害損失金　最大値
				// 2-2 繰越控除前所得金額計
				for (int k = 0; k < 9; k++) {
					dec_ += D["C06900_T_1_3_" + Convert.ToString(1 + k)].C;
				}

				// Both branches floor the result at zero and add back dec_ along with the two
				// C06110 amounts.
				D["C06900_T_1_2_13"].C =
					(!blnHasuu) ?
					Utility.NegativeToZero(D["C06110_T_1_2_4"].C + dec_ + D["C06110_T_2_2_5"].C - D["CKYOTU_T_2_1_8"].C) :
					Utility.NegativeToZero(D["C06500_T_1_1_28"].C + D["C06500_T_1_1_29"].C + D["C06500_T_1_1_30"].C
					 + D["C06500_T_1_1_31"].C + D["C06500_T_1_1_32"].C + D["C06500_T_1_1_34"].C
					 + D["C06110_T_1_2_4"].C + D["C06110_T_2_2_5"].C + dec_ - D["C06500_T_1_1_24"].C);

				//■被合併・分割等
				if (D["K01000_T_1_1_1"].I == 0) {
					D["C06900_T_2_1_2"].C = 0;
				} else {
					// Income flows to 2_1_2 only when 2_1_3 is nonzero; below, 2_2_5 floors 2_1_3
					// − 2_1_4 at zero and 2_2_6 takes the smaller of that and 2_1_2, e.g.
					// 2_1_2=800, 2_1_3=1,000, 2_1_4=300 gives 700 and 700.
					if (D["C06900_T_2_1_3"].C != 0) {
						D["C06900_T_2_1_2"].C = D["C06900_T_1_2_13"].C;
					} else {
						D["C06900_T_2_1_2"].C = 0;
					}
				}

				// 2-2.合併等後未処理控除額
				D["C06900_T_2_2_5"].C = Utility.NegativeToZero(D["C06900_T_2_1_3"].C - D["C06900_T_2_1_4"].C);

				//_2_2.当期控除額
				D["C06900_T_2_2_6"].C = Math.Min(D["C06900_T_2_1_2"].C, D["C06900_T_2_2_5"].C);

				//■適用前欠損金額等の繰越控除額　■災害損失金額等の繰越控除額
				D["C06900_T_1_2_14"].C = ((D["K01000_T_1_1_1"].C == 1) ? D["C06900_T_2_2_6"].C : 0);

				//期限切れ繰越欠損金額　被合併・分割等
				D["C06900_T_1_2_11"].C = ((D["K01000_T_1_1_1"].C == 0) ? D["C06900_T_1_2_13"].C : 0);

				// Reset first because the loop below accumulates into this field; it ends as the
				// total of 1_2_1..9.
				D["C06900_T_1_2_12"].C = 0;		//期限切れ繰越欠損金額　当期控除額

				for (int i = 1; i <= 9; i++) {
					D["C06900_T_1_2_12"].C = D["C06900_T_1_2_12"].C + D["C06900_T_1_2_" + Convert.ToString(i)].C;
				}

				// 欠損金の損金算入限度額の算出
				decimal decC06110_5_4 = D["C06900_T_1_8_3"].C;
				// Spends the limit over rows 1..9 in order, each taking what it can; e.g. limit
				// 500 with rows 300, 400, 200 yields 300, 200, 0.
				for (int i = 0; i <= 8; i++) {
					D["C06900_T_1_3_" + Convert.ToString(1 + i)].C =
						Math.Min(decC06110_5_4, D["C06900_T_1_2_" + Convert.ToString(1 + i)].C);
					decC06110_5_4 = Utility.NegativeToZero(
						decC06110_5_4 - D["C06900_T_1_3_" + Convert.ToString(1 + i)].C);
				}
				D["C06900_T_1_3_11"].C = 0;
				for (int i = 1; i <= 9; i++) {
					D["C06900_T_1_3_11"].C += D["C06900_T_1_3_" + Convert.ToString(i)].C;
				}

				//翌期繰越欠損金額
				for (int i = 1; i <= 9; i++) {
					// The amount carried to the next period is each row's loss minus what was
					// deducted from it this period.
					D["C06900_T_1_9_" + Convert.ToString(i)].C =
						D["C06900_T_1_2_" + Convert.ToString(i)].C -
						D["C06900_T_1_3_" + Convert.ToString(i)].C;
				}

				//災害損失金の損金算入額の算出

				decimal decC06110_9_25 = D["C06110_T_3_3_10"].C;
				// The C06110_T_3_3_10 pool is consumed in row order, each row taking at most its
				// carryforward; a negative minimum is floored at zero and then leaves the pool
				// unchanged.
				for (int i = 1; i <= 9; i++) {
					D["C06900_T_1_10_" + Convert.ToString(i)].C =
						Utility.NegativeToZero(Math.Min(D["C06900_T_1_9_" + Convert.ToString(i)].C,
						decC06110_9_25));
					decC06110_9_25 = decC06110_9_25 - D["C06900_T_1_10_" + Convert.ToString(i)].C;
				}

				//差引
				for (int i = 0; i <= 7; i++) {
					// Index shift: 1_4_1..8 come from rows 2..9 of 1_9/1_10, so row 1 never
					// reaches the difference or its total 1_4_11.
					D["C06900_T_1_4_" + Convert.ToString(1 + i)].C =
						D["C06900_T_1_9_" + Convert.ToString(2 + i)].C -
						D["C06900_T_1_10_" + Convert.ToString(2 + i)].C;
				}

				D["C06900_T_1_4_11"].C = 0;
				for (int i = 1; i <= 8; i++) {
					D["C06900_T_1_4_11"].C += D["C06900_T_1_4_" + Convert.ToString(i)].C;
				}

				// Filing code 2 zeroes both merger-year amounts, so 1_4_13 then reduces to 1_4_11.
				D["C06900_T_1_4_12"].C = ((D["X_SHINKOKUKBNkubunCD"].I != 2) ? D["C06900_T_1_2_14"].C : 0);		//合併事業年度
				D["C06900_T_1_4_10"].C = ((D["X_SHINKOKUKBNkubunCD"].I != 2) ? D["C06900_T_1_2_11"].C : 0);		//合併事業年度
				D["C06900_T_1_4_13"].C = D["C06900_T_1_4_10"].C +
						D["C06900_T_1_4_11"].C + D["C06900_T_1_4_12"].C;

				//翌期繰越欠損金等の明細（発生年度が平成16年4月1日以後の欠損金額）
				if (D["X_SHINKOKUKBNkubunCD"].I != 2) {
					// decK1 is the next detail slot number handed out, starting at 2 because slot
					// 1 collects every row that fails the age test below.
					decimal decK1 = 2;				//繰越事業年度
					decimal decK2 = 0;				//繰越欠損金額　前期から繰
					decimal decK3 = 0;
					decimal decK4 = 0;				//繰越欠損金額　翌期繰越額
					decimal decK5 = 0;
					decimal decK6 = 0;
					decimal decK7 = 0;				//解散等
					for (int n = 0; n <= 7; n++) {
						if (D["C06900_T_1_4_" + Convert.ToString(1 + n)].C != 0) {
							decK2 = D["C06900_T_1_1_" + Convert.ToString(10 + (n * 8))].C;
							decK3 = D["C06900_T_1_1_" + Convert.ToString(11 + (n * 8))].C;
							decK4 = D["C06900_T_1_1_" + Convert.ToString(12 + (n * 8))].C;
							decK5 = D["C06900_T_1_1_" + Convert.ToString(14 + (n * 8))].C;
							decK6 = D["C06900_T_1_1_" + Convert.ToString(15 + (n * 8))].C;
							// Span threshold from the row's end year and month at offsets 14 and
							// 15: before year 20, or year 20 before month 4, gives 6, otherwise 8.
							decK7 = (decimal)((decK5 < 20 || (decK5 == 20 && decK6 < 4)) ? 6 : 8);

							// Compares the K01000 year minus the row's start year against the
							// span, breaking ties on month*31+day; e.g. year 30 vs 22 with span 8
							// ties, and 5/1 (156) beating 4/1 (125) sends the row to slot 1.
							if (D["K01000_T_2_1_1"].C - decK2 > decK7
								|| (D["K01000_T_2_1_1"].C - decK2 == decK7
									&& D["K01000_T_2_1_2"].C * 31 + D["K01000_T_2_1_3"].C > decK3 * 31 + decK4)) {
								D["C06900_T_1_5_" + Convert.ToString(1 + n)].C = 1;
							} else {
								D["C06900_T_1_5_" + Convert.ToString(1 + n)].C = decK1;
								decK1 = decK1 + 1;
								// After slot 9 numbering wraps to 0, and a 0 slot is skipped by
								// the copy loop below.
								if (decK1 > 9) {
									decK1 = 0;
								}
							}
						} else {
							D["C06900_T_1_5_" + Convert.ToString(1 + n)].C = 0;
						}
					}

					// 合併事業年度（適用前欠損金額）
					D["C06900_T_1_5_9"].C = (
						D["C06900_T_1_4_10"].C != 0 || D["C06900_T_1_4_12"].C != 0) ? decK1 : 0;

					decimal dec_1 = 0, dec_2 = 0, decK8 = 0;
					for (int n = 0; n <= 8; n++) {
						// Clears all nine eight-field detail blocks (offset 5 of each is left
						// untouched) and the nine amounts before refilling them.
						D["C06900_T_1_6_" + Convert.ToString(2 + (8 * n))].C = 0;
						D["C06900_T_1_6_" + Convert.ToString(3 + (8 * n))].C = 0;
						D["C06900_T_1_6_" + Convert.ToString(4 + (8 * n))].C = 0;
						D["C06900_T_1_6_" + Convert.ToString(6 + (8 * n))].C = 0;
						D["C06900_T_1_6_" + Convert.ToString(7 + (8 * n))].C = 0;
						D["C06900_T_1_6_" + Convert.ToString(8 + (8 * n))].C = 0;
						D["C06900_T_1_7_" + Convert.ToString(1 + n)].C = 0;
					}

					for (int n = 0; n <= 7; n++) {
						if (D["C06900_T_1_5_" + Convert.ToString(1 + n)].C != 0) {
							// All slot-1 rows are merged: only the first one's dates fill block 0,
							// while every slot-1 amount adds to dec_2.
							if (D["C06900_T_1_5_" + Convert.ToString(1 + n)].C == 1) {
								if (dec_1 == 0) {
									D["C06900_T_1_6_2"].C = D["C06900_T_1_1_" + Convert.ToString(10 + (n * 8))].C;
									D["C06900_T_1_6_3"].C = D["C06900_T_1_1_" + Convert.ToString(11 + (n * 8))].C;
									D["C06900_T_1_6_4"].C = D["C06900_T_1_1_" + Convert.ToString(12 + (n * 8))].C;
									D["C06900_T_1_6_6"].C = D["C06900_T_1_1_" + Convert.ToString(14 + (n * 8))].C;
									D["C06900_T_1_6_7"].C = D["C06900_T_1_1_" + Convert.ToString(15 + (n * 8))].C;
									D["C06900_T_1_6_8"].C = D["C06900_T_1_1_" + Convert.ToString(16 + (n * 8))].C;
									dec_2 = dec_2 + D["C06900_T_1_4_" + Convert.ToString(1 + n)].C;
									dec_1 = dec_1 + 1;
								} else {
									dec_2 = dec_2 + D["C06900_T_1_4_" + Convert.ToString(1 + n)].C;
								}
							} else {
								// Slot s maps to block s−1 and amount 1_7_s; e.g. slot 3 writes
								// 1_6_18..24 and 1_7_3.
								decK8 = D["C06900_T_1_5_" + Convert.ToString(1 + n)].C - 2;
								D["C06900_T_1_6_" + Convert.ToString(10 + (8 * decK8))].C = D["C06900_T_1_1_" + Convert.ToString(10 + (n * 8))].C;
								D["C06900_T_1_6_" + Convert.ToString(11 + (8 * decK8))].C = D["C06900_T_1_1_" + Convert.ToString(11 + (n * 8))].C;
								D["C06900_T_1_6_" + Convert.ToString(12 + (8 * decK8))].C = D["C06900_T_1_1_" + Convert.ToString(12 + (n * 8))].C;
								D["C06900_T_1_6_" + Convert.ToString(14 + (8 * decK8))].C = D["C06900_T_1_1_" + Convert.ToString(14 + (n * 8))].C;
								D["C06900_T_1_6_" + Convert.ToString(15 + (8 * decK8))].C = D["C06900_T_1_1_" + Convert.ToString(15 + (n * 8))].C;
								D["C06900_T_1_6_" + Convert.ToString(16 + (8 * decK8))].C = D["C06900_T_1_1_" + Convert.ToString(16 + (n * 8))].C;
								D["C06900_T_1_7_" + Convert.ToString(2 + decK8)].C = D["C06900_T_1_4_" + Convert.ToString(1 + n)].C;
							}
						}
						// Rewritten on every pass, so after the loop 1_7_1 holds the full slot-1
						// total, or 0 if no row went there.
						D["C06900_T_1_7_1"].C = dec_2;
					}
					// The merger-year row takes the current fiscal year's from and to dates, and
					// its amount is 1_4_10 plus 1_4_12.
					if (D["C06900_T_1_5_9"].C != 0) {
						decK8 = D["C06900_T_1_5_9"].C - 2;
						D["C06900_T_1_6_" + Convert.ToString(10 + (8 * decK8))].C = D["X_JIGYONENDOFROMyy"].C;
						D["C06900_T_1_6_" + Convert.ToString(11 + (8 * decK8))].C = D["X_JIGYONENDOFROMmm"].C;
						D["C06900_T_1_6_" + Convert.ToString(12 + (8 * decK8))].C = D["X_JIGYONENDOFROMdd"].C;
						D["C06900_T_1_6_" + Convert.ToString(14 + (8 * decK8))].C = D["X_JIGYONENDOTOyy"].C;
						D["C06900_T_1_6_" + Convert.ToString(15 + (8 * decK8))].C = D["X_JIGYONENDOTOmm"].C;
						D["C06900_T_1_6_" + Convert.ToString(16 + (8 * decK8))].C = D["X_JIGYONENDOTOdd"].C;
						D["C06900_T_1_7_" + Convert.ToString(2 + decK8)].C = D["C06900_T_1_4_10"].C
							+ D["C06900_T_1_4_12"].C;
					}
				}
			} catch (Exception e) {
				throw e;
			}
		}
	}
}
