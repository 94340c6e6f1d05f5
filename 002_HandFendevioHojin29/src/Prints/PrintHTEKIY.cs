/*
 * Prints HTEKIY by paging the filtered HTEKIY1 rows, and reports how many sheets that makes.
 */
using System.Data;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 適用額明細書（HTEKIY）の印刷。適用額（C7）のある HTEKIY1 の行を1枚 RowsPerPage 行ずつ
    /// </summary>
    class PrintHTEKIY : PrintClass
    {
        /// <summary>
        /// 1枚の明細の行数（レイアウトの Block と同じ）
        /// </summary>
        private const int RowsPerPage = 10;

        public PrintHTEKIY(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new HojinPagedDrawClass(id_, PrintHojin.PRINTDATADLL, dm_, RowsPerPage, GetRows(dm_)));
        }

        /// <summary>
        /// 印刷する枚数（適用額がなくても1枚）。OCR印刷で枚目を選ぶのに使う
        /// </summary>
        public static int GetMaxPage(DataManager dm_)
        {
            int count = GetRows(dm_).Length;
            // This is ceiling division. For example, 23 rows gives (23 + 9) / 10 = 3 sheets, 20
            // rows gives 2, and no rows still gives 1.
            return count == 0 ? 1 : (count + RowsPerPage - 1) / RowsPerPage;
        }

        private static DataRow[] GetRows(DataManager dm_)
        {
            // The constructor and GetMaxPage both call this, so the page count and the printed
            // rows always come from the same filter and the same order.
            return dm_.T.Tables["HTEKIY1"].Select("C7 <> 0", "VIEWIDX");
        }
    }
}
