using System.Drawing;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// バージョン情報：製品名、バージョン、著作権年と、モジュールごとのバージョンの一覧
    /// </summary>
    public class FormVersionInfoBase : FormBase
    {
        private readonly Label labelProduct = new Label { Dock = DockStyle.Top, Height = 32, Font = new Font(Control.DefaultFont.FontFamily, 14f) };
        private readonly Label labelVersion = new Label { Dock = DockStyle.Top, Height = 24 };
        private readonly Label labelCopyright = new Label { Dock = DockStyle.Top, Height = 24 };
        private readonly ListView listModules = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };

        public FormVersionInfoBase()
        {
            this.Text = "バージョン情報";
            this.ClientSize = new Size(724, 453);
            this.StartPosition = FormStartPosition.CenterParent;
            this.listModules.Columns.Add("モジュール", 300);
            this.listModules.Columns.Add("バージョン", 300);
            // DialogResult OK lets the button close the modal dialog without a click handler.
            Button ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            this.Controls.Add(this.listModules);
            this.Controls.Add(this.labelCopyright);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.labelProduct);
            this.Controls.Add(ok);
            this.AcceptButton = ok;
        }

        #region プロパティ

        /// <summary>
        /// 製品名
        /// </summary>
        public new string ProductName
        {
            get { return this.labelProduct.Text; }
            set { this.labelProduct.Text = value; }
        }

        /// <summary>
        /// 製品のバージョン
        /// </summary>
        public new string ProductVersion
        {
            // The raw value is kept in Tag so the getter returns it without the prefix: setting
            // 1.2 shows Version 1.2 and reads back 1.2.
            get { return this.labelVersion.Tag as string; }
            set
            {
                this.labelVersion.Tag = value;
                this.labelVersion.Text = "Version " + value;
            }
        }

        /// <summary>
        /// 著作権の年
        /// </summary>
        public string CopyRightYear
        {
            // Uses the same Tag scheme as ProductVersion; an unset value reads back as null.
            get { return this.labelCopyright.Tag as string; }
            set
            {
                this.labelCopyright.Tag = value;
                this.labelCopyright.Text = "Copyright (C) " + value;
            }
        }

        /// <summary>
        /// 開いているデータ（スキーマのバージョンを引く）
        /// </summary>
        public DataManager DM { get; set; }

        #endregion

        /// <summary>
        /// モジュールとバージョンを一覧に加える
        /// </summary>
        public void ModuleVersionAdd(string name_, string version_)
        {
            // Rows are appended in call order, with no check for duplicates.
            this.listModules.Items.Add(new ListViewItem(new string[] { name_, version_ }));
        }
    }
}
