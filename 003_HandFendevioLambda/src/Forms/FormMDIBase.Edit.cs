/*
 * Cursor movement and input commit for the MDI screen. The position is held as a Row, a Cell and a
 * record index. MoveTo commits the previous editor, scrolls detail rows into view, places the
 * shared text editor over the cell or uses a fixed editor, and raises EnterCell, which publishes
 * cell, row, combo, overwrite and page state. Keys go through MoveByKey to the overridable
 * MovingCell hook, then through Step ordering. CommitValue validates text, calls BeforeCalculate,
 * writes the attribute and then the value into D, and fires CalculatedCell, AfterCalcurate and
 * ChangeSaveState in that order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.Lambda.Controls;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// FormMDIBase のカーソル移動と入力の確定
    /// </summary>
    public partial class FormMDIBase
    {
        #region フィールド

        /// <summary>
        /// Current position. curRecord is -1 for single-form cells and fixed editors; otherwise it
        /// is a record index across all rows, not within a page.
        /// </summary>
        private Controls.Row curRow;
        private Cell curCell;
        private int curRecord = -1;

        /// <summary>
        /// 今のセルを表示している編集コントロール
        /// </summary>
        private System.Windows.Forms.Control curEditor;

        /// <summary>
        /// Starts false, which is insert mode, and changes only through ToggleOverWrite.
        /// </summary>
        private bool isOverWrite;

        #endregion

        #region 派生画面が上書きする処理

        /// <summary>
        /// 入力を確定する前。e.Handled = true にすると入力を取り消す。
        /// </summary>
        public virtual void FormMDIBase_BeforeCalculate(CalcEventArgs e)
        {
            // 基本では取り消さない。帳票ごとの確認は派生画面が行う。
        }

        /// <summary>
        /// 入力を書き込み計算した後。基本は全セルを描き直す（計算結果を表示する）。
        /// </summary>
        public virtual void FormMDIBase_CalculatedCell(string fno_)
        {
            // Redraws every row so that values changed by calculation appear.
            this.RefreshRows();
        }

        /// <summary>
        /// セルに入った時。基本はメインフォームへ編集状態を通知する。
        /// </summary>
        public virtual void FormMDIBase_EnterCell(object sender)
        {
            // The state published here depends on curRow, curCell and curEditor, so it must run
            // after MoveTo or EnterFixedEditor has set them.
            this.PublishStates();
        }

        /// <summary>
        /// Tab・Enter・上下キーでの移動の前。e.Handled = true にすると既定の移動をしない。
        /// </summary>
        public virtual void FormMDIBase_MovingCell(MoveEventArgs e_)
        {
            // 基本は既定の移動（入力できる次のセル、上下は同じ列の行）に任せる。
        }

        /// <summary>
        /// セルの編集操作の可否。基本は文字入力中なら切取り・コピー・貼付け（読取専用はコピーのみ）。
        /// </summary>
        protected virtual CellEditState ChangeCellEditStateEx()
        {
            // Only a text editor bound to a cell enables clipboard operations; any other editor
            // returns the state as it was constructed.
            CellEditState state = new CellEditState();
            laTextBox textBox = this.curEditor as laTextBox;
            if (textBox != null && textBox.Cell != null)
            {
                state.IsCopy = true;
                state.IsCut = textBox.ReadOnly == false;
                state.IsPaste = textBox.ReadOnly == false;
            }
            return state;
        }

        /// <summary>
        /// 明細行の操作の可否。基本は行を増減できる明細（RowCopyOnly 以外）なら挿入・削除・コピー・
        /// 貼付け、上下の移動は位置による。
        /// </summary>
        protected virtual RowEditState ChangeRowEditStateEx()
        {
            RowEditState state = new RowEditState();
            Rows rows = this.curRow as Rows;
            // The unchanged new state is returned outside a detail grid, for a RowCopyOnly grid,
            // with no D, or when D is read only.
            if (rows == null || rows.Owner == null || rows.Owner.GridType == MeisaiType.RowCopyOnly || this.D == null || this.D.IsReadOnly)
            {
                return state;
            }
            state.IsLength = true;
            state.IsInsert = true;
            state.IsCopy = true;
            state.IsPaste = true;
            state.IsDelete = true;
            // Example: on record 0 only moving down is allowed, and on the LastIndex record only
            // moving up.
            state.IsTop = this.curRecord > 0;
            state.IsBottom = this.curRecord < rows.LastIndex;
            return state;
        }

        /// <summary>
        /// 明細表 tableId_ の index_ 番目（0 から）に行を挿入し、その行の fieldNo_ へ移る
        /// </summary>
        public virtual void RowAdd(int index_, string tableId_, string fieldNo_)
        {
            if (this.D == null || this.D.IsReadOnly)
            {
                return;
            }
            // Pending input is committed before the rows shift, so the edit is stored on the row
            // where it was typed.
            this.CommitEditor();
            DataTable table = this.D.T.Tables[tableId_];
            // The rows are captured in display order before the new row exists, so index_ refers
            // to the order the user sees.
            DataRow[] rows = table.Select(string.Empty, "VIEWIDX");
            bool invokeEvent = this.D.InvokeEvent;
            // Events are switched off while the row is created and renumbered, and the previous
            // setting is restored in finally even on failure.
            this.D.InvokeEvent = false;
            try
            {
                // CreateInitDBRows is asked for one row more than the table now has, and the
                // table's last row is then taken as the added one.
                this.D.CreateInitDBRows(tableId_, table.Rows.Count + 1);
                DataRow added = table.Rows[table.Rows.Count - 1];
                // Example: VIEWIDX 1, 2, 3 and index_ 1: the rows numbered 2 and 3 become 3 and 4,
                // and the new row takes 2. An index_ out of range leaves the VIEWIDX that creation
                // gave the new row.
                if (index_ >= 0 && index_ < rows.Length)
                {
                    int viewIdx = Convert.ToInt32(rows[index_]["VIEWIDX"]);
                    for (int i = rows.Length - 1; i >= index_; i--)
                    {
                        rows[i]["VIEWIDX"] = Convert.ToInt32(rows[i]["VIEWIDX"]) + 1;
                    }
                    added["VIEWIDX"] = viewIdx;
                }
            }
            finally
            {
                this.D.InvokeEvent = invokeEvent;
            }
            // Modified is set after events are restored, and the cursor then moves to fieldNo_ on
            // record index_.
            this.D.Modified = true;
            this.ReDraw();
            this.MoveFieldNo(fieldNo_, index_);
        }

        #endregion

        #region 今のセル

        /// <summary>
        /// カーソルのあるセルの Row（明細なら Rows、なければ null）
        /// </summary>
        public Controls.Row Row
        {
            get { return this.curRow; }
        }

        /// <summary>
        /// カーソルのある項目番号（なければ ""）
        /// </summary>
        public string GetActiveFldNo()
        {
            return this.curCell == null ? string.Empty : this.curCell.FieldNo;
        }

        /// <summary>
        /// カーソルのある明細行（明細にいなければ null）
        /// </summary>
        public DataRow GetActiveRow()
        {
            // Fixed editors and single forms pass -1, and the Row decides what GetDataRow returns
            // for it.
            return this.curRow == null ? null : this.curRow.GetDataRow(this.curRecord);
        }

        /// <summary>
        /// カーソルのある明細行の番号。ページに関係なく全行での番号で、MoveFieldNo の行番号に
        /// そのまま使える（明細にいなければ -1）。
        /// </summary>
        public int GetActiveRowIndex()
        {
            // Identical to GetAllActiveRowIndex, because curRecord is already counted across all
            // rows.
            return this.GetAllActiveRowIndex();
        }

        /// <summary>
        /// カーソルのある明細行の、全行での番号（0 から。明細にいなければ -1）
        /// </summary>
        public int GetAllActiveRowIndex()
        {
            return this.curRow is Rows ? this.curRecord : -1;
        }

        /// <summary>
        /// 上書きモードか（Insert キーで切り替える）
        /// </summary>
        internal bool IsOverWrite
        {
            get { return this.isOverWrite; }
        }

        internal void ToggleOverWrite()
        {
            this.isOverWrite = !this.isOverWrite;
            // Listeners are notified after every toggle.
            this.ExecuteChangeOverWriteState();
        }

        #endregion

        #region 状態の通知

        /// <summary>
        /// セルの編集操作の可否を通知する
        /// </summary>
        public void ExecuteChangeCellEditState()
        {
            if (this.ChangeCellEditState != null)
            {
                // The state is built only when a listener is attached.
                this.ChangeCellEditState(this.ChangeCellEditStateEx());
            }
        }

        /// <summary>
        /// 挿入・上書きモードを通知する
        /// </summary>
        public void ExecuteChangeOverWriteState()
        {
            if (this.ChangeOverWriteState != null)
            {
                this.ChangeOverWriteState(this.isOverWrite);
            }
        }

        /// <summary>
        /// セル・行・選択肢・モード・ページの状態をまとめて通知する
        /// </summary>
        private void PublishStates()
        {
            this.ExecuteChangeCellEditState();
            if (this.ChangeRowEditState != null)
            {
                this.ChangeRowEditState(this.ChangeRowEditStateEx());
            }
            if (this.ChangeSelectComboBox != null)
            {
                this.ChangeSelectComboBox(this.curEditor is laComboBox);
            }
            this.ExecuteChangeOverWriteState();
            this.PublishPageState();
        }

        private void PublishPageState()
        {
            // Outside a detail grid, page and count are reported as 0 and 0.
            int page = 0;
            int pageCount = 0;
            Rows rows = this.curRow as Rows;
            if (rows != null)
            {
                rows.GetPage(out page, out pageCount);
            }
            if (this.ChangePageState != null)
            {
                this.ChangePageState(page, pageCount);
            }
        }

        #endregion

        #region 移動

        /// <summary>
        /// 項目へカーソルを移す（明細の項目なら今の行、明細にいなければ先頭行）
        /// </summary>
        public void MoveFieldNo(string fieldNo_)
        {
            // The current record is kept only when the current Row is a detail grid that holds
            // fieldNo_; otherwise record 0 is used. MoveField still searches every Row, so the
            // cursor can land in another Row.
            Cell cell = this.curRow == null ? null : this.curRow.Cells.FirstOrDefault(c => c.FieldNo == fieldNo_);
            this.MoveFieldNo(fieldNo_, this.curRow is Rows && cell != null ? this.curRecord : 0);
        }

        /// <summary>
        /// 項目の index_ 行目（全行での番号、0 から）へカーソルを移す。見えなければスクロール・ページ切替する。
        /// </summary>
        public void MoveFieldNo(string fieldNo_, int index_)
        {
            this.MoveField(fieldNo_, index_, true);
        }

        /// <summary>
        /// 項目の index_ 行目へ移る（focus_ = false ならフォーカスは動かさない）
        /// </summary>
        private void MoveField(string fieldNo_, int index_, bool focus_)
        {
            // The first Row in AllRows order that contains the field wins, and a field found
            // nowhere leaves the cursor unchanged. Rows that are not detail grids get record -1.
            foreach (Controls.Row row in this.AllRows())
            {
                Cell cell = row.Cells.FirstOrDefault(c => c.FieldNo == fieldNo_);
                if (cell != null)
                {
                    this.MoveTo(row, cell, row is Rows ? index_ : -1, focus_);
                    return;
                }
            }
        }

        /// <summary>
        /// 明細のページを送る（next_ = true で次、false で前）
        /// </summary>
        public void PageMove(bool next_)
        {
            Rows rows = this.curRow as Rows;
            if (rows == null)
            {
                return;
            }
            // Example: on record 5 with 10 records visible, the next page is record 15, clamped to
            // LastIndex; going back from record 3 gives -7, clamped to 0.
            int record = this.curRecord + (next_ ? rows.VisibleCount : -rows.VisibleCount);
            this.MoveTo(rows, this.curCell, Math.Max(0, Math.Min(record, rows.LastIndex)), true);
        }

        /// <summary>
        /// 最初のセル（DefaultFieldNo、なければ入力できる最初のセル）へ移る
        /// </summary>
        private void MoveDefaultCell(bool focus_)
        {
            // After trying DefaultFieldNo, the curCell check decides whether to fall back to the
            // first editable cell.
            if (string.IsNullOrEmpty(this.DefaultFieldNo) == false)
            {
                this.MoveField(this.DefaultFieldNo, 0, focus_);
                if (this.curCell != null)
                {
                    return;
                }
            }
            foreach (Controls.Row row in this.AllRows())
            {
                // Scans Row by Row, record by record and cell by cell, and takes the first cell
                // that IsEditable accepts.
                for (int record = row.FirstIndex; record <= row.LastIndex; record++)
                {
                    foreach (Cell cell in row.Cells)
                    {
                        if (row.IsEditable(cell, record))
                        {
                            this.MoveTo(row, cell, record, focus_);
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// セルへカーソルを移す（前のセルの入力を確定し、編集コントロールを載せ、EnterCell を起こす）
        /// </summary>
        internal void MoveTo(Controls.Row row_, Cell cell_, int record_, bool focus_)
        {
            // Records outside FirstIndex to LastIndex are ignored silently. Single-form moves pass
            // -1, so they rely on those Rows reporting a range that includes -1.
            if (record_ < row_.FirstIndex || record_ > row_.LastIndex)
            {
                return;
            }
            // The commit happens before the position changes; CommitEditor uses the editor's own
            // row, cell and record, so the value goes to where it was typed.
            this.CommitEditor();
            Rows rows = row_ as Rows;
            if (rows != null)
            {
                // Scrolling comes first so that EditorBounds measures the cell's position after
                // the scroll.
                rows.EnsureVisible(record_);
            }
            this.curRow = row_;
            this.curCell = cell_;
            this.curRecord = record_;
            this.ShowEditor(focus_);
            this.FormMDIBase_EnterCell(row_);
        }

        /// <summary>
        /// 固定の編集コントロール（チェック・ラジオ・コンボ）にフォーカスが入った
        /// </summary>
        internal void EnterFixedEditor(ICellEditor editor_)
        {
            // Entering the same fixed editor again does nothing, which avoids a second commit and
            // a second EnterCell.
            if (this.curCell == editor_.Cell)
            {
                return;
            }
            this.CommitEditor();
            // The text editor is detached because focus has moved to a check, radio or combo
            // control.
            this.HideTextEditor();
            this.curRow = editor_.OwnerRow;
            this.curCell = editor_.Cell;
            this.curRecord = -1;
            this.curEditor = (System.Windows.Forms.Control)editor_;
            this.FormMDIBase_EnterCell(this.curRow);
        }

        /// <summary>
        /// 今のセルに編集コントロールを出す
        /// </summary>
        private void ShowEditor(bool focus_)
        {
            System.Windows.Forms.Control editor = this.FindEditor(this.curRow, this.curCell);
            if (this.curCell.IsFixedEditor)
            {
                this.HideTextEditor();
                this.curEditor = editor;
                if (focus_)
                {
                    laRadioGroup group = editor as laRadioGroup;
                    // In a radio group, focus goes to the checked button, or to the group itself
                    // when none is checked.
                    laRadioButton checkedButton = group == null ? null : group.RadioButton.FirstOrDefault(b => b.Checked);
                    (checkedButton ?? editor).Focus();
                }
                return;
            }
            laTextBox textBox = editor as laTextBox;
            if (textBox == null)
            {
                return;
            }
            // One text editor is reused across cells, so it is detached only when switching from a
            // different editor.
            if (this.curEditor != textBox)
            {
                this.HideTextEditor();
            }
            this.curEditor = textBox;
            // Attach binds the row, cell and record before the editor is shown over the cell.
            textBox.Attach(this.curRow, this.curCell, this.curRecord, this.EditorBounds(textBox));
            textBox.Visible = true;
            textBox.BringToFront();
            if (focus_)
            {
                textBox.Focus();
                // All text is selected so that typing replaces the value.
                textBox.SelectAll();
                this.ScrollControlIntoView(textBox);
            }
        }

        /// <summary>
        /// 今のセルの、編集コントロールの親の座標での位置
        /// </summary>
        private Rectangle EditorBounds(System.Windows.Forms.Control editor_)
        {
            // The cell rectangle is relative to its Row; adding the Row's offset and subtracting
            // the parent's offset converts it to the parent's coordinates. Example: cell (10,5),
            // Row at (100,200), parent at (100,150) gives (10,55).
            Rectangle r = this.curRow.CellRect(this.curCell, this.curRecord);
            Point row = this.OffsetInForm(this.curRow);
            Point parent = editor_.Parent == null ? Point.Empty : this.OffsetInForm(editor_.Parent);
            r.Offset(row.X - parent.X, row.Y - parent.Y);
            return r;
        }

        /// <summary>
        /// 明細のスクロール後に編集コントロールを今のセルへ合わせる（見えなければ隠す）
        /// </summary>
        internal void RepositionEditor()
        {
            laTextBox textBox = this.curEditor as laTextBox;
            if (textBox != null && textBox.Cell != null)
            {
                // When the record is scrolled out of view, the value is committed first and the
                // editor is then hidden, so the input is stored for the record it was typed into.
                if (this.curRow.IsVisibleRecord(this.curRecord))
                {
                    textBox.Bounds = this.EditorBounds(textBox);
                    textBox.Visible = true;
                }
                else
                {
                    this.CommitEditor();
                    textBox.Visible = false;
                }
            }
            // Page state is published again because scrolling can change the current page.
            if (this.curRow is Rows)
            {
                this.PublishPageState();
            }
        }

        private void HideTextEditor()
        {
            laTextBox textBox = this.curEditor as laTextBox;
            if (textBox != null)
            {
                // The editor is only detached; curEditor still refers to it.
                textBox.Detach();
            }
        }

        /// <summary>
        /// 入力を確定し、文字入力コントロールを外す（今のセルは覚えたまま）
        /// </summary>
        internal void LeaveCell()
        {
            this.CommitEditor();
            this.HideTextEditor();
        }

        /// <summary>
        /// セル移動のキーか（Tab・Enter・PageUp・PageDown、upDown_ なら上下も）
        /// </summary>
        internal static bool IsMoveKey(Keys keyData_, bool upDown_)
        {
            // Shift is masked out, so Shift+Tab and Shift+Enter match too, while Ctrl or Alt
            // combinations do not.
            switch (keyData_ & ~Keys.Shift)
            {
                case Keys.Tab:
                case Keys.Enter:
                case Keys.PageUp:
                case Keys.PageDown:
                    return true;
                case Keys.Up:
                case Keys.Down:
                    return upDown_;
                default:
                    return false;
            }
        }

        /// <summary>
        /// 移動キーの処理：入力を確定し、MovingCell で画面に任せ、処理されなければ既定の移動
        /// </summary>
        internal bool MoveByKey(Keys keyData_)
        {
            if (this.curCell == null)
            {
                // Without a current cell the key is not consumed and is left to normal processing.
                return false;
            }
            // The commit happens before any move hook sees the key.
            this.CommitEditor();
            Keys code = keyData_ & Keys.KeyCode;
            bool shift = (keyData_ & Keys.Shift) == Keys.Shift;
            if (code == Keys.PageUp || code == Keys.PageDown)
            {
                // Page keys bypass the MovingCell hook.
                this.PageMove(code == Keys.PageDown);
                return true;
            }
            MoveEventArgs e = new MoveEventArgs(this.curCell.FieldNo, new KeyEventArgs(keyData_));
            this.FormMDIBase_MovingCell(e);
            if (e.Handled == false)
            {
                if (code == Keys.Up || code == Keys.Down)
                {
                    this.MoveVertical(code == Keys.Down);
                }
                else
                {
                    // Shift reverses the direction for Tab and Enter.
                    this.MoveNext(this.curRow, this.curCell, this.curRecord, shift == false);
                }
            }
            // Returns true even when no move happened, so the key is consumed.
            return true;
        }

        /// <summary>
        /// 並び順で、位置（Row・セル・行）の次（前）の入力できるセルへ
        /// </summary>
        private void MoveNext(Controls.Row row_, Cell cell_, int record_, bool forward_)
        {
            List<Controls.Row> rows = this.AllRows();
            Controls.Row row = row_;
            Cell cell = cell_;
            int record = record_;
            // The search is capped at 100000 steps, and it also ends when Step finds no Row or the
            // start position comes round again.
            for (int n = 0; n < 100000; n++)
            {
                if (Step(rows, ref row, ref cell, ref record, forward_) == false)
                {
                    return;
                }
                if (row.IsEditable(cell, record))
                {
                    this.MoveTo(row, cell, record, true);
                    return;
                }
                // Coming back to the starting position after a full cycle means that no cell is
                // editable.
                if (row == row_ && cell == cell_ && record == record_)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// 並び順でひとつ進める：Row の中のセル、明細の次の行、次の Row（最後から最初へ回る）
        /// </summary>
        private static bool Step(List<Controls.Row> rows_, ref Controls.Row row_, ref Cell cell_, ref int record_, bool forward_)
        {
            int step = forward_ ? 1 : -1;
            // The order is: the next cell in the Row, then the first (or last) cell on the next
            // record, then the next Row that has cells and records, wrapping round.
            int index = row_.Cells.IndexOf(cell_) + step;
            if (index >= 0 && index < row_.Cells.Count)
            {
                cell_ = row_.Cells[index];
                return true;
            }
            if (record_ + step >= row_.FirstIndex && record_ + step <= row_.LastIndex)
            {
                record_ += step;
                cell_ = forward_ ? row_.Cells[0] : row_.Cells[row_.Cells.Count - 1];
                return true;
            }
            int position = rows_.IndexOf(row_);
            for (int n = 1; n <= rows_.Count; n++)
            {
                // The double modulo keeps the index non-negative when stepping backwards. Example:
                // 3 Rows, position 0, backward, n=1 gives (-1 % 3 + 3) % 3 = 2. When n equals the
                // count, the Row itself is reached again.
                Controls.Row next = rows_[((position + step * n) % rows_.Count + rows_.Count) % rows_.Count];
                if (next.Cells.Count > 0 && next.LastIndex >= next.FirstIndex)
                {
                    row_ = next;
                    record_ = forward_ ? next.FirstIndex : next.LastIndex;
                    cell_ = forward_ ? next.Cells[0] : next.Cells[next.Cells.Count - 1];
                    return true;
                }
            }
            // No Row has both cells and records.
            return false;
        }

        /// <summary>
        /// 上下の移動：明細は同じ列の前後の行（端なら前後の Row へ）、単票は真上・真下に近い
        /// 入力できるセル（なければ並び順の前後へ）。
        /// </summary>
        private void MoveVertical(bool down_)
        {
            int step = down_ ? 1 : -1;
            if (this.curRow is Rows)
            {
                if (this.curRecord + step >= this.curRow.FirstIndex && this.curRecord + step <= this.curRow.LastIndex)
                {
                    // Within range, the cursor moves to the same cell on the adjacent record.
                    this.MoveTo(this.curRow, this.curCell, this.curRecord + step, true);
                }
                else
                {
                    // At the edge, MoveNext starts from the last cell (down) or the first cell
                    // (up), so its next step leaves the Row.
                    this.MoveNext(this.curRow, down_ ? this.curRow.Cells[this.curRow.Cells.Count - 1] : this.curRow.Cells[0], this.curRecord, down_);
                }
                return;
            }
            Cell best = null;
            long bestScore = long.MaxValue;
            foreach (Cell cell in this.curRow.Cells)
            {
                int dy = (cell.Bounds.Top - this.curCell.Bounds.Top) * step;
                // Vertical distance dominates at 100000 per pixel, and horizontal offset breaks
                // ties. Example: a cell 20 below and 30 to the side scores 2000030, beating one
                // directly 40 below at 4000000. Only cells in the chosen direction (dy > 0) count.
                long score = (long)dy * 100000 + Math.Abs(cell.Bounds.Left - this.curCell.Bounds.Left);
                if (dy > 0 && score < bestScore && this.curRow.IsEditable(cell, -1))
                {
                    best = cell;
                    bestScore = score;
                }
            }
            if (best != null)
            {
                this.MoveTo(this.curRow, best, -1, true);
            }
            else
            {
                // With no editable cell above or below, the cursor falls back to the previous or
                // next cell in order.
                this.MoveNext(this.curRow, this.curCell, this.curRecord, down_);
            }
        }

        #endregion

        #region 入力の確定

        /// <summary>
        /// 文字入力コントロールの値が変わっていれば確定する
        /// </summary>
        internal void CommitEditor()
        {
            laTextBox textBox = this.curEditor as laTextBox;
            if (textBox == null || textBox.IsChanged == false)
            {
                return;
            }
            string text = textBox.Text;
            // 確定中のメッセージ表示でフォーカスが移っても二度確定しないよう、先に確定済みにする
            textBox.MarkCommitted();
            // Uses the text box's own row, cell and record rather than curRow, so the commit goes
            // to where the text was typed.
            this.CommitValue(textBox.OwnerRow, textBox.Cell, textBox.CurrentRecordNum, text);
        }

        /// <summary>
        /// セルの入力を確定する：BeforeCalculate（Handled なら取消して描き直す）→ D へ書込み
        /// （リアルタイム計算が動く）→ CalculatedCell → AfterCalcurate → 保存状態の通知。
        /// 書き込んだら true。
        /// </summary>
        internal bool CommitValue(Controls.Row row_, Cell cell_, int record_, string text_)
        {
            if (this.D == null)
            {
                return false;
            }
            // The text first passes through the Row's LimitInputCheckStr. Numeric cells then lose
            // commas and surrounding spaces, for example " 1,234 " becomes "1234".
            string text = row_.LimitInputCheckStr(cell_, text_ ?? string.Empty);
            if (cell_.IsNumeric)
            {
                text = text.Replace(",", string.Empty).Trim();
            }
            // Unchanged text writes nothing and fires no events.
            if (text == row_.GetEditText(cell_, record_))
            {
                return false;
            }
            decimal number;
            // 数値・日付の書式のセルと数値の明細の列は、数値でない文字と列の型に収まらない数を受け付けない
            DataRow current = row_.GetDataRow(record_);
            // The column type is read only for rows backed by a DataRow; other cells are treated
            // as String.
            TypeCode type = current != null && current.Table.Columns.Contains(cell_.ColumnName) ? Type.GetTypeCode(current.Table.Columns[cell_.ColumnName].DataType) : TypeCode.String;
            // Rejected when the cell is not editable, when a minus is typed into a field in
            // MinusCancelFNoList, when non-empty text is not numeric for a numeric cell or column,
            // or when the value does not fit the column type. The rows are redrawn so the stored
            // value shows again.
            if (row_.IsEditable(cell_, record_) == false
                || (text.StartsWith("-", StringComparison.Ordinal) && row_.MinusCancelFNoList != null && row_.MinusCancelFNoList.Contains(cell_.FieldNo))
                || ((cell_.IsNumeric || (type >= TypeCode.SByte && type <= TypeCode.Decimal)) && text.Length > 0 && decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out number) == false)
                || (type != TypeCode.String && ToColumnValue(current.Table.Columns[cell_.ColumnName].DataType, text) == null))
            {
                this.RefreshRows();
                return false;
            }
            CalcEventArgs e = new CalcEventArgs(cell_.FieldNo, text);
            this.FormMDIBase_BeforeCalculate(e);
            if (e.Handled)
            {
                // Input cancelled by the hook redraws with ReDraw rather than RefreshRows.
                this.ReDraw();
                return false;
            }
            // 計算クラスが計算する項目（計算項目、属性列のある明細の列）に入力した値は、入力の属性を付けて
            // 計算で書き換えられないようにする（属性は値より先に。値の書込みで計算が動く）。入力・転記の属性が
            // すでにあればそのまま（計算クラスはその属性を見て入力欄を閉じる）
            DataRow dataRow = row_.GetDataRow(record_);
            if (dataRow == null)
            {
                if (cell_.IsInput == false && Utility.DataFieldInputCheck(this.D, cell_.FieldNo))
                {
                    this.D[cell_.FieldNo].A = FieldAttribute.INPUT;
                }
                this.D[cell_.FieldNo].SS = text;
            }
            else
            {
                if (dataRow.Table.Columns.Contains("A_" + cell_.ColumnName) && Utility.DataFieldInputCheck(dataRow, cell_.ColumnName))
                {
                    bool invokeEvent = this.D.InvokeEvent;
                    // Events are off only for the attribute write, so that write starts no
                    // calculation; the value write below runs with the restored setting.
                    this.D.InvokeEvent = false;
                    dataRow["A_" + cell_.ColumnName] = (int)FieldAttribute.INPUT;
                    this.D.InvokeEvent = invokeEvent;
                }
                // Empty text in a numeric column is stored as 0 through ToColumnValue.
                dataRow[cell_.ColumnName] = ToColumnValue(dataRow.Table.Columns[cell_.ColumnName].DataType, text);
            }
            this.FormMDIBase_CalculatedCell(cell_.FieldNo);
            if (this.AfterCalcurate != null)
            {
                // The part of the form's Name before the first "_" is passed on, and dataRow is
                // null for single-form cells.
                this.AfterCalcurate(this.Name.Split('_')[0], cell_.FieldNo, dataRow);
            }
            if (this.ChangeSaveState != null)
            {
                // Listeners get D.Modified after the calculation has run.
                this.ChangeSaveState(this.D.Modified);
            }
            return true;
        }

        /// <summary>
        /// 入力文字を明細の列の型にする（数値は 0、真偽は "1"/"true" で true、型に収まらない数は null）
        /// </summary>
        private static object ToColumnValue(Type type_, string text_)
        {
            if (type_ == typeof(string))
            {
                return text_;
            }
            if (type_ == typeof(bool))
            {
                // Only "1" and "true" in any case give true; everything else, including empty
                // text, gives false.
                return text_ == "1" || string.Equals(text_, "true", StringComparison.OrdinalIgnoreCase);
            }
            decimal value;
            // A failed parse leaves value at 0, so non-numeric text becomes zero; CommitValue
            // rejects such text earlier for numeric columns.
            decimal.TryParse(text_, NumberStyles.Number, CultureInfo.InvariantCulture, out value);
            try
            {
                // The decimal is converted to the column type, and conversion to integer types
                // rounds to the nearest even value, so "2.5" in an int column becomes 2.
                return Convert.ChangeType(value, type_, CultureInfo.InvariantCulture);
            }
            catch (OverflowException)
            {
                // An overflow, such as 300 into a byte column, returns null, which CommitValue
                // treats as invalid input.
                return null;
            }
        }

        #endregion
    }
}
