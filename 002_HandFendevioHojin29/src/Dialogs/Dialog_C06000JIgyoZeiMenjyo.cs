using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 事業税の免除（C06000）の画面。FormMain.SettingMdiDialog が見出し（titleLabel）の Dock を DPI に合わせて付け直す
    /// </summary>
    public class Dialog_C06000JIgyoZeiMenjyo : FormMDIBase
    {
        /// <summary>
        /// 見出し
        /// </summary>
        public Label titleLabel = new Label();

        public Dialog_C06000JIgyoZeiMenjyo()
        {
            this.titleLabel.Text = "事業税の免除";
            this.titleLabel.Dock = DockStyle.Top;
            this.Controls.Add(this.titleLabel);
        }
    }
}
