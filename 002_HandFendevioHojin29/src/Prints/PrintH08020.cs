/*
 * Prints form H08020 through one paged draw class, which gets the form id, the print data library,
 * the data manager, RowsPerPage and the detail table H080201.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 外国関係会社の課税対象金額等の明細書（H08020）の印刷
    /// </summary>
    class PrintH08020 : PrintClass
    {
        /// <summary>
        /// 1頁の明細の行数（レイアウトの Block と同じ）
        /// </summary>
        private const int RowsPerPage = 10;

        public PrintH08020(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new HojinPagedDrawClass(id_, PrintHojin.PRINTDATADLL, dm_, RowsPerPage, "H080201"));
        }
    }
}
