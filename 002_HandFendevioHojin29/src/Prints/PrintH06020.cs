/*
 * Prints the income-tax credit statement H06020 as a single layout drawn from the DataManager.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 所得税額の控除明細（H06020）の印刷
    /// </summary>
    class PrintH06020 : PrintClass
    {
        public PrintH06020(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new HojinDrawClass(id_, PrintHojin.PRINTDATADLL, dm_));
        }
    }
}
