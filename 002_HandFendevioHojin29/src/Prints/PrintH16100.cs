/*
 * Prints form H16100 with one HojinDrawClass built from the form id, the print data library and
 * the data manager, with no paging.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 課税売上割合・控除対象仕入税額等の計算表　個別対応方式用（H16100）の印刷
    /// </summary>
    class PrintH16100 : PrintClass
    {
        public PrintH16100(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new HojinDrawClass(id_, PrintHojin.PRINTDATADLL, dm_));
        }
    }
}
