/*
 * Checks that choosing a measure in the search dialog opened from HTEKIY_HOJIN writes into row 9
 * the same values the calculation gives. The row's columns are blanked with events off first. The
 * dialog is driven from a WhenShown callback, which reads the written values before the dialog
 * closes and the recalculation runs. Comparing the row again after the click then shows that the
 * transfer and the recalculation agree.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.Hojin29;
using Hand.Fendevio.Lambda;
using Xunit;

namespace Hand.Fendevio.Tests
{
    /// <summary>
    /// 適用額明細書：措置法条項及び区分番号検索（Dialog_TekiyoGakuMeisai）の転記
    /// </summary>
    public class TekiyoTest : MainWindowTest
    {
        public TekiyoTest()
            : base(DialogResult.No)
        {
        }

        [Fact]
        public void TheTransferOfRow9WritesTheValuesTheCalculationGivesThatMeasure()
        {
            this.Click("新規作成");
            FormMDIBase form = this.Open("HTEKIY_HOJIN");
            // The detail index 8 passed to MoveFieldNo before the button click addresses this same
            // row.
            DataRow row = this.D.T.Tables["HTEKIY1"].Select("VIEWIDX = 9")[0];
            string[] columns = { "C1", "C2", "C3", "C4", "C5", "C6", "C8", "C9" };
            // 計算が入れた値を消してから転記する（転記の値は、ダイアログを閉じた後の再計算の前に読む）
            this.D.InvokeEvent = false;
            foreach (string c in columns)
            {
                row[c] = "";
            }
            this.D.InvokeEvent = true;
            string[] transferred = null;
            WhenShown<Dialog_TekiyoGakuMeisai>(dialog =>
            {
                Controls<ComboBox>(dialog).First(c => c.Name == "comboBox_Jyoukou").SelectedItem = "第52条の2第1項";
                // Only an enabled "選択" button is clicked, so the dialog must have enabled it after
                // the combo box selection.
                Controls<Button>(dialog).First(b => b.Text == "選択" && b.Enabled).PerformClick();
                transferred = columns.Select(c => row[c].ToString()).ToArray();
            });
            form.MoveFieldNo("HTEKIY_D_1_C1", 8);
            Controls<Button>(form).First(b => b.Text == "措置法条項及び区分番号検索").PerformClick();

            Assert.Equal(new[] { "52", "の2", "1", "", "", "00187", "特別償却不足額がある場合の償却限度額の計算の特例", "" }, transferred);
            // The row read after the dialog closes, and so after recalculation, must still equal
            // what the transfer wrote.
            Assert.Equal(columns.Select(c => row[c].ToString()), transferred);
        }
    }
}
