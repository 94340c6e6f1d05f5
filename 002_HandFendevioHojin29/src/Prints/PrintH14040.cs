/*
 * Prints form H14040 through one paged draw class, which gets the form id, the print data library,
 * the data manager, RowsPerPage and detail table H140401.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// H14040 の印刷
    /// </summary>
    class PrintH14040 : PrintClass
    {
        /// <summary>
        /// 1頁の明細の行数（レイアウトの Block と同じ）
        /// </summary>
        private const int RowsPerPage = 10;

        public PrintH14040(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new HojinPagedDrawClass(id_, PrintHojin.PRINTDATADLL, dm_, RowsPerPage, "H140401"));
        }
    }
}
