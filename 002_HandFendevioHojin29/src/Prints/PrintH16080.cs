/*
 * Prints form H16080 with one HojinDrawClass built from the form id, the print data library and
 * the data manager, unpaged.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 課税売上割合（H16080）の印刷
    /// </summary>
    class PrintH16080 : PrintClass
    {
        public PrintH16080(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new HojinDrawClass(id_, PrintHojin.PRINTDATADLL, dm_));
        }
    }
}
