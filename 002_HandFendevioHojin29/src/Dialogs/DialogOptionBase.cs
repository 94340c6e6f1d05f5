/*
 * Builds option dialogs from a list of bound controls. A subclass constructor calls AddCheck and
 * AddChoice, each of which adds a control to a vertical panel and records an OptionItem. On Load
 * each item reads its field's integer from dataManager, shows it, and keeps that starting state.
 * On OK each item is compared with that state, and only the differing ones are written back as
 * strings through SS. Items must be added before the dialog is shown, because the Load handler
 * walks the list once.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 処理選択・印字設定ダイアログの共通部分。帳票の選択項目をチェックボックス・ラジオボタンで表示し、
    /// OK で変えた項目だけを書き戻す。何か変えたときだけ DialogResult.OK（呼び出し側が再計算・再表示する）。
    /// </summary>
    public class DialogOptionBase : FormDialogBaseHojin
    {
        #region フィールド

        /// <summary>
        /// 項目を並べる枠
        /// </summary>
        private readonly FlowLayoutPanel panelOptions = new FlowLayoutPanel();

        /// <summary>
        /// 表示している選択項目
        /// </summary>
        private readonly List<OptionItem> items = new List<OptionItem>();

        /// <summary>
        /// ヘルプのページ
        /// </summary>
        private readonly int helpPage;

        #endregion

        /// <summary>
        /// kind_ は「処理選択」か「印字設定」。見出しは kind_ と帳票名
        /// </summary>
        protected DialogOptionBase(DataManager dataManager_, string formName_, string kind_, int helpPage_)
            : base(dataManager_, formName_)
        {
            this.helpPage = helpPage_;
            // Falls back to the raw form name as the caption when there is no DataManager or field
            // list.
            string caption = dataManager_ != null && dataManager_.FieldList != null ? dataManager_.FieldList.GetCaption(formName_) : formName_;
            this.Text = kind_;
            this.Title = kind_ + "（" + caption + "）";
            // Subclasses may enlarge this afterwards, as Dialog_C06000 does for its longer list.
            this.ClientSize = new Size(480, 330);

            this.panelOptions.Dock = DockStyle.Fill;
            this.panelOptions.FlowDirection = FlowDirection.TopDown;
            // TopDown with no wrapping plus AutoScroll keeps every item in one column and scrolls
            // vertically when the list is taller than the panel.
            this.panelOptions.WrapContents = false;
            this.panelOptions.AutoScroll = true;
            this.panelOptions.Padding = new Padding(16, 12, 16, 12);
            this.panelOptions.BackColor = Color.Transparent;
            this.ultraGroupBox1.Controls.Add(this.panelOptions);

            // 変えたかどうかで結果を決めるので、ボタン自体は結果を持たない
            this.buttonOK.DialogResult = DialogResult.None;
            this.buttonOK.Location = new Point(256, 10);
            this.buttonCancel.Location = new Point(368, 10);
            // The OK handler sets DialogResult itself, which closes the modal dialog.
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.buttonHelp.Click += new EventHandler(this.buttonHelp_Click);
            this.Load += new EventHandler(this.DialogOptionBase_Load);
            this.KeyDown += new KeyEventHandler(this.DialogOptionBase_KeyDown);
        }

        #region 項目の追加

        /// <summary>
        /// チェックボックス：項目 field_ が value_ ならチェック。チェックすると value_、外すと 0 を書く
        /// </summary>
        protected void AddCheck(string field_, string text_, int value_ = 1)
        {
            // Value is the number this box stands for: with value_ 2, a stored 2 shows as checked,
            // and checking writes "2".
            OptionItem item = new OptionItem();
            item.Field = field_;
            item.Value = value_;
            item.Check = new CheckBox();
            item.Check.Text = text_;
            item.Check.AutoSize = true;
            item.Check.Margin = new Padding(3, 6, 3, 6);
            this.panelOptions.Controls.Add(item.Check);
            this.items.Add(item);
        }

        /// <summary>
        /// ラジオボタンの組：texts_ の順に値 0, 1, 2 …
        /// </summary>
        protected void AddChoice(string field_, string caption_, params string[] texts_)
        {
            OptionItem item = new OptionItem();
            item.Field = field_;
            item.Radios = new RadioButton[texts_.Length];
            // Each choice gets its own GroupBox, so radio buttons of different choices do not
            // clear one another.
            GroupBox group = new GroupBox();
            group.Text = caption_;
            group.BackColor = Color.Transparent;
            // The height grows with the options: three texts give 28 + 78 = 106 pixels, with
            // buttons at y 22, 48 and 74.
            group.Size = new Size(420, 28 + 26 * texts_.Length);
            for (int i = 0; i < texts_.Length; i++)
            {
                item.Radios[i] = new RadioButton();
                item.Radios[i].Text = texts_[i];
                item.Radios[i].AutoSize = true;
                item.Radios[i].Location = new Point(16, 22 + 26 * i);
                group.Controls.Add(item.Radios[i]);
            }
            this.panelOptions.Controls.Add(group);
            this.items.Add(item);
        }

        #endregion

        #region イベント

        /// <summary>
        /// 画面初期化：項目の値を表示
        /// </summary>
        private void DialogOptionBase_Load(object sender, EventArgs e)
        {
            foreach (OptionItem item in this.items)
            {
                int value = this.dataManager[item.Field].I;
                if (item.Check != null)
                {
                    // Loaded keeps the shown state so OK can tell whether the user changed it. A
                    // stored value that is neither Value nor 0, such as 1 for a box whose Value is
                    // 2, shows unchecked and is kept unless the box ends up checked.
                    item.Check.Checked = item.Loaded = value == item.Value;
                }
                else if (value >= 0 && value < item.Radios.Length)
                {
                    item.Radios[value].Checked = true;
                }
                // Array.FindIndex returns -1 when no button is checked. For a choice loaded with 5
                // and left alone, OK sees -1 on both sides and writes nothing, so the 5 is kept.
                item.LoadedIndex = item.Check != null ? -1 : Array.FindIndex(item.Radios, r => r.Checked);
            }
        }

        /// <summary>
        /// 変えた項目だけを書き戻す。何か書いたら OK、なければ Cancel で閉じる
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            bool changed = false;
            foreach (OptionItem item in this.items)
            {
                if (item.Check != null)
                {
                    // Checking and then unchecking again ends equal to Loaded, so nothing is
                    // written.
                    if (item.Check.Checked != item.Loaded)
                    {
                        // Clearing the box writes 0, replacing whatever value the field held
                        // before.
                        this.dataManager[item.Field].SS = (item.Check.Checked ? item.Value : 0).ToString();
                        changed = true;
                    }
                }
                else
                {
                    int index = Array.FindIndex(item.Radios, r => r.Checked);
                    if (index != item.LoadedIndex)
                    {
                        // Stores the zero-based position of the selected text; for example,
                        // choosing the third text writes "2".
                        this.dataManager[item.Field].SS = index.ToString();
                        changed = true;
                    }
                }
            }
            // Cancel tells the caller that nothing changed.
            this.DialogResult = changed ? DialogResult.OK : DialogResult.Cancel;
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            ShowHelp.ShowPDFHelp(this.helpPage);
        }

        private void DialogOptionBase_KeyDown(object sender, KeyEventArgs e)
        {
            //
            // ＨＥＬＰボタン ファンクションキー
            //
            if (Keys.F1 == e.KeyCode)
            {
                // F1 opens the same help as the Help button.
                buttonHelp_Click(sender, e);
            }
        }

        #endregion

        /// <summary>
        /// 選択項目1つ（チェックボックスかラジオボタンの組）と表示したときの状態
        /// </summary>
        private class OptionItem
        {
            /// <summary>
            /// AddCheck items set Check and AddChoice items set Radios, leaving the other null; the
            /// Load and OK handlers branch on Check being null. Value is used only by checkboxes
            /// and LoadedIndex only by choices.
            /// </summary>
            public string Field;
            public int Value;
            public CheckBox Check;
            public RadioButton[] Radios;
            public bool Loaded;
            public int LoadedIndex;
        }
    }
}
