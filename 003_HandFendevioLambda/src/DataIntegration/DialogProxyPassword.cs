/*
 * A fixed-size modal dialog that asks for a proxy user name and password. OK and Cancel close it
 * through their DialogResult values, and the caller then reads UserName and Password from the two
 * text boxes.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda.DataIntegration
{
    /// <summary>
    /// プロキシサーバーのユーザー名・パスワード入力
    /// </summary>
    public class DialogProxyPassword : Form
    {
        private readonly TextBox textUserName = new TextBox();
        private readonly TextBox textPassword = new TextBox();

        public DialogProxyPassword()
        {
            Button buttonOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(112, 76), Size = new Size(80, 24) };
            Button buttonCancel = new Button { Text = "キャンセル", DialogResult = DialogResult.Cancel, Location = new Point(200, 76), Size = new Size(80, 24) };
            this.textUserName.SetBounds(100, 12, 180, 20);
            this.textPassword.SetBounds(100, 42, 180, 20);
            // Only the password box is masked; the user name is shown as typed.
            this.textPassword.UseSystemPasswordChar = true;
            this.Controls.AddRange(new Control[]
            {
                new Label { Text = "ユーザー名", Location = new Point(12, 15), AutoSize = true },
                new Label { Text = "パスワード", Location = new Point(12, 45), AutoSize = true },
                this.textUserName, this.textPassword, buttonOK, buttonCancel,
            });
            this.Text = "プロキシ認証";
            this.ClientSize = new Size(292, 112);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            // Enter presses OK and Esc presses Cancel. Either one closes the dialog without any
            // handler code, because both buttons carry a DialogResult.
            this.AcceptButton = buttonOK;
            this.CancelButton = buttonCancel;
        }

        /// <summary>
        /// 入力されたユーザー名
        /// </summary>
        public string UserName
        {
            // Returns the text box content exactly as typed, with no trimming or validation.
            get { return this.textUserName.Text; }
        }

        /// <summary>
        /// 入力されたパスワード
        /// </summary>
        public string Password
        {
            // The password is returned as a plain string straight from the masked text box.
            get { return this.textPassword.Text; }
        }
    }
}
