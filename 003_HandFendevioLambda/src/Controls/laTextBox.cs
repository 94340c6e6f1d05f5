/*
 * Provides one text box that the screen moves onto whichever cell is being edited. Attach binds it
 * to a row, cell and record, then sets read-only, alignment, font and bounds before loading the
 * edit text. Detach unbinds the box and hides it. The loaded text is kept in original, so
 * IsChanged reports user edits and MarkCommitted clears that state once the screen has stored the
 * value. Leaving the box asks the screen to commit, and Insert toggles the screen's overwrite
 * mode, which OnKeyPress applies by selecting the next character.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda.Controls
{
    /// <summary>
    /// セルの上に載せて使う文字入力コントロール。画面（FormMDIBase）がカーソルのあるセルへ動かし、
    /// セルを離れるときに入力を確定する。Tab・Enter・上下キーは画面のセル移動に渡す。
    /// </summary>
    public class laTextBox : TextBox
    {
        /// <summary>
        /// セルに載せた時の値（入力で変わったかを見る）
        /// </summary>
        private string original = string.Empty;

        #region プロパティ

        /// <summary>
        /// 編集中のセル
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Cell Cell { get; set; }

        /// <summary>
        /// 編集中の明細行の番号（単票は -1）
        /// </summary>
        public int CurrentRecordNum { get; set; }

        /// <summary>
        /// 編集中の明細行（DataRow、単票は null）
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object DataItem { get; set; }

        /// <summary>
        /// 入力できるセルか
        /// </summary>
        public bool IsInput { get; set; }

        /// <summary>
        /// 載っているセルの Row
        /// </summary>
        internal Row OwnerRow { get; private set; }

        /// <summary>
        /// 載せた時から値が変わったか
        /// </summary>
        internal bool IsChanged
        {
            // Is false whenever the box is detached, even if Text still differs from original.
            get { return this.OwnerRow != null && this.Cell != null && this.Text != this.original; }
        }

        #endregion

        #region セルとの結び付け

        /// <summary>
        /// セルの上に載せ、値を出す
        /// </summary>
        internal void Attach(Row row_, Cell cell_, int record_, Rectangle bounds_)
        {
            this.OwnerRow = row_;
            this.Cell = cell_;
            this.CurrentRecordNum = record_;
            // The row object for the record is kept so callers can reach the underlying data of a
            // detail line.
            this.DataItem = row_.GetDataRow(record_);
            this.IsInput = row_.IsEditable(cell_, record_);
            // A cell that cannot be edited still gets the box, but read-only.
            this.ReadOnly = this.IsInput == false;
            this.TextAlign = cell_.IsNumeric ? HorizontalAlignment.Right : HorizontalAlignment.Left;
            this.Font = row_.Font;
            this.Bounds = bounds_;
            // Must run after OwnerRow and Cell are set, otherwise RefreshCell returns without
            // loading anything.
            this.RefreshCell();
        }

        /// <summary>
        /// セルから外して隠す
        /// </summary>
        internal void Detach()
        {
            // Text and original are left as they are; the next Attach overwrites both through
            // RefreshCell.
            this.OwnerRow = null;
            this.Cell = null;
            this.DataItem = null;
            this.Visible = false;
        }

        /// <summary>
        /// 入力した値を確定済みにする（以後 IsChanged は false）
        /// </summary>
        internal void MarkCommitted()
        {
            // The screen calls this after storing the value, so a later Leave does not commit the
            // same text again.
            this.original = this.Text;
        }

        /// <summary>
        /// セルの値をデータから読み直す（一括変更の後など）
        /// </summary>
        public void RefreshCell()
        {
            if (this.OwnerRow == null || this.Cell == null)
            {
                return;
            }
            // Uses GetEditText, not GetValue as the choice editors do, so the text shown for
            // editing comes from the row's own formatting.
            this.original = this.OwnerRow.GetEditText(this.Cell, this.CurrentRecordNum);
            this.Text = this.original;
            // Selecting everything makes the first keystroke replace the whole value.
            this.SelectAll();
        }

        #endregion

        #region キー操作

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (this.OwnerRow?.MDI != null && FormMDIBase.IsMoveKey(keyData, true) && this.OwnerRow.MDI.MoveByKey(keyData))
            {
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // The Insert key still gets its base handling first; the toggle only changes the
            // screen-wide mode.
            if (e.KeyCode == Keys.Insert && this.OwnerRow?.MDI != null)
            {
                this.OwnerRow.MDI.ToggleOverWrite();
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // 上書きモードでは次の１文字を置き換える
            if (this.OwnerRow?.MDI != null && this.OwnerRow.MDI.IsOverWrite
                && this.SelectionLength == 0 && this.SelectionStart < this.TextLength && char.IsControl(e.KeyChar) == false)
            {
                // Selecting one character makes the typed character replace it. For example, with
                // "123" and the caret after "1", typing "9" gives "193". At the end of the text,
                // with a selection, or for control characters such as Backspace, typing inserts as
                // normal.
                this.SelectionLength = 1;
            }
            base.OnKeyPress(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            // Runs after the base Leave handling; the screen decides whether anything changed.
            this.OwnerRow?.MDI?.CommitEditor();
        }

        #endregion
    }
}
