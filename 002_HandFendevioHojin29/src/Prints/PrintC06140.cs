/*
 * Prints C06140 as one sheet for each C060001 row whose C150 is '1'. Every such sheet is selected
 * at first, and a positive VIEWIDX from the screen narrows the output to that one prefecture.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 個別付加税（C06140）の印刷。C060001 の C150 = '1' の行ごとに1枚（ViewIndexPrint）。
    /// 画面で都道府県を選んでいれば（SetSelectedItems に VIEWIDX）その都道府県だけ、選んでいなければ全部
    /// </summary>
    class PrintC06140 : ViewIndexPrint
    {
        public PrintC06140(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            // The array holds one true flag per qualifying row. For example, three rows with C150
            // '1' select three sheets.
            bool[] all = new bool[dm_.T.Tables["C060001"].Select("C150='1'").Length];
            for (int i = 0; i < all.Length; i++)
            {
                all[i] = true;
            }
            base.SetSelectedItems(all);
        }

        public override void SetSelectedItems(int item_)
        {
            // A value of zero or below keeps the full selection. A positive value clears the
            // existing draw classes before the base class adds the chosen one.
            if (item_ > 0)
            {
                drawClasses.Clear();
                base.SetSelectedItems(item_);
            }
        }
    }
}
