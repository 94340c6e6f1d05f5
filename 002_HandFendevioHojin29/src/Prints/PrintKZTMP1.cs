/*
 * Prints KZTMP1 or KZTMP2 with one unpaged HojinDrawClass built from id_, the print data library
 * and the data manager.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// KZTMP1・KZTMP2 の印刷（レイアウトは帳票IDのもの）
    /// </summary>
    class PrintKZTMP1 : PrintClass
    {
        public PrintKZTMP1(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new HojinDrawClass(id_, PrintHojin.PRINTDATADLL, dm_));
        }
    }
}
