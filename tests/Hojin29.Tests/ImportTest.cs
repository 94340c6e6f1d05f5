/*
 * Runs FormXBRLImport.Import without showing the form, on an XBRL instance written to a temporary
 * file and a new DataManager. The first test checks how each fact lands in the statement tables
 * XBRLBS, XBRLPL, XBRLSE and XBRLNT, the flag item DZAIMU_T_999_999_999 and the count in the final
 * message. The second feeds an HTML file and expects Import to return false and leave an existing
 * row and the flag as they were. MessageManager.TestAnswer is static, so each test resets it to
 * null in finally, even when an assertion fails.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.FendevioCommon2;
using Hand.Fendevio.Hojin29;
using Hand.Fendevio.Lambda;
using Xunit;

namespace Hand.Fendevio.Tests
{
    public class ImportTest
    {
        /// <summary>
        /// Contexts C and P are the current and prior year-end instants, D is the year, and S is
        /// the year with the CapitalStockMember dimension; the six facts give the expected count of
        /// six: two CashAndDeposits, Inventories, NetSales, Dividends and NotesTextBlock.
        /// </summary>
        private const string Instance =
            "<xbrli:xbrl xmlns:xbrli='http://www.xbrl.org/2003/instance' xmlns:xbrldi='http://xbrl.org/2006/xbrldi' xmlns:pfs='http://example.jp/pfs'>" +
            "<xbrli:context id='C'><xbrli:entity><xbrli:identifier scheme='x'>1</xbrli:identifier></xbrli:entity><xbrli:period><xbrli:instant>2018-03-31</xbrli:instant></xbrli:period></xbrli:context>" +
            "<xbrli:context id='P'><xbrli:entity><xbrli:identifier scheme='x'>1</xbrli:identifier></xbrli:entity><xbrli:period><xbrli:instant>2017-03-31</xbrli:instant></xbrli:period></xbrli:context>" +
            "<xbrli:context id='D'><xbrli:entity><xbrli:identifier scheme='x'>1</xbrli:identifier></xbrli:entity><xbrli:period><xbrli:startDate>2017-04-01</xbrli:startDate><xbrli:endDate>2018-03-31</xbrli:endDate></xbrli:period></xbrli:context>" +
            "<xbrli:context id='S'><xbrli:entity><xbrli:identifier scheme='x'>1</xbrli:identifier></xbrli:entity><xbrli:period><xbrli:startDate>2017-04-01</xbrli:startDate><xbrli:endDate>2018-03-31</xbrli:endDate></xbrli:period>" +
            "<xbrli:scenario><xbrldi:explicitMember dimension='pfs:ComponentsAxis'>pfs:CapitalStockMember</xbrldi:explicitMember></xbrli:scenario></xbrli:context>" +
            "<pfs:CashAndDeposits contextRef='C' unitRef='JPY' decimals='0'>1000</pfs:CashAndDeposits>" +
            "<pfs:CashAndDeposits contextRef='P' unitRef='JPY' decimals='0'>800</pfs:CashAndDeposits>" +
            "<pfs:Inventories contextRef='C' unitRef='JPY' decimals='0'>300</pfs:Inventories>" +
            "<pfs:NetSales contextRef='D' unitRef='JPY' decimals='0'>5000</pfs:NetSales>" +
            "<pfs:Dividends contextRef='S' unitRef='JPY' decimals='0'>-50</pfs:Dividends>" +
            "<pfs:NotesTextBlock contextRef='D'>重要な会計方針</pfs:NotesTextBlock>" +
            "</xbrli:xbrl>";

        [Fact]
        public void TheStatementsImportFillsTheStatementTablesFromAnXbrlInstance()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, Instance);
            DataManager d = new DataManager { DataSet = new DB(), InvokeEvent = false };
            string shown = null;
            // Each message box is answered OK without being shown, and its text is kept for the
            // last assertion.
            MessageManager.TestAnswer = (text_, caption_, buttons_, icon_) => { shown = text_; return DialogResult.OK; };
            try
            {
                using (FormXBRLImport form = new FormXBRLImport(d, new MessageManager(), new MessageManager()) { FilePath = path })
                {
                    Assert.True(form.Import());
                }
            }
            finally
            {
                MessageManager.TestAnswer = null;
                File.Delete(path);
            }

            // 貸借対照表：要素ごとに１行、当期と前期
            Assert.Equal(new[] { "1|CashAndDeposits|1000|800", "2|Inventories|300|" },
                d.T.Tables["XBRLBS"].Select("", "VIEWIDX").Select(r => r["VIEWIDX"] + "|" + r["LabelValue"] + "|" + r["Value"] + "|" + r["PrevValue"]));
            Assert.Equal("5000", d.T.Tables["XBRLPL"].Rows[0]["Value"]);
            // The Dividends fact sits in context S, so its label gets the dimension member
            // appended in brackets; Single fails if any other row is in XBRLSE.
            Assert.Equal("Dividends（CapitalStockMember）|-50", d.T.Tables["XBRLSE"].Rows.Cast<DataRow>().Select(r => r["LabelValue"] + "|" + r["Value"]).Single());
            Assert.Equal("重要な会計方針", d.T.Tables["XBRLNT"].Rows[0]["Value"]);
            // The import sets the flag to 1; the other test expects it empty when the import
            // fails.
            Assert.Equal("1", d["DZAIMU_T_999_999_999"].S);
            Assert.Contains("（6件）", shown);
        }

        [Fact]
        public void AFileThatIsNotAnXbrlInstanceLeavesTheStatementsAlone()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "<html><body>not xbrl</body></html>");
            DataManager d = new DataManager { DataSet = new DB(), InvokeEvent = false };
            // A row with the value 10 is added before the import, so the count below shows the
            // failed import removed nothing.
            d.T.Tables["XBRLBS"].Rows.Add(1, 0, 0, "", "", "現金", "10", "", "", "");
            MessageManager.TestAnswer = (text_, caption_, buttons_, icon_) => DialogResult.OK;
            try
            {
                using (FormXBRLImport form = new FormXBRLImport(d, new MessageManager(), new MessageManager()) { FilePath = path })
                {
                    Assert.False(form.Import());
                }
            }
            finally
            {
                MessageManager.TestAnswer = null;
                File.Delete(path);
            }
            // Exactly the one row added above remains.
            Assert.Equal(1, d.T.Tables["XBRLBS"].Rows.Count);
            Assert.Equal(string.Empty, d["DZAIMU_T_999_999_999"].S);
        }
    }
}
