/*
 * Asks which tax amount to edit and reports the answer only through DialogResult, reading and
 * writing no DataManager field. Yes or No tells the caller which amount was chosen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 市町村民税計算書の処理選択で、編集する税額を選ぶ。OK で Yes（調整後基準税額：Dialog_C20000Syori）か
    /// No（法人税額：Dialog_C06000Syori）、キャンセルで Cancel を返す
    /// </summary>
    public class Dialog_C20000SyoriSelect : FormDialogBaseHojin
    {
        private readonly RadioButton radioChousei = new RadioButton();
        private readonly RadioButton radioHojinzei = new RadioButton();

        public Dialog_C20000SyoriSelect(DataManager dataManager_, string formName_)
            : base(dataManager_, formName_)
        {
            this.Text = "処理選択";
            this.Title = "編集する税額の選択";
            this.ClientSize = new Size(480, 240);
            this.radioChousei.Text = "調整後基準税額を編集する";
            // Both buttons sit in ultraGroupBox1, so checking one clears the other.
            this.radioChousei.SetBounds(32, 24, 400, 28);
            // One button is checked from the start, so OK always yields Yes or No.
            this.radioChousei.Checked = true;
            this.radioHojinzei.Text = "法人税額を編集する";
            this.radioHojinzei.SetBounds(32, 60, 400, 28);
            this.ultraGroupBox1.Controls.Add(this.radioChousei);
            this.ultraGroupBox1.Controls.Add(this.radioHojinzei);
            // With no preset result on the button, buttonOK_Click alone decides what OK returns.
            this.buttonOK.DialogResult = DialogResult.None;
            this.buttonOK.Location = new Point(256, 10);
            this.buttonCancel.Location = new Point(368, 10);
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.buttonHelp.Click += new EventHandler(this.buttonHelp_Click);
            this.KeyDown += new KeyEventHandler(this.Dialog_C20000SyoriSelect_KeyDown);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = this.radioChousei.Checked ? DialogResult.Yes : DialogResult.No;
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            // Opens the same help page as Dialog_C20000Syori.
            ShowHelp.ShowPDFHelp(HojinHelp.HP_C20000_PROC_SELECT);
        }

        private void Dialog_C20000SyoriSelect_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keys.F1 == e.KeyCode)
            {
                buttonHelp_Click(sender, e);
            }
        }
    }
}
