/*
 * Prints form H06170 from the detail table H061701, read in VIEWIDX order. The constructor always
 * adds a base-page drawer. When the table has more than three rows, it also adds a continuation
 * drawer and sets isBesshi. Both nested drawers read the static _RowsCount and isBesshi, so the
 * count is stored before the continuation drawer is built. Because they are static, these fields
 * hold the values of the most recently constructed instance.
 */
using System;
using System.Data;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29
{
	class PrintH06170 : PrintClass
	{
		private static readonly int _rowFirstPage = 3;	//基本ページの行数
		private static readonly int _rowJiyoPage = 18;	//次葉・頁合計出力ページの行数

		private static int _RowsCount;	//行数
		private static bool isBesshi;	//別紙作成判断

		public PrintH06170(string id_, DataManager dm_) : base(id_, dm_)
		{
			// Reset first because the fields are static and would otherwise keep the previous
			// instance's values.
			_RowsCount = 0;
			isBesshi = false;
			//印刷データ作成
			drawClasses.Add(new DrawH06170(id_, PrintHojin.PRINTDATADLL, dm_));

			if (dm_ != null)
			{
				//行数カウント
				_RowsCount = PrintUtility.RecordCount(dm_.T.Tables["H061701"], string.Empty);

				//MaxPage
				if (_RowsCount > _rowFirstPage)
				{
					// Example: 4 rows exceed 3, so a drawer with id suffix _1 is added and the
					// base page switches to showing a carried total on its third row.
					drawClasses.Add(new DrawH06170_1(id_ + "_1", PrintHojin.PRINTDATADLL, dm_));
					isBesshi = true;
				}
			}
		}

		#region ケース1(基本ページ用印刷判断）

		private class DrawH06170 : HojinDrawClass
		{
			public DrawH06170(string id_, string printdll_, DataManager dm_) : base(id_, printdll_, dm_)
			{
				DataRows = new DataRow[1][];
				DataRows[0] = dm_.T.Tables["H061701"].Select(string.Empty, "VIEWIDX");

				//個別の０判定
				onJyokenZero += new JyokenZero(Zero);
				//個別の次葉合計を実行する
				onJudgeJyoken += new judgeJyoken(JokenPrint);
			}

			/// <summary>
			/// Returns true for H06170_T_1_2_3 and H06170_T_1_2_5 only when H06170_T_1_2_1 has a
			/// nonzero C value; any other field gets false.
			/// </summary>
			private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
			{
				switch (fieldname_.ToString())
				{
					case "H06170_T_1_2_3":
					case "H06170_T_1_2_5":
						return dm_["H06170_T_1_2_1"].C != 0;
				}
				return false;
			}
			/// <summary>
			/// 「次葉へ」印刷判定
			/// </summary>
			/// <param name="outrec_">印刷データ</param>
			/// <param name="dm_">明細データ</param>
			/// <param name="recno_">明細行</param>
			private void JokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
			{
				if (outrec_.FieldName.ToString() != "")
				{
					//要素印刷判定
					switch (outrec_.FieldName.ToString())
					{
						case "H06170_D_1_C2":
						case "H06170_D_1_C3":
						case "H06170_D_1_C4":
						case "H06170_D_1_C5":
						case "H06170_D_1_C6":
							// With overflow, C2 to C6 print only for recno_ 0 and 1, since recno_
							// + 1 must stay below 3.
							if (isBesshi == true)
							{
								//３行超えると出力しない
								outrec_.IsPrint = (recno_ + 1 < _rowFirstPage ? true : false);
							}
							break;
						case "H06170_D_1_C7":
							//明細印刷行と次葉行が同じだと次葉以降の合計を出力
							if (isBesshi == true && recno_ + 1 == _rowFirstPage)
							{
								// On recno_ 2, C7 is replaced by the sum of C7 over rows with
								// VIEWIDX above 2.
								outrec_.Text[0] = dm_.T.Tables["H061701"].Compute("Sum(C7)", "VIEWIDX > 2").ToString();
							}
							break;
					}                    
                }
                else
                {
					//次葉へ印刷判定
					switch (outrec_.Jyoken.個別判定要素)
					{
						case "次葉合計":
							outrec_.IsPrint = isBesshi;
							break;
					}
                }
			}
		}
		#endregion
		
		#region ケース2（ケース１と行数の合わない場合の２ページ用印刷判断）

		private class DrawH06170_1 : HojinDrawClass
		{
			enum KEI
			{
				次葉合計,
				頁計,
				明細
			}
			//次葉合計・頁　開始行数
			private int _row1;

			public DrawH06170_1(string id_, string printdll_, DataManager dm_): base(id_, printdll_, dm_)
			{
				// _row1 is 2, the offset the page arithmetic below uses.
				_row1 = _rowFirstPage - 1;
				DataRows = new DataRow[1][];
				DataRows[0] = dm_.T.Tables["H061701"].Select(string.Empty, "VIEWIDX");

				//１ページの明細の行数と作成データの行数が合わない
				if (_RowsCount > _row1 + _rowJiyoPage)
				{
					// Example: 25 rows exceed 2 + 18, so MaxPageNo = (25 - 2 + 18) / 18 = 2; with
					// 20 rows or fewer the base class value stays.
					MaxPageNo = (_RowsCount - _row1 + _rowJiyoPage) / (_rowJiyoPage);
				}
				//個別判定の実行
				onJudgeJyoken += new judgeJyoken(JyokenPrint);
			}
			/// <summary>
			/// 「頁計」「次葉合計」の印刷判定
			/// </summary>
			/// <param name="outrec_">印刷データ</param>
			/// <param name="dm_">明細データ</param>
			/// <param name="recno_">明細行</param>
			private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
			{
				KEI Kei_Kind = KEI.明細;
				//文言出力・非出力行の判定
				if (outrec_.Jyoken.個別判定要素 == "次葉合計")
				{
					if (CurPageNo == MaxPageNo)
					{
						//最終ページなら次葉合計
						Kei_Kind = KEI.次葉合計;
					}
					else
					{
						//そうでなければ頁計
						Kei_Kind = KEI.頁計;
						recno_ = CurPageNo * _rowJiyoPage + _row1;
					}
				}
				else if ((((recno_ - _row1) % _rowJiyoPage) == _rowJiyoPage - 1) && CurPageNo > 1 && CurPageNo == MaxPageNo)
				{
					//頁計行
					Kei_Kind = KEI.頁計;
				}

				//印刷一時
				if (Kei_Kind != KEI.明細)
				{
					object entity;
					int no_Start;
					decimal total;

					switch (outrec_.FieldName.ToString())
					{
						case "H06170_D_1_C7":
							switch (Kei_Kind)
							{
								case KEI.次葉合計:
									entity = DataManager.T.Tables["H061701"].Compute("SUM(C7)", string.Format("VIEWIDX >= {0}", _rowFirstPage));
									break;
								default:
									// Page 1 covers VIEWIDX 3 to 20 and page 2 starts at 21,
									// capped by the row count, so 25 rows give 21 to 25.
									no_Start = (CurPageNo - 1) * _rowJiyoPage + _rowFirstPage;
									string filter = string.Format("VIEWIDX >= {0} AND VIEWIDX <= {1}", no_Start
										, Math.Min(_RowsCount, no_Start + _rowJiyoPage - 1));
									entity = DataManager.T.Tables["H061701"].Compute("SUM(C7)", filter);
									break;
							}
                            // Compute yields DBNull when no row matches, counted as 0; the sign
                            // goes to IsMinus and the text shows the absolute value, so -1500
                            // prints as 1500.
                            total = entity != DBNull.Value ? (decimal)entity : 0;
                            outrec_.IsMinus = total < 0;
                            outrec_.Text[0] = string.Format(outrec_.OutFormat.FormatString, Math.Abs(total));
                            break;
						case "":
							if (outrec_.Jyoken.個別判定要素 == "次葉合計")
							{
								//最終ページ以外は文言を頁計にする
								if (CurPageNo < MaxPageNo)
								{
									outrec_.Text[0] = "頁　　計";
								}
							}
							break;
						default:
							outrec_.IsPrint = false;
							break;
					}
				}
				else
				{
					//最後ページのみ印刷
					if (string.Format("{0}", outrec_.Jyoken.個別判定要素) == "頁計")
					{
						outrec_.IsPrint = (CurPageNo > 1 && CurPageNo == MaxPageNo) ? true : false;
					}
				}
			}
		}
		#endregion

	}
}
