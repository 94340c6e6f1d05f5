/*
 * Connects one form screen's Row controls to the DataManager D and keeps them in step with it. On
 * load it builds the generic view when needed, hands D and the form to every Row, binds cells to
 * their editor controls (SetupRows), chooses detail rows (DBReDraw) and repaints (RefreshRows).
 * Activation repeats the redraw and publishes the state, and deactivation leaves the current cell.
 * Row delete, copy-paste and move go through RowEdit. RowEdit commits the editor, edits the rows
 * of the active table in VIEWIDX order with D's events suppressed, recalculates when real-time
 * calculation is on, and then redraws.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.Lambda.Controls;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 申告書１帳票の画面（MDI 子フォーム、または FormMain.SettingMdiDialog でダイアログ）。
    /// 画面の Row / RowList に D と自身を渡し、セルの入力を D に書いて計算させる
    /// （BeforeCalculate → 書込み・計算 → CalculatedCell → AfterCalcurate）。
    /// デザイナで作った Row / RowList のない画面（Table_&lt;ID&gt;）には、D.FieldList の項目一覧から
    /// 汎用の画面を作る（FormMDIBase.Generic.cs）。
    /// </summary>
    public partial class FormMDIBase : FormBase
    {
        #region デリゲート

        /// <summary>
        /// 入力・計算の後（ID_ は画面名の先頭の帳票 ID、row_ は明細行または null）
        /// </summary>
        public delegate void InvokeAfterCalcurate(string ID_, string fieldNo_, DataRow row_);

        /// <summary>
        /// 挿入・上書きモードの通知（true = 上書き）
        /// </summary>
        public delegate void InvokeChangeOverWriteState(bool isOverWrite_);

        /// <summary>
        /// カーソルが選択肢の項目にあるかの通知
        /// </summary>
        public delegate void InvokeChangeSelectComboBox(bool isComboBox_);

        /// <summary>
        /// 明細行の操作の可否の通知
        /// </summary>
        public delegate void InvokeChangeRowEditState(RowEditState state_);

        /// <summary>
        /// セルの編集操作の可否の通知
        /// </summary>
        public delegate void InvokeChangeCellEditState(CellEditState state_);

        /// <summary>
        /// データが変更されたかの通知
        /// </summary>
        public delegate void InvokeChangeSaveState(bool isModified_);

        /// <summary>
        /// 明細のページの通知（ページ切替の明細でなければ 0, 0）
        /// </summary>
        public delegate void InvokeChangePageState(int page_, int pageCount_);

        #endregion

        #region イベント

        public event InvokeAfterCalcurate AfterCalcurate;

        public event InvokeChangeOverWriteState ChangeOverWriteState;

        public event InvokeChangeSelectComboBox ChangeSelectComboBox;

        public event InvokeChangeRowEditState ChangeRowEditState;

        public event InvokeChangeCellEditState ChangeCellEditState;

        /// <summary>
        /// This part raises this event after activation and after each row edit, passing
        /// D.Modified.
        /// </summary>
        public event InvokeChangeSaveState ChangeSaveState;

        public event InvokeChangePageState ChangePageState;

        #endregion

        #region フィールド

        /// <summary>
        /// AutoScroll の範囲を全体に広げるため右下に置く目印
        /// </summary>
        protected System.Windows.Forms.Control DummyScrollControl;

        private DataManager d;
        /// <summary>
        /// Set at the end of OnLoad, even when D is null; until then the D setter and
        /// OnEnabledChanged only store or skip, and OnLoad does the setup.
        /// </summary>
        private bool isLoaded;
        /// <summary>
        /// Null means FormId comes from the class name.
        /// </summary>
        private string formId;
        /// <summary>
        /// A value of 0 or less means no row is fixed; the ViewIdx getter then works out the row
        /// itself.
        /// </summary>
        private int viewIdx;
        private LaColorIndex calcColor = LaColorIndex.Blue;

        #endregion

        public FormMDIBase()
        {
            this.AutoScroll = true;
            // KeyPreview lets the form see key presses before the focused control does.
            this.KeyPreview = true;
            // A 1 x 1 label without a tab stop; ControlScroll moves it so the AutoScroll area
            // covers every control.
            this.DummyScrollControl = new Label();
            this.DummyScrollControl.Name = "DummyScrollControl";
            this.DummyScrollControl.Size = new Size(1, 1);
            this.DummyScrollControl.TabStop = false;
            this.Controls.Add(this.DummyScrollControl);
            this.Activated += this.FormMDIBase_Activated;
            this.Deactivate += this.FormMDIBase_Deactivate;
        }

        #region プロパティ

        /// <summary>
        /// 申告データ（InitializeComponent の後で設定する）
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DataManager D
        {
            get { return this.d; }
            set
            {
                this.d = value;
                // Replacing D on a loaded screen re-binds every Row to the new data and redraws;
                // before load, OnLoad does this once.
                if (this.isLoaded)
                {
                    this.SetupRows();
                    this.ReDraw();
                }
            }
        }

        /// <summary>
        /// 最初に表示した時にカーソルを置く項目
        /// </summary>
        public string DefaultFieldNo { get; set; }

        /// <summary>
        /// 帳票 ID（汎用画面が D.FieldList から項目を引く）。既定はクラス名 "Table_&lt;ID&gt;" の &lt;ID&gt;。
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string FormId
        {
            get
            {
                string name = this.GetType().Name;
                // For example, class Table_ABC gives "ABC"; a class name without the prefix is
                // returned whole.
                return this.formId ?? (name.StartsWith("Table_", StringComparison.Ordinal) ? name.Substring(6) : name);
            }
            set { this.formId = value; }
        }

        /// <summary>
        /// 表示する明細行の VIEWIDX。設定すると汎用画面の明細はその行だけを表示する（ReDraw で反映）。
        /// 未設定（0 以下）のときはカーソルのある明細行の VIEWIDX、明細にいなければ汎用画面の明細が表示している最初の行、
        /// それもなければ -1。
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int ViewIdx
        {
            get
            {
                if (this.viewIdx > 0)
                {
                    return this.viewIdx;
                }
                Rows shown = this.genericGrids.Count > 0 ? this.genericGrids[0].Key.meisai : null;
                // Fallback order: the row under the cursor, then the first row shown by the first
                // generic grid; -1 when neither exists or the table has no VIEWIDX column.
                DataRow row = this.GetActiveRow() ?? (shown != null ? shown.GetDataRow(shown.First) : null);
                return row != null && row.Table.Columns.Contains("VIEWIDX") ? Convert.ToInt32(row["VIEWIDX"]) : -1;
            }
            set { this.viewIdx = value; }
        }

        /// <summary>
        /// メインフォーム（MDI 子なら MdiParent、ダイアログなら DialogFormMainBase）
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FormMainBase MdiParentForm
        {
            get { return (this.MdiParent as FormMainBase) ?? this.DialogFormMainBase; }
        }

        /// <summary>
        /// ダイアログとして開いたときのメインフォーム
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FormMainBase DialogFormMainBase { get; set; }

        /// <summary>
        /// 計算項目の背景色（すべての Row に反映）
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public LaColorIndex CalcColor
        {
            get { return this.calcColor; }
            set
            {
                this.calcColor = value;
                // Only Rows that exist at the time of the assignment take the new color.
                foreach (Controls.Row row in this.AllRows())
                {
                    row.CalcColor = value;
                }
            }
        }

        #endregion

        #region 表示・再描画

        protected override void OnLoad(EventArgs e)
        {
            if (this.D != null)
            {
                // Order matters: generated Rows must exist before SetupRows gives them D, and rows
                // must be bound before ReDraw fills the grids listed in genericGrids.
                this.BuildGenericView();
                this.SetupRows();
                this.ReDraw();
                // 表示された時にフォーカスが最初のセルの編集コントロールへ入るようにする
                this.MoveDefaultCell(false);
                if (this.curEditor != null)
                {
                    this.ActiveControl = this.curEditor;
                }
            }
            this.isLoaded = true;
            base.OnLoad(e);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (this.D == null)
            {
                return;
            }
            // The default cell is chosen again once the form is visible.
            this.MoveDefaultCell(true);
        }

        /// <summary>
        /// D と自身を各 Row に渡し、固定の編集コントロールをセルと結び付ける
        /// </summary>
        private void SetupRows()
        {
            // The fallback editor for Rows whose cells name no text box; in the generic view this
            // is the shared "laTextBox1".
            laTextBox firstTextBox = this.AllControls().OfType<laTextBox>().FirstOrDefault();
            foreach (Controls.Row row in this.AllRows())
            {
                row.DataManager = this.D;
                row.MDI = this;
                foreach (Cell cell in row.Cells)
                {
                    System.Windows.Forms.Control editor = this.FindEditor(row, cell);
                    ICellEditor fixedEditor = editor as ICellEditor;
                    // A cell keeps its own fixed editor only if its named control implements
                    // ICellEditor and the row is not a detail Rows; detail rows use the row's
                    // moving Editor.
                    cell.IsFixedEditor = fixedEditor != null && (row is Rows) == false;
                    if (cell.IsFixedEditor)
                    {
                        fixedEditor.OwnerRow = row;
                        fixedEditor.Cell = cell;
                    }
                    else if (row.Editor == null && editor is laTextBox)
                    {
                        row.Editor = editor;
                    }
                }
                if (row.Editor == null)
                {
                    row.Editor = firstTextBox;
                }
            }
            foreach (laTextBox textBox in this.AllControls().OfType<laTextBox>())
            {
                textBox.Detach();
            }
            // どのセルにも結び付かない選択コントロールは出さない
            foreach (ICellEditor editor in this.AllControls().OfType<ICellEditor>())
            {
                ((System.Windows.Forms.Control)editor).Visible = editor.Cell != null;
            }
        }

        /// <summary>
        /// 明細行を選び直し（DBReDraw）、すべてのセルを D から描き直す
        /// </summary>
        public void ReDraw()
        {
            if (this.D == null)
            {
                return;
            }
            // Rows are chosen before repainting, so the cells draw from the newly selected data.
            this.DBReDraw();
            this.RefreshRows();
        }

        /// <summary>
        /// 明細に表示する行を選ぶ。基本は汎用画面の明細表（ViewIdx を設定していればその行だけ）。
        /// デザイナで作った画面は自分の RowList について上書きする。
        /// </summary>
        public virtual void DBReDraw()
        {
            foreach (KeyValuePair<RowList, string> grid in this.genericGrids)
            {
                DataTable table = this.D.T.Tables[grid.Value];
                if (table.Columns.Contains("VIEWIDX") == false)
                {
                    // Without VIEWIDX, every row of the table is shown in table order.
                    grid.Key.meisai.DataRows = table.Select();
                    continue;
                }
                // StartsWith here uses the current culture.
                if (grid.Value.StartsWith(this.D.FieldList.GetRef(this.FormId)))
                {
                    // 自分の帳票（Ref の帳票は参照先）の明細表（"<帳票ID><番号>"）だけ入力できる行を用意する
                    this.D.CreateInitDBRows(grid.Value, grid.Key.DesignRowCount);
                }
                // For example, ViewIdx 3 gives the filter "VIEWIDX = 3"; otherwise every row is
                // shown, sorted by VIEWIDX.
                grid.Key.meisai.DataRows = table.Select(this.viewIdx > 0 ? "VIEWIDX = " + this.viewIdx : string.Empty, "VIEWIDX");
            }
        }

        /// <summary>
        /// セルと固定の編集コントロールを D の値で描き直す（計算・連動が表から除いた明細行は、開いているどの画面の明細からも外す）
        /// </summary>
        private void RefreshRows()
        {
            // Covers every screen under the same main form as well as this one, so a dialog screen
            // is included too.
            IEnumerable<FormMDIBase> screens = this.MdiParentForm != null ? this.MdiParentForm.MdiChildren.OfType<FormMDIBase>() : new FormMDIBase[0];
            foreach (Rows rows in screens.Concat(new[] { this }).SelectMany(f => f.AllRows()).OfType<Rows>())
            {
                // A row that a calculation or link removed from its table is Detached and is
                // dropped from every detail list before drawing.
                rows.DataRows = rows.DataRows.Where(r => r.RowState != DataRowState.Detached).ToArray();
            }
            foreach (Controls.Row row in this.AllRows())
            {
                foreach (Cell cell in row.Cells)
                {
                    // Cells with fixed editors refresh their own control; the moving editor is
                    // refreshed once, after the loop, through RefreshCell.
                    if (cell.IsFixedEditor)
                    {
                        ((ICellEditor)this.FindEditor(row, cell)).RefreshValue();
                    }
                }
                row.Invalidate();
            }
            laTextBox textBox = this.curEditor as laTextBox;
            if (textBox != null)
            {
                textBox.RefreshCell();
            }
            this.RepositionEditor();
        }

        /// <summary>
        /// 画面がアクティブになった：描き直し、状態を通知する
        /// </summary>
        public void FormMDIBase_Activated(object sender, EventArgs e)
        {
            if (this.D == null)
            {
                return;
            }
            this.ReDraw();
            // Shows the editor again when a cell is current but focus is not inside the form.
            if (this.curCell != null && this.ContainsFocus == false)
            {
                this.ShowEditor(true);
            }
            this.PublishStates();
            if (this.ChangeSaveState != null)
            {
                this.ChangeSaveState(this.D.Modified);
            }
        }

        /// <summary>
        /// 画面がまた使えるようになった（モーダルの画面が閉じた）：その間に連動・取込が除いた明細行を、描く前に外す
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            // Only after load, and only when the form becomes enabled again.
            if (this.isLoaded && this.D != null && this.Enabled)
            {
                this.RefreshRows();
            }
            base.OnEnabledChanged(e);
        }

        /// <summary>
        /// 画面が非アクティブになった：入力を確定し、編集コントロールを外す
        /// </summary>
        public void FormMDIBase_Deactivate(object sender, EventArgs e)
        {
            this.LeaveCell();
        }

        /// <summary>
        /// 表示の前に、AutoScroll の範囲がすべてのコントロールを含むよう目印を右下に置く
        /// </summary>
        public void ControlScroll()
        {
            int right = 0;
            int bottom = 0;
            foreach (System.Windows.Forms.Control control in this.Controls)
            {
                if (control != this.DummyScrollControl && control.Dock == DockStyle.None)
                {
                    // AutoScrollPosition is zero or negative, so subtracting it gives unscrolled
                    // coordinates; docked controls are skipped.
                    right = Math.Max(right, control.Right - this.AutoScrollPosition.X);
                    bottom = Math.Max(bottom, control.Bottom - this.AutoScrollPosition.Y);
                }
            }
            // Example: scrolled down by 100, Y is -100 and a control with Bottom 300 counts as
            // 400, so the marker goes to 408 - 100 = 308 in display coordinates.
            this.DummyScrollControl.Location = new Point(right + 8 + this.AutoScrollPosition.X, bottom + 8 + this.AutoScrollPosition.Y);
        }

        /// <summary>
        /// メインフォームの右クリックメニューを各 Row と編集コントロールに付ける
        /// </summary>
        public void SetContextMenuStrip(ContextMenuStrip menu_)
        {
            foreach (System.Windows.Forms.Control control in this.AllControls())
            {
                // Only Rows, text boxes and cell editors get the menu.
                if (control is Controls.Row || control is laTextBox || control is ICellEditor)
                {
                    control.ContextMenuStrip = menu_;
                }
            }
        }

        #endregion

        #region 明細行の削除・コピー・貼付・移動

        /// <summary>
        /// 行のコピーで覚えた明細表の名前と行の値（行の貼付で同じ表の今の行へ写す）
        /// </summary>
        private string copiedTable;
        /// <summary>
        /// ItemArray returns a new array, so later edits to the row do not change these values.
        /// </summary>
        private object[] copiedValues;

        /// <summary>
        /// 今の明細行を削除し、後の行の VIEWIDX を詰める
        /// </summary>
        public void RowDelete()
        {
            this.RowEdit(0, (rows, index) =>
            {
                // The VIEWIDX of each later row is lowered by one; for example, deleting VIEWIDX 2
                // of 1..4 turns 3 and 4 into 2 and 3.
                for (int i = index + 1; i < rows.Length; i++)
                {
                    rows[i]["VIEWIDX"] = Convert.ToInt32(rows[i]["VIEWIDX"]) - 1;
                }
                rows[index].Delete();
            });
        }

        /// <summary>
        /// 今の明細行の値を覚える
        /// </summary>
        public void RowCopy()
        {
            DataRow row = this.GetActiveRow();
            if (row != null)
            {
                // Committing first makes the copy include text that is still being typed.
                this.CommitEditor();
                this.copiedTable = row.Table.TableName;
                this.copiedValues = row.ItemArray;
            }
        }

        /// <summary>
        /// 覚えた行の値（VIEWIDX を除く）を、同じ表の今の明細行へ写す
        /// </summary>
        public void RowPaste()
        {
            DataRow row = this.GetActiveRow();
            // Paste works only within the same table; before the first copy, copiedTable is null
            // and paste does nothing.
            if (row == null || row.Table.TableName != this.copiedTable)
            {
                return;
            }
            this.RowEdit(0, (rows, index) =>
            {
                // The target keeps its own VIEWIDX, so its position does not change.
                object viewIdx = rows[index]["VIEWIDX"];
                rows[index].ItemArray = this.copiedValues;
                rows[index]["VIEWIDX"] = viewIdx;
            });
        }

        /// <summary>
        /// 今の明細行を上（up_ = true）または下の行と入れ替える（VIEWIDX を入れ替え、カーソルも行と動く）
        /// </summary>
        public void RowMove(bool up_)
        {
            int step = up_ ? -1 : 1;
            this.RowEdit(step, (rows, index) =>
            {
                object viewIdx = rows[index]["VIEWIDX"];
                // Swapping the VIEWIDX values swaps the display order; move_ = step makes the
                // cursor follow the row.
                rows[index]["VIEWIDX"] = rows[index + step]["VIEWIDX"];
                rows[index + step]["VIEWIDX"] = viewIdx;
            });
        }

        /// <summary>
        /// 入力を確定し、今の明細行の表（VIEWIDX 順）と行の位置で edit_ を行う。入力と同じく計算し
        /// （リアルタイム計算のとき）、明細を選び直して描き直し、カーソルを move_ 行ずらす。
        /// </summary>
        private void RowEdit(int move_, Action<DataRow[], int> edit_)
        {
            if (this.D == null || this.D.IsReadOnly)
            {
                return;
            }
            this.CommitEditor();
            DataRow row = this.GetActiveRow();
            if (row == null)
            {
                return;
            }
            // Sorted by VIEWIDX, so the index of a row matches its display position.
            DataRow[] rows = row.Table.Select(string.Empty, "VIEWIDX");
            string fieldNo = this.GetActiveFldNo();
            int record = this.curRecord + move_;
            bool invokeEvent = this.D.InvokeEvent;
            // D's events are off during the edit and are restored in finally, even when the edit
            // throws.
            this.D.InvokeEvent = false;
            try
            {
                edit_(rows, Array.IndexOf(rows, row));
            }
            finally
            {
                this.D.InvokeEvent = invokeEvent;
            }
            this.D.Modified = true;
            // Recalculates only when events were on and the real-time calculation setting is on.
            if (invokeEvent && ConfigManager.GetInstance().Setting.IsRealTimeCalc)
            {
                this.D.RunCalculators(EventArgs.Empty, null);
            }
            this.ReDraw();
            // The cursor goes back to the same field, limited to the last record; for example,
            // after the last record is deleted it lands on the new last one.
            this.MoveFieldNo(fieldNo, Math.Min(record, this.curRow.LastIndex));
            if (this.ChangeSaveState != null)
            {
                this.ChangeSaveState(this.D.Modified);
            }
        }

        #endregion

        #region コントロールの検索

        /// <summary>
        /// 子孫のコントロールすべて
        /// </summary>
        private IEnumerable<System.Windows.Forms.Control> AllControls()
        {
            // Walks the tree with a stack instead of recursion; every descendant is returned once,
            // though not in strict depth-first order.
            Stack<System.Windows.Forms.Control> stack = new Stack<System.Windows.Forms.Control>();
            stack.Push(this);
            while (stack.Count > 0)
            {
                foreach (System.Windows.Forms.Control child in stack.Pop().Controls)
                {
                    yield return child;
                    stack.Push(child);
                }
            }
        }

        /// <summary>
        /// 画面の Row（明細の Rows を含む）を上から、同じ高さなら左から並べたもの
        /// </summary>
        private List<Controls.Row> AllRows()
        {
            // Sorting uses form-relative positions, so Rows nested in different containers still
            // sort by where they appear.
            return this.AllControls().OfType<Controls.Row>().OrderBy(r => this.OffsetInForm(r).Y).ThenBy(r => this.OffsetInForm(r).X).ToList();
        }

        /// <summary>
        /// コントロールの左上の、フォームのクライアント座標
        /// </summary>
        private Point OffsetInForm(System.Windows.Forms.Control control_)
        {
            Point p = Point.Empty;
            // Adds the Location of each ancestor until it reaches the form.
            for (System.Windows.Forms.Control c = control_; c != null && c != this; c = c.Parent)
            {
                p.Offset(c.Location);
            }
            return p;
        }

        /// <summary>
        /// セルの編集コントロール（セルに名前があればそのコントロール、なければ Row.Editor）
        /// </summary>
        private System.Windows.Forms.Control FindEditor(Controls.Row row_, Cell cell_)
        {
            if (cell_.EditorName.Length > 0)
            {
                // Searches every descendant and takes the first control with that name; an empty
                // name or no match falls back to the Row's editor.
                System.Windows.Forms.Control[] found = this.Controls.Find(cell_.EditorName, true);
                if (found.Length > 0)
                {
                    return found[0];
                }
            }
            return row_.Editor;
        }

        #endregion
    }
}
