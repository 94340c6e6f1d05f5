/*
 * Prints payment slips one table row per sheet. It starts with every row of the chosen table and
 * narrows to the flagged rows when SetSelectedItems is called.
 */
using System.Collections.Generic;
using System.Data;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 納付書の印刷：NFUKE1 は都道府県（C060001）、NSICHO は市町村（C200001）の行ごとに1枚。
    /// SetSelectedItems(bool[]) の旗は表の行（VIEWIDX 順）に対応し、true の行だけを印刷する
    /// </summary>
    class PrintNNOUFU : PrintClass
    {
        private readonly HojinPagedDrawClass draw;

        public PrintNNOUFU(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            this.draw = new HojinPagedDrawClass(id_, PrintHojin.PRINTDATADLL, dm_, 1, this.GetRows());
            drawClasses.Add(this.draw);
        }

        public override void SetSelectedItems(bool[] items_)
        {
            DataRow[] rows = this.GetRows();
            List<DataRow> selected = new List<DataRow>();
            // The loop stops at the shorter of rows and flags. With 5 rows and flags {true, false,
            // true}, rows 0 and 2 print, and rows 3 and 4 do not.
            for (int i = 0; i < rows.Length && i < items_.Length; i++)
            {
                if (items_[i])
                {
                    selected.Add(rows[i]);
                }
            }
            this.draw.SetRows(new DataRow[][] { selected.ToArray() }, 1);
        }

        private DataRow[] GetRows()
        {
            // Any ID other than NSICHO uses C060001. Sorting by VIEWIDX keeps each flag position
            // lined up with its row.
            return DataManager.T.Tables[ID == "NSICHO" ? "C200001" : "C060001"].Select(string.Empty, "VIEWIDX");
        }
    }
}
