/*
 * Drives the main window the way a user would, through helpers of MainWindowTest: Click picks a
 * menu or toolbar item by its text, Open shows a child form by key, and WhenShown queues a handler
 * for the next dialog of a type, so it must be called before the click that shows that dialog.
 * Most tests start with 新規作成 and then read or write the DataManager of the K01000_KIHON form,
 * which the later asserts also read through other screens. Messages shown during a test collect in
 * this.messages, and files go under this.folder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Hand.Fendevio.FendevioCommon2;
using Hand.Fendevio.Hojin29;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;
using Xunit;

namespace Hand.Fendevio.Tests
{
    /// <summary>
    /// メイン画面から：全帳票の入力画面とリアルタイム計算、保存・開く（検索）・最近開いたデータ、
    /// 帳票メニューの設定、設定、目次と F1 ヘルプ
    /// </summary>
    public class QaATest : MainWindowTest
    {
        public QaATest()
            : base(DialogResult.No)
        {
        }

        #region 操作

        /// <summary>
        /// First throws if no toolbar item has this text, so a renamed button fails the test
        /// instead of giving a wrong answer.
        /// </summary>
        private bool SaveEnabled()
        {
            return Controls<ToolStrip>(this.main).SelectMany(s => Items(s.Items)).First(i => i.Text == "上書き保存").Enabled;
        }

        /// <summary>
        /// 画面の項目（明細なら index_ 行目）にカーソルを移して入力する
        /// </summary>
        private static void Type(FormMDIBase form_, string field_, int index_, string text_)
        {
            // The cursor must move first, because Editor returns the edit control for the field
            // the form has just moved to.
            form_.MoveFieldNo(field_, index_);
            Editor(form_).Text = text_;
        }

        /// <summary>
        /// 画面の項目の表示（カーソルを移して編集コントロールの文字）
        /// </summary>
        private static string Shown(FormMDIBase form_, string field_)
        {
            form_.MoveFieldNo(field_, 0);
            return Editor(form_).Text;
        }

        #endregion

        [Fact]
        public void EveryFormOfTheMenuOpensFromTheMainWindowAndShowsItsFields()
        {
            this.Click("新規作成");
            DataManager d = this.main.SearchChildForm("K01000_KIHON").D;
            // 事業所（都道府県コードと市町村、従業者数）と資本金があれば、都道府県・市町村・外形標準の帳票も開ける
            d.CreateInitDBRows("CJIGYO1", 2);
            DataRow[] offices = d.T.Tables["CJIGYO1"].Select("", "VIEWIDX");
            offices[0]["C3"] = "48";
            offices[0]["C5"] = "千代田区";
            offices[0]["C7"] = 10;
            offices[1]["C3"] = "27";
            offices[1]["C5"] = "大阪市";
            offices[1]["C7"] = 5;
            d["H05010_T_3_5_1"].SS = "200000000";
            d.CreateInitDBRows("H060231", 1);
            d.T.Tables["H060231"].Rows[0]["C44"] = 1m;
            // 所得割の超過税率の適用（計算で決まる区分を、ここでは直接入れる）
            d.InvokeEvent = false;
            d.T.Tables["C060001"].Rows[0]["C150"] = 1;
            d.InvokeEvent = true;
            // The prefecture name in C4 is expected to have been filled in from code 27.
            Assert.Equal("大阪府", offices[1]["C4"]);

            // 電子申告チェックは画面でなくダイアログ（閉じる）
            Timer closer = new Timer { Interval = 100 };
            closer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => f.Close());
            closer.Start();
            List<string> faults = new List<string>();
            // Unhandled exceptions on the UI thread are collected as failures instead of ending
            // the run; the handler is removed in finally so later tests do not feed this list.
            System.Threading.ThreadExceptionEventHandler handler = (s, e) => faults.Add(e.Exception.ToString());
            Application.ThreadException += handler;
            try
            {
                // Keys are built as ID_KUBUN from the MainMenu rows, sorted by KUBUN and then
                // SORT, and KYOTEI_KIHON is appended at the end.
                foreach (string key in d.T.Tables["MainMenu"].Select("", "KUBUN, SORT").Select(r => r["ID"] + "_" + r["KUBUN"]).Concat(new[] { "KYOTEI_KIHON" }))
                {
                    this.messages.Clear();
                    FormMDIBase child = this.Open(key);
                    // The field list is looked up by the part before the first underscore, so
                    // H02000_HOJIN uses H02000.
                    int fields = d.FieldList.GetFields(key.Split('_')[0]).Count;
                    if (key == "DCHECK_DENSHI")
                    {
                        Assert.Null(child);
                    }
                    else if (child == null || this.messages.Count > 0 || (fields > 0 && Controls<Row>(child).Any() == false))
                    {
                        // A form counts as failed if it did not open, showed any message, or has
                        // fields but no Row control. All failures are gathered and asserted
                        // together at the end, so one run lists every broken form.
                        faults.Add(key + " " + (child == null ? "not opened" : "no fields") + " " + string.Join(" ", this.messages));
                    }
                    // K01000_KIHON stays open because d comes from it; every other form is closed
                    // after its check, so the forms do not pile up.
                    if (child != null && key != "K01000_KIHON")
                    {
                        child.Close();
                    }
                }
            }
            finally
            {
                Application.ThreadException -= handler;
                closer.Dispose();
            }
            Assert.Empty(faults);
        }

        [Fact]
        public void TypingIntoTheScreensRecalculatesAtOnce()
        {
            this.Click("新規作成");
            FormMDIBase kihon = this.main.SearchChildForm("K01000_KIHON");
            // A period from 29/4/1 to 30/3/31 covers April through March, which gives the 12
            // months asserted next.
            Type(kihon, "X_JIGYONENDOFROMyy", 0, "29");
            Type(kihon, "X_JIGYONENDOFROMmm", 0, "4");
            Type(kihon, "X_JIGYONENDOFROMdd", 0, "1");
            Type(kihon, "X_JIGYONENDOTOyy", 0, "30");
            Type(kihon, "X_JIGYONENDOTOmm", 0, "3");
            Type(kihon, "X_JIGYONENDOTOdd", 0, "31");
            // 期中月数
            Assert.Equal("12", Shown(kihon, "K01000_T_3_1_1"));

            // 事業所の都道府県コードから都道府県名、従業者数から分割基準の人数
            FormMDIBase jigyo = this.Open("CJIGYO_TIHOU");
            Type(jigyo, "CJIGYO_D_1_C3", 0, "13");
            Type(jigyo, "CJIGYO_D_1_C7", 0, "10");
            // Code 13 is expected to give 東京都 in C4, and the 10 employees typed into C7 are
            // expected to appear in C9.
            Assert.Equal("東京都", Shown(jigyo, "CJIGYO_D_1_C4"));
            Assert.Equal("10", Shown(jigyo, "CJIGYO_D_1_C9"));
            // The total is read through the DataManager of the basic form, so this checks that
            // typing in another screen reached the shared data.
            Assert.Equal(10, this.main.SearchChildForm("K01000_KIHON").D["CKKISO_T_1_1_1"].I);
        }

        [Fact]
        public void ASavedReturnIsFoundBySearchOpenedAgainAndKeptInTheRecentFiles()
        {
            this.Click("新規作成");
            DataManager d = this.main.SearchChildForm("K01000_KIHON").D;
            d["X_NOZEISHANM"].SS = "北商事";
            // 予定申告（申告区分 3）の基本情報は KYOTEI
            d["K01000_T_1_1_2"].SS = "3";
            // The handler is queued before the save, so the property dialog shown by the first
            // save of new data is accepted with its defaults.
            WhenShown<DialogPropertyEdit>(dialog => ((Button)dialog.AcceptButton).PerformClick());
            this.Click("上書き保存");
            // The file is expected under the current data folder, named after the corporate name.
            string path = Path.Combine(ConfigManager.GetInstance().Setting.CurrentDirectory, "北商事" + FendevioData.Extension);
            Assert.True(File.Exists(path));
            this.Click("データを閉じる");
            Assert.False(d.IsDataAlive);

            // 開く：検索で法人名から探し、その行を開く
            WhenShown<FormOpen>(open =>
            {
                // The FormSearch handler is queued inside the FormOpen handler, before 検索 is
                // clicked there. After the search dialog closes, its chosen row is expected to be
                // first in the open list, and that row is then accepted.
                WhenShown<FormSearch>(search =>
                {
                    Controls<TextBox>(search).First().Text = "北";
                    search.Search();
                    search.DataList.Grid.CurrentCell = search.DataList.Grid.Rows[0].Cells["DATANAME"];
                    ((Button)search.AcceptButton).PerformClick();
                });
                Items(Controls<ToolStrip>(open).Single().Items).Single(i => i.Text == "検索").PerformClick();
                UserControlDataList list = Controls<UserControlDataList>(open).Single();
                list.Grid.CurrentCell = list.Grid.Rows[0].Cells["DATANAME"];
                ((Button)open.AcceptButton).PerformClick();
            });
            this.Click("開く");
            Assert.Equal("北商事", d["X_NOZEISHANM"].S);
            Assert.Equal("KYOTEI_KIHON", this.main.ActiveMdiChild.Name);

            this.Click("データを閉じる");
            // The recent-files entry is expected to read "1 " followed by the full path of the
            // file saved above.
            this.Click("1 " + Path.GetFullPath(path));
            Assert.Equal(Path.GetFullPath(path), d.FilePath);
            Assert.Equal("KYOTEI_KIHON", this.main.ActiveMdiChild.Name);
        }

        [Fact]
        public void HidingAFormInTheMenuEditorClosesItAndClearsItsData()
        {
            this.Click("新規作成");
            DataManager d = this.main.SearchChildForm("K01000_KIHON").D;
            d["H02000_T_1_1_1"].SS = "5";
            this.Open("H02000_HOJIN");
            this.Open("K01000_KIHON");
            WhenShown<DialogPropertyEdit>(dialog =>
            {
                // The first save asks for a data name. The handler gives メニュー so that the save
                // completes and the save button is turned off.
                dialog.DataName = "メニュー";
                ((Button)dialog.AcceptButton).PerformClick();
            });
            this.Click("上書き保存");
            Assert.False(this.SaveEnabled());
            // The checklist item is matched on the MEI text from MainMenu. If that text is not
            // found, IndexOf gives -1 and SetItemChecked throws, so the test fails.
            string name = (string)d.T.Tables["MainMenu"].Select("ID = 'H02000'")[0]["MEI"];
            WhenShown<FormMenuEdit>(form =>
            {
                CheckedListBox list = Controls<CheckedListBox>(form).Single();
                list.SetItemChecked(list.Items.Cast<object>().Select(i => i.ToString()).ToList().IndexOf(name), false);
                ((Button)form.AcceptButton).PerformClick();
            });
            this.Click("帳票メニューの設定");

            // Nodes["法人税"] looks the node up by its Name, and the hidden form's node must be gone
            // from it.
            Assert.DoesNotContain(Controls<TreeView>(this.main).First().Nodes["法人税"].Nodes.Cast<TreeNode>(), n => n.Name == "H02000_HOJIN");
            Assert.Null(this.main.SearchChildForm("H02000_HOJIN"));
            // Hiding the form is expected to clear its item: the 5 written above reads back as 0.
            Assert.Equal(0, d["H02000_T_1_1_1"].C);
            // 変わったデータは上書き保存できる
            Assert.True(this.SaveEnabled());
        }

        [Fact]
        public void TheOptionsRefuseAnEmptyDataFolderAndAreSavedAndTheCalculatedColourReachesTheOpenScreens()
        {
            this.Click("新規作成");
            string data = Path.Combine(this.folder, "data2");
            Directory.CreateDirectory(data);
            // Both accept clicks happen in one handler: the first, with an empty folder, must be
            // refused and leave the form open, so the second attempt with a real folder can
            // follow.
            WhenShown<FormOptionSetting>(form =>
            {
                // 空のデータフォルダは断って画面に残る
                Controls<TextBox>(form).First().Text = string.Empty;
                ((Button)form.AcceptButton).PerformClick();
                Controls<ComboBox>(form).Single().SelectedItem = LaColorIndex.Gray.ToString();
                Controls<TextBox>(form).First().Text = data;
                ((Button)form.AcceptButton).PerformClick();
            });
            this.Click("設定");

            Assert.Contains(this.messages, m => m.Contains("指定されたフォルダは使用できません"));
            Assert.Equal(LaColorIndex.Gray, this.main.SearchChildForm("K01000_KIHON").CalcColor);
            // The options must reach the config file on disk, so the saved text is expected to
            // contain both the new folder and the colour name.
            string saved = File.ReadAllText(ConfigManager.FilePath);
            Assert.Contains(data, saved);
            Assert.Contains(LaColorIndex.Gray.ToString(), saved);
        }

        [Fact]
        public void ContentsAndF1OpenTheManualAtTheFormsPage()
        {
            // 説明書のビューアの代わり：受けた引数をファイルに書く
            string bin = Path.Combine(this.folder, "bin");
            string args = Path.Combine(this.folder, "args.txt");
            Directory.CreateDirectory(bin);
            // The script appends the arguments of each call as one line to args.txt; putting bin
            // first on PATH makes it the evince that is found.
            File.WriteAllText(Path.Combine(bin, "evince"), "#!/bin/sh\necho \"$@\" >> " + args + "\n");
            Process.Start("chmod", "+x " + Path.Combine(bin, "evince")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", bin + Path.PathSeparator + path);
            try
            {
                this.Click("目次");
                this.Click("新規作成");
                // 別表一（一）のヘルプは 193 ページ
                FormMDIBase form = this.Open("H01011_HOJIN");
                // OnKeyDown is protected, so reflection is used to deliver F1 as if it had been
                // pressed on the form.
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { new KeyEventArgs(Keys.F1) });
                // The viewer runs as a separate process, so this polls every 50 ms, up to 100
                // times (about 5 seconds), until both calls have written their lines.
                for (int i = 0; i < 100 && (File.Exists(args) == false || File.ReadAllLines(args).Length < 2); i++)
                {
                    System.Threading.Thread.Sleep(50);
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
            string manual = Path.Combine(Application.StartupPath, "Hojin29.pdf");
            // The order is fixed: 目次 opens the first page, and then F1 opens the form's page.
            Assert.Equal(new[] { "--page-index=1 " + manual, "--page-index=193 " + manual }, File.ReadAllLines(args));
        }
    }
}
