/*
 * Tests reached through the main window's menus: the statements import, debug tools, the
 * depreciation data link and the e-filing schema check. xUnit makes a new instance for each test,
 * so the constructor's 新規作成 gives every test fresh data in this.D. Each dialog is handled by a
 * WhenShown handler queued before the menu click that shows it, and the asserts then read the
 * shared data or the window state.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Hand.Fendevio.FendevioCommon2;
using Hand.Fendevio.Hojin29;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.SchemaCheck;
using Xunit;

namespace Hand.Fendevio.Tests
{
    /// <summary>
    /// メイン画面から：財務諸表の読込、デバッグ画面、減価償却データ連動、電子申告チェック
    /// </summary>
    public class QaCTest : MainWindowTest
    {
        public QaCTest()
            : base(DialogResult.No)
        {
            this.Click("新規作成");
        }

        #region 操作

        /// <summary>
        /// The button is matched on its text or its Name; First throws if neither matches, so a
        /// renamed button fails the test.
        /// </summary>
        private static Button ButtonOf(Control form_, string text_)
        {
            return Controls<Button>(form_).First(b => b.Text == text_ || b.Name == text_);
        }

        /// <summary>
        /// 一覧のセルのダブルクリック
        /// </summary>
        private static void DoubleClickRow(DataGridView grid_, int row_)
        {
            // OnCellDoubleClick is protected, so it is called through reflection on the Mei
            // column. DoEvents then runs the queued messages before the caller reads the active
            // form.
            typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid_, new object[] { new DataGridViewCellEventArgs(grid_.Columns["Mei"].Index, row_) });
            Application.DoEvents();
        }

        #endregion

        [Fact]
        public void TextFileOutputImportsTheStatementsAndReopensTheStatementsForm()
        {
            string path = Path.Combine(this.folder, "fs.xbrl");
            File.WriteAllText(path, "<xbrli:xbrl xmlns:xbrli='http://www.xbrl.org/2003/instance' xmlns:pfs='http://example.jp/pfs'>" +
                "<xbrli:context id='C'><xbrli:entity><xbrli:identifier scheme='x'>1</xbrli:identifier></xbrli:entity><xbrli:period><xbrli:instant>2018-03-31</xbrli:instant></xbrli:period></xbrli:context>" +
                "<pfs:CashAndDeposits contextRef='C' unitRef='JPY' decimals='0'>1000</pfs:CashAndDeposits></xbrli:xbrl>");
            WhenShown<FormXBRLImport>(f =>
            {
                f.FilePath = path;
                ButtonOf(f, "読込(&O)").PerformClick();
            });
            this.Click("テキストファイルの出力");

            Assert.Equal("DZAIMU_DENSHI", this.main.ActiveMdiChild.Name);
            // Single fails unless the one fact became exactly one balance sheet row.
            Assert.Equal("1000", this.D.T.Tables["XBRLBS"].Rows.Cast<DataRow>().Single()["Value"]);
            // 表示し直しのフラグは戻してある
            Assert.Equal(string.Empty, this.D["DZAIMU_T_999_999_999"].S);
        }

        [Fact]
        public void DebugToolsOpenTheH06170WindowCreateItsTestDataAndShowTheTotals()
        {
            this.Click("別表六(十七)(H06170)");
            FormMDIBase h06170 = (FormMDIBase)this.main.ActiveMdiChild;
            Assert.Equal("H06170_DEBUG", h06170.Name);

            // ＤＢデータ作成：H06170 の入力項目と明細３行に 1000 を書き、全計算する
            WhenShown<DebugDataCreateForm>(f =>
            {
                CheckedListBox list = Controls<CheckedListBox>(f).Single();
                // The item whose text starts with "H06170 " is checked; FindIndex gives -1 when
                // none does, and SetItemChecked then throws.
                list.SetItemChecked(list.Items.Cast<string>().ToList().FindIndex(i => i.StartsWith("H06170 ")), true);
                ButtonOf(f, "作成(&C)").PerformClick();
            });
            this.Click("ＤＢデータ作成");
            // Three detail rows of 1000 each give the total of 3000.
            Assert.Equal(3000m, this.D["H06170_T_2_1_1"].C);

            // RowDataMonitor：アクティブな画面の項目と値
            string[][] monitored = null;
            WhenShown<RowDebugForm>(f =>
            {
                // The first two cells of each row are read as strings while the window is open,
                // and the handler then closes it.
                monitored = Controls<DataGridView>(f).Single().Rows.Cast<DataGridViewRow>().Select(r => new[] { r.Cells[0].Value.ToString(), r.Cells[1].Value.ToString() }).ToArray();
                f.Close();
            });
            this.Click("RowDataMonitor");
            // xUnit compares arrays by their contents, so this matches the row with this key and
            // value.
            Assert.Contains(new[] { "H06170_T_2_1_1", "3000" }, monitored);

            // デバッグ画面：集計の表は最後の行まで描かれる
            this.Click("デバッグ画面");
            // The debug window is found among the open forms, and using disposes of it at the end.
            using (FormDebug debug = Application.OpenForms.OfType<FormDebug>().Single())
            {
                DataGridView grid = Controls<DataGridView>(debug).First();
                // The last row must be (9), with the third cell matching CSYKEI_T_4_1_9 formatted
                // as #,0, for example 1234567 as 1,234,567.
                Assert.Equal(new object[] { "(9)", this.D["CSYKEI_T_4_1_9"].C.ToString("#,0") }, new[] { grid.Rows[grid.RowCount - 1].Cells[0].Value, grid.Rows[grid.RowCount - 1].Cells[2].Value });
            }
        }

        [Fact]
        public void DepreciationLinkFillsTheSchedulesOfBothKindsAndKeepsTheDataFolderSetting()
        {
            // 作業フォルダに減価償却データ（定額法と定率法の資産）を置く
            string genkaFolder = Path.Combine(this.folder, "genka");
            Directory.CreateDirectory(genkaFolder);
            DataManager genka = new DataManager { DataSet = new GenkaData24.DB(), Version = "1.0", InvokeEvent = false };
            genka["SKIHON_T_1_1_2"].S = "2017/04/01";
            genka["SKIHON_T_1_1_3"].S = "2018/03/31";
            // The straight-line asset: bought on 2016/4/1 with a useful life of 4 and an
            // acquisition cost of 400,000.
            genka.T.Tables["SKOTEI1"].Rows.Add(1, "器具及び備品", "", "", "PC", new DateTime(2016, 4, 1), "定額法", 4, 400000m, 300000m, 100000m, false, "", 0m);
            genka.T.Tables["SKOTEI1"].Rows.Add(2, "建物", "", "", "本社", new DateTime(2010, 4, 1), "定率法", 10, 1000000m, 500000m, 100000m, false, "", 0m);
            genka.Save(Path.Combine(genkaFolder, "genka.dat"));
            // 連動元でないファイルは一覧に出ない
            File.WriteAllText(Path.Combine(genkaFolder, "memo.txt"), "memo");
            ConfigSetting setting = ConfigManager.GetInstance().Setting;
            setting.HojinSetting.GenkaDataDirectory = genkaFolder;
            // The current folder is kept so that it can be compared with what the config file
            // holds after the link.
            string dataFolder = setting.CurrentDirectory;

            // 連動データ → 帳票 → 実行 → 完了
            WhenShown<FormGenkaImport>(f =>
            {
                // Three Next clicks go from the data choice to the form choice, then to running
                // the link, and finally to completion.
                ButtonOf(f, "buttonNext").PerformClick();
                ButtonOf(f, "buttonNext").PerformClick();
                ButtonOf(f, "buttonNext").PerformClick();
                ButtonOf(f, "終了(&X)").PerformClick();
            });
            this.Click("減価償却データ連動");

            // 定額法：取得価額 400,000、償却限度額 400,000 × 0.25 = 100,000
            DataRow[] rows = this.D.T.Tables["H160101"].Select("", "VIEWIDX");
            Assert.Equal(new object[] { "器具及び備品", 400000m, 100000m }, new[] { rows[0]["C1"], rows[0]["C7"], rows[0]["C28"] });
            // The total is 400,000 because H16010 holds only the straight-line asset; the
            // declining-balance building goes to H160201.
            Assert.Equal(400000m, this.D["H16010_T_2_1_7"].C);
            Assert.Equal("建物", this.D.T.Tables["H160201"].Select("", "VIEWIDX")[0]["C1"]);
            // The link must leave InvokeEvent on after it finishes.
            Assert.True(this.D.InvokeEvent);
            // 連動の間だけ替えたデータの保存フォルダは、戻した値で設定ファイルに残る
            XmlDocument config = new XmlDocument();
            config.Load(ConfigManager.FilePath);
            Assert.Equal(dataFolder, config.SelectSingleNode("/ConfigSetting/CurrentDirectory").InnerText);
        }

        [Fact]
        public void SchemaCheckListsAnEmptyRequiredFieldAndDoubleClickMovesToIt()
        {
            WhenShown<FormSchemaCheck>(f => ButtonOf(f, "チェック実行").PerformClick());
            this.Click("電子申告チェック");

            // 納税地が空：下の一覧に出る。ダブルクリックで基本情報の納税地へ
            DataGridView grid = Controls<DataGridView>(Controls<UCSchemaError>(this.main).Single()).Single();
            // Single needs exactly one 納税地 row; none or a duplicate fails the test.
            int row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Mei"].Value == "納税地").Index;
            Assert.Equal("基本情報", grid.Rows[row].Cells["IDName"].Value);
            DoubleClickRow(grid, row);
            FormMDIBase form = (FormMDIBase)this.main.ActiveMdiChild;
            // The double click must make the basic form active, with the cursor on X_NOZEISHAADR.
            Assert.Equal(new[] { "K01000_KIHON", "X_NOZEISHAADR" }, new[] { form.Name, form.GetActiveFldNo() });
        }
    }
}
