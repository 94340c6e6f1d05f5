/*
 * These tests fill a DataManager with values tagged by a random per-run mark and send them through
 * each print path to the default printer. The paths are the preview dialog, the blank-paper, OCR
 * and address dialogs, and PrintHojin.Load called by reflection. Each printed PDF under ~/PDF is
 * then read back with pdftotext. PrintAndRead runs the print action, then polls that folder for a
 * recent PDF whose text holds the mark, so PDFs from other runs are skipped. The text has
 * whitespace removed but keeps form feeds, and Page splits it on them so assertions can target one
 * printed page.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Hand.Fendevio.FendevioCommon2;
using Hand.Fendevio.Hojin29;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using Xunit;

namespace Hand.Fendevio.Tests
{
    /// <summary>
    /// 印刷の各経路（印刷プレビュー、白紙印刷、OCR印刷、あて名印刷、データ一覧）が申告の値を既定のプリンタ（CUPS-PDF）に印刷する。
    /// PDF（~/PDF）の文字を pdftotext で読んで確かめる
    /// </summary>
    public class PrintTest
    {
        /// <summary> この実行だけの目印の数 </summary>
        private readonly int mark = new Random().Next(1000000, 9999999);
        /// <summary>
        /// Shared by the constructor and the test bodies; xUnit builds a new instance for each
        /// test, so rows one test adds never reach another.
        /// </summary>
        private readonly DataManager dm = new DataManager();

        public PrintTest()
        {
            this.dm.DataSet = new DB();
            // The field list comes from a resource embedded in the program's assembly and is set
            // before any keyed access on dm below.
            using (Stream s = typeof(FormMain).Assembly.GetManifestResourceStream("Hand.Fendevio.Hojin29.FormFields.xml"))
            {
                this.dm.FieldList = FormFieldList.Load(s);
            }
            // The company name carries the mark in plain digits, so PrintAndRead finds it with
            // mark_.ToString(). For example, mark 1234567 gives 目印商事1234567.
            this.dm["X_NOZEISHANM"].S = "目印商事" + this.mark;
            this.dm["X_NOZEISHAADR"].S = "東京都千代田区";
            this.dm["X_DAIHYONM"].S = "代表太郎";
            this.dm["K01000_T_1_1_4"].C = this.mark;
            // This value is mark+1, which lets the OCR test wait on a number that only its own
            // form prints, as 1,234,568 when the mark is 1234567.
            this.dm["H01010_T_1_1_2"].C = this.mark + 1;
            // 適用額明細書 12 行（1枚 10 行で 2 枚）
            DataTable tekiyo = this.dm.T.Tables["HTEKIY1"];
            // Twelve rows make C7 run from mark+100 to mark+111, so rows 1 to 10 fill the first
            // sheet and rows 11 and 12 the second.
            this.dm.CreateInitDBRows("HTEKIY1", 12);
            for (int i = 0; i < 12; i++)
            {
                tekiyo.Rows[i]["C1"] = "条項" + (i + 1);
                tekiyo.Rows[i]["C7"] = this.mark + 100 + i;
            }
            // Only these two menu entries are added, and the blank-paper test expects exactly
            // their pages after selecting all.
            DataTable menu = this.dm.T.Tables["MainMenu"];
            menu.Rows.Add("K01000", "KIHON", "基本情報", true, 1, 1);
            menu.Rows.Add("HTEKIY", "HOJIN", "適用額明細書", true, 1, 2);
        }

        [Fact]
        public void PreviewShowsTheFormsPagesAndItsPrintButtonPrintsThem()
        {
            string pages = null;
            // While the preview runs, any message shown through MessageManager throws with its
            // text instead of waiting for an answer; the hook is cleared again afterwards.
            string text = PrintAndRead(delegate
            {
                // 開いたプレビューの頁表示を読み、印刷ボタン → プリンタの選択 OK → 閉じる
                MessageManager.TestAnswer = (message, caption, buttons, icon) => { throw new InvalidOperationException(message); };
                // The preview dialog has its page label read, then its print button clicked and
                // the dialog closed; other modal forms, such as the printer choice that the print
                // button opens, are confirmed through their AcceptButton.
                using (AnswerDialogs(form =>
                {
                    ToolStrip bar = form.Controls.OfType<ToolStrip>().FirstOrDefault();
                    if (bar != null && form is PrintPreviewDialog)
                    {
                        pages = bar.Items.OfType<ToolStripLabel>().First(l => l.Text.Contains("/")).Text;
                        bar.Items.OfType<ToolStripButton>().First(b => b.Text == "印刷").PerformClick();
                        form.Close();
                    }
                    else if (form.AcceptButton != null)
                    {
                        form.AcceptButton.PerformClick();
                    }
                }))
                {
                    this.dm.MessageMan = new MessageManager();
                    // PrintHojin is internal, so it is created with Activator from dm and Preview
                    // is found by its string-parameter overload.
                    object printHojin = Activator.CreateInstance(PrintHojin, this.dm);
                    PrintHojin.GetMethod("Preview", new[] { typeof(string) }).Invoke(printHojin, new object[] { "HTEKIY" });
                }
                MessageManager.TestAnswer = null;
            }, this.mark + 100);
            Assert.Equal("1 / 2", pages);
            // 1枚目は 1～10 行、2枚目は 11・12 行
            Assert.Contains("条項1", Page(text, 1));
            // Page 1 holds amounts mark+100 to mark+109, so mark+109 is present and mark+110 (row
            // 11) is not; page 2 holds mark+110 and mark+111 but not mark+100.
            Assert.Contains((this.mark + 109).ToString("#,##0"), Page(text, 1));
            Assert.DoesNotContain((this.mark + 110).ToString("#,##0"), Page(text, 1));
            Assert.Contains((this.mark + 111).ToString("#,##0"), Page(text, 2));
            Assert.DoesNotContain((this.mark + 100).ToString("#,##0"), Page(text, 2));
        }

        [Fact]
        public void BlankPaperPrintsTheChosenFormsWithFramesLabelsAndData()
        {
            string text = PrintAndRead(delegate
            {
                using (PrintHakushiDialog dialog = new PrintHakushiDialog())
                {
                    dialog.DataManager = this.dm;
                    dialog.Show();
                    Button("buttonAllSelect", dialog).PerformClick();
                    Button("buttonPrint", dialog).PerformClick();
                }
            }, this.mark);
            // pdftotext ends every page with a form feed, so the piece count minus one is the page
            // count: one basic-information page plus two detail sheets gives 3.
            Assert.Equal(3, text.Split('\f').Length - 1);
            // 基本情報：見出し（項目名）と値、適用額明細書の2枚
            Assert.Contains("T_1_1_4", Page(text, 1));
            Assert.Contains(this.mark.ToString("#,##0"), Page(text, 1));
            Assert.Contains("適用額明細書", Page(text, 2));
            Assert.Contains((this.mark + 111).ToString("#,##0"), Page(text, 3));
        }

        [Fact]
        public void OcrPrintsOnlyTheValuesOfTheReturn()
        {
            string text = PrintAndRead(delegate
            {
                using (PrintOCRDialog dialog = new PrintOCRDialog())
                {
                    dialog.DataManager = this.dm;
                    dialog.Show();
                    // Pending window messages are processed after Show and before the print click.
                    Application.DoEvents();
                    Button("buttonPrint", dialog).PerformClick();
                }
            }, this.mark + 1);
            // 別表一（一）の値だけ：題名・見出し・頁番号は印刷しない
            Assert.Contains("目印商事" + this.mark, text);
            // The form's title and item labels must not appear, only its values.
            Assert.DoesNotContain("別表一", text);
            Assert.DoesNotContain("T_1_1_2", text);
        }

        [Fact]
        public void AddressPrintsTheAddresseeOfTheReturn()
        {
            string text = PrintAndRead(delegate
            {
                using (PrintAtenaDialog dialog = new PrintAtenaDialog())
                {
                    dialog.DataManager = this.dm;
                    dialog.Show();
                    Button("buttonPrint", dialog).PerformClick();
                }
            }, this.mark);
            Assert.Contains("東京都千代田区", text);
            Assert.Contains("代表太郎様", text);
        }

        [Fact]
        public void DataListPrintsARowPerDataFileAndThePageNumber()
        {
            // The data list is built directly as a DATLST table and printed through the Load
            // overload that takes a DataSet; the first row's name carries the mark for
            // PrintAndRead.
            DataSet ds = new DataSet();
            DataTable list = ds.Tables.Add("DATLST");
            foreach (string column in new[] { "DATANAME", "NAME", "PERIOD", "STATUS", "HOJINKUBUN", "SYSTEM" })
            {
                list.Columns.Add(column);
            }
            list.Columns.Add("UPDATE", typeof(DateTime));
            list.Rows.Add("第1期", "目印商事" + this.mark, "29.04.01～30.03.31", "作成中", "普通法人", "法人税", DateTime.Now);
            list.Rows.Add("第2期", "二番商事", "30.04.01～31.03.31", "作成中", "普通法人", "法人税", DateTime.Now);
            string text = PrintAndRead(delegate
            {
                HandDocument doc = new HandDocument();
                PrintClass pc = (PrintClass)PrintHojin.GetMethod("Load", new[] { typeof(string), typeof(DataSet) }).Invoke(null, new object[] { "DATLST", ds });
                doc.DrawClassList.AddRange(pc.DrawClasses);
                doc.Print();
            }, this.mark);
            Assert.Contains("第1期", text);
            Assert.Contains("二番商事", text);
            // Whitespace is stripped from the PDF text, so a page number printed with spaces still
            // reads 1/1.
            Assert.Contains("1/1", text);
        }

        [Fact]
        public void RatesPrintWithTheirDecimalsAndAmountsAsWholeYen()
        {
            // 都民税申告書（均等割額）／付加税：税率 C28・C93・C94 と金額 C42
            this.dm.CreateInitDBRows("C060001", 1);
            DataRow row = this.dm.T.Tables["C060001"].Rows[0];
            row["C28"] = 3.2m;
            row["C93"] = 3.4000m;
            row["C94"] = 5.1000m;
            row["C42"] = 20000.9m;
            // One selection flag is passed, selecting the single page.
            string text = this.PrintForm("NFUKE1", pc => pc.SetSelectedItems(new[] { true }));
            Assert.Contains("3.2", text);
            Assert.Contains("3.4", text);
            Assert.Contains("5.1", text);
            // With whitespace gone, the text C42 runs straight into the amount, and 20000.9 must
            // appear as 20,000: the fraction is dropped, not rounded up to 20,001.
            Assert.Contains("C4220,000", text);
        }

        [Fact]
        public void PrefectureStatementPrintsRatesC95ToC98WithTheirDecimals()
        {
            // 都道府県計算書（C06006_1）の大阪府の行：税率 C95～C98
            this.dm.CreateInitDBRows("C060001", 1);
            DataRow row = this.dm.T.Tables["C060001"].Rows[0];
            row["C1"] = "27";
            row["C95"] = 0.88m;
            row["C96"] = 0.88m;
            row["C97"] = 1.26m;
            row["C98"] = 0.525m;
            // The statement is selected by row number 1, the single row created above.
            string text = this.PrintForm("C06002", pc => pc.SetSelectedItems(1));
            // 小数を切ると 空白・空白・"1"・空白
            Assert.Equal(2, text.Split(new[] { "0.88" }, StringSplitOptions.None).Length - 1);
            Assert.Contains("1.26", text);
            Assert.Contains("0.525", text);
        }

        [Fact]
        public void PrefectureReturnOfATokyoRowPrintsTheTokyoItemNotThePrefectureOne()
        {
            // 都道府県民税申告書（C07001）の東京都（特別区）の行：C1 は都道府県コード、C2 が都道府県名
            this.dm.CreateInitDBRows("C060001", 1);
            DataRow row = this.dm.T.Tables["C060001"].Rows[0];
            row["C1"] = "48";
            row["C2"] = "東京都";
            // The return is printed for row 1, whose C1 and C2 are set above.
            string text = this.PrintForm("C07001", pc => pc.SetSelectedItems(1));
            Assert.Contains("都民税", text);
            Assert.DoesNotContain("県民税", text);
        }

        [Fact]
        public void FixedRatesAndRatiosPrintWithTheirDecimals()
        {
            // 延納／分割額の内訳書の率 16.3、有価証券の譲渡益の課税の特例に関する明細書の割合 0.4・0.375（切ると 16・空白・空白）
            this.dm["H03010_T_1_1_23"].C = 16.3m;
            this.dm["H11020_T_1_1_3"].C = 0.4m;
            this.dm["H11020_T_1_1_7"].C = 0.375m;
            // The first form fills page 1 and the second page 2, which is what the per-page
            // assertions rely on.
            string text = this.PrintTogether("H03010", "H11020");
            Assert.Contains("16.3", Page(text, 1));
            Assert.Contains("0.4", Page(text, 2));
            Assert.Contains("0.375", Page(text, 2));
        }

        [Fact]
        public void MunicipalEqualShareStatementPrintsARowWithoutTaxes()
        {
            // 市町村民税計算書（均等割）：税額のない市町村の行（C242～C249 が 0）
            this.dm.CreateInitDBRows("CJIGYO1", 1);
            this.dm.CreateInitDBRows("C200001", 1);
            this.dm.T.Tables["C200001"].Rows[0]["C1"] = "千代田区";
            string text = this.PrintForm("C20300", pc => pc.SetSelectedItems(1));
            Assert.Contains("千代田区", text);
        }

        [Fact]
        public void BusinessBreakdownWithoutOfficeRowsPrintsItsPageWithBlankTotals()
        {
            // 基本情報（目印）に続けて、事業所の行がない事業別売上金額等の内訳書（CJIGYO）
            string text = this.PrintTogether("K01000", "CJIGYO");
            // 2 頁目は題名・頁番号と欄の見出しだけ（合計の見出しの間に値がない）
            Assert.Equal(2, text.Split('\f').Length - 1);
            // Title, item labels, page number and the RecordNo label run together once whitespace
            // is removed; a printed total would break this exact prefix.
            Assert.StartsWith("事業別売上金額等の内訳書CJIGYO_D_1_C111/1CJIGYO_D_1_C15CJIGYO_D_1_C26RecordNo", Page(text, 2));
        }

        [Fact]
        public void EveryFormsPrintClassDrawsAllItsPagesFromItsLayout()
        {
            // どの帳票も：固定項目に値、明細表に 12 行
            int n = 0;
            // Every field of every form gets a distinct number (1, 2, 3 …) so that each fixed item
            // has a value.
            foreach (string form in this.dm.FieldList.FormIds)
            {
                foreach (FormFieldInfo field in this.dm.FieldList.GetFields(form))
                {
                    this.dm[field.Key].C = ++n;
                }
            }
            // Only tables whose seven-character name ends in a digit are filled. Each is padded up
            // to 12 rows, so HTEKIY1, which already has 12, gains none.
            foreach (DataTable table in this.dm.T.Tables.Cast<DataTable>().Where(t => t.TableName.Length == 7 && char.IsDigit(t.TableName[6])))
            {
                this.dm.CreateInitDBRows(table.TableName, 12 - table.Rows.Count);
                foreach (DataRow row in table.Rows)
                {
                    foreach (DataColumn column in table.Columns.Cast<DataColumn>().Where(c => c.ColumnName.StartsWith("C")))
                    {
                        // Every column whose name starts with C is filled: string columns get
                        // "13", and other columns get 5 converted to the column's type.
                        row[column] = column.DataType == typeof(string) ? (object)"13" : Convert.ChangeType(5, column.DataType);
                    }
                }
            }
            List<string> failed = new List<string>();
            foreach (string id in this.dm.FieldList.FormIds)
            {
                try
                {
                    // Load runs through reflection, so its exceptions arrive wrapped in
                    // TargetInvocationException. A wrapped FormatException is ignored, and any
                    // other failure is recorded by form id.
                    PrintClass pc = this.Load(id);
                    // These two forms take a two-element flag array. Any other form gets row 1
                    // when Load produced no draw classes, and -1 otherwise.
                    if (id == "NFUKE1" || id == "NSICHO")
                    {
                        pc.SetSelectedItems(new[] { true, true });
                    }
                    else
                    {
                        // 行ごとの帳票（描画クラスを選択で作るもの）は1行目
                        pc.SetSelectedItems(pc.DrawClasses.Count == 0 ? 1 : -1);
                    }
                    HandDocument doc = new HandDocument();
                    doc.DrawClassList.AddRange(pc.DrawClasses);
                    // PreviewPrintController renders pages in memory rather than on the printer,
                    // so no PDF is written. A non-empty page-info array shows that at least one
                    // page was drawn.
                    PreviewPrintController preview = new PreviewPrintController();
                    doc.PrintController = preview;
                    doc.Print();
                    Assert.NotEmpty(preview.GetPreviewPageInfo());
                }
                catch (TargetInvocationException ex) when (ex.InnerException is FormatException)
                {
                    // 印刷のない帳票
                }
                catch (Exception ex)
                {
                    // Failures are collected rather than thrown, so every form is tried and all
                    // failures are listed in one assertion; the inner message is used because
                    // reflection wraps the real exception.
                    failed.Add(id + ": " + (ex.InnerException ?? ex).Message);
                }
            }
            Assert.Empty(failed);
        }

        #region 補助

        /// <summary> プログラムの印刷の入口（internal） </summary>
        private static readonly Type PrintHojin = typeof(FormMain).Assembly.GetType("Hand.Fendevio.Hojin29.PrintHojin");

        /// <summary>
        /// 開いたモーダルの画面を answer_ に渡すタイマーを始める（画面ごとに1回）
        /// </summary>
        private static IDisposable AnswerDialogs(Action<Form> answer_)
        {
            // A Windows Forms timer ticks on the UI thread, and it keeps ticking inside a modal
            // dialog's message loop, so it sees dialogs the code under test opens and waits on.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 300 };
            List<Form> answered = new List<Form>();
            timer.Tick += delegate
            {
                // It takes the most recently opened visible modal form not yet handled, and the
                // answered list keeps each form from being handled twice.
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !answered.Contains(f));
                if (form != null)
                {
                    // The form is recorded before the deferred call, so a later tick during the
                    // answer does not pick it up again.
                    answered.Add(form);
                    // タイマーの処理から出てから（印刷ボタンは中でまたモーダルの画面を開く）
                    form.BeginInvoke((MethodInvoker)delegate { answer_(form); });
                }
            };
            timer.Start();
            // The timer is returned as IDisposable, so the caller's using block ends the answering
            // when it closes.
            return timer;
        }

        private static Button Button(string name_, Form dialog_)
        {
            // The button is read from a private field declared on HandPrintDialogBase. A name that
            // field does not exist under makes GetField return null, and GetValue then throws.
            return (Button)typeof(HandPrintDialogBase).GetField(name_, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog_);
        }

        /// <summary>
        /// 帳票 id_ の印刷クラス（PrintHojin.Load）
        /// </summary>
        private PrintClass Load(string id_)
        {
            // This is the static Load(string, DataManager) overload, invoked with a null target.
            return (PrintClass)PrintHojin.GetMethod("Load", new[] { typeof(string), typeof(DataManager) }).Invoke(null, new object[] { id_, this.dm });
        }

        /// <summary>
        /// 帳票 id_ の印刷クラスで select_ の選んだ頁を印刷し、PDF の文字を読む
        /// </summary>
        private string PrintForm(string id_, Action<PrintClass> select_)
        {
            // The wait always uses this.mark, so the chosen pages must show the mark or the marked
            // company name.
            return PrintAndRead(delegate
            {
                PrintClass pc = this.Load(id_);
                select_(pc);
                HandDocument doc = new HandDocument();
                doc.DrawClassList.AddRange(pc.DrawClasses);
                doc.Print();
            }, this.mark);
        }

        /// <summary>
        /// 帳票 ids_ を順に一つの文書で印刷し、PrintAndRead で読む（目印は最初の帳票の頁にあればよい）
        /// </summary>
        private string PrintTogether(params string[] ids_)
        {
            return PrintAndRead(delegate
            {
                HandDocument doc = new HandDocument();
                foreach (string id in ids_)
                {
                    doc.DrawClassList.AddRange(this.Load(id).DrawClasses);
                }
                doc.Print();
            }, this.mark);
        }

        /// <summary>
        /// print_ を実行し、目印 mark_（金額の書式）か法人名の入った新しい PDF の全頁の文字（空白を除き、頁は \f で区切る）
        /// </summary>
        private static string PrintAndRead(Action print_, int mark_)
        {
            // Files last written from two seconds before printing onward count as new; older files
            // yield an empty string and are never passed to pdftotext.
            DateTime start = DateTime.Now.AddSeconds(-2);
            print_();
            string dir = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
            // The loop makes 120 checks, 500 ms apart, so it waits up to about a minute. A folder
            // that does not exist yet is treated as empty until it appears.
            for (int i = 0; i < 120; i++)
            {
                Thread.Sleep(500);
                foreach (string file in Directory.Exists(dir) ? Directory.GetFiles(dir, "*.pdf") : new string[0])
                {
                    string text = File.GetLastWriteTime(file) >= start ? PdfText(file) : string.Empty;
                    // The mark matches in amount format or in plain digits; for example, 1234567
                    // matches as 1,234,567 or 1234567.
                    if (text.Contains(mark_.ToString("#,##0")) || text.Contains(mark_.ToString()))
                    {
                        return text;
                    }
                }
            }
            throw new TimeoutException("印刷した PDF がありません");
        }

        private static string PdfText(string pdf_)
        {
            // The "-" argument makes pdftotext write to standard output, and the path is quoted so
            // names with spaces stay one argument.
            ProcessStartInfo info = new ProcessStartInfo("pdftotext", "\"" + pdf_ + "\" -");
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            using (Process p = Process.Start(info))
            {
                // Standard output is read to the end before WaitForExit, so a full output pipe
                // cannot stall the child process while the test waits on it.
                string text = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                // All whitespace except form feeds is removed, so page breaks survive while labels
                // and numbers join. For example, 1 / 2 becomes 1/2.
                return new string(text.Where(c => c == '\f' || !char.IsWhiteSpace(c)).ToArray());
            }
        }

        private static string Page(string text_, int page_)
        {
            // page_ counts from 1; a page past the last form feed throws IndexOutOfRangeException.
            return text_.Split('\f')[page_ - 1];
        }

        #endregion
    }
}
