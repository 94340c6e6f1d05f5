/*
 * Exercises the main window's tools end to end with real files in the temporary data folder. Each
 * test saves one or more returns by name, arms WhenShown handlers for the dialogs a tool will
 * open, then clicks the tool's menu item. NewFile makes and saves a return without recalculation
 * during its edits. Create answers the source-selection form and the naming dialog of a conversion
 * tool. Results are read back from saved files with FendevioData.Read, from the window's current
 * data, from the backup log, from a written CSV file, or from a printed PDF.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Hand.Fendevio.FendevioCommon2;
using Hand.Fendevio.Hojin29;
using Hand.Fendevio.Lambda;
using Xunit;

// 各テストはメイン画面を開き、設定（ConfigManager）とメッセージの応答（MessageManager.TestAnswer）を共有するので、
// このアセンブリのテストは１つずつ実行する
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Hand.Fendevio.Tests
{
    /// <summary>
    /// メイン画面のメニューから：バックアップ・リストア、削除・ステータス変更、税理士基本情報一括変更、
    /// データ繰越・修正申告・予定申告データ作成、納付書伝送ファイル作成、帳票ごとの処理選択・印字設定
    /// </summary>
    public class QaBTest : MainWindowTest
    {
        /// <summary>
        /// Yes/No questions are answered Yes, unlike in the other test classes, so prompts raised
        /// while saving or converting go ahead.
        /// </summary>
        public QaBTest()
            : base(DialogResult.Yes)
        {
        }

        #region 操作

        /// <summary>
        /// Clicks the first button with exactly this caption anywhere in the form's control tree;
        /// First throws if none matches.
        /// </summary>
        private static void Press(Form form_, string text_)
        {
            Controls<Button>(form_).First(b => b.Text == text_).PerformClick();
        }

        /// <summary>
        /// 新規作成して edit_ で項目を書き（計算はしない）、データ名 name_ で保存する
        /// </summary>
        private string NewFile(string name_, Action<DataManager> edit_)
        {
            // The new return is opened first so that D refers to it when edit_ runs.
            this.Click("新規作成");
            // Edits run with InvokeEvent off, and it is turned back on before saving. edit_ may
            // still call AllExecute itself, as LastYear does.
            this.D.InvokeEvent = false;
            edit_(this.D);
            this.D.InvokeEvent = true;
            // Saving shows the naming dialog modally, so its handler is armed before the click; it
            // sets the data name and accepts.
            WhenShown<DialogPropertyEdit>(dialog =>
            {
                dialog.DataName = name_;
                ((Button)dialog.AcceptButton).PerformClick();
            });
            this.Click("上書き保存");
            // Builds the path from name_ and FendevioData.Extension in the data folder; callers
            // delete and read the saved file by this path.
            return Path.Combine(this.DataFolder, name_ + FendevioData.Extension);
        }

        /// <summary>
        /// 事業年度 H29.4.1～H30.3.31 の確定申告（提出年月日 30.5.31）、事業所は千代田区（東京都）と大阪市（大阪府）
        /// </summary>
        private static void LastYear(DataManager d_)
        {
            // Sets the year, filing date, payer name and filing kind and adds two office rows.
            // AllExecute then runs so the local rows exist before the return is saved.
            FullYear(d_);
            d_["X_TEISYUTSUDAYyy"].SS = "30";
            d_["X_TEISYUTSUDAYmm"].SS = "5";
            d_["X_TEISYUTSUDAYdd"].SS = "31";
            d_["X_NOZEISHANM"].SS = "株式会社A";
            d_["X_SHINKOKUKBNkubunCD"].SS = "1";
            // Two offices give two prefecture rows and two city rows. The payment slip file test
            // expects them in this order: Tokyo before Osaka.
            d_.CreateInitDBRows("CJIGYO1", 2);
            SetRow(d_.T.Tables["CJIGYO1"].Rows[0], "13", "東京都", "千代田区");
            SetRow(d_.T.Tables["CJIGYO1"].Rows[1], "27", "大阪府", "大阪市");
            CalculateMain.AllExecute(d_, EventArgs.Empty);
        }

        private static void SetRow(DataRow row_, string code_, string prefecture_, string city_)
        {
            row_["C3"] = code_;
            row_["C4"] = prefecture_;
            row_["C5"] = city_;
        }

        /// <summary>
        /// tool_ の処理で元のデータ source_ を選び、作ったデータをデータ名 name_ で保存する
        /// </summary>
        private void Create(string tool_, string source_, string name_)
        {
            // Both handlers are armed before the click, first for the source list and then for the
            // naming dialog. The list row whose DATANAME is source_ becomes current; First throws
            // if source_ is not listed.
            WhenShown<FormKurikoshi>(form =>
            {
                form.DataList.Grid.CurrentCell = form.DataList.Grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["DATANAME"].Value == source_).Cells["DATANAME"];
                ((Button)form.AcceptButton).PerformClick();
            });
            WhenShown<DialogPropertyEdit>(dialog =>
            {
                dialog.DataName = name_;
                ((Button)dialog.AcceptButton).PerformClick();
            });
            this.Click(tool_);
        }

        #endregion

        [Fact]
        public void BackupCopiesTheCheckedReturnsAndRestoreBringsOneBackBothLogged()
        {
            // A is saved with K01000_T_1_1_19 set to 1 and B with defaults, which gives the two
            // categories expected in the log.
            string a = this.NewFile("A", d => d["K01000_T_1_1_19"].SS = "1");
            string b = this.NewFile("B", d => { });
            string backup = Path.Combine(this.folder, "backup");
            WhenShown<FormBackup>(form =>
            {
                form.BackupDirectory = backup;
                // The form holds more than one data list, so the one showing the data folder is
                // picked by its directory.
                Controls<UserControlDataList>(form).First(l => l.CurrentDirectory == this.DataFolder).CheckFiles(new[] { a, b });
                Press(form, "実行");
                form.Close();
            });
            this.Click("バックアップ");
            // A is deleted so the restore has to bring it back from the backup folder.
            File.Delete(a);

            WhenShown<FormBackup>(form =>
            {
                // The folder dialog opens from inside the backup form, so its handler is armed
                // within this handler, before 参照... is pressed.
                WhenShown<DialogSelectFolder>(dialog =>
                {
                    dialog.SelectedPath = backup;
                    Press(dialog, "OK");
                });
                Press(form, "参照...");
                Controls<UserControlDataList>(form).First(l => l.CurrentDirectory == backup).CheckFiles(new[] { Path.Combine(backup, "A.fdv") });
                Press(form, "実行");
                form.Close();
            });
            this.Click("リストア");

            // After the restore the backup folder still holds both copies, and A is back in the
            // data folder with its saved value.
            Assert.Equal(new[] { "A.fdv", "B.fdv" }, Directory.GetFiles(backup).Select(Path.GetFileName).OrderBy(n => n));
            Assert.Equal("1", FendevioData.Read(a)["X_HOJINKUBUN"]);
            // ログには区分と、製品の拡張列（法人区分）
            Assert.Equal(new[] { "バックアップ:公益", "バックアップ:普通", "リストア:公益" },
                BackupDB.Load().LOGLST.Rows.Cast<DataRow>().Select(r => r["KUBUN"] + ":" + r["EXT1"]).OrderBy(s => s, StringComparer.Ordinal));
        }

        [Fact]
        public void DeleteSkipsTheOpenReturnAndStatusChangeWritesEveryCheckedFile()
        {
            string a = this.NewFile("A", d => { });
            string b = this.NewFile("B", d => { });
            WhenShown<FormStatusEdit>(form =>
            {
                // Both files are checked, and B, saved last, is the return open in the window.
                form.DataList.CheckFiles(new[] { a, b });
                ((Button)form.AcceptButton).PerformClick();
            });
            WhenShown<DialogPropertyEdit>(dialog =>
            {
                // The status is given as the enum member's name, and that same name is what the
                // file holds afterwards.
                dialog.Status = DataStatusType.Denshi.ToString();
                ((Button)dialog.AcceptButton).PerformClick();
            });
            this.Click("ステータス変更");
            Assert.Equal("Denshi", FendevioData.Read(a)["X_STATUS"]);
            // 開いているデータ（B）は画面のデータが変わる
            Assert.Equal("Denshi", this.D["X_STATUS"].S);

            WhenShown<FormDelete>(form =>
            {
                form.DataList.CheckFiles(new[] { a, b });
                ((Button)form.AcceptButton).PerformClick();
            });
            this.Click("削除");
            // Only B remains: the open return is not deleted, and the message counts one deletion.
            Assert.Equal(new[] { b }, Directory.GetFiles(this.DataFolder));
            Assert.Contains(this.messages, m => m.Contains("削除が終了しました（1件）"));
        }

        [Fact]
        public void BulkChangeWritesTheTaxAccountantIntoTheChosenReturns()
        {
            string a = this.NewFile("A", d => { });
            string b = this.NewFile("B", d => d["X_ZEIRISHINM"].SS = "旧税理士");
            WhenShown<FormSearch>(form =>
            {
                form.DataList.CheckFiles(new[] { a });
                ((Button)form.AcceptButton).PerformClick();
            });
            // initial is captured inside the handler so it can be checked after the click returns.
            string initial = null;
            WhenShown<DialogZeirishiEdit>(dialog =>
            {
                initial = dialog["X_ZEIRISHINM"];
                dialog["X_ZEIRISHINM"] = "新税理士";
                ((Button)dialog.AcceptButton).PerformClick();
            });
            this.Click("税理士基本情報一括変更");
            // 開いているデータの値が初期値
            Assert.Equal("旧税理士", initial);
            // Only A was checked, so B keeps the old name on disk, even though it is the open
            // return that supplied the initial value.
            Assert.Equal("新税理士", FendevioData.Read(a)["X_ZEIRISHINM"]);
            Assert.Equal("旧税理士", FendevioData.Read(b)["X_ZEIRISHINM"]);
        }

        [Fact]
        public void CarryForwardMakesNextYearsFinalReturnFromLastYears()
        {
            string source = this.NewFile("前期", d =>
            {
                LastYear(d);
                d["H07010_T_2_2_2"].SS = "400";
                d["C06430_T_2_3_1"].SS = "5";
                // A city row value and a balance sheet row holding 10 are added so the carrying
                // over of detail rows and of XBRL values can be checked.
                d.T.Tables["C200001"].Select("C1 = '千代田区'")[0]["C65"] = 9;
                d.T.Tables["XBRLBS"].Rows.Add(1, 0, 0, "", "", "現金", "10", "", "", "");
            });
            // The source is picked by its data name 前期, and the result is saved as 当期, which
            // becomes the open data.
            this.Create("データ繰越", "前期", "当期");

            DataManager d = this.D;
            Assert.Equal(Path.Combine(this.DataFolder, "当期.fdv"), d.FilePath);
            Assert.Equal("K01000_KIHON", this.main.ActiveMdiChild.Name);
            // 翌事業年度の確定申告
            Assert.Equal("30.4.1-31.3.31 1", string.Format("{0}.{1}.{2}-{3}.{4}.{5} {6}", d["X_JIGYONENDOFROMyy"].S, d["X_JIGYONENDOFROMmm"].S, d["X_JIGYONENDOFROMdd"].S,
                d["X_JIGYONENDOTOyy"].S, d["X_JIGYONENDOTOmm"].S, d["X_JIGYONENDOTOdd"].S, d["X_SHINKOKUKBNkubunCD"].S));
            // 前期の値の移し替え、提出年月日は１年後（31.5.31）、月数はそのまま、財務諸表の当期の値は前期の値へ
            Assert.Equal(400m, d["H04000_T_8_3_4"].C);
            Assert.Equal(new[] { 31, 5, 31, 5 }, new[] { d["X_TEISYUTSUDAYyy"].I, d["X_TEISYUTSUDAYmm"].I, d["X_TEISYUTSUDAYdd"].I, d["C06430_T_2_3_1"].I });
            Assert.Equal(9, d.T.Tables["C200001"].Select("C1 = '千代田区'")[0]["C65"]);
            // Joining with | shows both sides: 10 has moved to PrevValue and Value is left empty.
            Assert.Equal("10|", d.T.Tables["XBRLBS"].Rows[0]["PrevValue"] + "|" + d.T.Tables["XBRLBS"].Rows[0]["Value"]);
            // The source file is read again to show that carrying forward left its year at 29.
            Assert.Equal("29", FendevioData.Read(source)["X_JIGYONENDOFROMyy"]);
        }

        [Fact]
        public void InterimReturnGetsItsOwnMenuAndCarryingItForwardRestoresTheRegularOne()
        {
            this.NewFile("前期", d =>
            {
                LastYear(d);
                d.T.Tables["C200001"].Select("C1 = '千代田区'")[0]["C57"] = "本店";
                d["C06430_T_2_3_1"].SS = "5";
            });
            // Makes an interim return from 前期; the window switches to KYOTEI_KIHON and a shorter
            // local tax menu with no corporation tax forms.
            this.Create("予定申告データ作成", "前期", "予定");

            DataManager d = this.D;
            Assert.Equal("KYOTEI_KIHON", this.main.ActiveMdiChild.Name);
            Assert.Equal(new[] { 27, 3, 30, 29 }, new[] { d["X_SHINKOKUKBNkubunCD"].I, d["K01000_T_1_1_2"].I, d["X_JIGYONENDOFROMyy"].I, d["K01000_T_1_1_27"].I });
            Assert.Equal(new[] { "CKYOTU_TIHOU", "CJIGYO_TIHOU", "C07001_TIHOU", "C20300_TIHOU" }, this.Tree("地方税"));
            Assert.Empty(this.Tree("法人税"));
            // 事業所の名称と月数（6）を予定申告の欄へ
            Assert.Equal("本店 6", d.T.Tables["C200001"].Select("C1 = '千代田区'").Select(r => r["C226"] + " " + r["C234"]).Single());

            // Carrying the interim return forward gives a final return that starts in year 30 and
            // brings back the regular menu.
            this.Create("データ繰越", "予定", "確定");
            Assert.Equal("K01000_KIHON", this.main.ActiveMdiChild.Name);
            Assert.Equal(new[] { 1, 30 }, new[] { this.D["X_SHINKOKUKBNkubunCD"].I, this.D["X_JIGYONENDOFROMyy"].I });
            // 予定申告（提出年月日 30.11.30、月数 6）からは同じ事業年度の確定申告へ：日付は半年後、月数は 6 を足す
            Assert.Equal(new[] { 31, 5, 30, 12 }, new[] { this.D["X_TEISYUTSUDAYyy"].I, this.D["X_TEISYUTSUDAYmm"].I, this.D["X_TEISYUTSUDAYdd"].I, this.D["C06430_T_2_3_1"].I });
            Assert.Equal(new[] { "H01011_HOJIN", "H01012_HOJIN" }, this.Tree("法人税").Take(2));

            // 予定申告から作った予定申告も、繰り越せば通常のメニューに戻る
            this.Create("予定申告データ作成", "予定", "予定2");
            this.Create("データ繰越", "予定2", "確定2");
            Assert.Equal(new[] { "H01011_HOJIN", "H01012_HOJIN" }, this.Tree("法人税").Take(2));
        }

        [Fact]
        public void AmendedReturnIsMadeFromTheOriginalReturn()
        {
            this.NewFile("当初", d =>
            {
                LastYear(d);
                d["X_TEISYUTSUDAYyy"].SS = "30";
                d["X_TEISYUTSUDAYmm"].SS = "5";
            });
            // Unlike carrying forward, the amended return keeps year 29, and its filing month
            // reads 0.
            this.Create("修正申告データ作成", "当初", "修正");

            DataManager d = this.D;
            Assert.Equal(Path.Combine(this.DataFolder, "修正.fdv"), d.FilePath);
            Assert.Equal(new[] { 3, 2, 4, 0 }, new[] { d["X_SHINKOKUKBNkubunCD"].I, d["K01000_T_1_1_2"].I, d["NKYOTU_T_1_1_1"].I, d["X_TEISYUTSUDAYmm"].I });
            Assert.Equal(29, d["X_JIGYONENDOFROMyy"].I);
        }

        [Fact]
        public void PaymentSlipFileIsWrittenFromTheMenuWithOneLinePerSlip()
        {
            this.Click("新規作成");
            this.Click("納付書伝送ファイル作成");
            // A new return has no office rows, so the tool reports that no prefecture codes are
            // registered.
            Assert.Contains(this.messages, m => m.Contains("都道府県コードの登録がありません"));

            this.NewFile("A", LastYear);
            // Output goes to the test folder, so the CSV file is found there as A_noufu.csv and is
            // deleted with the folder.
            ConfigManager.GetInstance().Setting.OutputDirectory = this.folder;
            // WhenShown<Form> matches any modal form, so the first modal window after the click is
            // taken. Inside it the handler for the creation dialog is armed before OK is pressed,
            // so that dialog gets 作成.
            WhenShown<Form>(browser =>
            {
                WhenShown<Dialog_NoufushoDenso>(dialog => Press(dialog, "作成"));
                Press(browser, "OK");
            });
            this.Click("納付書伝送ファイル作成");

            // Decoded as Shift_JIS. The trailer's 4 matches the four D lines, and 40000 is 20000 +
            // 20000 from the two prefecture lines.
            string[] lines = File.ReadAllLines(Path.Combine(this.folder, "A_noufu.csv"), Encoding.GetEncoding("Shift_JIS"));
            // 都道府県は均等割（C42）の納付書、市町村は税額なし
            Assert.Equal(new[]
            {
                "H,\"株式会社A\",29.04.01,30.03.31,\"確定\"", "D,1,1,\"13\",\"東京都\",0,20000,20000", "D,1,2,\"27\",\"大阪府\",0,20000,20000",
                "D,2,1,\"13\",\"千代田区\",0,0,0", "D,2,2,\"27\",\"大阪市\",0,0,0", "T,4,40000",
            }, lines);
            // 行末はどれも CRLF
            Assert.Equal(string.Join("\r\n", lines) + "\r\n", File.ReadAllText(Path.Combine(this.folder, "A_noufu.csv"), Encoding.GetEncoding("Shift_JIS")));
        }

        [Fact]
        public void PreviewOfTheBusinessTaxFormFromAFixedFieldPrintsThePrefectureShown()
        {
            // A random seven-digit mark in the payer name picks out this run's PDF among other
            // files in the folder.
            string mark = new Random().Next(1000000, 9999999).ToString();
            this.NewFile("A", d => { LastYear(d); d["X_NOZEISHANM"].SS = "株式会社" + mark; });
            this.main.TyouhyouShow("C07001_TIHOU", "C07001_TIHOU");
            // 大阪府（2行目）を表示して、固定の項目へ
            FormMDIBase form = this.main.SearchChildForm("C07001_TIHOU");
            // Row 1 of the detail shows Osaka. The move to a fixed field then checks that the
            // preview still prints the prefecture shown.
            form.MoveFieldNo("C06000_D_1_C2", 1);
            form.MoveFieldNo("C06000_T_1_1_1");
            // Only PDFs last written from two seconds before this point are considered.
            DateTime start = DateTime.Now.AddSeconds(-2);
            WhenShown<PrintPreviewDialog>(preview =>
            {
                // StandardPrintController prints without a progress dialog, so no other window
                // appears while the handler runs.
                preview.Document.PrintController = new StandardPrintController();
                preview.Document.Print();
                preview.Close();
            });
            this.Click("印刷プレビュー");

            // 既定のプリンタ（CUPS-PDF）が ~/PDF に書いた PDF
            string text = null;
            string dir = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
            // Polls every 500 ms, at most 120 times (about a minute), until a PDF written since
            // start contains the mark. If none appears, text stays null and Assert.Contains fails.
            for (int i = 0; i < 120 && text == null; i++)
            {
                Thread.Sleep(500);
                text = Directory.GetFiles(dir, "*.pdf").Where(f => File.GetLastWriteTime(f) >= start).Select(PdfText).FirstOrDefault(t => t.Contains(mark));
            }
            Assert.Contains("大阪府", text);
            Assert.DoesNotContain("東京都", text);
        }

        private static string PdfText(string pdf_)
        {
            // Runs pdftotext with "-" as output so the text comes back on standard output. The
            // path is quoted in case it contains spaces.
            using (Process p = Process.Start(new ProcessStartInfo("pdftotext", "\"" + pdf_ + "\" -") { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                return p.StandardOutput.ReadToEnd();
            }
        }

        [Fact]
        public void EachFormsOptionDialogWritesItsChoiceOnOkAndNothingOnCancel()
        {
            this.NewFile("A", LastYear);
            // 帳票、ツール、ダイアログが書く項目
            string[,] cases =
            {
                { "K01000_KIHON", "印字設定", "K01000_T_4_1_1" }, { "H01011_HOJIN", "処理選択", "H01010_T_11_1_1" }, { "H01011_HOJIN", "印字設定", "H01010_T_6_1_1" },
                { "H03010_HOJIN", "処理選択", "H03010_T_3_1_1" }, { "H04000_HOJIN", "処理選択", "H04000_T_14_1_1" }, { "H05010_HOJIN", "処理選択", "H05010_T_4_1_1" },
                { "H06370_HOJIN", "処理選択", "H06320_T_4_1_3" }, { "H06380_HOJIN", "処理選択", "H06330_T_1_1_1" }, { "H06261_HOJIN", "処理選択", "H06260_T_1_1_1" },
                { "H06200_HOJIN", "処理選択", "H06200_T_1_1_1" }, { "H07010_HOJIN", "処理選択", "H07010_T_6_1_1" }, { "H07010_HOJIN", "印字設定", "H07010_T_5_1_1" },
                { "H07030_HOJIN", "処理選択", "H07030_T_1_1_1" }, { "H08000_HOJIN", "処理選択", "H08000_T_6_1_2" }, { "H11010_HOJIN", "処理選択", "H11010_T_3_1_1" },
                { "H11012_HOJIN", "処理選択", "H11012_T_4_1_1" }, { "H16020_HOJIN", "処理選択", "H16020_T_3_1_1" }, { "H16060_HOJIN", "処理選択", "H16060_T_3_1_1" },
                { "HKANPU_HOJIN", "印字設定", "HKANPU_T_4_1_1" },
                { "CKYOTU_TIHOU", "処理選択", "CKYOTU_T_3_1_1" }, { "C06002_TIHOU", "処理選択", "C06000_T_1_1_4" }, { "C20000_TIHOU", "処理選択", "C20000_T_1_1_4" },
                { "C20000_TIHOU", "印字設定", "C20000_T_1_1_1" }, { "C07001_TIHOU", "印字設定", "C06000_T_1_1_1" }, { "C06900_TIHOU", "印字設定", "C06900_T_3_1_1" },
            };
            // キャンセルはダイアログの種類ごとに一度（DialogOptionBase の派生は同じ書き戻し）
            HashSet<Type> cancelled = new HashSet<Type>();
            // Each case opens its form and clicks its tool. The do loop repeats the click until
            // the dialog has been accepted with OK.
            for (int i = 0; i < cases.GetLength(0); i++)
            {
                this.main.TyouhyouShow(cases[i, 0], cases[i, 0]);
                string button = null;
                do
                {
                    WhenShown<FormDialogBaseHojin>(dialog =>
                    {
                        // The first showing of a dialog type not yet cancelled is answered キャンセル,
                        // and every other showing OK. All DialogOptionBase subclasses share one
                        // entry, so only the first of them is cancelled.
                        button = button == null && cancelled.Add(dialog is DialogOptionBase ? typeof(DialogOptionBase) : dialog.GetType()) ? "キャンセル" : "OK";
                        CheckBox check = Controls<CheckBox>(dialog).FirstOrDefault();
                        if (check != null)
                        {
                            // Toggles the first check box, or else checks the first unchecked
                            // radio button, so OK has a changed choice to write.
                            check.Checked = !check.Checked;
                        }
                        else
                        {
                            Controls<RadioButton>(dialog).First(r => !r.Checked).Checked = true;
                        }
                        Press(dialog, button);
                    });
                    this.Click(cases[i, 1]);
                    // The field must be non-zero exactly when the answer was OK, so a cancelled
                    // change must leave it at 0. The message names the form, tool and button of a
                    // failing case.
                    Assert.True((button == "OK") == (this.D[cases[i, 2]].I != 0), string.Join(" ", cases[i, 0], cases[i, 1], button));
                }
                while (button != "OK");
            }
        }
    }
}
