using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Hand.Fendevio.FendevioCommon2;
using Hand.Fendevio.Hojin29;
using Hand.Fendevio.Lambda;
using Xunit;

namespace Hand.Fendevio.Tests
{
    public class DialogTest
    {
        [Fact]
        public void ThePrintSettingDialogWritesItsSwitchOnOkOnlyWhenChangedAndLeavesItOnCancel()
        {
            DataManager d = new DataManager { DataSet = new DB(), InvokeEvent = false };
            // 市町村の申告書（C20300 → C20000）：代表者名を「本店所在地以外の帳票に印字する」(2) にして OK
            Assert.Equal(DialogResult.OK, Run(new Dialog_C06000(d, "C20300"), "本店所在地以外の帳票に印字する", "OK"));
            Assert.Equal(2, d["C20000_T_1_1_1"].I);
            // 何も変えずに OK は Cancel（呼び出し側は再計算しない）
            Assert.Equal(DialogResult.Cancel, Run(new Dialog_C06000(d, "C20300"), null, "OK"));
            // 変えてもキャンセルなら書かない
            Assert.Equal(DialogResult.Cancel, Run(new Dialog_C06000(d, "C20300"), "印字しない", "キャンセル"));
            Assert.Equal(2, d["C20000_T_1_1_1"].I);
            Assert.Equal(0, d["C06000_T_1_1_1"].I);
        }

        [Fact]
        public void ThePaymentSlipFileHoldsOneLinePerPrefectureAndMunicipalityWithItsAmounts()
        {
            DataManager d = new DataManager { DataSet = new DB(), InvokeEvent = false };
            d["X_NOZEISHANM"].S = "株式会社テスト";
            d.CreateInitDBRows("C060001", 1);
            d.T.Tables["C060001"].Rows[0]["C1"] = "13";
            d.T.Tables["C060001"].Rows[0]["C2"] = "東京都";
            d.T.Tables["C060001"].Rows[0]["C37"] = 100000m;
            d.T.Tables["C060001"].Rows[0]["C42"] = 5000m;
            d.CreateInitDBRows("C200001", 1);
            d.T.Tables["C200001"].Rows[0]["C1"] = "千代田区";
            d.T.Tables["C200001"].Rows[0]["C3"] = "13";
            d.T.Tables["C200001"].Rows[0]["C37"] = 2000m;
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            ConfigSetting setting = ConfigManager.GetInstance().Setting;
            string output = setting.OutputDirectory;
            setting.OutputDirectory = folder;
            MessageManager.TestAnswer = (text, caption, buttons, icon) => DialogResult.OK;
            try
            {
                Assert.Equal(DialogResult.OK, Run(new Dialog_NoufushoDenso(d, ""), null, "作成"));
                string[] lines = File.ReadAllLines(Path.Combine(folder, "noufusho_noufu.csv"), Encoding.GetEncoding("Shift_JIS"));
                Assert.Equal("H,\"株式会社テスト\",00.00.00,00.00.00,\"確定\"", lines[0]);
                Assert.Equal("D,1,1,\"13\",\"東京都\",100000,5000,105000", lines[1]);
                Assert.Equal("D,2,1,\"13\",\"千代田区\",2000,0,2000", lines[2]);
                Assert.Equal("T,2,107000", lines[3]);
            }
            finally
            {
                MessageManager.TestAnswer = null;
                setting.OutputDirectory = output;
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// ダイアログを表示し、choice_ の文字のラジオボタンを選んで button_ の文字のボタンを押す
        /// </summary>
        private static DialogResult Run(Form dialog_, string choice_, string button_)
        {
            using (dialog_)
            {
                dialog_.Show();
                Application.DoEvents();
                if (choice_ != null)
                {
                    All(dialog_).OfType<RadioButton>().First(r => r.Text == choice_).Checked = true;
                }
                All(dialog_).OfType<Button>().First(b => b.Text == button_).PerformClick();
                return dialog_.DialogResult;
            }
        }

        private static IEnumerable<Control> All(Control parent_)
        {
            foreach (Control control in parent_.Controls)
            {
                yield return control;
                foreach (Control child in All(control))
                {
                    yield return child;
                }
            }
        }
    }
}
