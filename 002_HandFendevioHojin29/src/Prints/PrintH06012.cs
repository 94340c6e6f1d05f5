/*
 * Prints H06012 from three detail tables, ten rows per page, with the page count set by the
 * longest table.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// １項減免法人税額及び２項減免法人税額の計算（H06012、データは H06010）の印刷
    /// </summary>
    class PrintH06012 : PrintClass
    {
        /// <summary>
        /// 1頁の明細の行数（レイアウトの Block と同じ）
        /// </summary>
        private const int RowsPerPage = 10;

        public PrintH06012(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            // Table order sets the DataRows index: H060101 is table 1, H060102 is table 2 and
            // H060103 is table 3.
            drawClasses.Add(new HojinPagedDrawClass(id_, PrintHojin.PRINTDATADLL, dm_, RowsPerPage, "H060101", "H060102", "H060103"));
        }
    }
}
