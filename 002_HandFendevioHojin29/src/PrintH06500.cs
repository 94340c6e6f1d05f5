/*
 * Prints form H06500 from table H065001 in VIEWIDX order with drawers that register no handlers,
 * so only base class rules decide what prints. The constructor stores the row count in the static
 * _RowCount before adding the second drawer, which needs it for MaxPageNo.
 */
using System.Data;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29
{
	class PrintH06500:PrintClass
	{
		#region 変数
		static readonly int _row1 = 5;		//基本ページの行数
		
		/// <summary>
		/// 行数
		/// </summary>
		private static int _RowCount;
		#endregion

		public PrintH06500(string id_, DataManager dm_) : base(id_, dm_)
		{
			drawClasses.Add(new DrawH06500(id_, PrintHojin.PRINTDATADLL, dm_));

			if (dm_ != null)
			{
				//行数カウント
				_RowCount = PrintUtility.RecordCount(dm_.T.Tables["H065001"], string.Empty);

				//MaxPage
				if (_RowCount > _row1)
				{
					// Added only above five rows, so 6 rows add it and 5 do not.
					drawClasses.Add(new DrawH06500_1(id_ + "_1", PrintHojin.PRINTDATADLL, dm_));
				}
			}
		}

		#region ケース1(基本ページ用印刷データ作成）

		private class DrawH06500 : HojinDrawClass
		{
			public DrawH06500(string id_, string printdll_, DataManager dm_) :base(id_, printdll_, dm_)
			{
				DataRows = new DataRow[1][];
				DataRows[0] = dm_.T.Tables["H065001"].Select(string.Empty, "VIEWIDX");


			}
		}
		#endregion
		
		#region ケース2（ケース１と行数の合わない場合の２ページ用印刷データ作成）

		private class DrawH06500_1 : HojinDrawClass
		{
			public DrawH06500_1(string id_, string printdll_, DataManager dm_) :base(id_, printdll_, dm_)
			{
				DataRows = new DataRow[1][];
				DataRows[0] = dm_.T.Tables["H065001"].Select(string.Empty, "VIEWIDX");
				// Example: 11 rows give (11 - 1) / 5 = 2.
				MaxPageNo = (_RowCount - 1) / _row1;
			}
		}
		#endregion
	}
}
