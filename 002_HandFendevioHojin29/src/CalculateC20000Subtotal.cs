/*
 * Rebuilds the subtotal rows of table C200001 from the rows of table CJIGYO1, in three passes over
 * the data. The first pass indexes existing C200001 rows by their C3 code and C1 key and clears
 * their accumulated columns. The second walks filtered CJIGYO1 rows in VIEWIDX order, reusing the
 * indexed row or appending a new one; it copies the first matched source row's values, sums later
 * ones into C19 and C55, and collects a date range into C11–C16. The third deletes rows still
 * marked unused and renumbers VIEWIDX. Column C6 is the counter shared by all three passes: reset
 * in the first, incremented in the second, tested in the third.
 */
using System;
using System.Collections.Generic;
using Hand.Fendevio.Lambda;
using System.Data;

namespace Hand.Fendevio.Hojin29
{
	public class CalculateC20000Subtotal : ICalculate
	{
		public string FormName
		{
			get
			{
				return "C20000";
			}
		}

		/// <summary>
		/// eventArgs_ is not read; the method changes the C200001 and CJIGYO1 tables in place and
		/// lets any exception escape to the caller.
		/// </summary>
		public void Calculate(DataManager D, EventArgs eventArgs_)
		{
			try
			{
				int max = 0;

				#region 差引税額の計算のために、当期の課税取引の消費税額と類似した古い課税取引の消費税額を別行にて算出

				#region 変数

				DataRow[] Rows;			// データテーブが持つコレクション
				DataRow Row;            // C2000_1のデータ行

				bool isShukeizishin = (D["X_SHINKOKUKBNkubunCD"].I == 2 || D["X_SHINKOKUKBNkubunCD"].I == 27);

				int kikanFromYear = D["X_JIGYONENDOFROMyy"].I;		// 事業年度開始年
				int kikanFromMonth = D["X_JIGYONENDOFROMmm"].I;			// 事業年度開始月
				int kikanFromDay = D["X_JIGYONENDOFROMdd"].I;			// 事業年度開始日

				// When the filing type code is 2 or 27, the period end comes from the
				// K01000_T_1_1_8..10 fields instead of the X_JIGYONENDOTO fields; the start always
				// comes from the X_JIGYONENDOFROM fields.
				int kikanToYear = isShukeizishin == true ? D["K01000_T_1_1_8"].I : D["X_JIGYONENDOTOyy"].I;				// 事業年度終了年
				int kikanToMonth = isShukeizishin == true ? D["K01000_T_1_1_9"].I : D["X_JIGYONENDOTOmm"].I;			// 事業年度終了月
				int kikanToDay = isShukeizishin == true ? D["K01000_T_1_1_10"].I : D["X_JIGYONENDOTOdd"].I;		// 事業年度終了日

				// The array is indexed by the numeric C3 code, so every C3 value met in either
				// pass must lie in 0..49.
				Dictionary<string, int>[] taxRowDic = new Dictionary<string, int>[50];	// 取引区分一覧表に存在する課税取引リストの取引区分 をKEYに
																						// C2000_1に存在する行インデックスを返却する。この辞書構造を、47都道府県+1の
																						// 50区分分持ちます。存在しなかったらそこに1行追加します。
																						// VIEWIDXは、CJIGYO1にそって今回ゼロから順に算出なので、元のCJIGYO_1のVIEWIDXを使わない
				int taxFinalCode = 0;
				string taxKubun = "";
				int taxIndex;

				// Each slot gets its own dictionary so TryGetValue below never runs on a null
				// entry.
				for (taxIndex = 0; taxIndex < 50; taxIndex++)
				{
					taxRowDic[taxIndex] = new Dictionary<string, int>();
				}

				#endregion

				#region 初期化

				max = D.T.Tables["C200001"].Rows.Count;  // 集計組替えもしくは例外組替え後の申告書の行数

				for (int i = 0; i < max; i++)
				{
					Row = D.T.Tables["C200001"].Rows[i];
					Row.BeginEdit();

					// An empty C3 counts as 0, and rows with code 0 or an empty C1 are cleared but
					// not indexed, so nothing can match them and the cleanup pass deletes them.
					taxFinalCode = (Row["C3"].ToString() == "") ? 0 : Convert.ToInt32(Row["C3"]);
					taxKubun = Row["C1"].ToString();

					if (taxFinalCode != 0 && taxKubun != "")
					{
						// The first row for a code/key pair wins; a later duplicate is not
						// indexed, keeps C6 at 0 and is deleted in the cleanup pass.
						if (!taxRowDic[taxFinalCode].ContainsKey(taxKubun))
						{
							// 課税取引のみを辞書に登録
							taxRowDic[taxFinalCode].Add(taxKubun, i);
						}
					}

					// Zeroing these columns lets the sums and the C6 counter start over, so
					// running Calculate again does not add on top of earlier results.
					Row["C5"] = 0;
					Row["C46"] = "";
					Row["C7"] = "";
					Row["C48"] = "";
					Row["C8"] = "";
					Row["C18"] = 0;
					Row["C19"] = 0;
					Row["C54"] = 0;
					Row["C55"] = 0;
					Row["C6"] = 0;
					Row["C9"] = 0;
					Row["C10"] = 0;
					Row["C11"] = 0;
					Row["C12"] = 0;
					Row["C13"] = 0;
					Row["C14"] = 0;
					Row["C15"] = 0;
					Row["C16"] = 0;
					Row["C17"] = 0;

					Row.EndEdit();
				}
	
				#endregion

				#region 計算

				// 3区分（国、都道府県、市区町村）の取引区分ごとに集計し、取引区分毎に、課税期間毎の集計を、C2000_1（１）に格納してゆく。
				// 但し、国と中華人民共和国以外で課税期間開始日～終了日の２つを持つ場合、２つめの課税期間の合計額は、C2000_1（２）に格納する。
				// ５の合計行は、課税期間毎に税額と控除対象外課税取引に係る消費税額を、区分は空白を設定しておく。
				Rows = D.T.Tables["CJIGYO1"].Select("(C3 <> '0') and (C3 <> '48') and (C3 <> '') and (C5 <> '')", "VIEWIDX");

				// TemporaryCount numbers target rows in the order their first source row is met,
				// giving C5 and VIEWIDX the values 1, 2, 3 and so on.
				int TemporaryCount = 0;
				max = Rows.Length;

				for (int i = 0; i < max; i++)
				{
					taxFinalCode = Convert.ToInt32(Rows[i]["C3"]);

					string taxFinalCodeStr = taxFinalCode.ToString();

					// 独自取引リストと紐付くC2000_1の行が辞書に存在するかどうかをチェックする
					string taxKubunCD = Convert.ToString(Rows[i]["C5"]);

					Row = null;

					int rowrowIndex = -1;	// 行なしの場合-1だよ。
					// The dictionary holds only indexes from the first pass; rows appended in this
					// loop are not added to it.
					bool isFound = taxRowDic[taxFinalCode].TryGetValue(taxKubunCD, out rowrowIndex);
					if (isFound)
					{
						Row = D.T.Tables["C200001"].Rows[rowrowIndex];
					}
					else
					{
						Row = D.T.Tables["C200001"].NewRow();
					}

					Row.BeginEdit();

					if (!isFound)
					{
						D.T.Tables["C200001"].Rows.Add(Row);

						Row["C1"] = taxKubunCD;
						Row["C3"] = taxFinalCodeStr;
						// C2 joins code and key, so code 13 with key "A" gives "13A"; C4 takes the
						// source name except for code 49, which gets a fixed text.
						Row["C2"] = taxFinalCodeStr + taxKubunCD;
						Row["C4"] = taxFinalCodeStr != "49" ? Rows[i]["C4"] : "東京都";
					}

					// C6 counts the source rows seen for this target. Example: three source rows
					// with C7 values 100, 200 and 300 give C18 = 100 and C19 = 500, and the third
					// row sets C7 to "その他".
					switch (Convert.ToInt32(Row["C6"]))
					{
						case 0:
							//最初の課税地区は、税額は差引計算のため含むリセットして、
							//改めて当期の課税取引の消費税額を積算し、（１）へ格納する。
							TemporaryCount++;
							Row["VIEWIDX"] = TemporaryCount;

							Row["C5"] = TemporaryCount;

							Row["C46"] = Rows[i]["C1"];
							Row["C48"] = Rows[i]["C6"];
							// These casts require the source C7 and C8 to hold boxed int values,
							// while C19 and C55 on the target must hold decimals for the additions
							// below.
							Row["C18"] = (int)Rows[i]["C7"];
							Row["C54"] = (int)Rows[i]["C8"];

							Row["C6"] = Convert.ToInt32(Row["C6"]) + 1;
							break;

						case 1:
							//２つ目であれば、順次積算し（２）へ格納する。
							Row["C7"] = Rows[i]["C1"];
							Row["C8"] = Rows[i]["C6"];

							Row["C19"] = ((decimal)Row["C19"] + Convert.ToDecimal(Rows[i]["C7"]));
							Row["C55"] = ((decimal)Row["C55"] + Convert.ToDecimal(Rows[i]["C8"]));

							Row["C6"] = Convert.ToInt32(Row["C6"]) + 1;
							break;

						case 2:
							//３つ目以降であれば、自動的に「その他」の課税期間とする。　
							//３つ目以降があり得るとすれば、2つの課税期間がまたがって、且つ、
							//その事業年度中に２度経過措置が適用される場合であるが、そのような事業者はほとんどないので、
							//以降のデータは、積算しておくにとどめる。経過措置の積上げを（２）へ表示し、（３）を「その他」とする。
							Row["C7"] = "その他";
							Row["C8"] = "";

							Row["C19"] = (((decimal)Row["C19"]) + Convert.ToDecimal(Rows[i]["C7"]));
							Row["C55"] = (((decimal)Row["C55"]) + Convert.ToDecimal(Rows[i]["C8"]));

							Row["C6"] = Convert.ToInt32(Row["C6"]) + 1;
							break;

						default:
							Row["C19"] = ((decimal)Row["C19"] + Convert.ToDecimal(Rows[i]["C7"]));
							Row["C55"] = ((decimal)Row["C55"] + Convert.ToDecimal(Rows[i]["C8"]));

							Row["C6"] = Convert.ToInt32(Row["C6"]) + 1;
							break;
					}

					// 別行に表示する取引区分のC2000_1（１）と（２）に共通の取引期間は一つ目の取引期間で代表させる。
					// 開始日が両方とも事業年度開始日以前の場合、早い方を開始日とする。
					// 終了日が片方だけ事業年度終了日以後だったら、事業年度終了日とする。
					// 課税期間が２つある場合、C2000_1（２）が（１）の前の取引期間になることがあるので、これを考慮し、
					// （１）と（２）をみて、判定する。
					// 但し、国と中華人民共和国以外で課税期間開始日～終了日の２つを持つ場合、（２）が、残存期間となり、前の取引分が切期がずれることがあるので戻すこと
					if ((int)Row["C9"] == 0)
					{
						// The date block runs only while C9 is 0. A source row whose C12 is 0 sets
						// C9 to 1, zeroes the range and sets C17 to 1, and later source rows then
						// skip the block for this target.
						if ((byte)Rows[i]["C12"] == 0)
						{
							Row["C9"] = 1;

							Row["C10"] = 0;
							Row["C11"] = 0;
							Row["C12"] = 0;
							Row["C13"] = 0;
							Row["C14"] = 0;
							Row["C15"] = 0;
							Row["C16"] = 0;
							Row["C17"] = 1;
						}
						else
						{
							//開始日の判定
							if (Utility.IsDate((int)Rows[i]["C15"], (int)Rows[i]["C16"], (int)Rows[i]["C17"]) == false ||
								HojinUtility.CompareDate((int)Rows[i]["C15"], (int)Rows[i]["C16"], (int)Rows[i]["C17"], kikanFromYear, kikanFromMonth, kikanFromDay) == HojinUtility.DateCompare.後者が大きい ||
							  HojinUtility.CompareDate((int)Rows[i]["C15"], (int)Rows[i]["C16"], (int)Rows[i]["C17"], kikanToYear, kikanToMonth, kikanToDay) == HojinUtility.DateCompare.同じ)
							{
								// The start falls back to the period start when the source start
								// is not a valid date, compares as 後者が大きい against the period
								// start, or equals the period end.
								Row["C11"] = kikanFromYear;
								Row["C12"] = kikanFromMonth;
								Row["C13"] = kikanFromDay;
							}
							else if (((int)Row["C11"]) == 0 && ((int)Row["C12"]) == 0 && ((int)Row["C13"]) == 0)
							{
								Row["C11"] = Rows[i]["C15"];
								Row["C12"] = Rows[i]["C16"];
								Row["C13"] = Rows[i]["C17"];
							}
							else if (HojinUtility.CompareDate((int)Rows[i]["C15"], (int)Rows[i]["C16"], (int)Rows[i]["C17"], (int)Row["C11"], (int)Row["C12"], (int)Row["C13"]) == HojinUtility.DateCompare.後者が大きい)
							{
								// This keeps the stored start whenever CompareDate(source, stored)
								// is not 後者が大きい, so across source rows only one side of the
								// comparison survives.
								Row["C11"] = Rows[i]["C15"];
								Row["C12"] = Rows[i]["C16"];
								Row["C13"] = Rows[i]["C17"];
							}

							//終了日の判定
							if (Utility.IsDate((int)Rows[i]["C18"], (int)Rows[i]["C19"], (int)Rows[i]["C20"]) == false ||
								HojinUtility.CompareDate((int)Rows[i]["C18"], (int)Rows[i]["C19"], (int)Rows[i]["C20"], kikanToYear, kikanToMonth, kikanToDay) == HojinUtility.DateCompare.同じ ||
								HojinUtility.CompareDate((int)Rows[i]["C18"], (int)Rows[i]["C19"], (int)Rows[i]["C20"], kikanFromYear, kikanFromMonth, kikanFromDay) == HojinUtility.DateCompare.後者が大きい)
							{
								// The end falls back to the period end under the mirror
								// conditions: an invalid date, equal to the period end, or 後者が大きい
								// against the period start.
								Row["C14"] = kikanToYear;
								Row["C15"] = kikanToMonth;
								Row["C16"] = kikanToDay;
							}
							else if (((int)Row["C14"]) == 0 && ((int)Row["C15"]) == 0 && ((int)Row["C16"]) == 0)
							{
								Row["C14"] = Rows[i]["C18"];
								Row["C15"] = Rows[i]["C19"];
								Row["C16"] = Rows[i]["C20"];
							}
							else if (HojinUtility.CompareDate((int)Row["C14"], (int)Row["C15"], (int)Row["C16"], (int)Rows[i]["C18"], (int)Rows[i]["C19"], (int)Rows[i]["C20"]) == HojinUtility.DateCompare.後者が大きい)
							{
								// The arguments here are in the reverse order from the start
								// check, so a source end replaces the stored one when the source
								// compares as the later side.
								Row["C14"] = Rows[i]["C18"];
								Row["C15"] = Rows[i]["C19"];
								Row["C16"] = Rows[i]["C20"];
							}

							// 課税取引の合計額を算出
							Row["C10"] = ((decimal)Row["C10"] + (decimal)Rows[i]["C26"]);

							//前の課税取引の終了後、切れ目があったら1行に入れる。
							if ((byte)Rows[i]["C14"] == 0)
							{
								// C17 is only ever set to 1 in this loop, so one source row with
								// C14 equal to 0 marks the target for good.
								Row["C17"] = 1;
							}
						}
					}

					// 科目名(法32-3／法38-5⑤)
					string code_23 = Rows[i]["C23"].ToString();
					string code_27 = Rows[i]["C27"].ToString();

					// When C27 is empty or 13999 the C23 code is used. For example, C23 "501"
					// gives C601 "5014501" and C602 "501".
					if (code_27 == "" || code_27 == "13999")
					{
						// C2000_2の法32-3(控除対象還付法人以外)
						Row["C601"] = code_23 + "4" + code_23;
						Row["C602"] = code_23;
					}
					else
					{
						// 法38-5(控除対象還付法人)
						Row["C601"] = code_27 + "4" + code_27;
						Row["C602"] = code_27;
					}

					// 小計
					Row["C603"] = 2;
					// These label columns are rewritten by every matched source row, so the last
					// one wins; key "X" gives "＜X小計＞".
					Row["C604"] = "＜" + taxKubunCD + "小計＞";

					Row.EndEdit();
				}
 
				#endregion

				#region クリーニング

				// 表示項目１にセットされなかったら、削除。
				Rows = D.T.Tables["C200001"].Select("", "C5");

				// Rows are sorted by C5, so untouched rows (C5 reset to 0) come first. Rows with
				// C6 still 0 are deleted, and the survivors get VIEWIDX 1..n in C5 order.
				int k = 1;
				max = Rows.Length;
				for (int i = 0; i < max; i++)
				{
					Rows[i].BeginEdit();
					if (Convert.ToInt32(Rows[i]["C6"]) == 0)
					{
						Rows[i].Delete();
					}
					else
					{
						Rows[i]["VIEWIDX"] = k++;
					}
					Rows[i].EndEdit();
				}

				#endregion

				#endregion
			}
			catch (Exception e)
			{
				throw e;
			}
        }
    }
}
