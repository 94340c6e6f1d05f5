/*
 * Adjusts each output record just before it is printed. The constructor subscribes ProcessData to
 * the base class's onProcessData event. That handler branches on the record's data kind and field
 * name to shrink fonts, recenter or shift adviser fields, hide an empty phone number, fill a table
 * cell, pick a return-type label and write page numbers. The adviser branches share one rule: a
 * form-specific DataManager value, combined with the protected IsHonshaInherit flag, decides
 * whether the adviser block is allowed. H16SyuruiStringAdjust is a separate helper for derived
 * classes that splits a string over two print lines.
 */
using System;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using System.Text;
using System.Data;
using System.Drawing;
using Hand.Fendevio.Lambda.Controls;
namespace Hand.Fendevio.Hojin29
{
	/// <summary>
	/// 法人申告書印刷基底クラス
	/// </summary>
	class HojinDrawClass : DrawClass
	{
		/// <summary>
		/// Starts false and only derived code can change it, so by default a code of 2 in the
		/// adviser rules below counts as allowed.
		/// </summary>
		private bool isHonshaInherit;
		public HojinDrawClass(string id_, string printdll_, DataManager dm_)
			: base(id_, printdll_, dm_)
		{
			// Hooking the handler in the constructor gives every subclass these adjustments
			// without overriding anything.
			onProcessData += new ProcessData(ProcessData);
		}

		/// <summary>
		/// プロセスデータ
		/// </summary>
		/// <param name="outrec_"></param>
		private void ProcessData(ref OutRecClass outrec_)
		{
			// Defaults to true, so for a tag not listed in the switches below only an empty
			// X_ZEIRISHIJIMUSYONM triggers the centering.
			bool adkPossible = true;
			int length;
			float size;
			string functag;
			DataRow[] rows;
			string combodata;
			switch (outrec_.FieldName._データ種類)
			{
				case DataKind.T:
					#region DataKind=T
					switch (outrec_.FieldName.ToString())
					{
						case "X_NOZEISHANM":
							#region X_NOZEISHANM
							if (outrec_.Jyoken.条件あり)
							{
								// Width is counted in Shift_JIS bytes, so full-width characters
								// count 2 and half-width ones 1; nothing is resized unless a
								// condition is set.
								length = Encoding.GetEncoding("Shift_JIS").GetByteCount(outrec_.Text[0]);
								if (length > 24)
								{
									// The font shrinks in proportion so the text fits 24 bytes: a
									// 10 mm font on 30 bytes becomes 10*24/30 = 8 mm, rebuilt in
									// millimetres.
									size = outrec_.Font.Size * 24 / length;
									outrec_.Font = new Font(outrec_.Font.Name, size, outrec_.Font.Style, GraphicsUnit.Millimeter);
								}
							}
							break;
							#endregion
						case "X_ZEIRISHIKATAGAKI":
							#region X_ZEIRISHIKATAGAKI
							functag = outrec_.Jyoken.個別判定要素;
							switch (functag)
							{
								case "H01011":
									// For this tag the block is allowed only when the value is 0.
									adkPossible = DataManager["H01010_T_6_1_5"].I == 0 ? true : false;
									break;
								case "H01021":
									adkPossible = DataManager["H01020_T_5_1_5"].I == 0 ? true : false;
									break;
								case "C06000":
								case "C06000_1":
									// A value of 0 allows the block, 2 allows it only when
									// IsHonshaInherit is false, and any other value disallows it;
									// for example 2 with the flag set gives false.
									adkPossible = DataManager["C06000_T_1_1_7"].I == 0 ? true : DataManager["C06000_T_1_1_7"].I == 2 ? IsHonshaInherit == false : false;
									break;
								case "C20000":
									adkPossible = DataManager["C20000_T_1_1_7"].I == 0 ? true : DataManager["C20000_T_1_1_7"].I == 2 ? IsHonshaInherit == false : false;
									break;
							}
							// When there is no office name or the block is disallowed, vertical
							// text is centred across and horizontal text is centred top to bottom.
							if (string.IsNullOrEmpty(DataManager["X_ZEIRISHIJIMUSYONM"].S)
								|| adkPossible == false)
							{
								if (outrec_.IsVert == true)
									outrec_.Position.Alignment = StringAlignment.Center;
								else
								{
									// This return leaves the whole of ProcessData, so a record
									// holding exactly this literal keeps its layout untouched.
									if(outrec_.Text[0] == "□□□□□")
										return;
									outrec_.Position.LineAlignment = StringAlignment.Center;
								}
							}
							break;
							#endregion
						case "X_ZEIRISHINM":
							#region X_ZEIRISHINM
							functag = outrec_.Jyoken.個別判定要素;
							switch (functag)
							{
								case "H01011":
									adkPossible = DataManager["H01010_T_6_1_5"].I == 0 ? true : false;
									break;
								case "H01021":
									adkPossible = DataManager["H01020_T_5_1_5"].I == 0 ? true : false;
									break;
								case "C06000":
								case "C06000_1":
									adkPossible = DataManager["C06000_T_1_1_7"].I == 0 ? true : DataManager["C06000_T_1_1_7"].I == 2 ? IsHonshaInherit == false : false;
									break;
								case "C20000":
									adkPossible = DataManager["C20000_T_1_1_7"].I == 0 ? true : DataManager["C20000_T_1_1_7"].I == 2 ? IsHonshaInherit == false : false;
									break;
							}
							if (string.IsNullOrEmpty(DataManager["X_ZEIRISHIJIMUSYONM"].S)
								|| adkPossible == false)
							{
								if (outrec_.IsVert == true)
									outrec_.Position.Alignment = StringAlignment.Center;
								else
								{
									// Returning here also skips the font change and the range
									// shift further down.
									if(outrec_.Text[0] == "□□□□□□□□")
										return;
									outrec_.Position.LineAlignment = StringAlignment.Center;
								}
								// Tags other than these four get a 3.5 mm regular font here; the
								// four listed get the same font only in the next block, when
								// X_ZEIRISHIKATAGAKI is empty.
								switch (functag)
								{
									case "H01011":
									case "H01021":
									case "C06000":
									case "C06000_1":
										break;
									default:
										outrec_.Font = new Font(outrec_.Font.FontFamily, 3.5f, FontStyle.Regular, GraphicsUnit.Millimeter);
										break;
								}
							}
							// With no title value the name moves 9 units up for vertical text or 9
							// units left for horizontal text; this can apply on top of the
							// centering above.
							if (string.IsNullOrEmpty(DataManager["X_ZEIRISHIKATAGAKI"].S))
							{
								if (outrec_.IsVert == true)
									outrec_.Range = new RectangleF(outrec_.Range.X, outrec_.Range.Y - 9, outrec_.Range.Width, outrec_.Range.Height);
								else
								{
									if(outrec_.Text[0] == "□□□□□□□□")
										return;
									outrec_.Range = new RectangleF(outrec_.Range.X - 9, outrec_.Range.Y, outrec_.Range.Width, outrec_.Range.Height);
								}
								switch (functag)
								{
									case "H01011":
									case "H01021":
									case "C06000":
									case "C06000_1":
										outrec_.Font = new Font(outrec_.Font.FontFamily, 3.5f, FontStyle.Regular, GraphicsUnit.Millimeter);
										break;
								}
							}
							break;
							#endregion
						case "X_ZEIRISHITYOKUSETUZYUNIN":
							#region X_ZEIRISHITYOKUSETUZYUNIN
							functag = outrec_.Jyoken.個別判定要素;
							switch (functag)
							{
								case "H01011":
									adkPossible = DataManager["H01010_T_6_1_5"].I == 0 ? true : false;
									break;
								case "H01021":
									adkPossible = DataManager["H01020_T_5_1_5"].I == 0 ? true : false;
									break;
								case "C06000":
								case "C06000_1":
									adkPossible = DataManager["C06000_T_1_1_7"].I == 0 ? true : DataManager["C06000_T_1_1_7"].I == 2 ? IsHonshaInherit == false : false;
									break;
								case "C20000":
									adkPossible = DataManager["C20000_T_1_1_7"].I == 0 ? true : DataManager["C20000_T_1_1_7"].I == 2 ? IsHonshaInherit == false : false;
									break;
							}

							if (string.IsNullOrEmpty(DataManager["X_ZEIRISHIJIMUSYONM"].S)
								|| adkPossible == false)
							{
								if (outrec_.IsVert == true)
									outrec_.Position.Alignment = StringAlignment.Center;
								else
								{
									if(outrec_.Text[0] == "□□□□□")
										return;
									outrec_.Position.LineAlignment = StringAlignment.Center;
								}
							}
							break;
							#endregion
						case "X_ZEIRISHITELtel1":
							#region X_ZEIRISHITELtel1
							// Joining the three parts means the field is hidden only when all of
							// them are empty.
							if (string.IsNullOrEmpty(DataManager["X_ZEIRISHITELtel1"].S
								+ DataManager["X_ZEIRISHITELtel2"].S
								+ DataManager["X_ZEIRISHITELtel3"].S))
							{
								outrec_.IsPrint = false;
								return;
							}
							// Pads the first part to 6 and the others to 4, left-aligned, and adds
							// the fixed separators; StrConv Wide then turns the whole string
							// full-width.
							outrec_.Text[0] = Microsoft.VisualBasic.Strings.StrConv(
									string.Format("{0,-6}　{1,-4}局　{2,-4}番",
									DataManager["X_ZEIRISHITELtel1"].S,
									DataManager["X_ZEIRISHITELtel2"].S,
									DataManager["X_ZEIRISHITELtel3"].S), Microsoft.VisualBasic.VbStrConv.Wide, 0);
							break;
							#endregion
					}
					break;
					#endregion
				case DataKind.TABLE:
					#region DataKind=TABLE
					// Only C06000 records flagged 実体なし are filled from the table.
					if (outrec_.FieldName.タグ名.Equals("C06000") && outrec_.Jyoken.実体なし)
					{
						// The value comes from the first row in view order, so this needs C060001
						// to hold at least one row.
						rows = DataManager.T.Tables["C060001"].Select(string.Empty, "VIEWIDX"); //ビュー順でソートして取得
						combodata = rows[0][outrec_.FieldName.Column].ToString();
						// A full-width space becomes two half-width spaces, and padding uses
						// half-width spaces before widening; for example "AB" with 固定桁数 5 becomes
						// "AB   " and then five full-width characters.
						outrec_.Text[0] = Microsoft.VisualBasic.Strings.StrConv(combodata.Replace("　", "  ").PadRight(outrec_.OutFormat.固定桁数), Microsoft.VisualBasic.VbStrConv.Wide, 0);
						// Printing is forced on for this cell whatever was decided before.
						outrec_.IsPrint = true;
					}
					break;
					#endregion
				case DataKind.CONST:
					#region DataKind=CONST
					switch (outrec_.FieldName.ToString())
					{
						case "K01000_T_1_1_2":
							#region K01000_T_1_1_2
							// A record holding exactly this literal is left as it is.
							if (outrec_.Text[0] == "□□")
								return;
							// Code 1 gets a fixed label, except under "地方", where it is blank
							// unless H01010_T_11_1_1 is 0; codes 2 and 3 have their own labels; 0
							// and all other codes get the default label.
							switch (DataManager["K01000_T_1_1_2"].I)
							{
								case 1:
									if (outrec_.Jyoken.個別判定要素 == "地方")
									{
										outrec_.Text[0] = DataManager["H01010_T_11_1_1"].I == 0 ? "中間" : string.Empty;
									}
									else
										outrec_.Text[0] = "中間";
									break;
								case 2:
									outrec_.Text[0] = "修正";
									break;
								case 3:
									outrec_.Text[0] = "予定";
									break;
								default:
									outrec_.Text[0] = "確定";
									break;
							}
							break;
							#endregion
					}
					break;
					#endregion
				case DataKind.Auto:
					#region DataKind=Auto
					switch (outrec_.FieldName.タグ名)
					{
						case "PRINT":
							// Only these two element values are filled; any other value leaves the
							// text as it was.
							switch (outrec_.FieldName.要素１)
							{
								case "PageNo":
									outrec_.Text[0] = CurPageNo.ToString();
									break;
								case "MaxPageNo":
									outrec_.Text[0] = MaxPageNo.ToString();
									break;
							}
							break;
					}
					break;
					#endregion
			}
		}

		#region プロパティ
		/// <summary>
		/// 本社創立年月情報 継承状態
		/// </summary>
		protected bool IsHonshaInherit
		{
			get { return isHonshaInherit; }
			set { isHonshaInherit = value; }
		}


		/// <summary>
		/// 消費税申告書 事業区分分割処理
		/// </summary>
		/// <param name="outrec_"></param>
		/// <param name="syuruiStr_"></param>
		/// <returns></returns>
		protected void H16SyuruiStringAdjust(ref OutRecClass outrec_, string syuruiStr_)
		{
			// Running display width: half-width characters add 1 and others add 2.
			int len_ = 0;
			string tmp1 = string.Empty;	//1行目
			string tmp2 = string.Empty;	//2行目

			for (int i = 0; i < syuruiStr_.Length; i++)
			{
				len_ += Row.IsHalfWidth(syuruiStr_[i].ToString()) ? 1 : 2;

				// Once the running width passes 12, every later character goes to line two, narrow
				// ones included; for example five half-width letters followed by four full-width
				// characters reach 7, 9, 11 and 13, so only the last one moves.
				if (len_ > 12)
				{
					tmp2 += syuruiStr_[i];
				}
				else
					tmp1 += syuruiStr_[i];
			}

			// Element "1" is the single-line field and "2" the two-line field; any other value
			// leaves the record unchanged.
			if (tmp2 != "")
			{
				if (outrec_.Jyoken.個別判定要素 == "1")
				{
					outrec_.IsPrint = false;
					return;
				}
				if (outrec_.Jyoken.個別判定要素 == "2")
				{
					outrec_.IsPrint = true;
					// The text array is replaced so it holds exactly the two lines.
					outrec_.Text = new string[2];
					outrec_.Text[0] = tmp1;
					outrec_.Text[1] = tmp2;
				}
			}
			else
			{
				if (outrec_.Jyoken.個別判定要素 == "1")
				{
					outrec_.IsPrint = true;
					outrec_.Text[0] = tmp1;
				}
				else if (outrec_.Jyoken.個別判定要素 == "2")
				{
					outrec_.IsPrint = false;
				}
			}
		} 
		#endregion
	}
}
