/*
 * Derives code and amount columns for every row of table HT00321 from that row's own entries, one
 * row at a time inside BeginEdit/EndEdit. For each row it sets 4-or-0 flags, a percentage amount,
 * and small integer codes mapped from fixed label strings in C1, C18, C20 and C33. It also copies
 * C2 into the text column that matches C1's category. Rows do not affect each other. A label
 * outside the listed cases gives code 0 and empty text.
 */
using System;
using System.Data;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29{
	/// <summary>
	/// CalculateHT0032 の概要の説明です。
	/// </summary>
	public class CalculateHT0032:ICalculate{
		public CalculateHT0032(){
		}

		#region ICalculate メンバ
		public string FormName{
			get{
				return "HT0032";
			}
		}
		//計算
		public void Calculate(DataManager D,System.EventArgs eventArgs_){
			try{
				//文字項目クリア
				ClearFields(D);

				//数値の計算
				for(int i=0;i<D.T.Tables["HT00321"].Rows.Count;i++){
					DataRow r=D.T.Tables["HT00321"].Rows[i];
					r.BeginEdit();
					//国内所在
					r["C7"] =((int)r["C8"]!=0)?4:0;
					r["C11"]=((int)r["C12"]!=0)?4:0;
					// C19 is C17 times the C18 percentage divided by 100, passed to
					// Utility.RoundDown with 0 digits. For example, C17=12345 and C18="30" give
					// 3703.5 before rounding. An empty C18 gives 0, and C18 text that is not a
					// number makes Convert.ToDecimal throw.
					r["C19"]=(r["C18"].ToString()!=string.Empty)?Utility.RoundDown((decimal)r["C17"]*Convert.ToDecimal(r["C18"])/100,0):0;
					r["C26"]=((int)r["C27"]!=0)?4:0;
					r["C49"]=((int)r["C50"]!=0)?4:0;
					//特事考査の類型
					string c1=r["C1"].ToString();
					string c2=r["C2"].ToString();
					int temp1=0;
					// temp1 classifies C1: 1 and 2 for the two current labels, 3 for any of the
					// six old 47条の2第3項 labels, 4 for the six old 68条の35第3項 labels, and 0 for
					// anything else, including empty.
					switch(c1){
						case "47条の2第3項":
							temp1=1;
							break;
						case "68条の35第3項":
							temp1=2;
							break;
						//旧様式
						case "平(29)旧47条の2第3項":case "平(27)旧47条の2第3項":case "平(26)旧47条の2第3項":case "平(25)旧47条の2第3項":case "平(24)旧47条の2第3項":case "平(23)旧47条の2第3項":
							temp1=3;
							break;
						//旧様式
						case "平(29)旧68条の35第3項":case "平(27)旧68条の35第3項":case "平(26)旧68条の35第3項":case "平(25)旧68条の35第3項":case "平(24)旧68条の35第3項":case "平(23)旧68条の35第3項":
							temp1=4;
							break;
						default:
							temp1=0;
							break;
					}

					// C39 keeps the category, and C2 goes into at most one of C40, C41, C43 or
					// C45. The others are set to empty, which overwrites text left from an earlier
					// category.
					r["C39"]=temp1;
					r["C40"]=(temp1==1)?c2:"";
					r["C41"]=(temp1==2)?c2:"";
					string temp2="";
					// temp2 and temp3 take the number from an old label's parenthesised prefix.
					// For example, "平(25)旧47条の2第3項" puts "25" in C42 and leaves C44 empty.
					switch(c1){
						//旧様式
						case "平(29)旧47条の2第3項":
							temp2="29";
							break;
						case "平(27)旧47条の2第3項":
							temp2="27";
							break;
						case "平(26)旧47条の2第3項":
							temp2="26";
							break;
						case "平(25)旧47条の2第3項":
							temp2="25";
							break;
						case "平(24)旧47条の2第3項":
							temp2="24";
							break;
						case "平(23)旧47条の2第3項":
							temp2="23";
							break;
						default:
							temp2="";
							break;
					}
					r["C42"]=temp2;
					r["C43"]=(temp1==3)?c2:"";

					string temp3="";
					switch(c1){
						//旧様式
						case "平(29)旧68条の35第3項":
							temp3="29";
							break;
						case "平(27)旧68条の35第3項":
							temp3="27";
							break;
						case "平(26)旧68条の35第3項":
							temp3="26";
							break;
						case "平(25)旧68条の35第3項":
							temp3="25";
							break;
						case "平(24)旧68条の35第3項":
							temp3="24";
							break;
						case "平(23)旧68条の35第3項":
							temp3="23";
							break;
						default:
							temp3="";
							break;
					}
					r["C44"]=temp3;
					r["C45"]=(temp1==4)?c2:"";
					
					//割合
					int c18Changed=0;
					string c18=r["C18"].ToString();
					// C46 codes the C18 percentage as 10→1, 30→2, 40→3 and 50→4. Any other
					// non-empty rate, such as "20", gets code 0 but still produces an amount in
					// C19 above.
					switch(c18){
						case "10":
							c18Changed=1;
							break;
						case "30":
							c18Changed=2;
							break;
						case "40":
							c18Changed=3;
							break;
						case "50":
							c18Changed=4;
							break;
						default:
							c18Changed=0;
							break;
					}
					r["C46"]=c18Changed;

					r["C47"]=(r["C20"].ToString()=="償　却")?1:((r["C20"].ToString()=="準備金")?2:0);
					r["C48"]=(r["C33"].ToString()=="特定都市河川流域")?1:((r["C33"].ToString()=="その他")?2:0);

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
