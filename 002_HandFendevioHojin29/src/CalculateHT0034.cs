/*
 * Normalises and derives columns of each HT00341 row, then computes summary fields of the form
 * through the D indexer. In each row, C23 and C25 are clamped at 0 before they feed C24, C26 and
 * C34, so the clamping has to come first. After the loop, the four T_1_4 inputs are summed and the
 * totals become ratios against T_1_1_1.
 */
using System;
using System.Data;
using Hand.Fendevio.Lambda;
namespace Hand.Fendevio.Hojin29{
	/// <summary>
	/// CalculateHT0034 の概要の説明です。
	/// </summary>
	public class CalculateHT0034:ICalculate{
		public CalculateHT0034(){
		}

		#region ICalculate メンバ
		public string FormName{
			get{
				return "HT0034";
			}
		}
		//計算
		public void Calculate(DataManager D,System.EventArgs eventArgs_){
			try{
				ClearFields(D);

				//数値の計算
				for(int i=0;i<D.T.Tables["HT00341"].Rows.Count;i++){
					DataRow r=D.T.Tables["HT00341"].Rows[i];
					r.BeginEdit();

#region 除却損金算入限度額が０以下の場合は０を入力
					if( (int)r["C23"] < 0 ){
						r["C23"] = 0;
					}
					if( (int)r["C25"] < 0 ){
						r["C25"] = 0;
					}
#endregion
					r["C13"]=((int)r["C14"]!=0)?4:0;
					r["C17"]=((int)r["C18"]!=0)?4:0;
					// C24 is recomputed only when A_C24 equals FieldAttribute.hyoji; otherwise its
					// stored value is kept and still feeds C26. For example, C22=1000 and C23=30
					// give 300 before RoundDown.
					if(((FieldAttribute)r["A_C24"])==FieldAttribute.hyoji){
						r["C24"]=Utility.RoundDown((decimal)r["C22"]*System.Convert.ToInt32(r["C23"])/100,0);
					}
					// When C25 is nonzero, C26 is that percentage of C24. When C25 is zero, C26 is
					// the remainder C22-C24, for example 1000-300=700.
					if(System.Convert.ToInt32(r["C25"])!=0){
						r["C26"]=Utility.RoundDown((decimal)r["C24"]*System.Convert.ToInt32(r["C25"])/100,0);
					}else{
						r["C26"]=(decimal)r["C22"]-(decimal)r["C24"];
					}
					// C34 is 0 for a C23 of 0 (this includes negatives clamped above), 2 for
					// exactly 100, and 1 otherwise.
					if((int)r["C23"]==0){
						r["C34"]=0;
					}else if((int)r["C23"]==100){
						r["C34"]=2;
					}else{
						r["C34"]=1;
					}
					if((string)r["C27"]=="償　却"){
						r["C35"]=1;
					}else if ((string)r["C27"]=="準備金"){
						r["C35"]=2;
					}else{
						r["C35"]=0;
					}
					r.EndEdit();
				}

				D["HT0034_T_1_1_4"].C=D["HT0034_T_1_4_1"].C;
				// If T_1_1_1 is 0 the ratio is set to 0. Otherwise the quotient times 100 goes to
				// RoundDown with -3 digits.
				D["HT0034_T_1_1_6"].C=(D["HT0034_T_1_1_1"].C!=0)?Utility.RoundDown(D["HT0034_T_1_1_4"].C/D["HT0034_T_1_1_1"].C*100,-3):0;

				// T_1_1_7 copies this sum, so the sum must be computed before T_1_1_7 and the
				// ratio in T_1_1_9.
				D["HT0034_T_1_4_5"].C=D["HT0034_T_1_4_1"].C + D["HT0034_T_1_4_2"].C + D["HT0034_T_1_4_3"].C + D["HT0034_T_1_4_4"].C;
				D["HT0034_T_1_1_7"].C=D["HT0034_T_1_4_5"].C;
				D["HT0034_T_1_1_9"].C=(D["HT0034_T_1_1_1"].C!=0)?Utility.RoundDown(D["HT0034_T_1_1_7"].C/D["HT0034_T_1_1_1"].C*100,-3):0;
			}catch(Exception e){
				throw e;
			}
		}
		private void ClearFields(DataManager D_){
		}
		#endregion
	}
}
