/*
 * Base for the form entry screens. It stores the data manager and a help ID, opens that help on
 * F1, and offers two helpers for the generated controls. SetEditableByOption only reaches RowList
 * grids that are still direct children of the form, so call it before MoveGeneratedControls moves
 * them into a container.
 */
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
            // The key is still passed to the base handler after the help opens.
            base.OnKeyDown(e);
        }

        /// <summary>
        /// 処理選択で「編集する」を選ぶ明細の金額（項目番号 fieldNo_）。選んでいれば入力でき、入力した値は
        /// 計算で変わらない。選んでいなければ入力できない（入力の印は計算の CalculateC06000Syori が消す）。
        /// </summary>
        protected void SetEditableByOption(string fieldNo_, bool isEditable_)
        {
            foreach (Lambda.Controls.RowList grid in this.Controls.OfType<Lambda.Controls.RowList>())
            {
                foreach (Lambda.Controls.Cell cell in grid.MeisaiCells.Where(c => c.FieldNo == fieldNo_))
                {
                    cell.IsInput = isEditable_;
                }
            }
        }

        /// <summary>
        /// 項目一覧から作った項目（Row）と明細（RowList）を、フォームから container_ に移す。
        /// rowsOnly_ が true なら Row だけ、false なら RowList だけ、null なら両方。
        /// </summary>
        protected void MoveGeneratedControls(Control container_, bool? rowsOnly_)
        {
            // The controls are copied to an array first, because adding a control to container_
            // removes it from this.Controls and would change the collection mid-loop.
            foreach (Control control in this.Controls.Cast<Control>().ToArray())
            {
                bool isRow = control is Lambda.Controls.Row;
                bool isGrid = control is Lambda.Controls.RowList;
                // rowsOnly_ != false holds for true and null, and rowsOnly_ != true holds for
                // false and null.
                if ((isRow && rowsOnly_ != false) || (isGrid && rowsOnly_ != true))
                {
                    container_.Controls.Add(control);
                }
            }
        }
    }
}
