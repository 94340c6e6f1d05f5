/*
 * Provides choice controls that stay over cells and show one cell's value each: a check box stores
 * "1" or "0", a panel of radio buttons stores the checked button's index, and a combo box stores
 * the chosen text. A plain button is also included, which only carries cell data. Each editor
 * reads its value and editability through OwnerRow in RefreshValue, and sets a syncing flag so the
 * change events this raises are not sent back as edits. User changes go to
 * OwnerRow.MDI.CommitValue with record -1. Entering a control calls EnterFixedEditor, and movement
 * keys are offered to MDI.MoveByKey before normal key handling. OwnerRow must be assigned through
 * ICellEditor before RefreshValue is called, because RefreshValue reads it without a null check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda.Controls
{
    /// <summary>
    /// セルの上に置いたままの選択コントロール（チェック・ラジオ・コンボ）。
    /// 画面の表示時に FormMDIBase がセルと結び付け、値をいつも表示する。
    /// </summary>
    internal interface ICellEditor
    {
        /// <summary>
        /// セルのある Row
        /// </summary>
        Row OwnerRow { get; set; }

        /// <summary>
        /// 結び付いたセル
        /// </summary>
        Cell Cell { get; set; }

        /// <summary>
        /// データの値を表示し直す
        /// </summary>
        void RefreshValue();
    }

    /// <summary>
    /// チェックボックスの項目（"1" / "0"）
    /// </summary>
    public class laCheckBox : CheckBox, ICellEditor
    {
        /// <summary>
        /// True only while RefreshValue writes Checked, so OnCheckedChanged does not commit the
        /// value it has just loaded.
        /// </summary>
        private bool syncing;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Cell Cell { get; set; }

        public int CurrentRecordNum { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object DataItem { get; set; }

        /// <summary>
        /// Implemented explicitly, so the row can only be assigned through an ICellEditor
        /// reference; the class reads it through the private OwnerRow property below.
        /// </summary>
        Row ICellEditor.OwnerRow { get; set; }

        private Row OwnerRow
        {
            get { return ((ICellEditor)this).OwnerRow; }
        }

        public void RefreshValue()
        {
            this.syncing = true;
            // Any stored text other than exactly "1", including an empty value, shows as
            // unchecked.
            this.Checked = this.OwnerRow.GetValue(this.Cell, -1) == "1";
            this.Enabled = this.OwnerRow.IsEditable(this.Cell, -1);
            this.syncing = false;
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            // Nothing is committed while syncing, or while the control is not bound to a row that
            // has a screen, so toggling an unbound box only changes its look.
            if (this.syncing == false && this.OwnerRow?.MDI != null)
            {
                this.OwnerRow.MDI.CommitValue(this.OwnerRow, this.Cell, -1, this.Checked ? "1" : "0");
            }
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            // The null-conditional calls let an unbound control take focus without notifying any
            // screen.
            this.OwnerRow?.MDI?.EnterFixedEditor(this);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Passes true to IsMoveKey, while the radio group and combo box pass false; if
            // MoveByKey returns false, the key falls through to the base handling.
            if (this.OwnerRow?.MDI != null && FormMDIBase.IsMoveKey(keyData, true) && this.OwnerRow.MDI.MoveByKey(keyData))
            {
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }

    /// <summary>
    /// ラジオボタンの組。値は選ばれたボタンの番号（RadioButton の並び順、0 から）。
    /// </summary>
    public class laRadioGroup : Panel, ICellEditor
    {
        /// <summary>
        /// Guards ButtonChecked while RefreshValue sets each button's Checked state.
        /// </summary>
        private bool syncing;

        public laRadioGroup()
        {
            // The order of buttons in this list, not their position on the panel, decides the
            // number that is stored.
            this.RadioButton = new List<laRadioButton>();
            // A Panel cannot take focus by default; Selectable together with TabStop lets the
            // group itself be focused, so its OnEnter runs.
            this.SetStyle(ControlStyles.Selectable, true);
            this.TabStop = true;
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Cell Cell { get; set; }

        public int CurrentRecordNum { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object DataItem { get; set; }

        public bool IsDBFirstSetting { get; set; }

        /// <summary>
        /// 組のボタン（並び順が値）
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public List<laRadioButton> RadioButton { get; private set; }

        Row ICellEditor.OwnerRow { get; set; }

        internal Row OwnerRow
        {
            get { return ((ICellEditor)this).OwnerRow; }
        }

        public void RefreshValue()
        {
            int value;
            // Text that is empty or not an integer becomes -1, which matches no index and unchecks
            // every button. For example, "2" checks the third button, and "5" with three buttons
            // checks none.
            if (int.TryParse(this.OwnerRow.GetValue(this.Cell, -1), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) == false)
            {
                value = -1;
            }
            this.syncing = true;
            for (int i = 0; i < this.RadioButton.Count; i++)
            {
                // Each assignment raises the button's CheckedChanged event, which reaches
                // ButtonChecked; syncing stops those calls from committing.
                this.RadioButton[i].Checked = i == value;
            }
            this.Enabled = this.OwnerRow.IsEditable(this.Cell, -1);
            this.syncing = false;
        }

        /// <summary>
        /// ボタンが選ばれた（その番号を入力する）
        /// </summary>
        internal void ButtonChecked(laRadioButton button_)
        {
            // Only the button that became checked commits. The sibling that WinForms unchecks also
            // reports here, but with Checked false, so it is ignored.
            if (this.syncing == false && button_.Checked && this.OwnerRow?.MDI != null)
            {
                // The stored value is the button's position in RadioButton; a button on the panel
                // but missing from the list yields -1.
                this.OwnerRow.MDI.CommitValue(this.OwnerRow, this.Cell, -1, this.RadioButton.IndexOf(button_).ToString(CultureInfo.InvariantCulture));
            }
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            this.OwnerRow?.MDI?.EnterFixedEditor(this);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Passes false to IsMoveKey, like the combo box.
            if (this.OwnerRow?.MDI != null && FormMDIBase.IsMoveKey(keyData, false) && this.OwnerRow.MDI.MoveByKey(keyData))
            {
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }

    /// <summary>
    /// laRadioGroup のボタン
    /// </summary>
    public class laRadioButton : RadioButton
    {
        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            // Only a button placed directly on a laRadioGroup reports its changes; on any other
            // parent it behaves as a plain RadioButton.
            laRadioGroup group = this.Parent as laRadioGroup;
            if (group != null)
            {
                group.ButtonChecked(this);
            }
        }
    }

    /// <summary>
    /// 選択肢から選ぶ項目（選択肢はセルの Items。値は選んだ文字）
    /// </summary>
    public class laComboBox : ComboBox, ICellEditor
    {
        /// <summary>
        /// Set while RefreshValue loads items and text.
        /// </summary>
        private bool syncing;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Cell Cell { get; set; }

        public int CurrentRecordNum { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object DataItem { get; set; }

        /// <summary>
        /// Mirrors the cell's editability on each refresh.
        /// </summary>
        public bool IsInput { get; set; }

        public bool IsNoChangeBeforeCalc { get; set; }

        Row ICellEditor.OwnerRow { get; set; }

        private Row OwnerRow
        {
            get { return ((ICellEditor)this).OwnerRow; }
        }

        public void RefreshValue()
        {
            this.syncing = true;
            // Items are copied from the cell only when the list is empty, so later refreshes keep
            // the first list even if Cell.Items changes.
            if (this.Items.Count == 0 && this.Cell.Items != null)
            {
                this.Items.AddRange(this.Cell.Items);
            }
            this.Text = this.OwnerRow.GetValue(this.Cell, -1);
            this.IsInput = this.OwnerRow.IsEditable(this.Cell, -1);
            this.Enabled = this.IsInput;
            this.syncing = false;
        }

        private void Commit()
        {
            // Commits only when the text differs from the stored value, so leaving the box or
            // pressing a move key without any change writes nothing.
            if (this.syncing == false && this.OwnerRow?.MDI != null && this.Text != this.OwnerRow.GetValue(this.Cell, -1))
            {
                this.OwnerRow.MDI.CommitValue(this.OwnerRow, this.Cell, -1, this.Text);
            }
        }

        protected override void OnSelectionChangeCommitted(EventArgs e)
        {
            base.OnSelectionChangeCommitted(e);
            // Text is set from the chosen item before committing, so Commit compares and sends the
            // new choice; a null item becomes an empty string.
            this.Text = Convert.ToString(this.SelectedItem, CultureInfo.InvariantCulture);
            this.Commit();
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            // Catches text typed straight into the box, which raises no SelectionChangeCommitted.
            this.Commit();
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            this.OwnerRow?.MDI?.EnterFixedEditor(this);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Unlike the other editors, the combo box commits before the move is tried, so the
            // value is written even when MoveByKey then declines the key.
            if (this.OwnerRow?.MDI != null && FormMDIBase.IsMoveKey(keyData, false))
            {
                this.Commit();
                if (this.OwnerRow.MDI.MoveByKey(keyData))
                {
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }

    /// <summary>
    /// 画面のボタン（セル情報を持てる Button）
    /// </summary>
    public class laButton : Button
    {
        /// <summary>
        /// Registers the button with the container, so the button is disposed together with the
        /// container.
        /// </summary>
        public laButton(IContainer container_)
        {
            container_.Add(this);
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Cell Cell { get; set; }

        public int CurrentRecordNum { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object DataItem { get; set; }
    }
}
