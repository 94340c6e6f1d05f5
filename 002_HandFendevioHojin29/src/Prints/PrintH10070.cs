/*
 * Prints form H10070 with one HojinDrawClass built from the form id, the print data library and
 * the data manager, with no paging.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 特定同族会社の留保控除額の計算に関する明細書（H10070）の印刷
    /// </summary>
    class PrintH10070 : PrintClass
    {
        public PrintH10070(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new HojinDrawClass(id_, PrintHojin.PRINTDATADLL, dm_));
        }
    }
}
