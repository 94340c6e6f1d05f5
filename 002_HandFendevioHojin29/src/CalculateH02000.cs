/*
 * Fills the H02000 computed fields from the rows of table H020001. Each row's C5 label, with its
 * spaces removed, becomes a numeric code in C11. Its C6 and C8 amounts are summed into the
 * H02000_T_3_1 to T_3_3 fields of group C1, and its C7, C9 and C10 amounts into the T_3_4 to T_3_7
 * fields of group C2. The three largest values in each of the seven T_3 families go into slots
 * 100–102, and the sums of these slots feed ratios against base fields. The largest ratios, gated
 * by flags from H05010 and K01000, set "特定同族会社", "同族会社" or "非同族会社" in H02000_T_1_2_8.
 */
using System;
using System.Data;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
	/// <summary>
	/// H02000 の処理結果を計算するためのクラス
	/// </summary>
	public class CalculateH02000 : ICalculate
	{
		public string FormName
		{
			get { return "H02000"; }
		}

		public void Calculate(DataManager D, EventArgs eventArgs_)
		{
			try
			{
				string sKeihiRui = "";
				string sKeihiRui2 = "";

				// The row loop adds to the accumulators with +=, so they must be zeroed first or a
				// repeated Calculate would add every row twice.
				ClearFields(D);

				// T_1_2_5 gets the Zero attribute only when H05010_T_3_5_1 is at most 100,000,000
				// and both K01000 flags are 0; otherwise it is protected.
				if (D["H05010_T_3_5_1"].C <= 100000000 && D["K01000_T_1_1_21"].C == 0 && D["K01000_T_1_1_48"].I == 0) 
				{
					D["H02000_T_1_2_5"].A = FieldAttribute.Zero;
				}
				else
				{
					D["H02000_T_1_2_5"].A = FieldAttribute.Protect;
				}

				for (int i1 = 0; i1 < D.T.Tables["H020001"].Rows.Count; i1++)
				{
					DataRow dr = D.T.Tables["H020001"].Rows[i1];
					dr.BeginEdit();

					// The first row is forced into group 1 with the label "本      人", which maps
					// to code 01 below.
					if (i1 == 0)
					{
						dr["A_C1"] = FieldAttribute.Zero;
						dr["C1"] = 1;
						dr["A_C5"] = FieldAttribute.Zero;
						dr["C5"] = "本      人";
					}

					// Each character is trimmed on its own, so every whitespace character is
					// dropped: "本      人" becomes "本人", which matches code 01.
					string st2 = dr["C5"].ToString();
					string st3 = "";
					for(int i2 = 0; i2 < st2.Length; i2++)
					{
						st3 += st2[i2].ToString().Trim();
					}
					switch (st3)
					{
						case "": dr["C11"] = 0; break;

						case "本人":   dr["C11"] = 01; break;
						case "配偶者": dr["C11"] = 02; break;
						case "父":     dr["C11"] = 03; break;
						case "母":     dr["C11"] = 04; break;
						case "義父":   dr["C11"] = 05; break;
						case "義母":   dr["C11"] = 06; break;

						case "長男": dr["C11"] = 07; break;
						case "次男": dr["C11"] = 08; break;
						case "二男": dr["C11"] = 08; break;
						case "三男": dr["C11"] = 09; break;

						case "長女": dr["C11"] = 10; break;
						case "次女": dr["C11"] = 11; break;
						case "二女": dr["C11"] = 11; break;
						case "三女": dr["C11"] = 12; break;

						case "子":   dr["C11"] = 13; break;
						case "孫":   dr["C11"] = 14; break;
						case "祖父": dr["C11"] = 15; break;
						case "祖母": dr["C11"] = 16; break;
						case "兄弟": dr["C11"] = 17; break;
						case "姉妹": dr["C11"] = 18; break;

						// An empty label gives 0 and any unlisted label gives 90; 次男/二男 and 次女/二女
						// share codes.
						default: dr["C11"] = 90; break;
					}
					// C1 selects the group suffix. For example, C1 = 3 adds C6 to H02000_T_3_1_3
					// and C8 to T_3_2_3, and T_3_3_3 is reset to their running sum. The casts need
					// C1 to hold an int and the amount columns decimals.
					sKeihiRui  = Convert.ToString((int)dr["C1"]);

					D["H02000_T_3_1_" + sKeihiRui].C += (decimal)dr["C6"];
					D["H02000_T_3_2_" + sKeihiRui].C += (decimal)dr["C8"];
					D["H02000_T_3_3_" + sKeihiRui].C = D["H02000_T_3_1_" + sKeihiRui].C + D["H02000_T_3_2_" + sKeihiRui].C;

					// C2 groups the C7, C9 and C10 amounts independently of C1, so one row can
					// feed different groups in the two sets.
					sKeihiRui2 = Convert.ToString((int)dr["C2"]);

					D["H02000_T_3_4_" + sKeihiRui2].C += (decimal)dr["C7"];
					D["H02000_T_3_5_" + sKeihiRui2].C += (decimal)dr["C9"];
					D["H02000_T_3_6_" + sKeihiRui2].C = D["H02000_T_3_4_" + sKeihiRui2].C + D["H02000_T_3_5_" + sKeihiRui2].C;
					D["H02000_T_3_7_" + sKeihiRui2].C += (decimal)dr["C10"];

					dr.EndEdit();
				}

				#region # 主要項目

				// Groups 1–99 of each family are ranked; slot 0 is cleared but never ranked.
				for (int j0 = 1; j0 <= 7; j0++)
				{
					decimal[] dTop = { 0, 0, 0 };	//上位3つを記録する

					for (int j1 = 1; j1 <= 99; j1++)
					{
						decimal dWork = D["H02000_T_3_" + Convert.ToString(j0) + "_" + Convert.ToString(j1)].C;

						#region # 上位３位を取り出す
						// With <=, ties shift down. Scanning 5, 9, 9 gives [5,0,0], then [9,5,0],
						// then [9,9,5]. Because the array starts at zero, negative values never
						// enter, and unfilled places stay 0.
						if (dTop[0] <= dWork)
						{
							dTop[2] = dTop[1];
							dTop[1] = dTop[0];
							dTop[0] = dWork;	//最上位
						}
						else if (dTop[1] < dWork)
						{
							dTop[2] = dTop[1];
							dTop[1] = dWork;	//２位
						}
						else if (dTop[2] < dWork)
						{
							dTop[2] = dWork;	//３位
						}
						#endregion
					}
					D["H02000_T_3_" + Convert.ToString(j0) + "_" + "100"].C = dTop[0];
					D["H02000_T_3_" + Convert.ToString(j0) + "_" + "101"].C = dTop[1];
					D["H02000_T_3_" + Convert.ToString(j0) + "_" + "102"].C = dTop[2];
				}

				D["H02000_T_1_1_2"].C = D["H02000_T_3_3_100"].C + D["H02000_T_3_3_101"].C + D["H02000_T_3_3_102"].C;
				D["H02000_T_1_1_3"].C = Utility.RoundDown(Utility.CalcDivision(D["H02000_T_1_1_2"].C * 100, D["H02000_T_1_1_1"].C - D["H02000_T_1_1_12"].C), -1);

				D["H02000_T_1_1_6"].C = D["H02000_T_3_6_100"].C + D["H02000_T_3_6_101"].C + D["H02000_T_3_6_102"].C;
				D["H02000_T_1_1_7"].C = Utility.RoundDown(Utility.CalcDivision(D["H02000_T_1_1_6"].C * 100, D["H02000_T_1_1_5"].C - D["H02000_T_1_1_13"].C), -1);

				// A zero T_1_1_8 yields 0 instead of dividing; T_1_1_11 then takes the largest of
				// the three percentages.
				D["H02000_T_1_1_10"].C = D["H02000_T_1_1_8"].C != 0 ? Utility.RoundDown(D["H02000_T_1_1_9"].C / D["H02000_T_1_1_8"].C * 100, -1) : 0;

				D["H02000_T_1_1_11"].C = Math.Max(Math.Max(D["H02000_T_1_1_3"].C, D["H02000_T_1_1_7"].C), D["H02000_T_1_1_10"].C);

				decimal dH10 = 0;
				decimal dR7  = 0;
				decimal dX5  = 0;
				decimal dRatio = 0;
				// These are the same three ratios without the ×100 scaling, tested against 0.5
				// below; for example, 60 over 100 gives 0.6, which passes.
				dH10 = Utility.CalcDivision(D["H02000_T_1_1_2"].C, D["H02000_T_1_1_1"].C - D["H02000_T_1_1_12"].C);
				dR7  = Utility.CalcDivision(D["H02000_T_1_1_6"].C, D["H02000_T_1_1_5"].C - D["H02000_T_1_1_13"].C);
				dX5  = Utility.CalcDivision(D["H02000_T_1_1_9"].C, D["H02000_T_1_1_8"].C);
				dRatio = Math.Max(Math.Max(dH10, dR7), dX5);

				// && binds tighter than ||, so the right part reads (K19 == 0 && K21 == 1) || K48
				// == 1.
				if ((D["H05010_T_3_5_1"].C > 100000000 && D["K01000_T_1_1_41"].C == 0) || (D["K01000_T_1_1_19"].C == 0 && D["K01000_T_1_1_21"].C == 1 || D["K01000_T_1_1_48"].I == 1))
				{
					D["H02000_T_1_2_1"].C = dRatio > 0.5m ? D["H02000_T_3_2_100"].C : 0;
				}
				else
				{
					D["H02000_T_1_2_1"].C = 0;
				}

				D["H02000_T_1_2_2"].C = Utility.RoundDown(Utility.CalcDivision(D["H02000_T_1_2_1"].C, D["H02000_T_1_1_1"].C - D["H02000_T_1_1_12"].C) * 100, -1);

				decimal dRatio2 = 0;
				if(D.T.Tables["H020001"].Rows.Count > 0)
				{
					// dRatio2 is the sum of C10 over all rows and stays 0 for an empty table. It
					// is the alternative denominator for T_3_7_100.
					dRatio2 = Convert.ToDecimal(D.T.Tables["H020001"].Compute("Sum(C10)",""));
				}
				if ((D["H05010_T_3_5_1"].C > 100000000 && D["K01000_T_1_1_41"].C == 0) || (D["K01000_T_1_1_19"].C == 0 && D["K01000_T_1_1_21"].C == 1 || D["K01000_T_1_1_48"].I == 1))
				{
					if(dRatio > 0.5m)
					{
						// The amount with the larger ratio is chosen: T_3_5_100 over the base, or
						// T_3_7_100 over dRatio2. A zero dRatio2 picks T_3_5_100, and a tie picks
						// T_3_7_100.
						if(dRatio2 == 0 || Utility.CalcDivision(
							D["H02000_T_3_5_100"].C, D["H02000_T_1_1_5"].C - D["H02000_T_1_1_13"].C
						) > Utility.CalcDivision(D["H02000_T_3_7_100"].C, dRatio2))
						{
							D["H02000_T_1_2_3"].C = D["H02000_T_3_5_100"].C;
						}
						else
						{
							D["H02000_T_1_2_3"].C = D["H02000_T_3_7_100"].C;
						}
					}
					else
					{
						D["H02000_T_1_2_3"].C = 0;
					}
				}
				else
				{
					D["H02000_T_1_2_3"].C = 0;
				}

				// The same comparison is repeated outside the gate so that T_1_2_4 divides by the
				// denominator that matches the choice made for T_1_2_3.
				if(dRatio2 == 0 || Utility.CalcDivision(
					D["H02000_T_3_5_100"].C, D["H02000_T_1_1_5"].C - D["H02000_T_1_1_13"].C
				) > Utility.CalcDivision(D["H02000_T_3_7_100"].C, dRatio2))
				{
					D["H02000_T_1_2_4"].C = Utility.RoundDown(Utility.CalcDivision(D["H02000_T_1_2_3"].C * 100, D["H02000_T_1_1_5"].C - D["H02000_T_1_1_13"].C),-1);
				}
				else
				{
					D["H02000_T_1_2_4"].C = Utility.RoundDown(Utility.CalcDivision(D["H02000_T_1_2_3"].C * 100, dRatio2), -1);
				}

				// Because T_1_2_5 is zeroed here, T_1_2_6 and the later dX5 have a zero numerator.
				D["H02000_T_1_2_5"].C = 0;
				D["H02000_T_1_2_6"].C = D["H02000_T_1_1_8"].C != 0 ? Utility.RoundDown(D["H02000_T_1_2_5"].C / D["H02000_T_1_1_8"].C * 100, -1) : 0;

				D["H02000_T_1_2_7"].C = Math.Max(Math.Max(D["H02000_T_1_2_2"].C, D["H02000_T_1_2_4"].C), D["H02000_T_1_2_6"].C);

				// 判定
				dH10 = 0;
				dR7  = 0;
				dX5  = 0;
				// A classification other than "非同族会社" needs all three K01000 flags at 0 and dRatio
				// above 0.5. Then "特定同族会社" is chosen when the largest ratio of the selected
				// amounts also exceeds 0.5.
				if (D["K01000_T_1_1_19"].C == 0 && D["K01000_T_1_1_20"].C == 0 && D["K01000_T_1_1_41"].C == 0)
				{
					if(dRatio > 0.5m)
					{
						dH10 = Utility.CalcDivision(D["H02000_T_1_2_1"].C, D["H02000_T_1_1_1"].C - D["H02000_T_1_1_12"].C);
						dX5  = Utility.CalcDivision(D["H02000_T_1_2_5"].C, D["H02000_T_1_1_8"].C);
						if(dRatio2 == 0 || Utility.CalcDivision(
							D["H02000_T_3_5_100"].C, D["H02000_T_1_1_5"].C - D["H02000_T_1_1_13"].C
						) > Utility.CalcDivision(D["H02000_T_3_7_100"].C, dRatio2))
						{
							dR7 = Utility.CalcDivision(D["H02000_T_1_2_3"].C, D["H02000_T_1_1_5"].C - D["H02000_T_1_1_13"].C);
							D["H02000_T_1_2_8"].S = Math.Max(Math.Max(dH10, dR7), dX5) > 0.5m ? "特定同族会社" : "同族会社";
						}
						else
						{
							dR7 = Utility.CalcDivision(D["H02000_T_1_2_3"].C, dRatio2);
							D["H02000_T_1_2_8"].S = Math.Max(Math.Max(dH10, dR7), dX5) > 0.5m ? "特定同族会社" : "同族会社";
						}							
					}
					else
					{
						D["H02000_T_1_2_8"].S = "非同族会社";
					}
				}
				else
				{
					D["H02000_T_1_2_8"].S = "非同族会社";
				}
				#endregion
			}
			catch(Exception ex_)
			{
				throw ex_;
			}
		}
		/// <summary>
		/// Zeroes slots 0–102 of all seven T_3 families.
		/// </summary>
		private void ClearFields(DataManager D_)
		{
			//自動計算項目の初期化
			for (int i0 = 1; i0 <= 7; i0++)
			{
				for (int i1 = 0; i1 <= 99; i1++)
				{
					D_["H02000_T_3_" + Convert.ToString(i0) + "_" + Convert.ToString(i1)].C = 0;
				}
				D_["H02000_T_3_" + Convert.ToString(i0) + "_" + "100"].C = 0;
				D_["H02000_T_3_" + Convert.ToString(i0) + "_" + "101"].C = 0;
				D_["H02000_T_3_" + Convert.ToString(i0) + "_" + "102"].C = 0;
			}
		}

	}
}
