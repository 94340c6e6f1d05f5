/*
 * Prints form H06490 from table H064901 in VIEWIDX order. The constructor counts the rows into the
 * static _RowsCount. Above five rows, it adds a second drawer whose constructor derives MaxPageNo
 * from that count, so the count is stored first. The base drawer also carries a zero handler for
 * count and total fields.
 */
using System;
using System.Data;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29
{
	class PrintH06490:PrintClass
	{
		#region 変数
		static readonly int _row1 = 5;		//基本ページの行数
		
		/// <summary>
		/// 行数
		/// </summary>
		private static int _RowsCount;
		#endregion

		public PrintH06490(string id_, DataManager dm_)
			: base(id_, dm_)
		{
			drawClasses.Add(new DrawH06490(id_, PrintHojin.PRINTDATADLL, dm_));

			if (dm_ != null)
			{
				//行数カウント
				_RowsCount = PrintUtility.RecordCount(dm_.T.Tables["H064901"], string.Empty);

				//MaxPage
				if (_RowsCount > _row1)
				{
					drawClasses.Add(new DrawH06490_1(id_ + "_1", PrintHojin.PRINTDATADLL, dm_));
				}
			}
		}

		#region ケース1(基本ページ用印刷データ作成）

		private class DrawH06490 : HojinDrawClass
		{
			public DrawH06490(string id_, string printdll_, DataManager dm_):base(id_, printdll_, dm_)
			{
				DataRows = new DataRow[1][];
				DataRows[0] = dm_.T.Tables["H064901"].Select(string.Empty, "VIEWIDX");
				//個別の０判定
				onJyokenZero += new JyokenZero(Zero);
			}

			/// <summary>
			/// Returns true when the linked C value is nonzero; unlisted fields return false.
			/// </summary>
			private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
			{
				switch (fieldname_.ToString())
				{
						//個別の局数(切手類等除く）計は局数(郵便葉書）が０にならなければ０にならない
					case "H06490_T_1_1_8":
					case "H06490_T_1_1_10":
						return dm_["H06490_T_1_1_9"].C != 0;
					case "H06490_T_2_4_1":
					case "H06490_T_2_4_2":
					case "H06490_T_2_4_3":
						// The source index is 要素３ plus one, so with 要素３ of 2 the field reads
						// H06490_T_2_2_3.
						return dm_[string.Format("H06490_T_2_2_{0}",Convert.ToInt32(fieldname_.要素３) + 1)].C != 0;
						//日雇い計は当日と翌日の人数が両方０なら手当表の交付数は０で算出されるようになっている
					case "H06490_T_2_4_4":
						return (dm_["H06490_T_2_2_3"].C != 0 || dm_["H06490_T_2_2_4"].C != 0);
				}
				return false;
			}
		}
		#endregion

		#region ケース2（ケース１と行数の合わない場合の２ページ用印刷データ作成）

		private class DrawH06490_1 : HojinDrawClass
		{
			public DrawH06490_1(string id_, string printdll_, DataManager dm_): base(id_, printdll_, dm_)
			{
				DataRows = new DataRow[1][];
				DataRows[0] = dm_.T.Tables["H064901"].Select(string.Empty, "VIEWIDX");

				// Example: 12 rows give (12 - 1) / 5 = 2, and 6 rows give 1.
				MaxPageNo = (_RowsCount - 1) / _row1;
			}
		}
		#endregion
	}
}
