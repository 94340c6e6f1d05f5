/*
 * Prints TEST01, a two-page layout, from a DataManager holding one header amount and a three-row
 * detail table, then checks what lands on each page. TestDraw records the first text of each
 * output field, keyed by page and field, through onJudgeJyoken. Two tests print with
 * PreviewPrintController and read that record. The PDF test sends the job to the default printer
 * and reads the pages back with pdftotext. Two detail rows land on page 1 and the third on page 2.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Threading;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using Xunit;

namespace Hand.Fendevio.Tests
{
    public class LambdaPrintTest
    {
        /// <summary>
        /// TEST01（このテストのアセンブリに埋め込んだレイアウト）を2頁描き、各項目の印字文字を記録する
        /// </summary>
        private class TestDraw : DrawClass
        {
            public readonly Dictionary<string, string> Printed = new Dictionary<string, string>();

            public TestDraw(DataManager dm_) : base("TEST01", "LambdaPrint.Tests.dll", dm_)
            {
                this.MaxPageNo = 2;
                // The zero condition returns true only for TEST01_T_1_1_4, so that field prints
                // its zero where TEST01_T_1_1_2 prints blank.
                this.onJyokenZero += (f, dm, recno) => f.ToString() == "TEST01_T_1_1_4";
                // A later record for the same page and field overwrites an earlier one.
                this.onJudgeJyoken += (ref OutRecClass o, DataManager dm, int recno) => this.Printed[this.CurPageNo + ":" + o.FieldName] = o.Text[0];
            }
        }

        private static HandDocument NewDocument()
        {
            DataManager dm = new DataManager();
            // Printed with separators as "1,234,567".
            dm["TEST01_T_1_1_1"].C = 1234567;
            DataTable table = dm.T.Tables.Add("TEST011");
            table.Columns.Add("VIEWIDX", typeof(int));
            table.Columns.Add("C1", typeof(string));
            table.Columns.Add("C2", typeof(decimal));
            table.Rows.Add(2, "BRAVO", 20m);
            table.Rows.Add(1, "ALPHA", 10m);
            table.Rows.Add(3, "CHARLIE", 30m);
            HandDocument doc = new HandDocument();
            doc.DrawClassList.Add(new TestDraw(dm));
            return doc;
        }

        [Fact]
        public void PrintsFieldValuesOnTheirPagesToPdf()
        {
            // 金額を目印にして、既定のプリンタ（CUPS-PDF）が ~/PDF に書いた PDF を探す
            HandDocument doc = NewDocument();
            // A random seven-digit amount picks out this run's PDF from older files in the folder.
            // The start time is set two seconds back before printing.
            int mark = new Random().Next(1000000, 9999999);
            ((DrawClass)doc.DrawClassList[0]).DataManager["TEST01_T_1_1_1"].C = mark;
            DateTime start = DateTime.Now.AddSeconds(-2);
            doc.Print();
            Assert.False(doc.IsAbort);

            string dir = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
            string page1 = null;
            string pdf = null;
            // Polls up to 120 times at 500 ms, about a minute, for a PDF whose page 1 holds the
            // mark in "#,##0" form, e.g. 1,234,567.
            for (int i = 0; i < 120 && page1 == null; i++)
            {
                Thread.Sleep(500);
                foreach (string file in Directory.Exists(dir) ? Directory.GetFiles(dir, "*.pdf") : new string[0])
                {
                    // Files last written before start are skipped without running pdftotext.
                    string text = File.GetLastWriteTime(file) >= start ? PdfText(file, 1) : string.Empty;
                    if (text.Contains(mark.ToString("#,##0")))
                    {
                        page1 = text;
                        pdf = file;
                    }
                }
            }
            Assert.NotNull(page1);
            string page2 = PdfText(pdf, 2);
            Assert.Contains("TOTAL", page1);
            Assert.Contains("ALPHA", page1);
            Assert.Contains("BRAVO", page1);
            Assert.DoesNotContain("CHARLIE", page1);
            Assert.Contains("CHARLIE", page2);
            Assert.DoesNotContain("ALPHA", page2);
        }

        /// <summary>
        /// PDF の頁の文字（空白・改行を除く）
        /// </summary>
        private static string PdfText(string pdf_, int page_)
        {
            // -f and -l both set to page_ extract that one page, and "-" sends the text to
            // standard output.
            ProcessStartInfo info = new ProcessStartInfo("pdftotext", string.Format("-f {0} -l {0} \"{1}\" -", page_, pdf_));
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            using (Process p = Process.Start(info))
            {
                // Output is read to the end before WaitForExit, so a full output buffer cannot
                // block the child process.
                string text = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                // Whitespace is removed, so Contains checks are not broken by line breaks from the
                // layout.
                return new string(text.Where(c => !char.IsWhiteSpace(c)).ToArray());
            }
        }

        [Fact]
        public void ZeroAmountIsBlankUnlessItsConditionSaysPrint()
        {
            HandDocument doc = NewDocument();
            TestDraw draw = (TestDraw)doc.DrawClassList[0];
            doc.PrintController = new PreviewPrintController();
            doc.Print();
            Assert.Equal("1,234,567", draw.Printed["1:TEST01_T_1_1_1"]);
            // Only 1_1_1 has a value, so the other three amounts are zero. Only 1_1_2 is blank;
            // 1_1_4 prints 0 through the onJyokenZero handler.
            Assert.Equal("", draw.Printed["1:TEST01_T_1_1_2"]);
            Assert.Equal("0", draw.Printed["1:TEST01_T_1_1_3"]);
            Assert.Equal("0", draw.Printed["1:TEST01_T_1_1_4"]);
        }

        [Fact]
        public void SomePagesPrintsOnlyThatPageOfTheWholeList()
        {
            HandDocument doc = NewDocument();
            TestDraw draw = (TestDraw)doc.DrawClassList[0];
            doc.PrintController = new PreviewPrintController();
            doc.PrinterSettings.PrintRange = PrintRange.SomePages;
            // With the range set to page 2 only, no page-1 field is recorded. Page 2 still gets
            // the third row, so rows are split into pages over the whole list first.
            doc.PrinterSettings.FromPage = doc.PrinterSettings.ToPage = 2;
            doc.Print();
            Assert.DoesNotContain(draw.Printed.Keys, k => k.StartsWith("1:"));
            Assert.Equal("CHARLIE", draw.Printed["2:TEST01_D_1_C1"]);
            Assert.Equal("30", draw.Printed["2:TEST01_D_1_C2"]);
        }
    }
}
