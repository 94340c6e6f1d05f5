/*
 * Shows a read-only grid of prefecture names, taken from the C060001 rows with C150 = 1 in VIEWIDX
 * order, and fills rowList1 with the detail rows of the selected one. Selecting a grid row sets
 * viewIdx and kenMei, redraws this form, and then selects the same prefecture in the sibling MDI
 * forms C06002_TIHOU and C06570_TIHOU if they are open. When this form is activated it reads its
 * selection from those siblings first, so the open forms stay on one prefecture. isListMake stops
 * redraws while the grid is being refilled. isDataGridView makes the form report a default cell
 * edit state while the grid has focus.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;

namespace Hand.Fendevio.Hojin29
{
    public partial class Table_C06140 : Hand.Fendevio.Lambda.FormMDIBase
    {
        public Table_C06140()
        {
            InitializeComponent();
        }
        public Table_C06140(DataManager dataManager_)
            : base()
        {
            InitializeComponent();
            this.D = dataManager_;

            // Uses the first matching row by VIEWIDX as the starting selection. If no row matches,
            // viewIdx stays 1 and kenMei stays empty.
            DataRow[] rows = D.T.Tables["C060001"].Select("C150 = 1", "VIEWIDX");
            foreach (DataRow d in rows)
            {
                this.viewIdx = int.Parse(d["VIEWIDX"].ToString());
                this.kenMei = d["C2"].ToString();
                break;
            }
        }
        private void Table_C06140_Load(object sender, EventArgs e)
        {
            Graphics g = Graphics.FromHwnd(this.Handle);
            float dpiX = g.DpiX; //表示用DPI取得
            // Scales the designer pixel heights by screen DPI over 96. For example, at 144 DPI a
            // row height of 21 becomes 21 * 1.5 = 31.5, which is truncated to 31.
            this.dataGridView1.ColumnHeadersHeight = (int)(this.dataGridView1.ColumnHeadersHeight * dpiX / 96f);
            this.dataGridView1.RowTemplate.Height = (int)(this.dataGridView1.RowTemplate.Height * dpiX / 96f);

        }

        public override void DBReDraw()
        {

            // Only rows whose VIEWIDX equals the selected viewIdx reach rowList1, so viewIdx must
            // be set before ReDraw runs.
            rowList1.meisai.DataRows = this.D.T.Tables["C060001"].Select("VIEWIDX = " + viewIdx.ToString(), "VIEWIDX");
        }

        private void Table_C06140_Activated(object sender, EventArgs e)
        {
            try
            {
                // Setting this flag first makes the CellEnter events raised by Rows.Clear and
                // Rows.Add return early from SelectReDraw instead of reading a half-built grid.
                isListMake = true;
                this.dataGridView1.SuspendLayout();

                DataRow[] rows = D.T.Tables["C060001"].Select("C150 = 1", "VIEWIDX");

                dataGridView1.Rows.Clear();
                foreach (DataRow d in rows)
                {
                    dataGridView1.Rows.Add(
                            new object[] { 
                              d["C2"],
                              d["VIEWIDX"]
                            }
                        );
                }
                //アクティブになったときに今[都道府県一覧]で選択されている都道府県を表示する。
                string curKen = this.GetKenMeiC06002();
                // The selection source falls back in order: the C06002 selection, then the C06570
                // selection, then the kenMei this form last kept.
                if (curKen == "")
                {
                    curKen = this.GetKenMeiC06570();
                    if (curKen == "") curKen = kenMei;
                }
                // The first row is selected by default and stays selected when curKen matches no
                // row. On an empty grid this indexer throws, and the empty catch skips the redraw
                // while finally still resets layout and the flag.
                dataGridView1.Rows[0].Cells[0].Selected = true;
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    if (curKen == dataGridView1.Rows[i].Cells["KenMei"].Value.ToString())
                    {
                        dataGridView1.Rows[i].Cells[0].Selected = true;
                        this.kenMei = curKen;
                        break;
                    }
                }
                isListMake = false;
                // Runs only after isListMake is cleared; otherwise it would return without
                // redrawing.
                SelectReDraw();
            }
            catch (Exception)
            {
            }
            finally
            {
                this.dataGridView1.ResumeLayout();
                isListMake = false;
            }
        }

        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                this.SelectReDraw();
                this.ExecuteChangeOverWriteState();
            }
            catch (Exception)
            {
            }
        }
        private void SelectReDraw()
        {
            if (isListMake) return;

            // If no cell is selected, SelectedCells[0] throws and idx keeps 1, which is the second
            // row.
            int idx = 1;
            try
            {
                idx = this.dataGridView1.SelectedCells[0].RowIndex;
            }
            catch (Exception)
            {
            }

            // The hidden Idx column holds each row's VIEWIDX, which drives the filter in DBReDraw.
            viewIdx = int.Parse(this.dataGridView1.Rows[idx].Cells["Idx"].Value.ToString());

            this.kenMei = dataGridView1.Rows[idx].Cells["KenMei"].Value.ToString();
            this.ReDraw();
            Rectangle rec = this.dataGridView1.GetRowDisplayRectangle(idx, false);
            Rectangle rec2 = this.DisplayRectangle;
            Size size = this.ClientSize;
            // Scrolls the form only when the row's top lies at or above the visible top, or at or
            // below the visible bottom. A row top of exactly 24 is scrolled to 0 instead.
            if (Math.Abs(rec.Y) <= Math.Abs(rec2.Y) ||
                Math.Abs(rec2.Y) + size.Height <= Math.Abs(rec.Y))
            {
                if (rec.Y == 24)
                {
                    rec.Y = 0;
                }
                base.AutoScrollPosition = new System.Drawing.Point(this.AutoScrollPosition.X, rec.Y);
            }

            // Pushes the new kenMei to the siblings, so they must be called after kenMei is
            // updated above.
            this.RendoC06002();
            this.RendoC06570();

        }
        /// <summary>
        /// Returns the KenMei of the first C06002 row whose first cell is selected. It returns ""
        /// when there is no MDI parent, no such child form, or no selected row.
        /// </summary>
        private string GetKenMeiC06002()
        {
            FormMainBase main = this.MdiParentForm;
            if (main != null)
            {
                FormMDIBase mdi = main.SearchChildForm("C06002_TIHOU");
                if (mdi != null)
                {
                    Table_C06002 c06002 = mdi as Table_C06002;
                    foreach (DataGridViewRow row in c06002.dataGridView1.Rows)
                    {
                        if (row.Cells[0].Selected)
                        {
                            return row.Cells["KenMei"].Value.ToString();
                        }
                    }
                }
            }
            return "";
        }
        /// <summary>
        /// Same lookup as GetKenMeiC06002, but against the C06570 form.
        /// </summary>
        private string GetKenMeiC06570()
        {
            FormMainBase main = this.MdiParentForm;
            if (main != null)
            {
                FormMDIBase mdi = main.SearchChildForm("C06570_TIHOU");
                if (mdi != null)
                {
                    Table_C06570 c06570 = mdi as Table_C06570;
                    foreach (DataGridViewRow row in c06570.dataGridView1.Rows)
                    {
                        if (row.Cells[0].Selected)
                        {
                            return row.Cells["KenMei"].Value.ToString();
                        }
                    }
                }
            }
            return "";
        }
        /// <summary>
        /// Finds the C06002 row with the same prefecture name, selects it, copies its Idx into
        /// ViewIdx and redraws that form. With no match, that form is left unchanged.
        /// </summary>
        private void RendoC06002()
        {
            FormMainBase main = this.MdiParentForm;
            if (main != null)
            {
                FormMDIBase mdi = main.SearchChildForm("C06002_TIHOU");
                if (mdi != null)
                {
                    Table_C06002 c06002 = mdi as Table_C06002;
                    foreach (DataGridViewRow row in c06002.dataGridView1.Rows)
                    {
                        if (this.kenMei == row.Cells["KenMei"].Value.ToString())
                        {
                            row.Cells[0].Selected = true;
                            c06002.ViewIdx = int.Parse(row.Cells["Idx"].Value.ToString());
                            mdi.ReDraw();
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same synchronisation as RendoC06002, applied to the C06570 form.
        /// </summary>
        private void RendoC06570()
        {
            FormMainBase main = this.MdiParentForm;
            if (main != null)
            {
                FormMDIBase mdi = main.SearchChildForm("C06570_TIHOU");
                if (mdi != null)
                {
                    Table_C06570 c06570 = mdi as Table_C06570;
                    foreach (DataGridViewRow row in c06570.dataGridView1.Rows)
                    {
                        if (this.kenMei == row.Cells["KenMei"].Value.ToString())
                        {
                            row.Cells[0].Selected = true;
                            c06570.ViewIdx = int.Parse(row.Cells["Idx"].Value.ToString());
                            mdi.ReDraw();
                            break;
                        }
                    }
                }
            }
        }
        private void dataGridView1_Enter(object sender, EventArgs e)
        {
            this.SuspendLayout();
            try
            {
                // Ends any cell edit in the base row before the grid takes focus. The flag then
                // makes ChangeCellEditStateEx return a default state.
                if (base.Row != null) base.Row.ExecuteLeaveCell();
                this.isDataGridView = true;
                this.ExecuteChangeCellEditState();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                this.ResumeLayout();
            }
        }
        protected override CellEditState ChangeCellEditStateEx()
        {
            if (this.isDataGridView)
            {
                return new CellEditState();
            }
            return base.ChangeCellEditStateEx();
        }

        /// <summary>
        /// Always reports a default row edit state. Together with the empty RowAdd, this form adds
        /// no rows through the base class.
        /// </summary>
        protected override RowEditState ChangeRowEditStateEx()
        {
            return new RowEditState();
        }

        public override void RowAdd(int index_, string tableId_, string fieldNo_)
        {
        }

        private void dataGridView1_Leave(object sender, EventArgs e)
        {
            // Clearing the flag before recomputing lets ChangeCellEditStateEx fall back to the
            // base class.
            this.isDataGridView = false;
            this.ExecuteChangeCellEditState();
        }

        private void Table_C06140_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keys.F1 == e.KeyCode)
            {
                ShowHelp.ShowPDFHelp(571);
            }
        }

        private void Table_C06140_Shown(object sender, EventArgs e)
        {
            try
            {
                // At non-96 DPI, widens the KenMei column by DPI/96, for example 100 to 125 at 120
                // DPI. MinimumWidth is raised as well, so Fill mode cannot shrink the column below
                // the scaled width.
                float dpix = ControlsManager.GetInstance().DPI;
                if (dpix != 96f)
                {
                    int width = (int)(this.dataGridView1.Columns["KenMei"].Width * (dpix / 96f));
                    this.dataGridView1.Columns["KenMei"].FillWeight = width;
                    this.dataGridView1.Columns["KenMei"].MinimumWidth = width;
                    this.dataGridView1.Columns["KenMei"].Width = width;
                }
            }
            catch (Exception)
            {
            }

            // Resets the form's scroll to the top-left after it is first shown.
            base.AutoScrollPosition = new System.Drawing.Point(0, 0);
        }
    }
}
