/*
 * Shows a fixed-size dialog where the user types a path to an XBRL file, or browses for one, and
 * then loads it into the financial statement data held by the shared DataManager. The OK button
 * calls Import. Import checks the path, passes the file to XBRLManager, sets the DZAIMU
 * T_999_999_999 field to "1" and reports the count that the import returns. Only a successful
 * import closes the dialog with OK. Import is public, so a caller can set FilePath and run it
 * without showing the form. Failures from the checks and from the import are shown as messages and
 * give false.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Hand.Fendevio.FendevioCommon2;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 財務諸表の読込：利用者が選んだ XBRL インスタンスを財務諸表の表に読み込む。
    /// 読み込めたら DZAIMU_T_999_999_999 を "1" にする（呼び出し元が財務諸表を表示し直す）。
    /// </summary>
    public class FormXBRLImport : FormBase
    {
        #region フィールド

        private readonly DataManager dataManager;
        private readonly TextBox textBoxFile = new TextBox();
        private readonly OpenFileDialog openFileDialog1 = new OpenFileDialog();

        #endregion

        public FormXBRLImport(DataManager dataManager_, MessageManager messageLambda_, MessageManager messageHojin_)
        {
            this.dataManager = dataManager_;
            this.MessageMan = messageLambda_;

            Label label = new Label { Text = "財務諸表の XBRL ファイル", AutoSize = true, Location = new Point(12, 15) };
            this.textBoxFile.SetBounds(12, 38, 400, 23);
            Button buttonBrowse = new Button { Text = "参照(&R)...", Bounds = new Rectangle(420, 36, 90, 27) };
            Button buttonOK = new Button { Text = "読込(&O)", Bounds = new Rectangle(320, 80, 90, 27) };
            // Cancel carries DialogResult.Cancel, so clicking it closes the dialog without calling
            // Import. Because it is also CancelButton, Esc does the same.
            Button buttonCancel = new Button { Text = "キャンセル", Bounds = new Rectangle(420, 80, 90, 27), DialogResult = DialogResult.Cancel };
            buttonBrowse.Click += this.buttonBrowse_Click;
            buttonOK.Click += this.buttonOK_Click;
            this.openFileDialog1.Filter = "XBRL ファイル (*.xbrl;*.xml)|*.xbrl;*.xml|すべてのファイル (*.*)|*.*";

            this.Controls.AddRange(new Control[] { label, this.textBoxFile, buttonBrowse, buttonOK, buttonCancel });
            // Enter presses buttonOK, so it runs the same Import path as clicking the read button.
            this.AcceptButton = buttonOK;
            this.CancelButton = buttonCancel;
            this.ClientSize = new Size(524, 120);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "財務諸表の読込";
        }

        /// <summary>
        /// 読み込むファイル
        /// </summary>
        public string FilePath
        {
            // FilePath is the text box itself, so both typing and browsing feed Import. The text
            // is not trimmed, so a path of only spaces passes the empty check and is then stopped
            // by File.Exists.
            get { return this.textBoxFile.Text; }
            set { this.textBoxFile.Text = value; }
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            // The text box changes only when the user confirms the file dialog. Cancelling it
            // keeps whatever path was already typed.
            if (this.openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                this.FilePath = this.openFileDialog1.FileName;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // DialogResult is set only on success, so a failed import leaves the dialog open for
            // another try.
            if (this.Import())
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// FilePath を読み込む。読めたら財務諸表の表示フラグを "1" にして true。読めなければメッセージを出して false。
        /// </summary>
        public bool Import()
        {
            // An empty path shows M304 and never touches the file system.
            if (this.FilePath.Length == 0)
            {
                this.MessageMan.MessageShow("M304");
                return false;
            }
            if (File.Exists(this.FilePath) == false)
            {
                this.MessageMan.MessageShow("M237", this.FilePath);
                return false;
            }
            try
            {
                // The flag is set only after XBRLManager.Import returns, so an import that throws
                // leaves the flag unchanged. The count is reported in M305 together with the
                // dialog title.
                int count = new XBRLManager(this.dataManager).Import(this.FilePath);
                this.dataManager[DZAIMU.T_999_999_999.FIELD_NAME].SS = "1";
                this.MessageMan.MessageShow("M305", new string[] { this.Text, count.ToString() });
                return true;
            }
            catch (Exception ex)
            {
                // 形式の誤りは M236、それ以外の読込エラーは M238
                if (ex is FormatException || ex is System.Xml.XmlException)
                {
                    this.MessageMan.MessageShow("M236");
                }
                else
                {
                    this.MessageMan.MessageShow("M238", this.FilePath);
                }
                return false;
            }
        }
    }
}
