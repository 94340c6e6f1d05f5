using System.Collections.Generic;
using System.Data;
using System.Linq;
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
            using (FormSchemaCheck form = new FormSchemaCheck(SchemaClass.Load(), dm_, (reCalc, errors) => result = errors))
            {
                form.Show();
                form.Controls.OfType<Button>().Single(b => b.Text == "チェック実行").PerformClick();
            }
            return result;
        }

        [Fact]
        public void CheckReportsAnEmptyRequiredFieldUntilItIsFilled()
        {
            DataManager dm = FilledReturn();
            dm["DKIHON_T_1_1_1"].S = "";

            SchemaErrorClass error = Assert.Single(RunCheck(dm));
            Assert.Equal(new[] { "DKIHON", "DENSHI", "DKIHON_T_1_1_1", "法人名" }, new[] { error.ID, error.Kubun, error.FieldNo, error.Mei });
            Assert.Null(error.DataRow);

            dm["DKIHON_T_1_1_1"].S = "株式会社テスト";
            Assert.Empty(RunCheck(dm));
        }

        [Fact]
        public void CheckReportsAValueOfTheWrongFormWithItsRow()
        {
            DataManager dm = FilledReturn();
            DataRow row = dm.T.Tables["C060001"].Rows.Add(2, "12");
            dm["X_NOZEISHATELte11"].S = "03-";

            SchemaErrorClass[] errors = RunCheck(dm);
            Assert.Equal(new[] { "X_NOZEISHATELte11", "C06000_D_1_C401" }, errors.Select(e => e.FieldNo));
            Assert.Same(row, errors[1].DataRow);
            Assert.Equal("税務署コード（半角数字5桁）を選択してください。", errors[1].Message.Single());
        }

        [Fact]
        public void ErrorPaneListsTheErrorsItIsGiven()
        {
            SchemaErrorClass error = new SchemaErrorClass { ID = "DKIHON", Kubun = "DENSHI", FieldNo = "DKIHON_T_1_1_1", IDMei = "基本情報", Mei = "法人名", Message = new List<string> { "a", "b" } };
            using (UCSchemaError pane = new UCSchemaError())
            {
                pane.SetErrorList(new[] { error, error });
                pane.SetErrorList(new[] { error });
                StringBuilder csv = new StringBuilder();
                pane.Controls.OfType<UCErrorList>().Single().CSVExport("電子申告", csv);

                Assert.Equal(new[] { "\"種別\",\"帳票名\",\"項目名\",\"エラー詳細\"", "\"電子申告\",\"基本情報\",\"法人名\",\"a", "b\"" },
                    csv.ToString().TrimEnd().Split(new[] { System.Environment.NewLine }, System.StringSplitOptions.None));
            }
        }

        [Fact]
        public void SchemaFileVersionListsTheInstalledSchemas()
        {
            Assert.Equal("eLTAX,29.1.0,eTax,29.1.0", SchemaUtility.GetSchemaFileVersion(new DataManager()));
        }
    }
}
