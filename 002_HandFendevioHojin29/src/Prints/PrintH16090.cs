/*
 * Prints form H16090 through one paged draw class, which gets the form id, the print data library,
 * the data manager, RowsPerPage and the detail table H160901.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 課税売上割合・控除対象仕入税額等の計算表　一括比例配分方式用（H16090）の印刷
    /// </summary>
    class PrintH16090 : PrintClass
    {
        /// <summary>
        /// 1頁の明細の行数（レイアウトの Block と同じ）
        /// </summary>
        private const int RowsPerPage = 10;

        public PrintH16090(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new HojinPagedDrawClass(id_, PrintHojin.PRINTDATADLL, dm_, RowsPerPage, "H160901"));
        }
    }
}
