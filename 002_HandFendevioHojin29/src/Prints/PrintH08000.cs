/*
 * Prints form H08000 with one HojinDrawClass built from the form id, the print data library and
 * the data manager, with no paging.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 外国人管理支配会社等の保有株式等の明細書（H08000）の印刷
    /// </summary>
    class PrintH08000 : PrintClass
    {
        public PrintH08000(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new HojinDrawClass(id_, PrintHojin.PRINTDATADLL, dm_));
        }
    }
}
