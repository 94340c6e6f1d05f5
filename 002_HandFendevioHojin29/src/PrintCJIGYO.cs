/*
 * Prints business-tax detail rows from table CJIGYO1, 40 or 30 to a page. The constructor adds a
 * layout suffix to the page id based on two DataManager codes and adds one DrawBusiness. That
 * drawer counts the pages, caches the rows sorted by VIEWIDX and hooks JyokenPrint. JyokenPrint
 * decides, record by record, which fields print, and shows column totals only on the last page.
 */
using System;
using System.Data;
using Hand.Fendevio.Lambda.Print;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
	/// <summary>
	/// 事業税印刷クラス（青色／30/40行）
	/// </summary>
	class PrintCJIGYO : PrintClass
	{
		private class DrawBusiness : DrawClass
		{
			public DrawBusiness(string id_, string printdll_, DataManager dm_)
				: base(id_, printdll_, dm_)
			{
				if (dm_ != null)
				{
					int RecordCount = PrintUtility.RecordCount(dm_.T.Tables["CJIGYO1"], string.Empty);	//行数を取得し
					if (RecordCount > 0)
					{
						// A value of 0 means 40 rows per page and anything else 30; 85 rows at 40
						// per page gives (85-1)/40+1 = 3 pages.
						int Str = dm_["K01000_T_1_1_40"].I == 0 ? 40 : 30;
						MaxPageNo = (RecordCount - 1) / Str + 1;
					}
				}

				// A single sorted row set, which JyokenPrint indexes by recno_.
				DataRows = new DataRow[1][];
				DataRows[0] = dm_.T.Tables["CJIGYO1"].Select(string.Empty, "VIEWIDX");

				onJudgeJyoken += new judgeJyoken(JyokenPrint);
			}

			/// <summary>
			/// 条件指定印刷
			/// </summary>
			/// <param name="outrec_">出力クラス</param>
			/// <param name="dm_">データマネージャオブジェクト</param>
			/// <param name="recno_">レコードナンバー</param>
			private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
			{
				object obj;
				string JIGYO1;
				if (outrec_.Jyoken.個別判定要素.Equals("合計"))
				{
					// The sum covers the whole table, not just the current page.
					if (CurPageNo == MaxPageNo)
					{
						outrec_.IsPrint = true;
						obj = dm_.T.Tables["CJIGYO1"].Compute(string.Format("Sum({0})",
							 outrec_.FieldName.Column), string.Empty);

						// Compute returns the column's own type, so the cast must match it; a
						// column with no rows gives DBNull, which prints as blank.
						if (obj == DBNull.Value)
							outrec_.Text[0] = string.Empty;
						else if (dm_.T.Tables["CJIGYO1"].Columns[outrec_.FieldName.Column].DataType.Equals(Type.GetType("System.Decimal")))
							outrec_.Text[0] = ((decimal)obj).ToString("#,###");
						else
							outrec_.Text[0] = ((long)obj).ToString("#,###");
					}
					else
						outrec_.IsPrint = false;
				}
				else
				{
					switch (outrec_.FieldName.ToString())
					{
						case "PRINT_RecordNo":
							// recno_ counts from zero, so the printed number starts at 1.
							outrec_.Text[0] = (recno_ + 1).ToString();
							break;
						case "CJIGYO_D_1_C1":
							// C12 is read as a byte: 1 shows the two-line variant, 0 the
							// single-line one, and any other value hides both.
							if (outrec_.Jyoken.個別判定要素 == "2行")
								outrec_.IsPrint = (byte)(DataRows[0][recno_]["C12"]) == 1 ? true : false;
							else
								outrec_.IsPrint = (byte)(DataRows[0][recno_]["C12"]) == 0 ? true : false;
							break;
						case "CJIGYO_D_1_C15":
						case "CJIGYO_D_1_C18":
							if (outrec_.Jyoken.実体なし)
								outrec_.IsPrint = (byte)(DataRows[0][recno_]["C12"]) == 1 ? true : false;
							break;
						case "CJIGYO_D_1_C6":
							JIGYO1 = string.Empty;
							// All text parts are joined into one string so the value prints on a
							// single line.
							foreach (string s in outrec_.Text)
								JIGYO1 += s;
							outrec_.Text = new string[1];
							outrec_.Text[0] = JIGYO1;
							break;
					}
				}
			}
		}

		public PrintCJIGYO(string id_, DataManager dm_)
			: base(id_, dm_)
		{
			string page = id_;
			// Code 1 picks _1 or _4, code 2 picks _2 or _5, and any other code picks no suffix or
			// _3, each choice depending on whether K01000_T_1_1_40 is 0.
			switch (dm_["CKYOTU_T_3_1_2"].I)
			{
				case 1:
					page += dm_["K01000_T_1_1_40"].I == 0 ? "_1" : "_4";
					break;
				case 2:
					page += dm_["K01000_T_1_1_40"].I == 0 ? "_2" : "_5";
					break;
				default:
					page += dm_["K01000_T_1_1_40"].I == 0 ? string.Empty : "_3";
					break;
			}



			drawClasses.Add(new DrawBusiness(page, PrintHojin.PRINTDATADLL, dm_));
		}
	}
}
