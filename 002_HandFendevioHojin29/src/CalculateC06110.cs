/*
 * Fills form C06110 from values already held in H07030, H05010, C06900, C06500 and CKYOTU fields
 * of the DataManager, so those must be up to date before Calculate runs. It copies the case type
 * and three amounts, then derives the income base, limit and cap fields of section 3. Next it
 * packs the yearly loss rows of C06900 with a nonzero amount into consecutive slots of section 4.
 * The cap in 3_3_10 is then spread over those slots in slot order, giving used (4_3) and remaining
 * (4_4) amounts, with totals in the _11 fields.
 */
using System;
using Hand.Fendevio.Lambda;
using Microsoft.VisualBasic;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace Hand.Fendevio.Hojin29
{
	public class CalculateC06110 : Hand.Fendevio.Lambda.ICalculate
	{
		public string FormName
		{
			get { return "C06110"; }
		}

		public void Calculate(Hand.Fendevio.Lambda.DataManager D, EventArgs eventArgs_)
		{

			try
			{
				bool IsGaikei = D["CKYOTU_T_6_1_1"].S == JigyozeiKubun.外形標準課税法人.ToString();
				//確定申告修正申告のフラグ
				bool IsKakutei = Hand.Fendevio.Lambda.MenuUtility.IsFormSelected(D, "C06500", "TIHOU");

				#region フィールドの転記(Grid中のコンボボックスに直接格納できないので)

				// Only a value of 1 selects the dissolution case; every other value, 0 included,
				// selects the other case, and the later branches test this text rather than the
				// source field.
				D["C06110_T_3_1_1"].S = (D["H07030_T_1_1_1"].I == 1) ? "解散の場合" : "再生等欠損金の場合";

				D["C06110_T_3_2_1"].C = D["H07030_T_1_2_1"].C;
				D["C06110_T_3_2_2"].C = D["H07030_T_1_2_2"].C;
				D["C06110_T_3_2_3"].C = D["H07030_T_1_2_3"].C;
				D["C06110_T_3_2_4"].C = D["C06110_T_3_2_1"].C + D["C06110_T_3_2_2"].C + D["C06110_T_3_2_3"].C;
				
				#endregion

				#region 特定欠損金の、所得金額基準額の計算（通常は、脱退の場合は、関連法人株式等谷等損失、関連法人株式等特定欠損金額を差し引く）
				// Applies in the dissolution case or when 3_2_4 is nonzero, else 0. Example: with
				// H05010_T_2_2_10 at -800 and C06900_T_1_2_12 at 500 the negated 800 wins; at -300
				// the 500 is used.
				if (D["C06110_T_3_1_1"].S == "解散の場合" || D["C06110_T_3_2_4"].C != 0)
				{
					D["C06110_T_3_3_1"].C = (-D["H05010_T_2_2_10"].C >= D["C06900_T_1_2_12"].C) ? Utility.NegativeToZero(-D["H05010_T_2_2_10"].C) : D["C06900_T_1_2_12"].C;
				}
				else
				{
					D["C06110_T_3_3_1"].C = 0;
				}
				#endregion

				#region 特定欠損金の付け替え額（解散の場合の特定欠損額の付替額をトレースする）
				// Only the dissolution case takes the negated H05010_T_3_5_5, floored at 0; for
				// example -100 becomes 100.
				D["C06110_T_3_3_2"].C = (D["C06110_T_3_1_1"].S == "解散の場合") ? Utility.NegativeToZero(-1 * D["H05010_T_3_5_5"].C) : 0;
				#endregion

				#region 特定欠損金の単年度所得金額のトレースする
				D["C06110_T_3_3_3"].C = (D["C06110_T_3_1_1"].S == "解散の場合" || D["C06110_T_3_2_4"].C != 0) ? D["C06900_T_1_3_11"].C : 0;
				#endregion 

				#region 特定欠損金の繰越控除限度額(計算上の付け替え額P6-1をプラスする理屈がよくわからん）
				// Example: 800 + 100 - 300 gives 600; a negative sum becomes 0.
				D["C06110_T_3_3_4"].C = Utility.NegativeToZero(D["C06110_T_3_3_1"].C + D["C06110_T_3_3_2"].C - D["C06110_T_3_3_3"].C);
				#endregion

				#region 特定欠損金の控除限度額（他の欠損金の繰戻しデータを入れる場所）
				// The base is C06500_T_1_1_24 when that form is selected and CKYOTU_T_2_1_8
				// otherwise, less 3_3_3 and floored at 0.
				D["C06110_T_3_3_5"].C = (D["C06110_T_3_1_1"].S == "解散の場合" || D["C06110_T_3_2_4"].C != 0) ? Utility.NegativeToZero((IsKakutei ? D["C06500_T_1_1_24"].C : D["CKYOTU_T_2_1_8"].C) - D["C06110_T_3_3_3"].C) : 0;
				#endregion

				#region 中小、通次の中小欠損金	所得金額基準	繰越控除限度額の計算
				// Nonzero only when IsGaikei also holds; unlike 3_3_5, this base does not subtract
				// 3_3_3.
				D["C06110_T_3_3_6"].C = (IsGaikei && ((D["C06110_T_3_1_1"].S == "解散の場合" || D["C06110_T_3_2_4"].C != 0))) ? 
					Utility.NegativeToZero(( IsKakutei ? D["C06500_T_1_1_24"].C :
					D["CKYOTU_T_2_1_1"].C + D["CKYOTU_T_2_1_2"].C + D["CKYOTU_T_2_1_3"].C //中小法人者欠損金額＋通次損失額＋通次超過損失額
					- D["CKYOTU_T_2_1_4"].C - D["CKYOTU_T_2_1_5"].C))	//非中小損失額＋非中小超過損失額
					: 0;

				#endregion

				#region 特定欠損金、中小、通次の中小

				// In the dissolution case 3_2_4 is not a candidate; otherwise it is passed to
				// Utility.Smallest together with 3_3_4 and 3_3_5.
				D["C06110_T_3_3_7"].C = (D["C06110_T_3_1_1"].S == "解散の場合")
					? Math.Min(D["C06110_T_3_3_4"].C, D["C06110_T_3_3_5"].C)
					: Utility.Smallest(new decimal[] { D["C06110_T_3_2_4"].C, D["C06110_T_3_3_4"].C, D["C06110_T_3_3_5"].C });

				D["C06110_T_3_3_8"].C = (D["C06110_T_3_1_1"].S == "解散の場合")
					? Math.Min(D["C06110_T_3_3_1"].C + D["C06110_T_3_3_2"].C, D["C06110_T_3_3_6"].C)
					: Utility.Smallest(new decimal[] { D["C06110_T_3_2_4"].C, D["C06110_T_3_3_1"].C + D["C06110_T_3_3_2"].C, D["C06110_T_3_3_6"].C });

				#endregion

				#region 控除対象欠損金額の計算

				//過去9年の帳簿価額による繰越控除の未使用残額等の計算（単一化前）
				for (int i = 0; i <= 8; i++)
				{
					// Every slot is cleared first, so values from an earlier run do not survive
					// when fewer years qualify now.
					D["C06110_T_4_1_" + Convert.ToString(2 + (8 * i))].C = 0;
					D["C06110_T_4_1_" + Convert.ToString(3 + (8 * i))].C = 0;
					D["C06110_T_4_1_" + Convert.ToString(4 + (8 * i))].C = 0;
					D["C06110_T_4_1_" + Convert.ToString(6 + (8 * i))].C = 0;
					D["C06110_T_4_1_" + Convert.ToString(7 + (8 * i))].C = 0;
					D["C06110_T_4_1_" + Convert.ToString(8 + (8 * i))].C = 0;
					D["C06110_T_4_2_" + Convert.ToString(1 + i)].C = 0;
				}
				decimal penalty = 0;

				// When this field is nonzero the copy is skipped and all slots keep the zeros set
				// above.
				if (D["H07030_T_5_1_1"].I == 0)//所得控除限度額の計算の特例の適用を受けるか　=　いいえ
				{
					if (D["C06110_T_3_1_1"].S == "再生等欠損金の場合" && D["C06110_T_3_2_4"].C == 0)//繰越控除できない場合はデータを飛ばす
					{
					}
					else
					{
						for (int i = 0; i <= 8; i++)
						{
							// penalty counts the filled slots and a year with a zero amount is
							// skipped: if only years 3 and 7 qualify, they land in slot 0 (fields
							// 2 to 8) and slot 1 (fields 10 to 16), and 4_2_1 and 4_2_2 take their
							// amounts.
							if (D["C06900_T_1_9_" + Convert.ToString(1 + i)].C != 0)
							{
								//ここでデータ1に書き込んでいる
								D["C06110_T_4_1_" + Convert.ToString(2 + (8 * penalty))].C = D["C06900_T_1_1_" + Convert.ToString(2 + (8 * i))].C;//期首
								D["C06110_T_4_1_" + Convert.ToString(3 + (8 * penalty))].C = D["C06900_T_1_1_" + Convert.ToString(3 + (8 * i))].C;//減らされた欠損金
								D["C06110_T_4_1_" + Convert.ToString(4 + (8 * penalty))].C = D["C06900_T_1_1_" + Convert.ToString(4 + (8 * i))].C;
								D["C06110_T_4_1_" + Convert.ToString(6 + (8 * penalty))].C = D["C06900_T_1_1_" + Convert.ToString(6 + (8 * i))].C;//仕方なく、付替額も入れる
								D["C06110_T_4_1_" + Convert.ToString(7 + (8 * penalty))].C = D["C06900_T_1_1_" + Convert.ToString(7 + (8 * i))].C;
								D["C06110_T_4_1_" + Convert.ToString(8 + (8 * penalty))].C = D["C06900_T_1_1_" + Convert.ToString(8 + (8 * i))].C; //控除対象となる欠損金額
								// The pre-increment makes the 4_2 index one-based, while the slot
								// just written was zero-based.
								D["C06110_T_4_2_" + Convert.ToString(++penalty)].C = D["C06900_T_1_9_" + Convert.ToString(1 + i)].C;
							}
						}
					}
				}
				//データ1（未使用残額のクリア）
				for (int i = 0; i <= 17; i++)
				{
					// Eighteen groups of four: field 1 follows field 2, field 5 follows field 6,
					// and so on; each is 4 when its neighbour holds a value and 0 otherwise.
					D["C06110_T_4_1_" + Convert.ToString(1 + (4 * i))].C = (D["C06110_T_4_1_" + Convert.ToString(2 + (4 * i))].C != 0) ? 4 : 0;
				}

				//データ2の合計
				decimal t = 0;
				for (int i = 0; i <= 8; i++)
				{
					t += D["C06110_T_4_2_" + Convert.ToString(1 + i)].C;
				}
				D["C06110_T_4_2_11"].C = t;

				//特定欠損金額の控除対象となる欠損金（当期の所得金額基準額に基づいて使用する欠損金の欄を完成する）
				D["C06110_T_3_3_9"].C = D["C06110_T_4_2_11"].C;
				// The limit in 3_3_7 caps the total available in 4_2_11.
				D["C06110_T_3_3_10"].C = Math.Min(D["C06110_T_3_3_7"].C, D["C06110_T_3_3_9"].C);
				// penalty now holds the amount still to be allocated.
				penalty = D["C06110_T_3_3_10"].C;

				//データ3
				for (int i = 0; i <= 8; i++)
				{
					// Example: with 500 to allocate and 4_2 values of 300 and 400, slot 1 uses
					// 300, slot 2 uses 200 and later slots 0; a negative 4_2 value uses nothing.
					D["C06110_T_4_3_" + Convert.ToString(1 + i)].C =
						Utility.NegativeToZero(Math.Min(D["C06110_T_4_2_" + Convert.ToString(1 + i)].C, penalty));
					penalty = penalty - D["C06110_T_4_3_" + Convert.ToString(1 + i)].C;
				}
				t = 0;
				for (int i = 0; i <= 8; i++)
				{
					t += D["C06110_T_4_3_" + Convert.ToString(1 + i)].C;
				}
				D["C06110_T_4_3_11"].C = t;

				//データ4
			  	for (int i = 0; i <= 8; i++)
				{
					// This is the remainder per slot, which is 0 and 200 in the example above.
					D["C06110_T_4_4_" + Convert.ToString(1 + i)].C = D["C06110_T_4_2_" + Convert.ToString(1 + i)].C - D["C06110_T_4_3_" + Convert.ToString(1 + i)].C;
				}
				t = 0;
				for (int i = 0; i <= 8; i++)
				{
					t += D["C06110_T_4_4_" + Convert.ToString(1 + i)].C;
				}
				D["C06110_T_4_4_11"].C = t;
				#endregion

			}
			catch (Exception ex)
			{
				throw ex;
			}

		}
	}
}
