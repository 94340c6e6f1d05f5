/*
 * Fills the derived fields of form H07020: it sets the 4_1 code fields, sums the nine amounts of
 * row 4_2, and works out two capped amounts in rows 1_2 and 2_2 that partly depend on fields of
 * H05010, H07010 and H04000. Their total is then spread over the nine row-4_2 amounts in order,
 * with the used part going to row 4_3 and the remainder to row 4_4.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
	/// <summary>
	/// Summary description for CalculateH07020.
	/// </summary>
	public class CalculateH07020:ICalculate
	{
		#region ICalculateInterfaceメンバ

		public string FormName
		{
			get
			{
				return "H07020";
			}
		}

		public void Calculate(DataManager D, EventArgs eventArgs_)
		{
			//以下改変不可
			try
			{
				decimal xTotalKingaku = 0 ;
				decimal xKiryouRoudouJikanSoukei = 0 ;
                // For i = 0..13, fields 1, 5, ..., 53 are derived through DefaultGengoSet from
                // fields 2, 6, ..., 54.
                for (int i = 0; i < 14; i++)
				{
					D["H07020_T_4_1_" + Convert.ToString(1+4*i)].I = Utility.DefaultGengoSet(D["H07020_T_4_1_" + Convert.ToString(2+4*i)].I) ;
				}

				for(int i = 0; i < 9; i++)
				{
					xTotalKingaku += D["H07020_T_4_2_" + Convert.ToString(1+i)].C ;
				}
				D["H07020_T_4_2_10"].C = xTotalKingaku ;


D["H07020_T_1_2_1"].C = Utility.NegativeToZero( D["H07020_T_1_1_4"].C - D["H07020_T_1_1_5"].C ) ;

D["H07020_T_1_2_2"].C = D["H07020_T_1_1_1"].C + D["H07020_T_1_1_2"].C  + D["H07020_T_1_1_3"].C + D["H07020_T_1_2_1"].C ;

if ( D["H07020_T_1_2_2"].C != 0 ) {
	D["H07020_T_1_2_3"].C = ( - D["H05010_T_2_2_10"].C >= D["H07010_T_1_2_19"].C ) ? Utility.NegativeToZero(- D["H05010_T_2_2_10"].C) : D["H07020_T_4_2_10"].C ;
} else {
	D["H07020_T_1_2_3"].C = 0 ;
}

D["H07020_T_1_2_4"].C = ( D["H07020_T_1_2_2"].C != 0 ) ? D["H07020_T_4_2_10"].C : 0 ;

	D["H07020_T_1_2_5"].C = Utility.NegativeToZero( D["H07020_T_1_2_3"].C - D["H07020_T_1_2_4"].C ) ;
	D["H07020_T_1_2_6"].C = Math.Min( D["H07020_T_1_2_2"].C, D["H07020_T_1_2_3"].C ) ;
	D["H07020_T_1_2_7"].C = Utility.NegativeToZero( D["H07020_T_1_2_6"].C - D["H07020_T_1_2_5"].C ) ;

D["H07020_T_2_1_6"].C = Utility.NegativeToZero( D["H07020_T_2_1_1"].C + D["H07020_T_2_1_2"].C + D["H07020_T_2_1_3"].C + D["H07020_T_2_1_4"].C - D["H07020_T_2_1_5"].C ) ;
if ( D["H07020_T_2_1_6"].C != 0) {
	D["H07020_T_2_2_1"].C = ( - D["H05010_T_2_2_10"].C >= D["H07010_T_1_2_19"].C ) ? Utility.NegativeToZero(- D["H05010_T_2_2_10"].C ) : D["H07020_T_4_2_10"].C ;
} else {
	D["H07020_T_2_2_1"].C = 0 ;
}

D["H07020_T_2_2_2"].C = (D["H07020_T_2_1_6"].C != 0) ? D["H07020_T_4_2_10"].C : 0;
D["H07020_T_2_2_3"].C = Utility.NegativeToZero(D["H07020_T_2_2_1"].C - D["H07020_T_2_2_2"].C);

D["H07020_T_2_2_4"].C = (D["H07020_T_2_1_6"].C != 0 ) ? Utility.NegativeToZero(D["H04000_T_9_1_1"].C) : 0 ;

D["H07020_T_2_2_5"].C = Utility.Smallest( D["H07020_T_2_1_6"].C , D["H07020_T_2_2_1"].C , D["H07020_T_2_2_4"].C ) ;

D["H07020_T_2_2_6"].C = Utility.NegativeToZero( D["H07020_T_2_2_5"].C - D["H07020_T_2_2_3"].C ) ;

// wkY is the pool that the loop below spends across the nine amounts in order.
decimal wkY = D["H07020_T_1_2_7"].C + D["H07020_T_2_2_6"].C;

xTotalKingaku = 0M ; 
// Each amount takes as much of the remaining pool as it can. For example, with amounts 5 and 8 and
// a pool of 10, row 4_3 gets 5 and 5, and row 4_4 gets 0 and 3.
for ( int i=0 ; i < 9 ; i++ ) {
	decimal wk9b = 0M;
	decimal wk9 = 0M ;
	wk9b = Utility.NegativeToZero(Math.Min(D["H07020_T_4_2_" + Convert.ToString(1+i)].C, wkY)) ;
	D["H07020_T_4_3_" + Convert.ToString(1+i)].C = wk9b ;
	wkY -= wk9b ;
	xTotalKingaku += wk9b ;

	wk9 = D["H07020_T_4_2_" + Convert.ToString(1+i)].C - wk9b ;
	D["H07020_T_4_4_" + Convert.ToString(1+i)].C = wk9 ; 
	xKiryouRoudouJikanSoukei += wk9 ; 
}
// The sums of rows 4_3 and 4_4 together equal 4_2_10 when none of the amounts is negative.
D["H07020_T_4_3_10"].C = xTotalKingaku ;
D["H07020_T_4_4_10"].C = xKiryouRoudouJikanSoukei ;

			}
			catch (Exception e)
			{
				throw e;
			}
		}

		#endregion
	}
}
