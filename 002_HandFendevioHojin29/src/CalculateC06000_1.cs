/*
 * Rebuilds the C060001 table from the CJIGYO1 entries, one row per prefecture code, and offers a
 * static check on C060001. Calculate first resets every existing row. It then collects the
 * distinct CJIGYO1 codes to fix display positions. For each code present it fetches or creates a
 * row, sums amounts, merges dates and builds link and subtotal fields, with codes 48 and 49
 * sharing one Tokyo row. Rows no code touched keep C4 = 0 and are deleted at the end.
 */
using System;
using System.Data;
using Hand.Fendevio.Lambda;
using System.Collections.Generic;

namespace Hand.Fendevio.Hojin29 {
	/// <summary>
	/// CalculateC06000_1 の概要の説明です。
	/// </summary>
	public class CalculateC06000_1 : Lambda.ICalculate {

		public string FormName {
			get { return "C06000"; }
		}

		public void Calculate(DataManager D, System.EventArgs eventArgs_) {
			try {

				int n = 0;
				DataRow wR;
				DataRow[] wRows;
				DataRow[] wRows2;
				// shoki is true when the filing category code is 2 or 27. In that case the period
				// end used in the date checks comes from the K01000 fields instead of the
				// X_JIGYONENDOTO fields.
				bool shoki = (D["X_SHINKOKUKBNkubunCD"].I == 2 || D["X_SHINKOKUKBNkubunCD"].I == 27);	//元号対応 h20.3.31

				int fromyy = D["X_JIGYONENDOFROMyy"].I;
				int frommm = D["X_JIGYONENDOFROMmm"].I;
				int fromdd = D["X_JIGYONENDOFROMdd"].I;

				int toyy = (shoki) ? D["K01000_T_1_1_8"].I : D["X_JIGYONENDOTOyy"].I;
				int tomm = (shoki) ? D["K01000_T_1_1_9"].I : D["X_JIGYONENDOTOmm"].I;
				int todd = (shoki) ? D["K01000_T_1_1_10"].I : D["X_JIGYONENDOTOdd"].I;
				
				// Every existing row has its amounts zeroed and its data flag C4 cleared before
				// rebuilding. A row whose code no longer appears in CJIGYO1 therefore keeps C4 = 0
				// and is removed by the final sweep.
				n = D.T.Tables["C060001"].Rows.Count;
				for(int tbl=0;tbl<n;tbl++){
					wR = D.T.Tables["C060001"].Rows[tbl];
					wR.BeginEdit();
					wR["C3"] = 0;
					wR["C4"] = 0;
					wR["C6"] = 0;
					wR["C7"] = 0;
					wR["C8"] = 0;
					wR["C11"] = 0;
					wR["C12"] = 0;
					wR["C13"] = 0;
					wR["C14"] = 0;
					wR["C15"] = 0;
					wR["C16"] = 0;
					wR["C17"] = 0;
					wR["C18"] = 0;
					wR["C19"] = 0;
					wR["C20"] = 0;
					wR["C5"] = "";
					if(D["X_SHINKOKUKBNkubunCD"].C == 3) {
						
						wR["A_C34"] = FieldAttribute.茶;
						wR["A_C41"] = FieldAttribute.茶;

						wR["A_C109"] = FieldAttribute.茶;
						wR["A_C110"] = FieldAttribute.茶;
						wR["A_C111"] = FieldAttribute.茶;

						wR["A_C165"] = FieldAttribute.茶;

						wR["A_C127"] = FieldAttribute.水;
						wR["A_C128"] = FieldAttribute.水;
						wR["A_C130"] = FieldAttribute.水;
						wR["A_C131"] = FieldAttribute.水;
						wR["A_C133"] = FieldAttribute.水;
						wR["A_C134"] = FieldAttribute.水;
						wR["A_C136"] = FieldAttribute.水;
						wR["A_C137"] = FieldAttribute.水;
						wR["A_C139"] = FieldAttribute.水;
						wR["A_C140"] = FieldAttribute.水;

						wR["A_C170"] = FieldAttribute.水;
						wR["A_C171"] = FieldAttribute.水;

					}
					wR.EndEdit();
				}
				List<string> gyousyuList = new List<string>();
				// Collects distinct codes in first-appearance order. A "49" is compared as "48",
				// so it is skipped if "48" is already listed. Example: C3 values "13","27","13"
				// give the list "13","27", so the 27 row later gets position 2.
				wRows = D.T.Tables["CJIGYO1"].Select("C3 <> ''", "VIEWIDX");
				for (int tbl = 0; tbl < wRows.Length; tbl++) {
					bool isExists = false;
					foreach (string syu1 in gyousyuList) {
						string syu2 = wRows[tbl]["C3"].ToString();
						// h29-09 東京を一纏めにする
						if (syu2 == "48" || syu2 == "49") { syu2 = "48"; }
						if (syu1 == syu2) {
							isExists = true;
							break;
						}
					}
					if (!isExists) {
						gyousyuList.Add(wRows[tbl]["C3"].ToString());
					}
				}
				// Codes 1 to 47 are handled one at a time; the pass for 48 fetches both 48 and 49
				// rows so they feed a single Tokyo row.
				for(int i=1;i<=48;i++){
					if(i==48){
						wRows = D.T.Tables["CJIGYO1"].Select("(C3 = '48') or (C3 = '49')", "VIEWIDX");
						wRows2 = D.T.Tables["C060001"].Select("(C1 = '48') or (C1 = '49')", "VIEWIDX");
					}else{
						wRows = D.T.Tables["CJIGYO1"].Select("C3 = '" + i.ToString() + "'", "VIEWIDX");
						wRows2 = D.T.Tables["C060001"].Select("C1 = '" + i.ToString() + "'", "VIEWIDX");
					}
					// Only codes present in CJIGYO1 produce a row; an existing C060001 row for the
					// code is reused, otherwise a new detached row is filled and added.
					if(wRows.Length>0){
						if(wRows2.Length>0){
							wR = wRows2[0];
						}else{
							wR = D.T.Tables["C060001"].NewRow();
						}

						wR.BeginEdit();
						string syu0 = Convert.ToString(wRows[0]["C3"]);
						string syu = syu0;	// 業種コード
						wR["C1"] = wRows[0]["C3"];	// 業種コード
						// h29-09 東京を一纏めにする
						wR["C2"] = (syu == "48" || syu == "49") ? "東京都" : wRows[0]["C4"];
						// (h30 e-Tax対応) 入力されている業種のみの表示にする
						int viewIdx = 0;
						// The 1-based position of the code in the distinct list becomes VIEWIDX
						// and also C3; it stays 0 if the code is not in the list.
						for (int L2 = 0; L2 < gyousyuList.Count; L2++) {
							if (gyousyuList[L2] == syu0) {
								viewIdx = L2 + 1;
								break;
							}
						}
						wR["VIEWIDX"] = viewIdx;

						wR["C3"] = wR["VIEWIDX"];	// 業種コード
						wR["C5"] = wRows[0]["C6"];	// 都道府県なら空欄、都会ならデータ
						wR["C4"] = 1;	// データ有無
						if (syu == "48" || syu == "49") {
							if (wRows[0]["C3"] != wR["C1"]) {
								wR["C1"] = wRows[0]["C3"];
							}
						}
						// Sums over every source row for the code. C7 goes to C12 for code 49 and
						// to C11 otherwise. C13 takes C9, or C11 when CKYOTU_T_3_1_2 is 2. C14
						// takes C10. Example: Tokyo rows 48 with C7 = 100 and 49 with C7 = 30 give
						// C11 = 100 and C12 = 30.
						for (int j=0;j<wRows.Length;j++){
							syu = Convert.ToString(wRows[j]["C3"]);
							// h29-09 東京を一纏めにする
							if (syu == "49") {
								wR["C12"] = (decimal)wR["C12"] + Convert.ToDecimal(wRows[j]["C7"]);
							}
							if (syu != "49") {	// 23区以外ここから
								wR["C11"] = (decimal)wR["C11"] + Convert.ToDecimal(wRows[j]["C7"]);
							}
							if (D["CKYOTU_T_3_1_2"].C != 2) {
								wR["C13"] = (decimal)wR["C13"] + Convert.ToDecimal(wRows[j]["C9"]);
							}
							if (D["CKYOTU_T_3_1_2"].C == 2) {
								wR["C13"] = (decimal)wR["C13"] + (decimal)wRows[j]["C11"];
							}
							wR["C14"] = (decimal)wR["C14"] + Convert.ToDecimal(wRows[j]["C10"]);

							// This block runs only while C6 is 0. The first source row whose C12
							// flag is 0 sets C6 to 1, clears dates and count, and shuts the block
							// for later rows. Otherwise C15–C17 keep the earliest start and
							// C18–C20 the latest. A source date falls back to the fiscal-year
							// start when it is invalid, earlier than that start, or compares as 0
							// with the period end.
							if (((int)wR["C6"] != 1) && ((int)wR["C6"] == 0)) {
												// 日付はその都道府県の最後の事業年度分とする。
								if ((byte)wRows[j]["C12"] == 0) {																	//短期判定がFalseの時、日を無に
									wR["C6"] = 1;
									wR["C7"] = 0;
									wR["C15"] = 0;
									wR["C16"] = 0;
									wR["C17"] = 0;
									wR["C18"] = 0;
									wR["C19"] = 0;
									wR["C20"] = 0;
									wR["C8"] = 1;	//下段は無表示
								} else {
									//最初の事業年度開始
									if (!Utility.IsDate((int)wRows[j]["C15"], (int)wRows[j]["C16"], (int)wRows[j]["C17"]) ||
										HojinUtility.CompareDate((int)wRows[j]["C15"], (int)wRows[j]["C16"], (int)wRows[j]["C17"], fromyy, frommm, fromdd) == HojinUtility.DateCompare.後者が大きい ||
										((int)HojinUtility.CompareDate((int)wRows[j]["C15"], (int)wRows[j]["C16"], (int)wRows[j]["C17"], toyy, tomm, todd) == 0)) {
											//wR(次Dに値)が無い時、もしくはwR(次Dに値)が当期事業年度からの時、基礎情報入力の事業年度起則に変更
											wR["C15"] = fromyy;
											wR["C16"] = frommm;
											wR["C17"] = fromdd;
										} else if ((int)wR["C15"] == 0 && (int)wR["C16"] == 0 && (int)wR["C17"] == 0) {
											//wR(集計結果)が無い時、wR(次Dに値)入る
											wR["C15"] = wRows[j]["C15"];
											wR["C16"] = wRows[j]["C16"];
											wR["C17"] = wRows[j]["C17"];
										} else if (HojinUtility.CompareDate((int)wRows[j]["C15"], (int)wRows[j]["C16"], (int)wRows[j]["C17"], (int)wR["C15"], (int)wR["C16"], (int)wR["C17"]) == HojinUtility.DateCompare.後者が大きい) {
											wR["C15"] = wRows[j]["C15"];
											wR["C16"] = wRows[j]["C16"];
											wR["C17"] = wRows[j]["C17"];
										}

									//最後の事業年度開始
									if (!Utility.IsDate((int)wRows[j]["C18"], (int)wRows[j]["C19"], (int)wRows[j]["C20"])||
										 ((int)HojinUtility.CompareDate((int)wRows[j]["C18"], (int)wRows[j]["C19"], (int)wRows[j]["C20"], toyy, tomm, todd) == 0) ||
										HojinUtility.CompareDate((int)wRows[j]["C18"], (int)wRows[j]["C19"], (int)wRows[j]["C20"], fromyy, frommm, fromdd) == HojinUtility.DateCompare.後者が大きい) {
											//wR(次Dに値)が無い時、もしくはwR(次Dに値)が当期事業年度終了の時、基礎情報入力の事業年度開始に変更
											wR["C18"] = fromyy;
											wR["C19"] = frommm;
											wR["C20"] = fromdd;
										} else if ((int)wR["C18"] == 0 && (int)wR["C19"] == 0 && (int)wR["C20"] == 0) {
											//wR(集計結果)が無い時、wR(次Dに値)入る
											wR["C18"] = wRows[j]["C18"];
											wR["C19"] = wRows[j]["C19"];
											wR["C20"] = wRows[j]["C20"];
										} else if (HojinUtility.CompareDate((int)wR["C18"], (int)wR["C19"], (int)wR["C20"], (int)wRows[j]["C18"], (int)wRows[j]["C19"], (int)wRows[j]["C20"]) == HojinUtility.DateCompare.後者が大きい) {
											//wR(次Dに値)が次の時、下Dに値変更
											wR["C18"] = wRows[j]["C18"];
											wR["C19"] = wRows[j]["C19"];
											wR["C20"] = wRows[j]["C20"];
										}

									// Office counts from C26 accumulate only for rows reached
									// before any C12 = 0 row; a C14 flag of 0 on such a row sets
									// C8 to 1.
									wR["C7"] = (decimal)wR["C7"] + (decimal)wRows[j]["C26"];	//事業所数
									if ((byte)wRows[j]["C14"] == 0) {															//短期判定がFalseの時、日を無に
										wR["C8"] = 1;																			//下段は無表示
									}

								}
							}
						}
						syu = syu0;	//業種コードCZ項番C3保存↑に戻す
						// h30-09 e-Tax対応
						if (syu == "1" || syu == "2" || syu == "3" || syu == "4" || syu == "5" || syu == "6" || syu == "7" || syu == "8" || syu == "9") {
							wR["C601"] = "0" + syu + "999999999";	//リンクアドレス1
						} else if (syu == "48" || syu == "49") {
							wR["C601"] = "13999999999";	//リンクアドレス1
						} else {
							wR["C601"] = syu + "999999999";	//リンクアドレス1
						}
						wR["C602"] = ((syu == "48" || syu == "49") ? "13" : (syu.Length == 1 ? "0" : "") + syu) + "000";		//リンクアドレス2
						wR["C603"] = 2;	//表示フラグ２
						// Subtotal label: fixed texts for codes 48/49, 1, 26 and 27; any other
						// code uses the CJIGYO1 name in C4 with 県 appended.
						switch (syu) {
							// h29-09 東京を一纏めにする
							case "48":
							case "49": wR["C604"]="＜東京都小計＞"; break;
							case "1": wR["C604"]="＜北海道小計＞"; break;
							case "26": wR["C604"]="＜京都府小計＞"; break;
							case "27": wR["C604"]="＜大阪府小計＞"; break;
							default: wR["C604"]="＜" + wRows[0]["C4"] + "県小計＞"; break;	//下段表示のみ
						}
						if(wRows2.Length==0){
							D.T.Tables["C060001"].Rows.Add(wR);
						}
						wR.EndEdit();
					}
				}
				// Rows left with C4 = 0 got no CJIGYO1 data this run and are deleted; the
				// survivors are then passed to Utility.ResetVIEWIDX with the C3 column.
				wRows2 = D.T.Tables["C060001"].Select("", "VIEWIDX");
				for(int j=0;j<wRows2.Length;j++){
					wRows2[j].BeginEdit();
					if((int)wRows2[j]["C4"]==0){
						wRows2[j].Delete();
					}
					wRows2[j].EndEdit();
				}

				Utility.ResetVIEWIDX(D.T.Tables["C060001"],"C3");
			}catch(Exception ex){
				throw ex;
			}
		}

		/**
		 *	税額控除超過額 入力を行っているか
		 */
		public static bool IsSyotokuwariTyoka(DataManager d_) {
			bool r = false;
			try {
				// Returns true when any C060001 row has C150 = 1; any exception thrown by the
				// lookup is swallowed and leaves the result false.
				DataRow[] wRows = d_.T.Tables["C060001"].Select("C150 = 1");
				r = wRows.Length > 0;

			}catch(Exception) {
			}
			return r;
		}

	}
}
