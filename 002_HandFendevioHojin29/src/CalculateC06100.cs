/*
 * Computes the deduction and refund schedule. It copies income and loss figures from H07020,
 * derives capped deductible amounts in two parallel sections, and spreads their sum across nine
 * loss buckets. Each bucket's deductible part and its leftover carried forward are totalled into
 * the tenth field of their row. Fields are written in dependency order, so the bucket total is
 * computed before the sections that read it.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29 {
	/// <summary>
	/// CalculateC06100 の概要の説明です。
	/// </summary>
	internal class CalculateC06100:Hand.Fendevio.Lambda.ICalculate {
		public string FormName{
			get{return "C06100";}
		}
		public void Calculate(DataManager D,System.EventArgs eventArgs_) {
			try {
				//------------控除対象還付額の計算根拠------------

				//外形標準課税法人確認フラグ
				// h29 被災地震の表示修正
				bool flag1 = D["CKYOTU_T_6_1_1"].S == JigyozeiKubun.外形標準課税法人.ToString();
				//前期外形課税判定
				bool flag2 = MenuUtility.IsFormSelected(D,"C06500","TIHOU");
				//計算式表示フラグ　非表示
				for( int i = 0; i <= 17; i++ ){
					// Each formula-display flag (fields 1, 5, … 69) becomes 4 when its
					// neighbouring amount field (2, 6, … 70) is nonzero, else 0; for example, i =
					// 1 sets T_3_1_5 from T_3_1_6.
					D["C06100_T_3_1_" + Convert.ToString( 1 + 4 * i )].I =
						D["C06100_T_3_1_" + Convert.ToString( 2 + 4 * i )].I == 0 ? 0 : 4;
				}

				//被災地震前7年控除前所得金額超過額 合計
				decimal total = new decimal( 0 );
				for( int i = 0; i <= 8; i++ ){
					total += D["C06100_T_3_2_" + Convert.ToString( 1 + i )].C;
				}
				D["C06100_T_3_2_10"].C = total;

				//控除対象所得金額計算根拠
				D["C06110_T_1_1_1"].C = D["H07020_T_1_1_1"].C;
				D["C06110_T_1_1_2"].C = D["H07020_T_1_1_2"].C;
				D["C06110_T_1_1_3"].C = D["H07020_T_1_1_3"].C;
				D["C06110_T_1_1_4"].C = D["H07020_T_1_1_4"].C;
				D["C06110_T_1_1_5"].C = D["H07020_T_1_1_5"].C;
				D["C06110_T_1_1_6"].C = Utility.NegativeToZero( D["C06110_T_1_1_4"].C - D["C06110_T_1_1_5"].C );
				D["C06110_T_1_1_7"].C = D["C06110_T_1_1_1"].C + D["C06110_T_1_1_2"].C + D["C06110_T_1_1_3"].C + D["C06110_T_1_1_6"].C;

				if( D["C06110_T_1_1_7"].C != 0 ){
					// When the section total is nonzero, the base is the negated H05010 amount,
					// clamped at 0, if it reaches the C06900_T_1_2_12 value; otherwise it is the
					// bucket total. Example: H05010 = -500 and C06900 = 300 give 500.
					D["C06110_T_1_2_1"].C = ( -D["H05010_T_2_2_10"].C >= D["C06900_T_1_2_12"].C ? Utility.NegativeToZero( -D["H05010_T_2_2_10"].C ) : D["C06100_T_3_2_10"].C );
				}else{
					D["C06110_T_1_2_1"].C = 0;
				}
				D["C06110_T_1_2_2"].C = ( D["C06110_T_1_1_7"].C != 0 ? D["C06100_T_3_2_10"].C : 0 );
				D["C06110_T_1_2_3"].C = Utility.NegativeToZero( D["C06110_T_1_2_1"].C - D["C06110_T_1_2_2"].C );
				// The deductible amount is capped by both the section total and the base, then
				// reduced by the excess in 1_2_3, never below 0.
				D["C06110_T_1_2_4"].C = Math.Min( D["C06110_T_1_1_7"].C, D["C06110_T_1_2_1"].C );
				D["C06110_T_1_2_6"].C = Utility.NegativeToZero( D["C06110_T_1_2_4"].C - D["C06110_T_1_2_3"].C );

				//欠損金の繰越額
				D["C06110_T_2_1_1"].C = D["H07020_T_2_1_1"].C;
				D["C06110_T_2_1_2"].C = D["H07020_T_2_1_2"].C;
				D["C06110_T_2_1_3"].C = D["H07020_T_2_1_3"].C;
				D["C06110_T_2_1_4"].C = D["H07020_T_2_1_4"].C;
				D["C06110_T_2_1_5"].C = D["H07020_T_2_1_5"].C;
				D["C06110_T_2_1_6"].C = Utility.NegativeToZero( D["C06110_T_2_1_1"].C + D["C06110_T_2_1_2"].C + D["C06110_T_2_1_3"].C + D["C06110_T_2_1_4"].C - D["C06110_T_2_1_5"].C );
				if( D["C06110_T_2_1_6"].C != 0 ){
					D["C06110_T_2_2_1"].C = ( -D["H05010_T_2_2_10"].C >= D["C06900_T_1_2_12"].C ? Utility.NegativeToZero( -D["H05010_T_2_2_10"].C ) : D["C06100_T_3_2_10"].C );
				}else{
					D["C06110_T_2_2_1"].C = 0;
				}
				D["C06110_T_2_2_2"].C = ( D["C06110_T_2_1_6"].C != 0 ? D["C06100_T_3_2_10"].C : 0 );
				D["C06110_T_2_2_3"].C = Utility.NegativeToZero( D["C06110_T_2_2_1"].C - D["C06110_T_2_2_2"].C );
                // When carried losses exist, this cap is C06500_T_1_1_24 if that form is selected
                // under TIHOU; otherwise it is three CKYOTU amounts less two, clamped at 0. The
                // deductible is the smallest of the three values.
                D["C06110_T_2_2_4"].C = ( D["C06110_T_2_1_6"].C != 0 ? Utility.NegativeToZero( flag2 ? D["C06500_T_1_1_24"].C : ( D["CKYOTU_T_2_1_1"].C + D["CKYOTU_T_2_1_2"].C + D["CKYOTU_T_2_1_3"].C - D["CKYOTU_T_2_1_4"].C - D["CKYOTU_T_2_1_5"].C ) ) : 0 );
				D["C06110_T_2_2_5"].C = Utility.Smallest( D["C06110_T_2_1_6"].C, D["C06110_T_2_2_1"].C, D["C06110_T_2_2_4"].C );
				D["C06110_T_2_2_7"].C = Utility.NegativeToZero( D["C06110_T_2_2_5"].C - D["C06110_T_2_2_3"].C );

				//----------控除対象還付額----------
				decimal remaining = D["C06110_T_1_2_6"].C + D["C06110_T_2_2_7"].C;

				// remaining is consumed bucket by bucket in order. Remaining 150 over buckets 100,
				// 80, 40 gives 100, 50, 0, and the carry-forward loop then leaves 0, 30, 40.
				for( int i = 0; i <= 8; i++ ){
					D["C06100_T_3_3_" + Convert.ToString( 1 + i )].C = Utility.NegativeToZero( Math.Min( D["C06100_T_3_2_" + Convert.ToString( 1 + i )].C, remaining ) );
					remaining -= D["C06100_T_3_3_" + Convert.ToString( 1 + i )].C;
				}

				//被災地震前7年控除可能調整額 合計
				total = new decimal( 0 );
				for( int i = 0; i <= 8; i++ ){
					total += D["C06100_T_3_3_" + Convert.ToString( 1 + i )].C;
				}
				D["C06100_T_3_3_10"].C = total;

				//----------損失額（翌期以降に繰り越して控除することができる）----------
				for( int i = 0; i <= 8; i++ ){
					D["C06100_T_3_4_" + Convert.ToString( 1 + i )].C = D["C06100_T_3_2_" + Convert.ToString( 1 + i )].C - D["C06100_T_3_3_" + Convert.ToString( 1 + i )].C;
				}

				//被災地震前7年控除前所得金額超過額 合計
				total = new decimal( 0 );
				for( int i = 0; i <= 8; i++ ){
					total += D["C06100_T_3_4_" + Convert.ToString( 1 + i )].C;
				}
				D["C06100_T_3_4_10"].C = total;
			}catch(Exception ex) {
				throw ex;
			}
		}
	}
}
