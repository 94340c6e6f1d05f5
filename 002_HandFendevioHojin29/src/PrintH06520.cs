/*
 * Prints form H06520 from table H065201 in VIEWIDX order. As in H06490, the constructor stores the
 * row count in the static _RowsCount. Above five rows, it adds a second drawer that computes
 * MaxPageNo from that count, so the count must be set first. The base drawer's zero handler links
 * count and total fields to their source values.
 */
using System.Data;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29
{
	class PrintH06520: PrintClass
	{
		#region 変数
		static readonly int _row1 = 5;		//基本ページの行数
		
		/// <summary>
		/// 行数
		/// </summary>
		private static int _RowsCount;
		#endregion

		public PrintH06520(string id_, DataManager dm_)
			: base(id_, dm_)
		{
			drawClasses.Add(new DrawH06520(id_, PrintHojin.PRINTDATADLL, dm_));

			if (dm_ != null)
			{
				//行数カウント
				_RowsCount = PrintUtility.RecordCount(dm_.T.Tables["H065201"], string.Empty);

				//MaxPage
				if (_RowsCount > _row1)
				{
					drawClasses.Add(new DrawH06520_1(id_ + "_1", PrintHojin.PRINTDATADLL, dm_));
				}
			}
		}

		#region ケース1(基本ページ用印刷データ作成）

		private class DrawH06520 : HojinDrawClass
		{
			public DrawH06520(string id_, string printdll_, DataManager dm_):base(id_, printdll_, dm_)
			{
				DataRows = new DataRow[1][];
				DataRows[0] = dm_.T.Tables["H065201"].Select(string.Empty, "VIEWIDX");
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
					case "H06520_T_1_1_9":
					case "H06520_T_1_1_11":
						return dm_["H06520_T_1_1_10"].C != 0;
					case "H06520_T_2_4_2":
					case "H06520_T_2_4_3":
						// Uses 要素３ unchanged, so with 要素３ of 3 the field reads H06520_T_2_2_3,
						// whereas H06490 adds one to it.
						return dm_[string.Format("H06520_T_2_2_{0}", fieldname_.要素３)].C != 0;
					case "H06520_T_2_4_5":
						// H06520_T_2_4_5 depends on H06520_T_2_2_4 alone, while H06520_T_2_4_6
						// below needs either _2_2_3 or _2_2_4.
						return ( dm_["H06520_T_2_2_4"].C != 0);
						//日雇い計は当日と翌日の人数が両方０なら手当表の交付数は０で算出されるようになっている
					case "H06520_T_2_4_6":
						return (dm_["H06520_T_2_2_3"].C != 0 || dm_["H06520_T_2_2_4"].C != 0);
				}
				return false;
			}
		}
		#endregion
		
		#region ケース2（ケース１と行数の合わない場合の２ページ用印刷データ作成）

		private class DrawH06520_1 : HojinDrawClass
		{
			public DrawH06520_1(string id_, string printdll_, DataManager dm_): base(id_, printdll_, dm_)
			{
				DataRows = new DataRow[1][];
				DataRows[0] = dm_.T.Tables["H065201"].Select(string.Empty, "VIEWIDX");

				// Example: 8 rows give (8 - 1) / 5 = 1.
				MaxPageNo = (_RowsCount - 1) / _row1;
			}
		}
		#endregion
	}
}
