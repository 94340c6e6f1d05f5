/*
 * Provides three small modal dialogs used by the frame. DialogPropertyEdit edits a data file's
 * name, folder and status and builds the resulting file path; its browse button opens
 * DialogSelectFolder, where the user can type a path or walk the subfolder list.
 * DialogZeirishiEdit shows one text box per tax-accountant field, optionally prefilled from open
 * data, and exposes the typed values by field key for the caller to write. Each dialog uses
 * FrameLayout for its field table and OK/Cancel row, and each OK handler sets DialogResult itself
 * only when its input is acceptable.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// データファイルのプロパティ（データ名、保存先フォルダ、ステータス）の編集
    /// </summary>
    public class DialogPropertyEdit : Form
    {
        private readonly TextBox textName = new TextBox();
        private readonly TextBox textFolder = new TextBox();
        private readonly ComboBox comboStatus = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly TableLayoutPanel table;

        public DialogPropertyEdit()
        {
            this.Text = "データのプロパティ";
            this.ClientSize = new Size(460, 150);
            this.comboStatus.Items.AddRange(Enum.GetNames(typeof(DataStatusType)));
            // Starts on the first status so the combo never shows a blank.
            this.comboStatus.SelectedIndex = 0;
            Button buttonFolder = new Button { Text = "参照...", AutoSize = true };
            buttonFolder.Click += (s, e) =>
            {
                // The folder dialog is seeded with the current text and copies its path back only
                // on OK.
                using (DialogSelectFolder dialog = new DialogSelectFolder())
                {
                    dialog.SelectedPath = this.textFolder.Text;
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        this.textFolder.Text = dialog.SelectedPath;
                    }
                }
            };
            this.table = FrameLayout.AddFieldTable(this);
            // A third column, added after the two styled ones, holds the browse button on the
            // folder row.
            this.table.ColumnCount = 3;
            FrameLayout.AddField(this.table, "データ名", this.textName);
            // Without this span, the 保存先 label would land in the empty third cell of the name row
            // and shift every later cell.
            this.table.SetColumnSpan(this.textName, 2);
            FrameLayout.AddField(this.table, "保存先", this.textFolder);
            this.table.Controls.Add(buttonFolder);
            FrameLayout.AddField(this.table, "ステータス", this.comboStatus);
            Button ok = FrameLayout.AddOkCancel(this, "OK");
            ok.Click += (s, e) =>
            {
                // Status-only editing skips the name check. Otherwise the name must be non-blank
                // and free of invalid file-name characters; if it is not, focus returns to the
                // name box and the dialog stays open. The folder is not checked here.
                if (this.IsStatusOnly || (this.DataName.Trim().Length > 0 && this.DataName.IndexOfAny(Path.GetInvalidFileNameChars()) < 0))
                {
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    this.textName.Focus();
                }
            };
        }

        #region プロパティ

        /// <summary>データ名（拡張子なしのファイル名）</summary>
        public string DataName
        {
            get { return this.textName.Text; }
            set { this.textName.Text = value; }
        }

        /// <summary>保存先フォルダ</summary>
        public string DataDirectory
        {
            get { return this.textFolder.Text; }
            set { this.textFolder.Text = value; }
        }

        /// <summary>ステータス（DataStatusType の名前）</summary>
        public string Status
        {
            get { return this.comboStatus.Text; }
            // Unknown or null names fall back to Normal; for example, setting abc selects Normal.
            set { this.comboStatus.SelectedItem = Enum.GetNames(typeof(DataStatusType)).Contains(value) ? value : DataStatusType.Normal.ToString(); }
        }

        /// <summary>ステータスだけを編集する</summary>
        public bool IsStatusOnly
        {
            // Derived from the name box's enabled state. Both text boxes are disabled together,
            // leaving only the status combo editable.
            get { return !this.textName.Enabled; }
            set
            {
                this.textName.Enabled = !value;
                this.textFolder.Enabled = !value;
            }
        }

        /// <summary>データファイルのパス</summary>
        public string FilePath
        {
            // The name is trimmed and FendevioData.Extension is appended, then combined with the
            // folder; a name of " A社 " gives A社 plus the extension inside DataDirectory.
            get { return Path.Combine(this.DataDirectory, this.DataName.Trim() + FendevioData.Extension); }
        }

        #endregion
    }

    /// <summary>
    /// フォルダの選択（パスの入力と、下位フォルダの一覧からの移動）
    /// </summary>
    public class DialogSelectFolder : Form
    {
        private readonly TextBox textPath = new TextBox { Dock = DockStyle.Top };
        private readonly ListBox listFolders = new ListBox { Dock = DockStyle.Fill };

        public DialogSelectFolder()
        {
            this.Text = "フォルダの選択";
            this.ClientSize = new Size(420, 360);
            // Leaving the path box refreshes the subfolder list for whatever was typed.
            this.textPath.Leave += (s, e) => this.FolderList();
            this.listFolders.DoubleClick += (s, e) =>
            {
                if (this.listFolders.SelectedItem != null)
                {
                    string name = this.listFolders.SelectedItem.ToString();
                    DirectoryInfo parent = Directory.GetParent(this.SelectedPath);
                    // .. moves to the parent folder, or stays put at a root; any other entry
                    // descends into that subfolder. Assigning SelectedPath refreshes the list.
                    this.SelectedPath = name == ".." ? (parent == null ? this.SelectedPath : parent.FullName) : Path.Combine(this.SelectedPath, name);
                }
            };
            this.Controls.Add(this.listFolders);
            this.Controls.Add(this.textPath);
            Button ok = FrameLayout.AddOkCancel(this, "OK");
            // A blank path keeps the dialog open; the folder does not have to exist.
            ok.Click += (s, e) => this.DialogResult = this.SelectedPath.Trim().Length > 0 ? DialogResult.OK : DialogResult.None;
        }

        /// <summary>
        /// 選んだフォルダ（なければ OK のあと呼出し元が作る）
        /// </summary>
        public string SelectedPath
        {
            get { return this.textPath.Text; }
            set
            {
                // Null is stored as empty text.
                this.textPath.Text = value ?? string.Empty;
                this.FolderList();
            }
        }

        private void FolderList()
        {
            this.listFolders.Items.Clear();
            // A path that does not exist leaves the list empty, without even the .. entry.
            // Otherwise .. comes first, followed by the subfolder names in sorted order.
            if (Directory.Exists(this.SelectedPath))
            {
                this.listFolders.Items.Add("..");
                this.listFolders.Items.AddRange(Directory.GetDirectories(this.SelectedPath).Select(Path.GetFileName).OrderBy(n => n).ToArray());
            }
        }
    }

    /// <summary>
    /// 税理士基本情報（X_ZEIRISHI… の項目）の入力。一括変更で選んだデータすべてに書く値。
    /// </summary>
    public class DialogZeirishiEdit : Form
    {
        /// <summary>
        /// 項目と見出し
        /// </summary>
        public static readonly string[,] Fields =
        {
            { "X_ZEIRISHINM", "税理士氏名" },
            { "X_ZEIRISHIJIMUSYONM", "事務所名" },
            { "X_ZEIRISHIADR", "事務所所在地" },
            { "X_ZEIRISHITELtel1", "電話番号（市外局番）" },
            { "X_ZEIRISHITELtel2", "電話番号（市内局番）" },
            { "X_ZEIRISHITELtel3", "電話番号（番号）" },
            { "X_ZEIRISHIKATAGAKI", "肩書" },
            { "X_ZEIRISHIKBN", "税理士区分" },
            { "X_ZEIRISHISYOZOKU", "所属税理士会" },
            { "X_ZEIRISHISHIBU", "支部" },
            { "X_ZEIRISHINumber", "登録番号" },
            { "X_ZEIRISHIHOJINNumber", "税理士法人番号" },
            { "X_ZEIRISHITYOKUSETUZYUNIN", "直接受任" },
        };

        private readonly Dictionary<string, TextBox> boxes = new Dictionary<string, TextBox>();

        /// <param name="source_">初期値を読むデータ（開いていなければ空欄）</param>
        public DialogZeirishiEdit(DataManager source_)
        {
            this.Text = "税理士基本情報一括変更";
            this.ClientSize = new Size(460, 420);
            TableLayoutPanel table = FrameLayout.AddFieldTable(this);
            // Creates one row per entry in Fields, keyed by its field name. The boxes stay blank
            // when no data is open.
            for (int i = 0; i < Fields.GetLength(0); i++)
            {
                TextBox box = new TextBox();
                if (source_ != null && source_.IsDataAlive)
                {
                    box.Text = source_[Fields[i, 0]].S;
                }
                this.boxes.Add(Fields[i, 0], box);
                FrameLayout.AddField(table, Fields[i, 1], box);
            }
            Button ok = FrameLayout.AddOkCancel(this, "変更");
            // OK only closes the dialog; writing the values to the selected data is done by the
            // caller.
            ok.Click += (s, e) => this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 項目の入力値
        /// </summary>
        public string this[string fieldKey_]
        {
            // A key that is not in Fields throws KeyNotFoundException.
            get { return this.boxes[fieldKey_].Text; }
            set { this.boxes[fieldKey_].Text = value; }
        }
    }
}
