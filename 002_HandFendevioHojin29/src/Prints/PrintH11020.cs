/*
 * Prints form H11020 with one HojinDrawClass built from the form id, the print data library and
 * the data manager, with no paging.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 有価証券の譲渡益の課税の特例に関する明細書（H11020）の印刷
    /// </summary>
    class PrintH11020 : PrintClass
    {
        public PrintH11020(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new HojinDrawClass(id_, PrintHojin.PRINTDATADLL, dm_));
        }
    }
}
