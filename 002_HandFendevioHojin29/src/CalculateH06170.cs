/*
 * Computes the H06170 entries of the DataManager from a per-row table and from entries of other
 * forms, ending at T_1_2_10. Each statement reads entries written by earlier ones in the same
 * call, so their order is the dependency order. T_1_3_7, T_1_2_9, H06170_T_1_1_1 and the other
 * forms' entries are only read here. Any exception is caught and thrown again to the caller.
 */
using System;
using System.Data;
using Hand.Fendevio.Lambda;
namespace Hand.Fendevio.Hojin29
{
    public class CalculateH06170: ICalculate
    {
		#region ICalculate メンバ

		public string FormName
		{
			get { return "H06170"; }
		}

		public void Calculate( DataManager D, EventArgs eventArgs_ ){
			try
			{
				// 繰越事業別法人税額
				string T0170 = "H061701";
				decimal sum2610 = 0;
				// Sets C1 to 0 when C2 is 0 and to 4 otherwise, and totals C7. The casts need C2
				// to hold an int and C7 a decimal, so a DBNull or any other type throws
				// InvalidCastException. An empty table gives a total of 0, which leaves every
				// amount gated on T_1_2_1 at 0.
				for (int i = 0; i < D.T.Tables[T0170].Rows.Count; ++i)
				{
					System.Data.DataRow row = D.T.Tables[T0170].Rows[i];
					row.BeginEdit();
					row["C1"] = (int)row["C2"]==0?0:4;
					sum2610 += (decimal)(row["C7"]);
					row.EndEdit();
				}
				D["H06170_T_2_1_1"].C = sum2610;												

				D["H06170_T_1_2_1"].C = D["H06170_T_2_1_1"].C;											
				// Example: a base of 1,000,000 gives 200,000 before Utility.RoundDown at 0 places.
				D["H06170_T_1_2_2"].C = Utility.RoundDown( D["H06170_T_1_2_1"].C * 20 / 100, 0 );

				D["H06170_T_1_2_6"].C = 0;														

				if (  0 != D["H06170_T_1_2_1"].C ) {					//当期・課税所得金額が０でない場合
					// The same test is repeated below. A zero K01000_T_1_1_19, or K01000_T_1_1_42
					// or _43 equal to 1, selects the H01010 sources; otherwise the H01020 ones are
					// used.
					if ( 0 == D["K01000_T_1_1_19"].I || 1 == D["K01000_T_1_1_42"].I || 1 == D["K01000_T_1_1_43"].I ) {
						D["H06170_T_1_2_6"].C = D ["H01010_T_1_1_2"].C;
					} else {
						D["H06170_T_1_2_6"].C = D ["H01020_T_1_1_7"].C;
					}
				}

				D["H06170_T_1_3_1"].C = D ["H06170_T_1_2_6"].C;								
				D["H06170_T_1_3_2"].C = 0;															
				D["H06170_T_1_3_3"].C = 0;															

				if (  0 != D["H06170_T_1_2_1"].C ) {					//当期・課税所得金額が０でない場合
					if ( 0 == D["K01000_T_1_1_19"].I || 1 == D["K01000_T_1_1_42"].I || 1 == D["K01000_T_1_1_43"].I ) {
						D["H06170_T_1_3_2"].C = D ["H01010_T_1_1_10"].C;
						D["H06170_T_1_3_3"].C = D ["H01010_T_1_1_7"].C;
					} else {
						D["H06170_T_1_3_2"].C = D ["H01020_T_1_1_13"].C;
						D["H06170_T_1_3_3"].C = D ["H01020_T_1_1_12"].C;
					}
				}

				D["H06170_T_1_3_4"].C = 0;															

				// Only H06170_T_1_1_1 values 0 and 1 fill T_1_3_4 or T_1_3_5; any other value
				// leaves both at 0.
				if (  0 != D["H06170_T_1_2_1"].C && 0==D["H06170_T_1_1_1"].I ) {	//当期・課税所得金額が０でない場合かつ当事業年度の月数12の場合 
					D["H06170_T_1_3_4"].C = D ["H06090_T_1_1_16"].C + D ["H06090_T_1_1_24"].C + D ["H06090_T_1_1_18"].C
						+ D ["H06490_T_1_1_5"].C + D ["H06490_T_1_1_10"].C;
				}

				D["H06170_T_1_3_5"].C = 0;															

				if (  0 != D["H06170_T_1_2_1"].C && 1==D["H06170_T_1_1_1"].I ) {	//当期・課税所得金額が０でない場合かつ当事業年度の月数12以外 
					D["H06170_T_1_3_5"].C =  D ["H06310_T_1_1_18"].C + D ["H06510_T_1_2_3"].C + D ["H06330_T_2_2_10"].C
						+ D ["H06090_T_1_1_16"].C + D ["H06090_T_1_1_24"].C + D ["H06090_T_1_1_18"].C
						+ D ["H06260_T_1_4_4"].C + D ["H06260_T_5_2_10"].C + D ["H06260_T_6_2_9"].C
						+ D ["H06490_T_1_1_5"].C + D ["H06490_T_1_1_10"].C
						+ D ["H06200_T_1_4_4"].C + D ["H06500_T_1_1_10"].C;
				}

				D["H06170_T_1_3_6"].C = D ["H06170_T_1_3_1"].C + D ["H06170_T_1_3_3"].C + D ["H06170_T_1_3_2"].C
					- D ["H06170_T_1_3_4"].C - D ["H06170_T_1_3_5"].C;	

				// T_1_3_8 is never below T_1_3_3 plus T_1_3_2. With that sum at 300, a difference
				// 6−7 of 400 gives 400, and one of 200 gives 300.
				if (  (D["H06170_T_1_3_6"].C - D["H06170_T_1_3_7"].C) >= (D ["H06170_T_1_3_3"].C + D ["H06170_T_1_3_2"].C)) {
					D["H06170_T_1_3_8"].C = Utility.NegativeToZero( D["H06170_T_1_3_6"].C - D["H06170_T_1_3_7"].C );	// 法人税精算表・個別表・７
				} else {
					D["H06170_T_1_3_8"].C = D ["H06170_T_1_3_3"].C + D ["H06170_T_1_3_2"].C;	// 法人税精算表・個別表・３＋法人税精算表・個別表・２
				}

				// A start year above 29, or year 29 from month 4 on, selects 1.4; earlier starts
				// select 2.58.
				if ( 29 < D["X_JIGYONENDOFROMyy"].I || ( 29 == D["X_JIGYONENDOFROMyy"].I && 4 <= D["X_JIGYONENDOFROMmm"].I ) ) {
					D["H06170_T_1_3_9"].C = 1.4M;
				} else {
					D["H06170_T_1_3_9"].C = 2.58M;
				}

				// Example: T_1_3_8 of 300,000 at 1.4 gives 4,200.
				D["H06170_T_1_3_10"].C = Utility.RoundDown( D["H06170_T_1_3_8"].C * D["H06170_T_1_3_9"].C / 100, 0 );	// 個別表・８×個別表・９

				// The rest is a chain of caps. T_1_2_5 is the smaller of (the 20% amount less
				// T_1_3_10) and 10% of the base. T_1_2_8 is the smaller of that and 5% of T_1_2_6,
				// and T_1_2_10 then subtracts the input T_1_2_9. Example: base 1,000,000, T_1_3_10
				// of 4,200 and T_1_2_6 of 3,000,000 give 195,800 and 100,000, so 100,000; then
				// 150,000, so T_1_2_8 is 100,000.
				D["H06170_T_1_2_3"].C = Utility.NegativeToZero( D["H06170_T_1_2_2"].C - D["H06170_T_1_3_10"].C );	//２０％－個別表・１０

				D["H06170_T_1_2_4"].C = Utility.RoundDown( D["H06170_T_1_2_1"].C * 10  /100, 0 );	// 税２０×１０％

				D["H06170_T_1_2_5"].C = Math.Min ( D["H06170_T_1_2_3"].C, D["H06170_T_1_2_4"].C );

				D["H06170_T_1_2_7"].C = Utility.RoundDown (  D["H06170_T_1_2_6"].C * 5 / 100, 0 );

				D["H06170_T_1_2_8"].C = Math.Min ( D["H06170_T_1_2_5"].C, D["H06170_T_1_2_7"].C );	// 税１、税２２
				D["H06170_T_1_2_10"].C = Utility.NegativeToZero( D["H06170_T_1_2_8"].C - D["H06170_T_1_2_9"].C );	// 税２３ - 税２４
			}
			catch( Exception exc)
			{
				throw exc;
			}
		}

		#endregion

    }
}
