/*
 * Prints the deferred-payment breakdown sheet H03013 as a single layout drawn from the
 * DataManager.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 延納／分割額の内訳書（H03013、データは H03010）の印刷
    /// </summary>
    class PrintH03010 : PrintClass
    {
        public PrintH03010(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new HojinDrawClass(id_, PrintHojin.PRINTDATADLL, dm_));
        }
    }
}
