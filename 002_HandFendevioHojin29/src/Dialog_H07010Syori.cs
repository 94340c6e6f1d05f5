/*
 * Binds one check box to the data item H07010_T_6_1_1. On load the box is ticked only when the
 * item's integer value is 1, and OK writes the state back as the string "1" or "0".
 */
using Infragistics.Win;
using System;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    public partial class Dialog_H07010Syori : FormDialogBaseHojin
    {
        public Dialog_H07010Syori(DataManager dataManager_,string formName_)
            : base(dataManager_, formName_)
        {
            InitializeComponent();
        }
        
        private void Dialog_H07010Shori_Load(object sender, EventArgs e)
        {
            //
            //画面初期化
            //
            checkBox1.Checked = (dataManager["H07010_T_6_1_1"].I == 1);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Writes through the string setter SC. A stored value other than 1 shows unticked and
            // is saved as "0" when OK is pressed.
            dataManager["H07010_T_6_1_1"].SC = checkBox1.Checked ? "1" : "0" ;
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            ShowHelp.ShowPDFHelp(41);
        }

        private void Dialog_H07010Shori_KeyDown(object sender, KeyEventArgs e)
        {
            //
            // ＨＥＬＰボタン ファンクションキー
            //
            if (Keys.F1 == e.KeyCode)
            {
                // F1 runs the same handler as the help button.
                buttonHelp_Click(sender, e);
            }
        }
    }
}
