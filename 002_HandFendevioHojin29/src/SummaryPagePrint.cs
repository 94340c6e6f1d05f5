/*
 * Sets up one draw over every row of table C060001 in VIEWIDX order and sizes its page count at
 * eight rows per page.
 */
using System.Linq;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29
{
    class SummaryPagePrint : PrintClass
    {
        private static readonly int _row1 = 8;    // 1ページの行数

        public SummaryPagePrint(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            ID = "C06003";
            drawClasses.Add
                (new SummaryPageDraw(id_, PrintHojin.PRINTDATADLL, dm_)
                );
        }
        private class SummaryPageDraw : HojinDrawClass
        {
            public SummaryPageDraw(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                DataRows = new System.Data.DataRow[1][];
                DataRows[0] = dm_.T.Tables["C060001"].Select(string.Empty, "VIEWIDX");

                int l = PrintUtility.RecordCount(dm_.T.Tables["C060001"], string.Empty);

                // Rounds up by adding seven before dividing, so 17 rows give 24 / 8 = 3 pages. An
                // empty table still gets one page.
                MaxPageNo = l > 0 ? (l + (_row1 - 1)) / _row1 : 1; // 切り上げ
            }

        }
    }
}
