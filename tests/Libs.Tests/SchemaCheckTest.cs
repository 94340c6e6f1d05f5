/*
 * Tests the e-filing schema check and the two error-list controls. FilledReturn builds a return
 * with the tables the national and local checks read and the required national fields filled, so a
 * check reports only the faults a test adds. RunCheck shows FormSchemaCheck, clicks its run button
 * and returns the errors passed to the after-check callback. The list tests give one
 * SchemaErrorClass to UCErrorList_Genka or UCErrorList_Sozok. They compare the CSV export, then
 * double-click the first row to see what TyohyoOpen receives.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.SchemaCheck;
using Xunit;

namespace Hand.Fendevio.Tests
{
    public class SchemaCheckTest
    {
        /// <summary>
        /// 国税・地方税のチェックに使う表を持ち、国税の必須項目を埋めた申告データ
        /// </summary>
        private static DataManager FilledReturn()
        {
            DataManager dm = new DataManager();
            DataTable c06 = dm.T.Tables.Add("C060001");
            c06.Columns.Add("VIEWIDX", typeof(int));
            c06.Columns.Add("C401", typeof(string));
            c06.Rows.Add(1, "01101");
            // These tables get columns but no rows; DataColumn without a type defaults to string.
            dm.T.Tables.Add("CJIGYO1").Columns.AddRange(new[] { new DataColumn("VIEWIDX", typeof(int)), new DataColumn("C3"), new DataColumn("C22") });
            dm.T.Tables.Add("C200001").Columns.AddRange(new[] { new DataColumn("VIEWIDX", typeof(int)), new DataColumn("C401"), new DataColumn("C402") });
            dm["DKIHON_T_1_1_1"].S = "株式会社テスト";
            dm["X_DAIHYONM"].S = "山田太郎";
            dm["X_NOZEISHAADR"].S = "東京都千代田区";
            dm["DSOUFU_T_1_1_2"].S = "29";
            dm["DSOUFU_T_1_1_3"].S = "5";
            dm["DSOUFU_T_1_1_4"].S = "31";
            dm["DSOUFU_T_1_1_5"].S = "麹町税務署長";
            return dm;
        }

        /// <summary>
        /// 電子申告チェック画面でチェックを実行し、チェック後の処理に渡された結果を返す
        /// </summary>
        private static SchemaErrorClass[] RunCheck(DataManager dm_)
        {
            SchemaErrorClass[] result = null;
            // The callback's reCalc argument is ignored, and result stays null if the callback
            // never runs.
            using (FormSchemaCheck form = new FormSchemaCheck(SchemaClass.Load(), dm_, (reCalc, errors) => result = errors))
            {
                form.Show();
                // Single requires exactly one button with that text on the form.
                form.Controls.OfType<Button>().Single(b => b.Text == "チェック実行").PerformClick();
            }
            return result;
        }

        [Fact]
        public void CheckReportsAValueOfTheWrongFormWithItsRow()
        {
            DataManager dm = FilledReturn();
            // A second office row with a two-character C401 sits beside the five-digit 01101 in
            // row 1. The telephone field gets "03-".
            DataRow row = dm.T.Tables["C060001"].Rows.Add(2, "12");
            dm["X_NOZEISHATELte11"].S = "03-";

            SchemaErrorClass[] errors = RunCheck(dm);
            // The header field's error comes before the detail field's. Same checks that the error
            // holds the very DataRow added, not a copy.
            Assert.Equal(new[] { "X_NOZEISHATELte11", "C06000_D_1_C401" }, errors.Select(e => e.FieldNo));
            Assert.Same(row, errors[1].DataRow);
            Assert.Equal("税務署コード（半角数字5桁）を選択してください。", errors[1].Message.Single());
        }

        /// <summary>
        /// エラー一覧の１行目のダブルクリック
        /// </summary>
        private static void DoubleClickFirstRow(UserControl list_)
        {
            DataGridView grid = list_.Controls.OfType<DataGridView>().Single();
            // OnCellDoubleClick is protected, so it is invoked by reflection on row 0 of the Mei
            // column.
            typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.Columns["Mei"].Index, 0) });
        }

        [Fact]
        public void DepreciationErrorListShowsItsExtraColumnAndOpensWithTheAssetsRow()
        {
            DataTable ledger = new DataTable("SKOTEI1");
            ledger.Columns.Add("VIEWIDX", typeof(int));
            ledger.Columns.Add("C2", typeof(int));
            DataRow asset = ledger.Rows.Add(3, 7);
            // The extra column "資産名" is filled by SetCellValue, here id plus ":" plus VIEWIDX,
            // e.g. "SKOTEI:3", which is the last CSV field.
            using (UCErrorList_Genka list = new UCErrorList_Genka(new[] { "資産名" }) { SetCellValue = (column, id, row) => id + ":" + row["VIEWIDX"] })
            {
                object[] opened = null;
                list.TyohyoOpen = (id, kubun, text, fieldNo, viewidx, row, c2) => opened = new object[] { id, fieldNo, viewidx, row, c2 };
                list.SetErrorList(new SchemaErrorClass { ID = "SKOTEI", Kubun = "GENKA", FieldNo = "SKOTEI_D_1_C5", DataRow = asset, IDMei = "固定資産台帳", Mei = "取得日", Message = new List<string> { "日付を入力してください。" } });
                StringBuilder csv = new StringBuilder();
                list.CSVExport("台帳", csv);
                // Index 1 skips the CSV header line.
                Assert.Equal("\"台帳\",\"固定資産台帳\",\"取得日\",\"日付を入力してください。\",\"SKOTEI:3\"", csv.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.None)[1]);

                list.CreateControl();
                DoubleClickFirstRow(list);
                // The list passes the row's VIEWIDX 3 and its C2 value 7 along with the id and
                // field.
                Assert.Equal(new object[] { "SKOTEI", "SKOTEI_D_1_C5", 3, asset, 7 }, opened);
            }
        }

        [Fact]
        public void GiftTaxErrorListHidesTheColumnsOfItsTabAndOpensWithTheRecordsKey()
        {
            DataTable recipients = new DataTable("KZYUZO1");
            recipients.Columns.Add("VIEWIDX", typeof(int));
            recipients.Columns.Add("C1", typeof(int));
            recipients.Columns.Add("C2", typeof(int));
            recipients.Columns.Add("C17", typeof(string));
            DataRow recipient = recipients.Rows.Add(2, 5, 12, "山田花子");
            using (UCErrorList_Sozok list = new UCErrorList_Sozok("ZEIRI"))
            {
                int[] opened = null;
                list.TyohyoOpen = (id, kubun, text, fieldNo, viewidx, key1, key2, sort) => opened = new[] { viewidx, key1, key2, sort };
                list.SetErrorList(new SchemaErrorClass { ID = "KZYUZO", Kubun = "ZOUYO", FieldNo = "KZYUZO_D_1_C17", DataRow = recipient, IDMei = "受贈者情報（贈与税）", Mei = "氏名", Message = new List<string> { "入力されていません。" } });
                StringBuilder csv = new StringBuilder();
                list.CSVExport("税理士", csv);
                // TrimEnd drops the trailing line break, so exactly two lines are compared. The
                // export shortens the IDMei to "受贈者情報" and shows C1 (5) and C17 from the row in
                // the extra columns.
                Assert.Equal(new[] { "\"種別\",\"帳票名\",\"贈与№\",\"受贈者氏名\",\"項目名\",\"エラー詳細\"", "\"税理士\",\"受贈者情報\",\"5\",\"山田花子\",\"氏名\",\"入力されていません。\"" },
                    csv.ToString().TrimEnd().Split(new[] { Environment.NewLine }, StringSplitOptions.None));

                list.CreateControl();
                DoubleClickFirstRow(list);
                // Opening passes VIEWIDX 2 and C2 as key1 (12); key2 and sort come through as 0.
                Assert.Equal(new[] { 2, 12, 0, 0 }, opened);
            }
        }
    }
}
