/*
 * Prints the schedule 1(2) continuation sheet as a single layout drawn from the DataManager.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 別表一（二）次葉（H01022、データは H01020）の印刷
    /// </summary>
    class PrintH01022 : PrintClass
    {
        public PrintH01022(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new HojinDrawClass(id_, PrintHojin.PRINTDATADLL, dm_));
        }
    }
}
