/*
 * Computes the H03010 fields from values of other forms (H01010, H04000, H05010, H06xxx, H07xxx,
 * H08000, K01000) and from the H02000_T_1_2_8 classification, so H02000 must be calculated first.
 * It derives a base amount T_1_1_8, which is zeroed for excluded cases, and rate-based limits in
 * T_1_1_7 and T_1_1_24–27. It takes the largest of three deduction candidates into T_1_2_16 and
 * splits the remainder T_1_2_17 into three bands, multiplied by 0.1, 0.15 and 0.2. Later fields
 * read earlier ones, so the statement order matters.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
	/// <summary>
	/// H03010 の処理結果を計算するためのクラス
	/// </summary>
	public class CalculateH03010 : ICalculate
	{
		public string FormName
		{
			get { return "H03010"; }
		}

		public void Calculate(DataManager D, EventArgs eventArgs_)
		{
			try
			{
				// T_1_1_24 becomes an HtmlBox only when H06170 is selected and the field is
				// protected; an unselected H06170 forces Protect.
				if(MenuUtility.IsFormSelected(D,"H06170","HOJIN")) 
				{
					if(D["H03010_T_1_1_24"].A == FieldAttribute.Protect)
					{
						D["H03010_T_1_1_24"].A = FieldAttribute.HtmlBox;
					}
				}
				else
				{
					D["H03010_T_1_1_24"].A = FieldAttribute.Protect;
				}

				// Any of these zeroes T_1_1_17 and T_1_1_2: T_3_1_1 = 1, declaration kind 2, K19 =
				// 0 with K20 = 1, K19 of 1 or 2, or a classification of "同族会社" or "非同族会社".
				if(D["H03010_T_3_1_1"].C == 1 || D["X_SHINKOKUKBNkubunCD"].I == 2 || 
				 (D["K01000_T_1_1_19"].C == 0 && D["K01000_T_1_1_20"].C == 1 || 
				 (D["K01000_T_1_1_19"].C == 1 || D["K01000_T_1_1_19"].C == 2 || 
				  D["H02000_T_1_2_8"].S == "同族会社" || D["H02000_T_1_2_8"].S == "非同族会社")))
				{
					D["H03010_T_1_1_17"].C = 0;
					D["H03010_T_1_1_2"].C  = 0;
				}
				else
				{
					D["H03010_T_1_1_17"].C = D["H04000_T_4_1_15"].C;
					D["H03010_T_1_1_2"].C  = D["H04000_T_13_2_1"].C + D["H03010_T_1_1_18"].C;
				}

				// Each part is clamped at zero separately, so a negative first part cannot reduce
				// the second: −50 and 30 give 30.
				if(D["K01000_T_1_1_19"].C == 0)
				{
					D["H03010_T_1_1_5"].C = Utility.NegativeToZero(
						D["H01010_T_1_1_4"].C
						+ D["H01010_T_1_1_5"].C
						+ D["H01010_T_1_1_7"].C
						+ D["H01010_T_1_1_10"].C
						- D["H01010_T_1_1_12"].C
						- D["H01010_T_4_1_3"].C
					) + Utility.NegativeToZero(
						D["H01010_T_8_1_4"].C
						- D["H01010_T_8_1_7"].C
						- D["H01010_T_8_1_8"].C
					);
				}
				else
				{
					D["H03010_T_1_1_5"].C = 0;
				}

				#region # 寄附金限度額の計算
				// When K19 = 0, K48 decides which of T_1_1_6 and T_1_1_22 is filled; at most one
				// of them is nonzero.
				if(D["K01000_T_1_1_19"].C == 0 && D["K01000_T_1_1_48"].C == 0)
				{
					D["H03010_T_1_1_6"].C = D["H01010_T_1_1_2"].C
					+ D["H01010_T_1_1_5"].C
					+ D["H01010_T_1_1_7"].C
					+ D["H01010_T_1_1_10"].C
					- D["H01010_T_1_1_12"].C
					- D["H01010_T_4_1_2"].C
					- (D["H06090_T_1_1_15"].C
					+ D["H06490_T_1_1_13"].C
					+ D["H06520_T_1_1_14"].C);
				}
				else
				{
					D["H03010_T_1_1_6"].C = 0;
				}

				if(D["K01000_T_1_1_19"].C == 0 && D["K01000_T_1_1_48"].C == 1)
				{
					D["H03010_T_1_1_22"].C = D["H01010_T_1_1_2"].C
					+ D["H01010_T_1_1_5"].C
					+ D["H01010_T_1_1_7"].C
					+ D["H01010_T_1_1_10"].C
					- D["H01010_T_1_1_12"].C
					- D["H01010_T_4_1_2"].C
					- (D["H06320_T_4_1_1"].S == "選択" ? D["H06320_T_1_1_9"].C : 0)
					- (D["H06510_T_3_1_1"].C == 1 ? D["H06510_T_1_2_5"].C : 0)
					- (D["H06330_T_1_1_1"].C == 1 ? D["H06330_T_2_2_9"].C : 0)
					- D["H06090_T_1_1_15"].C
					- (D["H06260_T_1_1_1"].C == 1 && D["H06260_T_3_1_1"].S == "選択" ? D["H06260_T_7_1_1"].C : 0)
					- (D["H06200_T_1_1_1"].C == 1 && D["H06200_T_5_1_1"].S == "選択" ? D["H06200_T_1_4_6"].C : 0)
					- D["H06490_T_1_1_13"].C
					- D["H06520_T_1_1_14"].C
					- (D["H06500_T_3_1_1"].I == 1 ? D["H06500_T_1_1_12"].C : 0);
				}
				else
				{
					D["H03010_T_1_1_22"].C = 0;
				}

				// The fixed rate of 16.3 percent turns a combined base of 1,000,000 into 163,000,
				// truncated and floored at zero.
				D["H03010_T_1_1_23"].C = 16.3m;

				D["H03010_T_1_1_7"].C = Utility.NegativeToZero(Utility.RoundDown(
					(D["H03010_T_1_1_6"].C + D["H03010_T_1_1_22"].C) * D["H03010_T_1_1_23"].C / 100,0
				));

				// T_1_1_25 is computed only when T_1_1_24 is nonzero. T_1_1_26 is the smaller of
				// the two, and T_1_1_27 is what remains of T_1_1_7.
				D["H03010_T_1_1_24"].C = Utility.RoundDown(D["H06170_T_2_1_1"].C * 0.2m, 0);
				D["H03010_T_1_1_25"].C = D["H03010_T_1_1_24"].C != 0 ? Utility.RoundDown(
					(D["H03010_T_1_1_7"].C + Utility.RoundDown(
						(D["H01010_T_1_1_12"].C + D["H01010_T_4_1_2"].C) * 0.163m, 0
					)) * 0.2m ,0
				) : 0;
				D["H03010_T_1_1_26"].C = Utility.NegativeToZero(Math.Min(D["H03010_T_1_1_24"].C, D["H03010_T_1_1_25"].C));
				D["H03010_T_1_1_27"].C = Utility.NegativeToZero(D["H03010_T_1_1_7"].C - D["H03010_T_1_1_26"].C);
				#endregion

				// Unlike the earlier test, K19 = 1 is absent here, so K19 = 1 on its own does not
				// zero T_1_1_8.
				if(D["H03010_T_3_1_1"].C == 1 || D["X_SHINKOKUKBNkubunCD"].I == 2 || 
				   (D["K01000_T_1_1_19"].C == 0 && D["K01000_T_1_1_20"].C == 1 || 
				   (D["K01000_T_1_1_19"].C == 2 || D["H02000_T_1_2_8"].S == "同族会社" || D["H02000_T_1_2_8"].S == "非同族会社")))
				{
					D["H03010_T_1_1_8"].C = 0;
				}
				else
				{
					D["H03010_T_1_1_8"].C = D["H03010_T_1_1_2"].C
					- D["H03010_T_1_1_17"].C
					+ D["H03010_T_1_1_3"].C
					- D["H03010_T_1_1_4"].C
					- D["H03010_T_1_1_5"].C
					- D["H03010_T_1_1_27"].C;
				}

				D["H03010_T_1_1_9"].C  = D["H05010_T_3_5_1"].C;
				// T_1_1_10 is 25% of H05010_T_3_5_1, truncated; T_1_1_15 is its excess over
				// T_1_1_14, floored at zero.
				D["H03010_T_1_1_10"].C = Utility.RoundDown(D["H03010_T_1_1_9"].C * 0.25m, 0);

				D["H03010_T_1_1_11"].C = D["H05010_T_2_2_10"].C - D["H03010_T_1_1_3"].C;
				D["H03010_T_1_1_14"].C = D["H03010_T_1_1_11"].C + D["H03010_T_1_1_12"].C - D["H03010_T_1_1_13"].C;
				D["H03010_T_1_1_15"].C = Utility.NegativeToZero(D["H03010_T_1_1_10"].C - D["H03010_T_1_1_14"].C);

				D["H03010_T_1_1_1"].C  = D["K01000_T_3_1_1"].C;
				// 20,000,000 is prorated by the month count: 6 months gives 10,000,000.
				D["H03010_T_1_1_16"].C = Utility.RoundDown(20000000m * D["H03010_T_1_1_1"].C / 12, 0);

				D["H03010_T_1_2_1"].C = D["H04000_T_13_1_1"].C;
				D["H03010_T_1_2_26"].C = D["H04000_T_8_1_3"].C;
				D["H03010_T_1_2_2"].C = Math.Max(D["H08000_T_1_1_12"].C, D["H08000_T_1_2_12"].C);
				D["H03010_T_1_2_18"].C = D["H04000_T_4_1_13"].C;
				D["H03010_T_1_2_21"].C = D["H04000_T_4_1_14"].C;
				D["H03010_T_1_2_3"].C = D["H04000_T_4_1_5"].C;
				D["H03010_T_1_2_27"].C = D["H07010_T_1_3_19"].C + D["H07020_T_1_2_6"].C + D["H07020_T_2_2_5"].C + D["H07030_T_1_3_2"].C;
				D["H03010_T_1_2_29"].C = D["H04000_T_8_1_4"].C;
				D["H03010_T_1_2_4"].C = D["H04000_T_12_1_1"].C;
				D["H03010_T_1_2_5"].C = D["H04000_T_6_1_2"].C;
				D["H03010_T_1_2_28"].C = D["H04000_T_6_1_6"].C;
				D["H03010_T_1_2_7"].C = D["H04000_T_4_1_19"].C;
				D["H03010_T_1_2_9"].C = D["H04000_T_15_1_2"].C;

				// T_1_2_19, T_1_2_20, T_1_2_6 and T_1_2_10 are not assigned in this method, so
				// their current values enter the sum unchanged.
				D["H03010_T_1_2_11"].C = D["H03010_T_1_2_1"].C
				- D["H03010_T_1_2_26"].C
				+ D["H03010_T_1_2_2"].C
				+ D["H03010_T_1_2_18"].C
				+ D["H03010_T_1_2_21"].C
				+ D["H03010_T_1_2_3"].C
				+ D["H03010_T_1_2_27"].C
				- D["H03010_T_1_2_29"].C
				+ D["H03010_T_1_2_4"].C
				+ D["H03010_T_1_2_19"].C
				- D["H03010_T_1_2_20"].C
				+ D["H03010_T_1_2_5"].C
				+ D["H03010_T_1_2_28"].C
				+ D["H03010_T_1_2_6"].C
				+ D["H03010_T_1_2_7"].C
				+ D["H03010_T_1_2_9"].C
				- D["H03010_T_1_2_10"].C;

				// The 40% amount applies only above 100,000,000 or under the K01000 flag
				// combination, where && binds tighter than ||.
				if(D["H05010_T_3_5_1"].C > 100000000 || 
				  (D["K01000_T_1_1_19"].I == 0 && D["K01000_T_1_1_21"].I == 1 || D["K01000_T_1_1_48"].I == 1))
				{
					D["H03010_T_1_2_12"].C = Utility.NegativeToZero(Utility.RoundDown(D["H03010_T_1_2_11"].C * 0.4m, 0));
				}
				else
				{
					D["H03010_T_1_2_12"].C = 0;
				}

				D["H03010_T_1_2_16"].C = Math.Max(Math.Max(D["H03010_T_1_1_15"].C, D["H03010_T_1_1_16"].C), D["H03010_T_1_2_12"].C);
				D["H03010_T_1_2_17"].C = Utility.RoundDown(Utility.NegativeToZero(D["H03010_T_1_1_8"].C - D["H03010_T_1_2_16"].C), 3);

				D["H03010_T_2_1_1"].C = D["K01000_T_3_1_1"].C;
				// The first band is capped at 30,000,000 prorated by months. For example, 12
				// months with T_1_2_17 = 50,000,000 gives 30,000,000.
				D["H03010_T_2_1_3"].C = Utility.RoundDown(Math.Min(30000000m * D["H03010_T_2_1_1"].C / 12, D["H03010_T_1_2_17"].C), 3);
				D["H03010_T_2_1_2"].C = D["K01000_T_3_1_1"].C;
				// euro is 100,000,000 prorated by months. If it exceeds T_1_2_17, the second band
				// takes all of T_1_2_17 after the first band. Otherwise the second band is euro
				// minus the first band, rounded up or down by comparing the remainders of both
				// values modulo 1000.
				decimal euro = 100000000m * D["K01000_T_3_1_1"].C / 12;
				if(euro > D["H03010_T_1_2_17"].C)
				{
					D["H03010_T_2_1_4"].C = D["H03010_T_1_2_17"].C - D["H03010_T_2_1_3"].C;
				}
				else
				{
					if(Math.Max(D["H03010_T_1_1_8"].C - D["H03010_T_1_2_16"].C, 0) % 1000 < euro % 1000)
					{
						D["H03010_T_2_1_4"].C = Utility.RoundUp(euro - D["H03010_T_2_1_3"].C, 3);
					}
					else
					{
						D["H03010_T_2_1_4"].C = Utility.RoundDown(euro - D["H03010_T_2_1_3"].C, 3);
					}
				}
				// The third band takes what is left, so the three bands always add up to T_1_2_17,
				// which T_2_1_6 restates.
				D["H03010_T_2_1_5"].C = D["H03010_T_1_2_17"].C - D["H03010_T_2_1_3"].C - D["H03010_T_2_1_4"].C;
				D["H03010_T_2_1_6"].C = D["H03010_T_2_1_3"].C + D["H03010_T_2_1_4"].C + D["H03010_T_2_1_5"].C;

				// Each band is multiplied by its rate (10%, 15% or 20%) and truncated, and T_2_2_4
				// sums the three results.
				D["H03010_T_2_2_1"].C = Utility.RoundDown(D["H03010_T_2_1_3"].C * 0.1m, 0);
				D["H03010_T_2_2_2"].C = Utility.RoundDown(D["H03010_T_2_1_4"].C * 0.15m, 0);
				D["H03010_T_2_2_3"].C = Utility.RoundDown(D["H03010_T_2_1_5"].C * 0.2m, 0);
				D["H03010_T_2_2_4"].C = D["H03010_T_2_2_1"].C + D["H03010_T_2_2_2"].C + D["H03010_T_2_2_3"].C;
			}
			catch(Exception ex_)
			{
				throw ex_;
			}
		}
	}
}
