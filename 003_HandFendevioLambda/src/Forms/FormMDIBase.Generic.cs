/*
 * Builds a fallback screen for a form that has no designer-made Row or RowList, using the field
 * list and detail-table names that D.FieldList gives for FormId. Fields outside detail tables
 * become caption and value pairs in one gray Row at the top. Below it, one RowList is stacked for
 * each detail table that exists in D.T. Every generated cell names the single shared text box
 * "laTextBox1" as its editor, which SetupRows later finds through FindEditor. Each grid is kept in
 * genericGrids, so DBReDraw can choose its rows and ViewIdx can read its first shown row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.Lambda.Controls;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// FormMDIBase の汎用画面：デザイナで作った Row / RowList のない画面に、D.FieldList の
    /// 帳票 FormId の項目一覧から、項目ごとに見出しと入力セル（計算項目は入力不可）、
    /// 明細表ごとに明細（列ごとのセル）を作る。
    /// </summary>
    public partial class FormMDIBase
    {
        #region 定数

        /// <summary>
        /// Pixel sizes for the generated layout; every generated cell is one GenericLineHeight
        /// high.
        /// </summary>
        private const int GenericCaptionWidth = 360;
        private const int GenericValueWidth = 180;
        private const int GenericColumnWidth = 110;
        private const int GenericLineHeight = 22;
        /// <summary>
        /// Design row count of each grid, and also the most records a grid shows without scrolling.
        /// </summary>
        private const int GenericRowCount = 10;
        /// <summary>
        /// A table with up to this many columns gets one record per line; a table with more wraps
        /// each record into lines of GenericCardSlots caption and value pairs.
        /// </summary>
        private const int GenericTableColumns = 8;
        private const int GenericCardSlots = 4;
        private const int GenericGridHeight = 600;

        #endregion

        /// <summary>
        /// 汎用画面の明細と、その明細表の名前
        /// </summary>
        private readonly List<KeyValuePair<RowList, string>> genericGrids = new List<KeyValuePair<RowList, string>>();

        /// <summary>
        /// 項目一覧から汎用画面を作る（Row / RowList を持つ画面、項目一覧のない画面では何もしない）
        /// </summary>
        private void BuildGenericView()
        {
            // A screen that already has any Row, such as a designer-made one, keeps its own
            // layout.
            if (this.D.FieldList == null || this.AllRows().Count > 0)
            {
                return;
            }
            IList<FormFieldInfo> fields = this.D.FieldList.GetFields(this.FormId);
            // Tables missing from D.T are dropped, so the later D.T.Tables[name] lookups in
            // NewGrid and DBReDraw find a table.
            IList<string> tables = this.D.FieldList.GetTables(this.FormId).Where(t => this.D.T.Tables.Contains(t)).ToList();
            if (fields.Count == 0 && tables.Count == 0)
            {
                return;
            }
            // The name must match the EditorName set in NewCell; the control is added last and
            // brought to front so it draws above the rows.
            laTextBox editor = new laTextBox();
            editor.Name = "laTextBox1";
            // Starting width 556 = 360 caption + 180 value + 16 margin; a wider grid raises it.
            int width = GenericCaptionWidth + GenericValueWidth + 16;
            int y = 0;

            // Keys containing "_D_" belong to detail tables (see the prefix built in NewGrid), so
            // only the other fields go into the fixed Row.
            List<FormFieldInfo> fixedFields = fields.Where(f => f.Key.Contains("_D_") == false).ToList();
            if (fixedFields.Count > 0)
            {
                Controls.Row row = new Controls.Row();
                row.BackColor = Color.LightGray;
                int top = 8;
                foreach (FormFieldInfo field in fixedFields)
                {
                    row.FixedCells.Add(NewFixedCell(8, top, GenericCaptionWidth, field.Caption, "L"));
                    row.Cells.Add(NewCell(field.Key, 8 + GenericCaptionWidth, top, GenericValueWidth, field.Calc == false));
                    // For example, three fields take lines at 8, 30 and 52, so top ends at 74 and
                    // the Row is 82 high.
                    top += GenericLineHeight;
                }
                row.SetBounds(0, 0, width, top + 8);
                this.Controls.Add(row);
                y = row.Bottom;
            }

            foreach (string table in tables)
            {
                RowList grid = this.NewGrid(table, fields);
                // Each grid starts 8 pixels below the element above it.
                grid.Location = new Point(0, y + 8);
                this.Controls.Add(grid);
                this.genericGrids.Add(new KeyValuePair<RowList, string>(grid, table));
                width = Math.Max(width, grid.Right);
                y = grid.Bottom;
            }

            this.Controls.Add(editor);
            editor.BringToFront();
            // The client size is capped at 960 x 640; AutoScroll, set in the constructor, reaches
            // anything beyond that.
            this.ClientSize = new Size(Math.Min(width + 24, 960), Math.Min(y + 24, 640));
        }

        /// <summary>
        /// 明細表ひとつの明細。列は項目一覧にあるその表の項目（なければ VIEWIDX と属性列 A_ 以外の全列）。
        /// </summary>
        private RowList NewGrid(string table_, IList<FormFieldInfo> fields_)
        {
            // 明細表 "<帳票ID 6 文字><番号>" の列は "<帳票ID>_D_<番号>_<列>"（番号のない表は "<表>_D__<列>"）
            string prefix = table_.Length > 6 ? table_.Substring(0, 6) + "_D_" + table_.Substring(6) + "_" : table_ + "_D__";
            // Worked examples: table "ABC1232" gives the prefix "ABC123_D_2_", and table "ABC123"
            // (not longer than 6) gives "ABC123_D__".
            List<FormFieldInfo> columns = fields_.Where(f => f.Key.StartsWith(prefix, StringComparison.Ordinal)).ToList();
            if (columns.Count == 0)
            {
                // With no listed fields, every column except VIEWIDX and the A_ columns becomes an
                // input column captioned by its column name.
                foreach (DataColumn column in this.D.T.Tables[table_].Columns)
                {
                    if (column.ColumnName != "VIEWIDX" && column.ColumnName.StartsWith("A_", StringComparison.Ordinal) == false)
                    {
                        columns.Add(new FormFieldInfo(prefix + column.ColumnName, column.ColumnName, false));
                    }
                }
            }
            RowList grid = new RowList();
            grid.GridType = MeisaiType.VerticalDown;
            grid.DesignRowCount = GenericRowCount;
            int width;
            int recordHeight;
            // Table layout example: 5 columns give width 550 and a record height of 22.
            if (columns.Count <= GenericTableColumns)
            {
                // 列が少なければ表の形：見出し１行、１行に１明細
                grid.HeaderHeight = GenericLineHeight;
                for (int i = 0; i < columns.Count; i++)
                {
                    grid.HeaderFixedCells.Add(NewFixedCell(i * GenericColumnWidth, 0, GenericColumnWidth, columns[i].Caption, "C"));
                    grid.MeisaiCells.Add(NewCell(columns[i].Key, i * GenericColumnWidth, 0, GenericColumnWidth, columns[i].Calc == false));
                }
                width = columns.Count * GenericColumnWidth;
                recordHeight = GenericLineHeight;
            }
            else
            {
                // 列が多ければ１明細を「見出しと値」の組で折り返して並べる
                int slot = GenericColumnWidth * 2;
                for (int i = 0; i < columns.Count; i++)
                {
                    // Card layout example: a slot is 220 wide, so column 9 goes to x = (9 % 4) *
                    // 220 = 220 and y = (9 / 4) * 22 = 44.
                    int x = i % GenericCardSlots * slot;
                    int y = i / GenericCardSlots * GenericLineHeight;
                    grid.MeisaiFixedCells.Add(NewFixedCell(x, y, GenericColumnWidth, columns[i].Caption, "L"));
                    grid.MeisaiCells.Add(NewCell(columns[i].Key, x + GenericColumnWidth, y, GenericColumnWidth, columns[i].Calc == false));
                }
                width = GenericCardSlots * slot;
                // For example, 10 columns need (9 / 4 + 1) = 3 lines, so 66 + 6 = 72; the extra 6
                // pixels hold the full-width empty cell added next, which marks the edge between
                // records.
                recordHeight = ((columns.Count - 1) / GenericCardSlots + 1) * GenericLineHeight + 6;
                grid.MeisaiFixedCells.Add(NewFixedCell(0, recordHeight - 6, width, string.Empty, "L"));
            }
            // Shows min(10, 600 / recordHeight) records but at least one: a record height of 22
            // gives 10, 72 gives 8, and anything over 600 gives 1. HeaderHeight is set here only
            // in the table layout.
            int visible = Math.Max(1, Math.Min(GenericRowCount, GenericGridHeight / recordHeight));
            grid.Size = new Size(width + SystemInformation.VerticalScrollBarWidth, grid.HeaderHeight + recordHeight * visible);
            return grid;
        }

        private static FixedCell NewFixedCell(int x_, int y_, int width_, string text_, string alignment_)
        {
            FixedCell cell = new FixedCell();
            cell.Bounds = new Rectangle(x_, y_, width_, GenericLineHeight);
            cell.Borders = "LTRB";
            cell.Alignment = alignment_;
            cell.Text = text_;
            return cell;
        }

        private static Cell NewCell(string fieldNo_, int x_, int y_, int width_, bool isInput_)
        {
            Cell cell = new Cell();
            cell.FieldNo = fieldNo_;
            cell.Bounds = new Rectangle(x_, y_, width_, GenericLineHeight);
            cell.EditorName = "laTextBox1";
            cell.IsInput = isInput_;
            cell.Format = "G";
            return cell;
        }
    }
}
