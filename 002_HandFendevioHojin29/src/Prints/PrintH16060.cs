/*
 * Prints form H16060 through one paged draw class that gets two detail tables, H160601 and
 * H160602, both under the same RowsPerPage.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 付帯税の計算書（H16060）の印刷
    /// </summary>
    class PrintH16060 : PrintClass
    {
        /// <summary>
        /// 1頁の明細の行数（レイアウトの Block と同じ）
        /// </summary>
        private const int RowsPerPage = 10;

        public PrintH16060(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new HojinPagedDrawClass(id_, PrintHojin.PRINTDATADLL, dm_, RowsPerPage, "H160601", "H160602"));
        }
    }
}
