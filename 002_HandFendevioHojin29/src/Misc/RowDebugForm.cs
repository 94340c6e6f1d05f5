/*
 * Fills a read-only grid with the data behind the active screen of an MDI form. When the form
 * reports an active detail row, the grid gets one line per data column with a composed field name,
 * the value and the attribute. Otherwise it lists the screen's fixed fields from the DataManager
 * field list. All content is filled once in the constructor, so the window is a snapshot that does
 * not follow later edits.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// RowDataMonitor：アクティブな画面の、カーソルのある明細行（明細にいなければ画面の固定項目）の
    /// 項目名・値・属性を一覧する
    /// </summary>
    public class RowDebugForm : Form
    {
        private readonly DataGridView grid = new DataGridView();

        public RowDebugForm(FormMDIBase form_)
        {
            this.grid.Dock = DockStyle.Fill;
            this.grid.ReadOnly = true;
            this.grid.AllowUserToAddRows = false;
            this.grid.RowHeadersVisible = false;
            this.grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.grid.Columns.Add("KEY", "項目");
            this.grid.Columns.Add("VALUE", "値");
            this.grid.Columns.Add("ATTR", "属性");
            this.Controls.Add(this.grid);
            this.ClientSize = new Size(560, 480);
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;

            DataManager d = form_.D;
            DataRow row = form_.GetActiveRow();
            if (row != null)
            {
                // 明細行：列ごとに "<帳票ID>_D_<表番号>_C<n>" と値・属性列 A_C<n> の値
                string table = row.Table.TableName;
                this.Text = string.Format("RowDataMonitor - {0} {1}行目（{2}）", table, row["VIEWIDX"], form_.GetActiveFldNo());
                foreach (DataColumn column in row.Table.Columns)
                {
                    // Columns starting with A_ hold the attributes of other columns. They appear
                    // in the attribute cell of their partner column rather than as rows of their
                    // own.
                    if (column.ColumnName.StartsWith("A_") == false)
                    {
                        object attr = row.Table.Columns.Contains("A_" + column.ColumnName) ? row["A_" + column.ColumnName] : null;
                        // The key splits the table name after six characters. For example, table
                        // ABCDEF12 and column C3 give ABCDEF_D_12_C3. An attribute is shown only
                        // when the A_ value is a boxed int; any other value leaves the cell empty.
                        this.grid.Rows.Add(table.Substring(0, 6) + "_D_" + table.Substring(6) + "_" + column.ColumnName, row[column],
                            attr is int ? ((FieldAttribute)(int)attr).ToString() : string.Empty);
                    }
                }
            }
            else
            {
                // 固定項目：項目一覧にあるこの画面の項目
                this.Text = string.Format("RowDataMonitor - {0}（{1}）", form_.FormId, form_.GetActiveFldNo());
                // Without a field list, only the title is set and the grid stays empty.
                if (d.FieldList != null)
                {
                    foreach (FormFieldInfo field in d.FieldList.GetFields(form_.FormId))
                    {
                        this.grid.Rows.Add(field.Key, d[field.Key].S, d[field.Key].A.ToString());
                    }
                }
            }
        }
    }
}
