using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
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
