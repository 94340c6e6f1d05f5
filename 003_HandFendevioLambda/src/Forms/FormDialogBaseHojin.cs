/*
 * Base layout for per-form setting dialogs: a white bold title strip docked at the top, a button
 * panel docked at the bottom with Help, OK and Cancel, and a group box filling the rest for
 * derived content. The constructor that takes data first builds this layout through the
 * parameterless constructor and then stores the data manager and form ID for derived dialogs. OK
 * and Cancel close the dialog through their DialogResult values.
 */
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 帳票ごとの設定ダイアログの基本クラス。上に見出し（Title）、中に内容（ultraGroupBox1）、
    /// 下に ヘルプ・OK・キャンセル のボタン。OK は DialogResult.OK、キャンセルは Cancel で閉じる。
    /// </summary>
    public class FormDialogBaseHojin : FormBase
    {
        #region フィールド

        /// <summary>
        /// 申告データ
        /// </summary>
        protected DataManager dataManager;

        /// <summary>
        /// 帳票 ID（例 "H07010"）
        /// </summary>
        protected string formName = string.Empty;

        /// <summary>
        /// 内容を置く枠
        /// </summary>
        protected UltraGroupBox ultraGroupBox1;

        protected Button buttonOK;

        protected Button buttonCancel;

        protected Button buttonHelp;

        private readonly Label titleLabel;

        #endregion

        public FormDialogBaseHojin()
        {
            this.titleLabel = new Label();
            this.ultraGroupBox1 = new UltraGroupBox();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.buttonHelp = new Button();
            Panel buttonPanel = new Panel();
            // Layout is suspended while the controls are built and docked. ResumeLayout(false) at
            // the end skips an immediate layout pass.
            this.SuspendLayout();

            this.titleLabel.Dock = DockStyle.Top;
            this.titleLabel.Height = 40;
            this.titleLabel.Padding = new Padding(12, 0, 0, 0);
            this.titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            // The title font takes the form's font family at 12 points, bold.
            this.titleLabel.Font = new Font(this.Font.FontFamily, 12F, FontStyle.Bold);
            this.titleLabel.BackColor = Color.White;

            this.ultraGroupBox1.Dock = DockStyle.Fill;

            this.buttonHelp.SetBounds(12, 12, 100, 28);
            this.buttonHelp.Text = "ヘルプ";
            this.buttonOK.Size = new Size(100, 28);
            this.buttonOK.Text = "OK";
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonCancel.Size = new Size(100, 28);
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            buttonPanel.Dock = DockStyle.Bottom;
            buttonPanel.Height = 48;
            buttonPanel.Controls.AddRange(new Control[] { this.buttonHelp, this.buttonOK, this.buttonCancel });

            // The fill control is added first and the docked edges after it. WinForms docks from
            // the back of the z-order, so the title and the button panel claim their edges and the
            // group box fills what remains.
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(buttonPanel);
            // Cancel is bound to Esc; no AcceptButton is set, so Enter does not press OK by
            // default.
            this.CancelButton = this.buttonCancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            // KeyPreview lets the form's key handlers see keys before the focused control does.
            this.KeyPreview = true;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 帳票のデータで開く
        /// </summary>
        public FormDialogBaseHojin(DataManager dataManager_, string formName_) : this()
        {
            // These values are only stored here; this base class never reads them.
            this.dataManager = dataManager_;
            this.formName = formName_;
        }

        /// <summary>
        /// 見出し
        /// </summary>
        public string Title
        {
            get { return this.titleLabel.Text; }
            set { this.titleLabel.Text = value; }
        }
    }
}
