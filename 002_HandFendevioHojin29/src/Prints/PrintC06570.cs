/*
 * Prints C06570 one page per C060001 row, using a paged draw class set to one row per page. Rows
 * with an empty C1 are left out, and a positive VIEWIDX from the screen replaces the rows with
 * that single row.
 */
using System.Data;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// C06570（データは C06000 の明細 C060001）の印刷。都道府県の行ごとに1枚。
    /// 画面で都道府県を選んでいれば（SetSelectedItems に VIEWIDX）その都道府県だけ
    /// </summary>
    class PrintC06570 : PrintClass
    {
        private readonly HojinPagedDrawClass draw;

        public PrintC06570(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            // With one row per page, three rows whose C1 is not empty, sorted by VIEWIDX, give
            // three pages.
            this.draw = new HojinPagedDrawClass(id_, PrintHojin.PRINTDATADLL, dm_, 1, dm_.T.Tables["C060001"].Select("C1 <> ''", "VIEWIDX"));
            drawClasses.Add(this.draw);
        }

        public override void SetSelectedItems(int item_)
        {
            if (item_ > 0)
            {
                // If no row has this VIEWIDX, the array is empty and one blank page is still
                // printed.
                this.draw.SetRows(new DataRow[][] { DataManager.T.Tables["C060001"].Select("VIEWIDX = " + item_, string.Empty) }, 1);
            }
        }
    }
}
