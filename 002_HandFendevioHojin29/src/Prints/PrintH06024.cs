/*
 * Prints H060231 rows whose C44 is 1, one row per sheet in VIEWIDX order, and lets a screen
 * selection narrow the run to a single VIEWIDX.
 */
using System.Data;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 特別勘定損金算入限度額（H06024、データは H06023 の明細 H060231）の印刷。C44 = 1 の行ごとに1枚。
    /// 画面で行を選んでいれば（SetSelectedItems に VIEWIDX）その行だけ
    /// </summary>
    class PrintH06024 : PrintClass
    {
        /// <summary>
        /// This field is kept so SetSelectedItems can replace the rows after the constructor has
        /// already added the draw class to drawClasses.
        /// </summary>
        private readonly HojinPagedDrawClass draw;

        public PrintH06024(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            this.draw = new HojinPagedDrawClass(id_, PrintHojin.PRINTDATADLL, dm_, 1, dm_.T.Tables["H060231"].Select("C44 = 1", "VIEWIDX"));
            drawClasses.Add(this.draw);
        }

        public override void SetSelectedItems(int item_)
        {
            // Zero or a negative value keeps the constructor's full list. Item 3 becomes the
            // filter "C44 = 1 AND VIEWIDX = 3", and every row matching it is printed.
            if (item_ > 0)
            {
                this.draw.SetRows(new DataRow[][] { DataManager.T.Tables["H060231"].Select("C44 = 1 AND VIEWIDX = " + item_, string.Empty) }, 1);
            }
        }
    }
}
