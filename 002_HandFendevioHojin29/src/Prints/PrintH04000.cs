/*
 * Prints schedule 2 with detail tables H040001 and H040002, ten rows per page.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 別表二（H04000）の印刷。明細 H040001・H040002 を1頁10行ずつ
    /// </summary>
    class PrintH04000 : PrintClass
    {
        /// <summary>
        /// 1頁の明細の行数（レイアウトの Block と同じ）
        /// </summary>
        private const int RowsPerPage = 10;

        public PrintH04000(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            // The page count follows the longer table. For example, 23 rows and 5 rows give (23 +
            // 9) / 10 = 3 pages.
            drawClasses.Add(new HojinPagedDrawClass(id_, PrintHojin.PRINTDATADLL, dm_, RowsPerPage, "H040001", "H040002"));
        }
    }
}
