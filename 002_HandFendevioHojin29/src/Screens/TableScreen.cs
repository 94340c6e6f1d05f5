using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 帳票画面の共通部分。画面は FormMDIBase が帳票の項目一覧（FormFields.xml）から作る。
    /// F1 で帳票のヘルプを開く。
    /// </summary>
    public class TableScreen : FormMDIBase
    {
        /// <summary>
        /// ヘルプID（HojinHelp.HP_TABLE_*、0 は目次）
        /// </summary>
        private readonly int helpId;

        protected TableScreen(DataManager dataManager_, int helpId_)
        {
            this.helpId = helpId_;
            this.D = dataManager_;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                ShowHelp.ShowPDFHelp(this.helpId);
            }
            base.OnKeyDown(e);
        }

        /// <summary>
        /// 項目一覧から作った項目（Row）と明細（RowList）を、フォームから container_ に移す。
        /// rowsOnly_ が true なら Row だけ、false なら RowList だけ、null なら両方。
        /// </summary>
        protected void MoveGeneratedControls(Control container_, bool? rowsOnly_)
        {
            foreach (Control control in this.Controls.Cast<Control>().ToArray())
            {
                bool isRow = control is Lambda.Controls.Row;
                bool isGrid = control is Lambda.Controls.RowList;
                if ((isRow && rowsOnly_ != false) || (isGrid && rowsOnly_ != true))
                {
                    container_.Controls.Add(control);
                }
            }
        }
    }
}
