/*
 * Derives the H06201 entries from H06200 and H06260 entries: flags for three rows, a per-unit
 * amount scaled by a count, three row products, and 30% of their combined total in T_1_2_3.
 * Nonzero gates on H06260 entries, together with a zero H06200_T_5_1_4, decide whether amounts are
 * filled or left at 0. Later steps read the values set earlier in the same call.
 */
using System;
using Hand.Fendevio.Lambda;
namespace Hand.Fendevio.Hojin29
{
	class CalculateH06201: ICalculate
	{
		#region ICalculate メンバ

		public string FormName
		{
			get { return "H06201"; }
		}

		public void Calculate( DataManager D, EventArgs eventArgs_ ){
			try
			{	
				// 有無
				for (int n = 0; n <= 1; ++n)
				{
					D[ String.Format("H06201_T_2_1_{0}", 1+4*n) ].I = ( D[ String.Format("H06201_T_2_1_{0}", 2+4*n) ].I==0 ? 0 : 4);
					D[ String.Format("H06201_T_2_2_{0}", 1+4*n) ].I = ( D[ String.Format("H06201_T_2_2_{0}", 2+4*n) ].I==0 ? 0 : 4);
					D[ String.Format("H06201_T_2_3_{0}", 1+4*n) ].I = ( D[ String.Format("H06201_T_2_3_{0}", 2+4*n) ].I==0 ? 0 : 4);
				}

				D["H06201_T_1_1_3"].C = D["H06260_T_1_4_8"].C != 0 && D["H06200_T_5_1_4"].I == 0 ? D["H06260_T_1_4_7"].C : 0;	// 末日事業年度で課税所得金額かつ期首６月以内
				D["H06201_T_1_1_4"].C = D["H06260_T_5_2_12"].C != 0 && D["H06200_T_5_1_4"].I == 0 ? D["H06260_T_5_2_5"].C : 0;	// 一事連事業年度で課税所得金額かつ期首６月以内

				// Precedence makes the test (T_1_1_3 + T_1_1_4) != 0. When both are 0, the two
				// inputs and T_1_2_1 end at 0.
				D["H06201_T_1_1_1"].C = D["H06201_T_1_1_3"].C + D["H06201_T_1_1_4"].C != 0 ? D["H06200_T_1_2_1"].C : 0;
				D["H06201_T_1_1_2"].C = D["H06201_T_1_1_3"].C + D["H06201_T_1_1_4"].C != 0 ? D["H06260_T_1_2_1"].C : 0;
				// The zero check avoids a decimal DivideByZeroException. The quotient goes through
				// Utility.RoundDown before it is multiplied by T_1_1_3 + T_1_1_4.
				D["H06201_T_1_2_1"].C = D["H06201_T_1_1_2"].C != 0 ? Utility.RoundDown( D["H06201_T_1_1_1"].C/D["H06201_T_1_1_2"].C, 0 ) * ( D["H06201_T_1_1_3"].C + D["H06201_T_1_1_4"].C ) : 0;

				D["H06201_T_2_1_11"].C = D["H06201_T_2_1_10"].C != 0 ? Utility.RoundDown( D["H06201_T_2_1_9"].C/D["H06201_T_2_1_10"].C, 0 ) : 0;
				D["H06201_T_2_2_11"].C = D["H06201_T_2_2_10"].C != 0 ? Utility.RoundDown( D["H06201_T_2_2_9"].C/D["H06201_T_2_2_10"].C, 0 ) : 0;
				D["H06201_T_2_3_11"].C = D["H06201_T_2_3_10"].C != 0 ? Utility.RoundDown( D["H06201_T_2_3_9"].C/D["H06201_T_2_3_10"].C, 0 ) : 0;

				D["H06201_T_2_1_14"].C = Utility.NegativeToZero( Math.Min( D["H06201_T_2_1_12"].C, D["H06201_T_2_1_13"].C ) );
				D["H06201_T_2_2_14"].C = Utility.NegativeToZero( Math.Min( D["H06201_T_2_2_12"].C, D["H06201_T_2_2_13"].C ) );
				D["H06201_T_2_3_14"].C = Utility.NegativeToZero( Math.Min( D["H06201_T_2_3_12"].C, D["H06201_T_2_3_13"].C ) );

				if ( D["H06260_T_6_2_11"].C != 0 && D["H06200_T_5_1_4"].I == 0 ) {
					D["H06201_T_2_1_15"].C = D["H06201_T_2_1_11"].C * D["H06201_T_2_1_14"].C;
					D["H06201_T_2_2_15"].C = D["H06201_T_2_2_11"].C * D["H06201_T_2_2_14"].C;
					D["H06201_T_2_3_15"].C = D["H06201_T_2_3_11"].C * D["H06201_T_2_3_14"].C;
				} else {
					D["H06201_T_2_1_15"].C = 0;
					D["H06201_T_2_2_15"].C = 0;
					D["H06201_T_2_3_15"].C = 0;
				}

				D["H06201_T_3_1_1"].C = D["H06201_T_2_1_15"].C + D["H06201_T_2_2_15"].C + D["H06201_T_2_3_15"].C;
				D["H06201_T_1_2_2"].C = D["H06201_T_3_1_1"].C;
				// Example: T_1_2_1 of 500,000 and T_1_2_2 of 100,000 give 180,000.
				D["H06201_T_1_2_3"].C = Utility.RoundDown( (D["H06201_T_1_2_1"].C + D["H06201_T_1_2_2"].C ) * 30 / 100, 0 );	//   =ROUNDDOWN(((税１9＋税２×１−３)＋税２)×３０/１００,０)
			}
			catch( Exception exc)
			{
				throw exc;
			}
		}

		#endregion

	}
}
