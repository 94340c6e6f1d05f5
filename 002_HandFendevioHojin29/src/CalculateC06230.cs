/*
 * Computes the C06230 foreign tax credit schedule inside the shared DataManager, where every input
 * and result is a named field. Calculate reads amounts from rows 2 and 4 and derives per-row
 * limits in row 5. It then spends a pool built from CKYOTU fields down rows 6 and 7 in order. Rows
 * 8 to 12 form a work table: each period gets a sequence number, and its date fields and amounts
 * are copied into the slot that number selects. X_SHINKOKUKBNkubunCD chooses between two ways of
 * building the table, and both read rows 5 to 7, so those rows must be filled first.
 */
using System;

namespace Hand.Fendevio.Hojin29
{
/// <summary>
/// Plugs into the host through ICalculate and keeps no state of its own, so every result lives in D
/// between calls.
/// </summary>
public class CalculateC06230 : Hand.Fendevio.Lambda.ICalculate
{
	/// <summary>
	/// The returned identifier matches the prefix of every field Calculate writes.
	/// </summary>
	public string FormName
	{
		get { return "C06230"; }
	}

	/// <summary>
	/// Recomputes all derived fields in one pass from top to bottom, and later steps read values
	/// that earlier steps just wrote, so the order of the blocks below must be kept.
	/// </summary>
	public void Calculate(Hand.Fendevio.Lambda.DataManager D, System.EventArgs eventArgs_)
	{
		try
		{
			//前期分所得税欄の書入可否
			if(!Hand.Fendevio.Lambda.MenuUtility.IsFormSelected(D, "HKANPU", "HOJIN"))
			{
				// When HKANPU is not selected, the field is locked. When it is selected, a locked
				// field is reopened as R_OVERRIDE, and any other attribute is left as it is.
				D["C06230_T_1_2_11"].A = Hand.Fendevio.Lambda.FieldAttribute.READ_ONLY;
			}
			else if (D["C06230_T_1_2_11"].A == Hand.Fendevio.Lambda.FieldAttribute.READ_ONLY)
			{
				D["C06230_T_1_2_11"].A = Hand.Fendevio.Lambda.FieldAttribute.R_OVERRIDE;
			}
			
			
			
			//外国税額控除欄作成
			for(int i = 0; i <= 17 ; i++)
			{
				// Sets 18 flags: field 4i+1 becomes 4 when field 4i+2 is nonzero, else 0. For
				// example, i = 2 sets field 9 from field 10.
				D["C06230_T_1_1_" + Convert.ToString(4 * i + 1)].C = D["C06230_T_1_1_" + Convert.ToString(4 * i + 2)].C != 0 ? 4 : 0;
			}
			
			
			
			//損金算入額等の内訳書作成
			D["C06230_T_1_2_11"].C = (D["X_SHINKOKUKBNkubunCD"].I != 2) ? D["HKANPU_T_2_1_15"].C : 0;
			// Field 11 was just taken from HKANPU, or set to 0 when the code is 2, overwriting any
			// typed value. The total adds fields 1 to 9 to it and leaves field 10 out.
			D["C06230_T_1_2_12"].C =  D["C06230_T_1_2_11"].C;
			for(int i = 1; i <= 9 ; i++)
			{
				D["C06230_T_1_2_12"].C += D["C06230_T_1_2_" + i.ToString()].C;
			}
			
			//控除対象外国所得税額
			D["C06230_T_1_4_11"].C = 0;
			// Field 11 is reset first, so this sum covers only fields 1 to 9.
			for(int i = 1; i <= 9 ; i++)
			{
				D["C06230_T_1_4_11"].C += D["C06230_T_1_4_" + i.ToString()].C;
			}
			
			//控除限度額計算表作成
			for(int i = 0; i <= 8 ; i++)
			{
				// Each limit is row 2 minus row 4 at the same index, passed through
				// NegativeToZero.
				D["C06230_T_1_5_" + Convert.ToString(1 + i)].C = Hand.Fendevio.Lambda.Utility.NegativeToZero(D["C06230_T_1_2_" + Convert.ToString(1 + i)].C - D["C06230_T_1_4_" + Convert.ToString(1 + i)].C);
			}
			//合計
			D["C06230_T_1_5_11"].C = Hand.Fendevio.Lambda.Utility.NegativeToZero(D["C06230_T_1_2_11"].C);
			// The row 5 total is field 11 plus fields 1 to 9, mirroring the row 2 total.
			D["C06230_T_1_5_12"].C = D["C06230_T_1_5_11"].C;
			for(int i = 1; i <= 9 ; i++)
			{
				D["C06230_T_1_5_12"].C += D["C06230_T_1_5_" + i.ToString()].C;
			}
			
			//控除対象控除余裕額
			decimal dZan = Hand.Fendevio.Lambda.Utility.NegativeToZero(D["CKYOTU_T_1_1_2"].C - D["CKYOTU_T_1_1_1"].C + D["CKYOTU_T_1_1_3"].C + D["CKYOTU_T_1_1_8"].C);
			//配分率計算表作成
			for(int i = 0; i <= 8 ; i++)
			{
				// Greedy allocation spends the pool on indexes 1 to 9 in order. With a pool of 100
				// and limits 60, 70 and 30, row 6 gets 60, 40 and 0, because each share is taken
				// off the pool before the next index.
				D["C06230_T_1_6_" + Convert.ToString(1 + i)].C = Math.Min(dZan, D["C06230_T_1_5_" + Convert.ToString(1 + i)].C);
				dZan = Hand.Fendevio.Lambda.Utility.NegativeToZero(dZan - D["C06230_T_1_6_" + Convert.ToString(1 + i)].C);
			}
			//合計
			D["C06230_T_1_6_11"].C = 0;
			for(int i = 1; i <= 9 ; i++)
			{
				D["C06230_T_1_6_11"].C += D["C06230_T_1_6_" + i.ToString()].C;
			}
			
			//配分率計算表その２記載内容の整理
			for(int i = 0; i <= 7 ; i++)
			{
				// Row 7 holds what stays unallocated, shifted by one: field k is row 5 minus row 6
				// at index k+1, so index 1 never appears here.
				D["C06230_T_1_7_" + Convert.ToString(1 + i)].C = D["C06230_T_1_5_" + Convert.ToString(2 + i)].C - D["C06230_T_1_6_" + Convert.ToString(2 + i)].C;
			}
			//控除余裕額合計
			D["C06230_T_1_7_10"].C = D["C06230_T_1_5_11"].C;
			//合計
			D["C06230_T_1_7_11"].C = D["C06230_T_1_7_10"].C;
			for(int i = 1; i <= 8 ; i++)
			{
				D["C06230_T_1_7_11"].C += D["C06230_T_1_7_" + i.ToString()].C;
			}
			
			
			// Code 2 takes the refund path below. Every other code numbers the periods by their
			// date fields.
			if(D["X_SHINKOKUKBNkubunCD"].I != 2)
			{
				//分割額・控除可能額ははそれぞれ上記まで計算した額を使用するので
				//完成事業年度の年度数と算出した率を基に以下のように計算する。
				{decimal dNo = 2;
				for(int i = 0; i <= 7 ; i++)
				{
					
					// Row 7 field k maps to row 1 block k, fields 8k+2 to 8k+8. A zero remainder
					// gets 0. A block gets 1 when K01000 field 1 exceeds its first field by more
					// than 8, or by exactly 8 with a later second*31+third value. Every other
					// block gets 2, 3 and so on, in order.
					if(D["C06230_T_1_7_" + Convert.ToString(1 + i)].C == 0){D["C06230_T_1_8_" + Convert.ToString(1 + i)].C = 0;}//控除余裕額が０の場合
					//完成事業年度が含まれていない場合→１年目と計算
					else if(D["K01000_T_2_1_1"].C - D["C06230_T_1_1_" + Convert.ToString(8 * i + 10)].C > 8 || (D["K01000_T_2_1_1"].C - D["C06230_T_1_1_" + Convert.ToString(8 * i + 10)].C == 8 && D["K01000_T_2_1_2"].C*31 + D["K01000_T_2_1_3"].C > D["C06230_T_1_1_" + Convert.ToString(8 * i + 11)].C*31 + D["C06230_T_1_1_" + Convert.ToString(8 * i + 12)].C))
					{D["C06230_T_1_8_" + Convert.ToString(1 + i)].C = 1;}//１年目
					else
					{D["C06230_T_1_8_" + Convert.ToString(1 + i)].C = dNo;
					 dNo ++;//最終的な期数を入れて行く番号を作成
					 // The counter wraps to 0 after 9, so when all eight blocks take 2 to 9, slot
					 // 9 below gets 0 and the current period is not written.
					 if(dNo > 9){dNo = 0;}//９以上になれば１０年超と設定
					}
				}//末尾の１つは10年超の為、
				// Slot 9 receives the next number for the current period, but only when row 7
				// field 10, copied from row 5 field 11, is nonzero.
				D["C06230_T_1_8_9"].C = (D["C06230_T_1_7_10"].C != 0) ? dNo : 0;}
				//ワークテーブルの作成
				//控除前（直接）控除税額計算から配分に至るまでのオリジナルの税額・率・控除額を記載
				for(int i = 0; i <= 17 ; i++)
				{
					// Clears the date fields of all 18 work-table blocks and rows 10 and 12 before
					// refilling, so slots not reached below keep no old values.
					D["C06230_T_1_9_" + Convert.ToString(2 + 4*i)].C = 0;
					D["C06230_T_1_9_" + Convert.ToString(3 + 4*i)].C = 0;
					D["C06230_T_1_9_" + Convert.ToString(4 + 4*i)].C = 0;
				}
				for(int i = 1; i <= 9 ; i++)
				{
					D["C06230_T_1_10_" + i.ToString()].C = 0;
					D["C06230_T_1_12_" + i.ToString()].C = 0;
				}
				{decimal dKaiten,dKinouKin,dBunKin,dKinouCount;
				dKaiten = 0;dBunKin = 0;dKinouKin = 0;dKinouCount = 0;
				// Blocks numbered 1 are merged into work-table block 0. Only the first one's date
				// fields are copied, while the amounts of all of them add up in dKinouKin and
				// dBunKin.
				for(int i=0; i <= 7 ; i++)
				{
					//配分率はＲＰＤで$$でループさせているので、＄が出来る毎に行数を挿入しつつ処理
					if(D["C06230_T_1_8_" + Convert.ToString(1 + i)].C != 0)
					{
						if(D["C06230_T_1_8_" + Convert.ToString(1 + i)].C == 1)
						{
							if(dKinouCount == 0)
							{
								//制度分　期数等記載
								D["C06230_T_1_9_2"].C = D["C06230_T_1_1_" + Convert.ToString(8 * i + 10)].C;
								D["C06230_T_1_9_3"].C = D["C06230_T_1_1_" + Convert.ToString(8 * i + 11)].C;
								D["C06230_T_1_9_4"].C = D["C06230_T_1_1_" + Convert.ToString(8 * i + 12)].C;
								//配分の方
								D["C06230_T_1_9_6"].C = D["C06230_T_1_1_" + Convert.ToString(8 * i + 14)].C;
								D["C06230_T_1_9_7"].C = D["C06230_T_1_1_" + Convert.ToString(8 * i + 15)].C;
								D["C06230_T_1_9_8"].C = D["C06230_T_1_1_" + Convert.ToString(8 * i + 16)].C;
								
								dKinouKin += D["C06230_T_1_2_" + Convert.ToString(2+i)].C;
								dBunKin += D["C06230_T_1_4_" + Convert.ToString(2+i)].C + D["C06230_T_1_6_" + Convert.ToString(2+i)].C;
								dKinouCount ++;
							}
							else//配分で記載している個所は制度内完了と同分割数以上の計算になった場合で、
								//配分で計算する箇所が余裕あるなら完了、なければ以上の計算箇所
							{
								dKinouKin += D["C06230_T_1_2_" + Convert.ToString(2+i)].C;
								dBunKin += D["C06230_T_1_4_" + Convert.ToString(2+i)].C + D["C06230_T_1_6_" + Convert.ToString(2+i)].C;
							}
						}
						else//配分の場合
						{
							//余裕額回転数
							dKaiten = D["C06230_T_1_8_" + Convert.ToString(1 + i)].C - 2;
							//期数等記載 (チェック項目を入れる行数)
							D["C06230_T_1_9_" + Convert.ToString((8 * dKaiten)+10)].C = D["C06230_T_1_1_" + Convert.ToString(8 * i + 10)].C;
							D["C06230_T_1_9_" + Convert.ToString((8 * dKaiten)+11)].C = D["C06230_T_1_1_" + Convert.ToString(8 * i + 11)].C;
							D["C06230_T_1_9_" + Convert.ToString((8 * dKaiten)+12)].C = D["C06230_T_1_1_" + Convert.ToString(8 * i + 12)].C;
							//配分元になった事業年度記載
							D["C06230_T_1_9_" + Convert.ToString((8 * dKaiten)+14)].C = D["C06230_T_1_1_" + Convert.ToString(8 * i + 14)].C;
							D["C06230_T_1_9_" + Convert.ToString((8 * dKaiten)+15)].C = D["C06230_T_1_1_" + Convert.ToString(8 * i + 15)].C;
							D["C06230_T_1_9_" + Convert.ToString((8 * dKaiten)+16)].C = D["C06230_T_1_1_" + Convert.ToString(8 * i + 16)].C;
							
							//科目記載
							//外国税額控除額（当期分）を配分に使わせているので制度と同行数に記載していく
							D["C06230_T_1_10_" + Convert.ToString(dKaiten + 2)].C = D["C06230_T_1_2_" + Convert.ToString(i + 2)].C;
							D["C06230_T_1_12_" + Convert.ToString(dKaiten + 2)].C = D["C06230_T_1_4_" + Convert.ToString(i + 2)].C + D["C06230_T_1_6_" + Convert.ToString(2 + i)].C;
						}
					}
					// These are rewritten on every pass, so after the loop they hold the full
					// merged sums, or 0 when no block was numbered 1.
					D["C06230_T_1_10_1"].C = dKinouKin;
					D["C06230_T_1_12_1"].C = dBunKin;
				}
				if(D["C06230_T_1_8_9"].C != 0)//最終年度記載
				{
					dKaiten = D["C06230_T_1_8_9"].C - 2;
					// The current period goes to the slot its number picks, using the X_JIGYONENDO
					// fields and row 2 field 11. Row 12 is not set for it.
					D["C06230_T_1_9_" + Convert.ToString((8 * dKaiten)+10)].C = D["X_JIGYONENDOFROMyy"].C;
					D["C06230_T_1_9_" + Convert.ToString((8 * dKaiten)+11)].C = D["X_JIGYONENDOFROMmm"].C;
					D["C06230_T_1_9_" + Convert.ToString((8 * dKaiten)+12)].C = D["X_JIGYONENDOFROMdd"].C;
					D["C06230_T_1_9_" + Convert.ToString((8 * dKaiten)+14)].C = D["X_JIGYONENDOTOyy"].C;
					D["C06230_T_1_9_" + Convert.ToString((8 * dKaiten)+15)].C = D["X_JIGYONENDOTOmm"].C;
					D["C06230_T_1_9_" + Convert.ToString((8 * dKaiten)+16)].C = D["X_JIGYONENDOTOdd"].C;
					D["C06230_T_1_10_" + Convert.ToString(dKaiten + 2)].C = D["C06230_T_1_2_11"].C;
				}}
			}
			else//還付申告の場合
			{
				// With no row 7 remainder, the nine date blocks and the row 2 and row 4 amounts
				// are copied one to one, with no numbering.
				if(D["C06230_T_1_7_10"].C == 0)
				{
					for(int i = 0; i <= 8 ; i++)
					{
						D["C06230_T_1_9_" + Convert.ToString(2 + 8*i)].C = D["C06230_T_1_1_" + Convert.ToString(2 + 8*i)].C;
						D["C06230_T_1_9_" + Convert.ToString(3 + 8*i)].C = D["C06230_T_1_1_" + Convert.ToString(3 + 8*i)].C;
						D["C06230_T_1_9_" + Convert.ToString(4 + 8*i)].C = D["C06230_T_1_1_" + Convert.ToString(4 + 8*i)].C;
						D["C06230_T_1_9_" + Convert.ToString(6 + 8*i)].C = D["C06230_T_1_1_" + Convert.ToString(6 + 8*i)].C;
						D["C06230_T_1_9_" + Convert.ToString(7 + 8*i)].C = D["C06230_T_1_1_" + Convert.ToString(7 + 8*i)].C;
						D["C06230_T_1_9_" + Convert.ToString(8 + 8*i)].C = D["C06230_T_1_1_" + Convert.ToString(8 + 8*i)].C;
						
						D["C06230_T_1_10_" + Convert.ToString(1 + i)].C = D["C06230_T_1_2_" + Convert.ToString(1 + i)].C;
						D["C06230_T_1_12_" + Convert.ToString(1 + i)].C = D["C06230_T_1_4_" + Convert.ToString(1 + i)].C;
					}
				}
				else
				{
					{decimal dNo = 2;
					for(int i = 0; i <= 8 ; i++)
					{
						
						// Numbering here runs over nine blocks and depends on the row 2 amount at
						// index k+1 rather than on the dates. The counter wraps only after 10, and
						// the ninth pass writes slot 9, which the line after the loop then
						// overwrites.
						if(D["C06230_T_1_2_" + Convert.ToString(2 + i)].C == 0){D["C06230_T_1_8_" + Convert.ToString(1 + i)].C = 0;}//当期控除額が０の場合
						else
						{D["C06230_T_1_8_" + Convert.ToString(1 + i)].C = dNo;
						 dNo ++;//最終的な期数を入れて行く番号を作成
						 if(dNo > 10){dNo = 0;}//１０以上になれば１１年以上と設定
						}
					}
					D["C06230_T_1_8_9"].C = (D["C06230_T_1_7_10"].C != 0) ? dNo : 0;}
					//ワークテーブルの作成とセット
					//ここで主にはそのまま入れても問題が無いのだが非連結還付の１・２年目の場合に
					//当期数が１年・２年目の場合があるので全ての数値を１年目で記載しているのでそれを
					//２年目に記載する作成を行う
					//※なお、連結還付申告の場合は１年目には入れない作成となっている
					for(int i = 0; i <= 17 ; i++)
					{
						D["C06230_T_1_9_" + Convert.ToString(2 + 4*i)].C = 0;
						D["C06230_T_1_9_" + Convert.ToString(3 + 4*i)].C = 0;
						D["C06230_T_1_9_" + Convert.ToString(4 + 4*i)].C = 0;
					}
					for(int i = 1; i <= 9 ; i++)
					{
						D["C06230_T_1_10_" + i.ToString()].C = 0;
						D["C06230_T_1_12_" + i.ToString()].C = 0;
					}
					
					//１年目記載
					D["C06230_T_1_9_2"].C = D["C06230_T_1_1_2"].C;
					D["C06230_T_1_9_3"].C = D["C06230_T_1_1_3"].C;
					D["C06230_T_1_9_4"].C = D["C06230_T_1_1_4"].C;
					D["C06230_T_1_9_6"].C = D["C06230_T_1_1_6"].C;
					D["C06230_T_1_9_7"].C = D["C06230_T_1_1_7"].C;
					D["C06230_T_1_9_8"].C = D["C06230_T_1_1_8"].C;
					
					D["C06230_T_1_10_1"].C = D["C06230_T_1_2_1"].C;
					D["C06230_T_1_12_1"].C = D["C06230_T_1_4_1"].C;
					
					{decimal dKaiten;
					dKaiten = 0;
					for(int i=0; i <= 7 ; i++)
					{
						if(D["C06230_T_1_8_" + Convert.ToString(1 + i)].C != 0)
						{
							dKaiten = D["C06230_T_1_8_" + Convert.ToString(1 + i)].C - 2;
							//余裕額回転数
							//期数等記載(チェック項目を入れる行数)
							D["C06230_T_1_9_" + Convert.ToString((8 * dKaiten)+10)].C = D["C06230_T_1_1_" + Convert.ToString(8 * i + 10)].C;
							D["C06230_T_1_9_" + Convert.ToString((8 * dKaiten)+11)].C = D["C06230_T_1_1_" + Convert.ToString(8 * i + 11)].C;
							D["C06230_T_1_9_" + Convert.ToString((8 * dKaiten)+12)].C = D["C06230_T_1_1_" + Convert.ToString(8 * i + 12)].C;
							//配分元になった事業年度記載
							D["C06230_T_1_9_" + Convert.ToString((8 * dKaiten)+14)].C = D["C06230_T_1_1_" + Convert.ToString(8 * i + 14)].C;
							D["C06230_T_1_9_" + Convert.ToString((8 * dKaiten)+15)].C = D["C06230_T_1_1_" + Convert.ToString(8 * i + 15)].C;
							D["C06230_T_1_9_" + Convert.ToString((8 * dKaiten)+16)].C = D["C06230_T_1_1_" + Convert.ToString(8 * i + 16)].C;
							
							//科目記載
							//外国税額控除額（当期分）を配分に使わせているので制度と同行数に記載していく
							D["C06230_T_1_10_" + Convert.ToString(dKaiten + 2)].C = D["C06230_T_1_2_" + Convert.ToString(i + 2)].C;
							D["C06230_T_1_12_" + Convert.ToString(dKaiten + 2)].C = D["C06230_T_1_4_" + Convert.ToString(i + 2)].C;
						}
					}
					if(D["C06230_T_1_8_9"].C != 0)//最終年度記載
					{
						// The final period is placed in the same way as in the other path.
						dKaiten = D["C06230_T_1_8_9"].C - 2;
						D["C06230_T_1_9_" + Convert.ToString((8 * dKaiten)+10)].C = D["X_JIGYONENDOFROMyy"].C;
						D["C06230_T_1_9_" + Convert.ToString((8 * dKaiten)+11)].C = D["X_JIGYONENDOFROMmm"].C;
						D["C06230_T_1_9_" + Convert.ToString((8 * dKaiten)+12)].C = D["X_JIGYONENDOFROMdd"].C;
						D["C06230_T_1_9_" + Convert.ToString((8 * dKaiten)+14)].C = D["X_JIGYONENDOTOyy"].C;
						D["C06230_T_1_9_" + Convert.ToString((8 * dKaiten)+15)].C = D["X_JIGYONENDOTOmm"].C;
						D["C06230_T_1_9_" + Convert.ToString((8 * dKaiten)+16)].C = D["X_JIGYONENDOTOdd"].C;
						D["C06230_T_1_10_" + Convert.ToString(dKaiten + 2)].C = D["C06230_T_1_2_11"].C;
					}}
				}
			}
		}
		catch(Exception e){throw e;}
	}
}
}
