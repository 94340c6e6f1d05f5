/*
 * Prints form H14020 with one HojinDrawClass built from the form id, the print data library and
 * the data manager, unpaged.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// H14020 の印刷
    /// </summary>
    class PrintH14020 : PrintClass
    {
        public PrintH14020(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new HojinDrawClass(id_, PrintHojin.PRINTDATADLL, dm_));
        }
    }
}
