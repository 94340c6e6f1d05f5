/*
 * Shows five check boxes for the name fields on schedule one and maps them to flags in the
 * DataManager, where 1 means the field is not printed. LoadSettings chooses the field prefix from
 * the form ID and records the values it read. SaveSettings writes back either every box or only
 * the boxes that differ from those recorded values. SaveSettings has no effect until LoadSettings
 * has set the prefix.
 */
using System.Drawing;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 別表一の印字設定（代表者・経理責任者・税理士の欄を印字するか）。OCR印刷ダイアログと印字設定ダイアログ（Dialog_H01010）で使う。
    /// 値は別表一（一）が H01010_T_6_1_1～5、別表一（二）が H01020_T_5_1_1～5（1 で印字しない。PrintH01011, PrintH01021, HojinDrawClass）
    /// </summary>
    public class InjiSetteiOCR : UserControl
    {
        #region フィールド

        /// <summary>
        /// 項目番号（フィールドの末尾）と表示名。表示の順
        /// </summary>
        private static readonly string[,] Items =
        {
            { "1", "代表者名" },
            { "4", "代表者名フリガナ" },
            { "2", "経理責任者名" },
            { "3", "税理士名" },
            { "5", "税理士事務所名" },
        };

        /// <summary>
        /// Check boxes are indexed in display order, so box i stores its value in the field ending
        /// in Items[i, 0], not in field i + 1.
        /// </summary>
        private readonly CheckBox[] checks = new CheckBox[Items.GetLength(0)];

        /// <summary>
        /// 読んだときの値
        /// </summary>
        private readonly bool[] loaded = new bool[Items.GetLength(0)];

        private readonly Label labelNote = new Label();

        /// <summary>
        /// 項目の接頭辞（"H01010_T_6_1_" / "H01020_T_5_1_"）。読む前は null
        /// </summary>
        private string prefix;

        #endregion

        public InjiSetteiOCR()
        {
            GroupBox group = new GroupBox();
            group.Text = "印字しない項目";
            group.BackColor = Color.Transparent;
            // The group's height grows with the item count: 40 + 30·5 = 190 pixels for the five
            // items.
            group.SetBounds(8, 36, 420, 40 + 30 * this.checks.Length);
            for (int i = 0; i < this.checks.Length; i++)
            {
                this.checks[i] = new CheckBox();
                this.checks[i].Text = Items[i, 1] + "を印字しない";
                this.checks[i].AutoSize = true;
                this.checks[i].Location = new Point(20, 28 + 30 * i);
                group.Controls.Add(this.checks[i]);
            }
            this.labelNote.Text = "チェックした項目は申告書に印字しません";
            this.labelNote.AutoSize = true;
            this.labelNote.Location = new Point(8, 8);
            // The note is hidden by default. IsInjiSettei shows it and reports its visibility.
            this.labelNote.Visible = false;
            this.Controls.Add(group);
            this.Controls.Add(this.labelNote);
        }

        /// <summary>
        /// 印字設定ダイアログで使うとき true（説明を表示する）。OCR印刷ダイアログでは false
        /// </summary>
        public bool IsInjiSettei
        {
            get { return this.labelNote.Visible; }
            set { this.labelNote.Visible = value; }
        }

        /// <summary>
        /// 帳票 formId_（H01011 / H01021）の印字設定を表示する
        /// </summary>
        public void LoadSettings(DataManager dataManager_, string formId_)
        {
            // Any form ID other than H01021 selects the schedule 1(1) prefix.
            this.prefix = formId_ == "H01021" ? "H01020_T_5_1_" : "H01010_T_6_1_";
            for (int i = 0; i < this.checks.Length; i++)
            {
                // Any nonzero stored value ticks the box, and the same value is recorded in
                // loaded.
                this.checks[i].Checked = this.loaded[i] = dataManager_[this.prefix + Items[i, 0]].I != 0;
            }
        }

        /// <summary>
        /// 表示中の設定を書き戻す。changedOnly_ なら変えた項目だけ（変えていなければデータを変更しない）。
        /// 何か変えたら true
        /// </summary>
        public bool SaveSettings(DataManager dataManager_, bool changedOnly_)
        {
            bool changed = false;
            // Nothing has been loaded yet, so no field is written and false is returned.
            if (this.prefix == null)
            {
                return changed;
            }
            for (int i = 0; i < this.checks.Length; i++)
            {
                // When changedOnly_ is false every field is written, but changed still becomes
                // true only for boxes that differ from loaded.
                if (!changedOnly_ || this.checks[i].Checked != this.loaded[i])
                {
                    changed |= this.checks[i].Checked != this.loaded[i];
                    dataManager_[this.prefix + Items[i, 0]].SC = this.checks[i].Checked ? "1" : "0";
                    // Updating loaded after each write means a second save with changedOnly_ set
                    // writes nothing and returns false.
                    this.loaded[i] = this.checks[i].Checked;
                }
            }
            return changed;
        }
    }
}
