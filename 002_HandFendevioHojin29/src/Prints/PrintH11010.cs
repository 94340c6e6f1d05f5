/*
 * Prints form H11010 through one paged draw class, which gets the form id, the print data library,
 * the data manager, RowsPerPage and detail table H110101.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 土地の選択課税に関する明細書（H11010）の印刷
    /// </summary>
    class PrintH11010 : PrintClass
    {
        /// <summary>
        /// 1頁の明細の行数（レイアウトの Block と同じ）
        /// </summary>
        private const int RowsPerPage = 10;

        public PrintH11010(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new HojinPagedDrawClass(id_, PrintHojin.PRINTDATADLL, dm_, RowsPerPage, "H110101"));
        }
    }
}
