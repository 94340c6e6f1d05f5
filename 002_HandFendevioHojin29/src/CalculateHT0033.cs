/*
 * Fills derived columns of each HT00331 row: three 4-or-0 flags, a 10 percent amount, and codes
 * and copied text chosen by the label in C1. C44 and C45 are routed into the columns for that
 * label's category. Rows are handled independently, each within one BeginEdit/EndEdit.
 */
using System;
using System.Data;
using Hand.Fendevio.Lambda;
namespace Hand.Fendevio.Hojin29 {
	/// <summary>
	/// CalculateHT0033 の概要の説明です。
	/// </summary>
	public class CalculateHT0033:ICalculate{
		public CalculateHT0033(){
		}

		#region ICalculate メンバ
		public string FormName{
			get{
				return "HT0033";
			}
		}
		//計算
		public void Calculate(DataManager D,System.EventArgs eventArgs_){
			try{
				//文字項目クリア
				ClearFields(D);

				//数値の計算
				for(int i=0;i<D.T.Tables["HT00331"].Rows.Count;i++){
					DataRow r=D.T.Tables["HT00331"].Rows[i];
					r.BeginEdit();

					r["C5"]=((int)r["C6"]!=0)?4:0;
					r["C14"]=((int)r["C15"]!=0)?4:0;
					r["C18"]=((int)r["C19"]!=0)?4:0;
					// C25 is C23 times 10 divided by 100, passed to RoundDown with 0 digits. For
					// example, C23=4567 gives 456.7 before rounding.
					r["C25"]=Utility.RoundDown((decimal)r["C23"]*10/100,0);


					//過年度法人税の計算の特別控除額の明細の類型
					string c1=r["C1"].ToString();
					string c44=r["C44"].ToString();
					string c45=r["C45"].ToString();
					int temp1=0;
					// temp1 is 1 or 2 for the two current labels, 3 for the four old 48 labels, 4
					// for the four old 68の36 labels, and 0 otherwise.
					switch(c1){
						case "48条･措令":
							temp1=1;
							break;
						case "68条の36･措令":
							temp1=2;
							break;
						//旧様式
						case "平(28)旧48･措令":case "平(27)旧48･措令":case "平(25)旧48･措令":case "平(23.6)旧48･措令":
							temp1=3;
							break;
						//旧様式
						case "平(28)旧68の36･措令":case "平(27)旧68の36･措令":case "平(25)旧68の36･措令":case "平(23.6)旧68の36･措令":
							temp1=4;
							break;
						default:
							temp1=0;
							break;
					}

					r["C31"]=temp1;
					// C32 and C34 test C1 directly, which selects the same rows as temp1 values 1
					// and 2. Only C44 is copied for these categories; C45 is not used.
					r["C32"]=(c1=="48条･措令")?c44:"";
					r["C34"]=(c1=="68条の36･措令")?c44:"";

					// C46 and C49 receive the prefix of an old label as a string, including the
					// non-integer "23.6". Any other label leaves them empty.
					switch(c1){
						//旧様式
						case "平(28)旧48･措令":
							r["C46"]="28";
							break;
						//旧様式
						case "平(27)旧48･措令":
							r["C46"]="27";
							break;
						//旧様式
						case "平(25)旧48･措令":
							r["C46"]="25";
							break;
						//旧様式
						case "平(23.6)旧48･措令":
							r["C46"]="23.6";
							break;
						default:
							r["C46"]="";
							break;
					}
					// Both C44 and C45 are carried over, but only for category 3 here and category
					// 4 in C50/C51.
					r["C47"]=(temp1==3)?c44:"";
					r["C48"]=(temp1==3)?c45:"";

					switch(c1){
						//旧様式
						case "平(28)旧68の36･措令":
							r["C49"]="28";
							break;
						//旧様式
						case "平(27)旧68の36･措令":
							r["C49"]="27";
							break;
						//旧様式
						case "平(25)旧68の36･措令":
							r["C49"]="25";
							break;
						//旧様式
						case "平(23.6)旧68の36･措令":
							r["C49"]="23.6";
							break;
						default:
							r["C49"]="";
							break;
					}
					r["C50"]=(temp1==4)?c44:"";
					r["C51"]=(temp1==4)?c45:"";

					r["C43"]=(r["C26"].ToString()=="償　却")?1:( (r["C26"].ToString()=="準備金")?2:0);

					r.EndEdit();
				}
			}
			catch(Exception e){
				throw e;
			}
		}
		private void ClearFields(DataManager D_){
		}
		#endregion
	}
}
