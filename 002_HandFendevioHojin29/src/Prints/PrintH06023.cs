/*
 * Prints form H06023 through one paged draw class, which gets the form id, the print data library,
 * the data manager, RowsPerPage and the detail table H060231.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 保険差益等の特別勘定の金額の計算等に関する明細書（H06023）の印刷
    /// </summary>
    class PrintH06023 : PrintClass
    {
        /// <summary>
        /// 1頁の明細の行数（レイアウトの Block と同じ）
        /// </summary>
        private const int RowsPerPage = 10;

        public PrintH06023(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new HojinPagedDrawClass(id_, PrintHojin.PRINTDATADLL, dm_, RowsPerPage, "H060231"));
        }
    }
}
