using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 別表一　次葉（H02000）の印刷。明細 H020001 が1頁に収まらなければ次の頁へ
    /// </summary>
    class PrintH02000 : PrintClass
    {
        /// <summary>
        /// 1頁の明細の行数（レイアウトの Block と同じ）
        /// </summary>
        private const int RowsPerPage = 10;

        public PrintH02000(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new HojinPagedDrawClass(id_, PrintHojin.PRINTDATADLL, dm_, RowsPerPage, "H020001"));
        }
    }
}
