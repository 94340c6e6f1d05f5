using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.FendevioCommon2;
using Hand.Fendevio.Lambda;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Xunit;

namespace Hand.Fendevio.Tests
{
    /// <summary>
    /// メイン画面のフレームを製品のメイン画面と同じように使う：メニュー、税理士情報の一括変更、データ繰越、帳票メニューの設定
    /// </summary>
    public class FrameTest : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "LambdaFrameTest" + Guid.NewGuid().ToString("N"));
        private readonly TestMain main;

        /// <summary>
        /// 製品のメイン画面と同じく ToolClick に基本の処理をつなぐ
        /// </summary>
        private class TestMain : FormMainBase
        {
            public TestMain()
            {
                this.Toolbars.ToolClick += this.ultraToolbarsManager1_ToolClick;
            }

            public DataManager D { get { return this._dataManager; } }
            public MainMenuDataSet DefaultMenu { get { return this.mainMenuDataSet; } }
            public UltraToolbarsManager Bars { get { return this.Toolbars; } }
            public UltraTree Tree { get { return this.TreeTyohyo; } }

            public void Click(string key_)
            {
                this.ultraToolbarsManager1_ToolClick(this, new ToolClickEventArgs(this.Toolbars.Tools[key_], null));
            }

            public void Zeirishi(FormSearch form_)
            {
                this.ZeirishiIkkatuProc(form_, null);
            }

            public void Kurikoshi(FormKurikoshi form_, DataConvertProc convert_, DialogPropertyEdit dialog_)
            {
                this.FormKurikoshiShowProc(form_, convert_, "データ繰越", "04-1", dialog_);
            }
        }

        public FrameTest()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(this.folder, "config"));
            ConfigManager.GetInstance().Setting.CurrentDirectory = Path.Combine(this.folder, "data");
            Directory.CreateDirectory(ConfigManager.GetInstance().Setting.CurrentDirectory);
            MessageManager.TestAnswer = (text, caption, buttons, icon) => buttons == MessageBoxButtons.OK || buttons == MessageBoxButtons.OKCancel ? DialogResult.OK : DialogResult.Yes;
            this.main = new TestMain();
            this.AddMenu("K01000", "KIHON", "基本情報", true, 1);
            this.AddMenu("H01011", "HOJIN", "別表一（一）", true, 2);
            this.AddMenu("H01012", "HOJIN", "別表一（一）次葉", false, 3);
            this.AddMenu("H02000", "HOJIN", "別表二", true, 1);
            this.main.Show();
        }

        public void Dispose()
        {
            this.main.D.Modified = false;
            this.main.Close();
            MessageManager.TestAnswer = null;
            Directory.Delete(this.folder, true);
        }

        private void AddMenu(string id_, string kubun_, string mei_, bool visible_, int sort_)
        {
            this.main.DefaultMenu.MainMenu.Rows.Add(id_, kubun_, mei_, visible_, 1, sort_);
        }

        /// <summary>
        /// データファイルを作る（新規作成、項目を書いて上書き保存）
        /// </summary>
        private string NewFile(string name_, string nozeisha_)
        {
            string path = Path.Combine(ConfigManager.GetInstance().Setting.CurrentDirectory, name_ + FendevioData.Extension);
            this.main.Click("新規作成");
            this.main.D["X_NOZEISHANM"].SS = nozeisha_;
            this.main.D.FilePath = path;
            this.main.Click("上書き保存");
            return path;
        }

        /// <summary>
        /// 内部で開かれるダイアログが表示されたら act_ を行う
        /// </summary>
        private static void WhenShown<T>(Action<T> act_) where T : Form
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form != null)
                {
                    timer.Dispose();
                    act_(form);
                }
            };
            timer.Start();
        }

        private static void OnShown(Form form_, Action act_)
        {
            form_.Shown += (s, e) => form_.BeginInvoke(act_);
        }

        [Fact]
        public void MenuShowsTheVisibleFormsOfMainMenuInSortOrderAndOpensThem()
        {
            this.main.Click("新規作成");

            Assert.Equal(new[] { "H02000_HOJIN", "H01011_HOJIN" }, this.main.Tree.Nodes["法人税"].Nodes.Select(n => n.Key).ToArray());
            Assert.Equal("別表二", this.main.Bars.Tools["H02000_HOJIN"].SharedProps.Caption);
            Assert.False(this.main.Bars.Tools.Exists("H01012_HOJIN"));
            Assert.True(this.main.Bars.Tools.Exists("K01000_KIHON"));

            this.main.Click("H02000_HOJIN");
            Assert.Equal("H02000_HOJIN", this.main.ActiveMdiChild.Name);
            Assert.Same(this.main.ActiveMdiChild, this.main.SearchChildForm("H02000_HOJIN"));
        }

        [Fact]
        public void BulkChangeWritesTheNewTaxAccountantIntoEveryChosenFile()
        {
            string a = this.NewFile("A", "株式会社A");
            string b = this.NewFile("B", "株式会社B");
            string c = this.NewFile("C", "株式会社C");
            using (FormSearch form = new FormSearch())
            {
                OnShown(form, () =>
                {
                    form.DataList.CheckFiles(new[] { a, c });
                    ((Button)form.AcceptButton).PerformClick();
                });
                WhenShown<DialogZeirishiEdit>(dialog =>
                {
                    dialog["X_ZEIRISHINM"] = "新税理士";
                    ((Button)dialog.AcceptButton).PerformClick();
                });
                this.main.Zeirishi(form);
            }

            Assert.Equal("新税理士", FendevioData.Read(a)["X_ZEIRISHINM"]);
            Assert.Equal("新税理士", this.main.D["X_ZEIRISHINM"].S);
            Assert.Equal("", FendevioData.Read(b)["X_ZEIRISHINM"]);
        }

        [Fact]
        public void CarryForwardConvertsACopyOfTheSourceAndSavesItAsANewReturn()
        {
            string source = this.NewFile("前期", "株式会社A");
            using (FormKurikoshi form = new FormKurikoshi())
            using (DialogPropertyEdit dialog = new DialogPropertyEdit())
            {
                OnShown(form, () =>
                {
                    form.DataList.Grid.CurrentCell = form.DataList.Grid.Rows[0].Cells["DATANAME"];
                    ((Button)form.AcceptButton).PerformClick();
                });
                OnShown(dialog, () =>
                {
                    dialog.DataName = "当期";
                    ((Button)dialog.AcceptButton).PerformClick();
                });
                this.main.Kurikoshi(form, dm => dm["X_JIGYONENDOFROMyy"].SS = "30", dialog);
            }

            string target = Path.Combine(Path.GetDirectoryName(source), "当期" + FendevioData.Extension);
            Assert.Equal(target, this.main.D.FilePath);
            Assert.Equal("30", FendevioData.Read(target)["X_JIGYONENDOFROMyy"]);
            Assert.Equal("株式会社A", FendevioData.Read(target)["X_NOZEISHANM"]);
            Assert.Equal("", FendevioData.Read(source)["X_JIGYONENDOFROMyy"]);
        }

        [Fact]
        public void MenuEditorHidesAndReordersFormsOfTheChosenSection()
        {
            this.main.Click("新規作成");
            using (FormMenuEdit form = new FormMenuEdit(this.main.D.T))
            {
                OnShown(form, () =>
                {
                    CheckedListBox list = form.Controls.OfType<CheckedListBox>().Single();
                    list.SelectedIndex = list.Items.Cast<object>().Select(i => i.ToString()).ToList().IndexOf("別表二");
                    list.SetItemChecked(list.SelectedIndex, false);
                    form.Controls.OfType<FlowLayoutPanel>().SelectMany(p => p.Controls.OfType<Button>()).Single(b => b.Text == "下へ").PerformClick();
                    ((Button)form.AcceptButton).PerformClick();
                });
                Assert.Equal(DialogResult.OK, form.ShowDialog());
                Assert.True(form.IsHOJINChange);
                Assert.False(form.IsTIHOUChange);
                System.Data.DataTable menu = form.dataSet.Tables["MainMenu"];
                System.Data.DataRow row = menu.Select("ID = 'H02000'")[0];
                Assert.Equal(new object[] { 2, false }, new[] { row["SORT"], row["VISIBLE"] });
                Assert.Equal(1, menu.Select("ID = 'H01011'")[0]["SORT"]);
            }
        }
    }
}
