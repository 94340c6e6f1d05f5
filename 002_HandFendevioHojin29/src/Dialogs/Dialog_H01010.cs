/*
 * Edits the print settings of two forms through an embedded InjiSetteiOCR control instead of the
 * option list of DialogOptionBase. The control loads the settings on Load, and on OK its
 * SaveSettings result decides whether the dialog closes with OK or Cancel. The form name chooses
 * the title and help page: H01021 gets the ones for 別表一（二）, and every other name gets those for
 * 別表一（一）.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 別表一（一）（H01011）・別表一（二）（H01021）の印字設定。OCR印刷と同じ項目（InjiSetteiOCR）を編集する
    /// </summary>
    public class Dialog_H01010 : FormDialogBaseHojin
    {
        /// <summary>
        /// All reading and writing of the settings is left to this control.
        /// </summary>
        private readonly InjiSetteiOCR injiSettei = new InjiSetteiOCR();

        public Dialog_H01010(DataManager dataManager_, string formName_)
            : base(dataManager_, formName_)
        {
            this.Text = "印字設定";
            this.Title = formName_ == "H01021" ? "印字設定（別表一（二））" : "印字設定（別表一（一））";
            this.ClientSize = new Size(480, 360);
            this.injiSettei.IsInjiSettei = true;
            this.injiSettei.Dock = DockStyle.Fill;
            this.injiSettei.BackColor = Color.Transparent;
            this.ultraGroupBox1.Controls.Add(this.injiSettei);
            // OK has no preset result; buttonOK_Click sets it from what SaveSettings returns.
            this.buttonOK.DialogResult = DialogResult.None;
            this.buttonOK.Location = new Point(256, 10);
            this.buttonCancel.Location = new Point(368, 10);
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.buttonHelp.Click += new EventHandler(this.buttonHelp_Click);
            this.Load += new EventHandler(this.Dialog_H01010_Load);
            this.KeyDown += new KeyEventHandler(this.Dialog_H01010_KeyDown);
        }

        private void Dialog_H01010_Load(object sender, EventArgs e)
        {
            // Runs on Load so the control shows the stored values before the dialog appears.
            this.injiSettei.LoadSettings(this.dataManager, this.formName);
        }

        /// <summary>
        /// 変えた項目だけを書き戻し、変えたときだけ OK
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = this.injiSettei.SaveSettings(this.dataManager, true) ? DialogResult.OK : DialogResult.Cancel;
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            // Same form-name test as the title, so the two must change together.
            ShowHelp.ShowPDFHelp(this.formName == "H01021" ? HojinHelp.HP_H01020_PRINT_SETTING : HojinHelp.HP_H01010_PRINT_SETTING);
        }

        private void Dialog_H01010_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keys.F1 == e.KeyCode)
            {
                buttonHelp_Click(sender, e);
            }
        }
    }
}
