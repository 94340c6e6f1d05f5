/*
 * Covers start-up and the calculation engine. The first two tests use the main window: they check
 * the form tree's sections, the forms listed once a new return opens, and how the corporation type
 * changes which schedules LoadMenuEx lists. The other tests build a bare DataManager over a new DB
 * with InvokeEvent off and register the calculators. They then put values and detail rows in
 * directly and run CalculateMain.AllExecute once. The results checked are totals, a change flag, a
 * case with no credit rows, and a cap on months.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.Hojin29;
using Hand.Fendevio.Lambda;
using Xunit;

namespace Hand.Fendevio.Tests
{
    /// <summary>
    /// プログラムの起動（メイン画面、メニューと帳票ツリー、新規作成）と全計算
    /// </summary>
    public class ProgramTest : MainWindowTest
    {
        /// <summary>
        /// Unlike AttributeTest, no new return is created here, so the first test can see the tree
        /// before 新規作成.
        /// </summary>
        public ProgramTest()
            : base(DialogResult.No)
        {
        }

        [Fact]
        public void StartAndNewReturnBuildTheTreeFromTheMenuDataAndOpenTheBasicInformation()
        {
            TreeView tree = Controls<TreeView>(this.main).First();
            Assert.Equal(new[] { "基本情報", "法人税", "地方税", "納付書", "一覧", "電子申告" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
            // With no return open, the sections exist but the tax section lists no forms.
            Assert.Empty(this.Tree("法人税"));

            this.Click("新規作成");

            // 基本情報（K01000）が開き、各区分に MenuData.xml の帳票が SORT 順に並ぶ
            Assert.Equal("K01000_KIHON", this.main.ActiveMdiChild.Name);
            Assert.Equal("K01000_KIHON", this.Tree("基本情報")[0]);
            Assert.Equal(new[] { "H01011_HOJIN", "H01012_HOJIN", "H02000_HOJIN" }, this.Tree("法人税").Take(3));
            Assert.Contains("DCHECK_DENSHI", this.Tree("電子申告"));
            Assert.All(new[] { "納付書", "一覧" }, s => Assert.NotEmpty(this.Tree(s)));
            // 転記の既定の表が入っている
            Assert.NotEqual(0, this.main.SearchChildForm("K01000_KIHON").D.T.Tables["TENKI"].Rows.Count);
        }

        [Fact]
        public void TheCorporationTypeChoosesWhichPairOfSchedulesOneIsShown()
        {
            this.Click("新規作成");
            DataManager d = this.main.SearchChildForm("K01000_KIHON").D;
            // 普通法人：別表一（一）と次葉、地方税は C10001
            Assert.DoesNotContain("H01021_HOJIN", this.Tree("法人税"));
            Assert.Contains("C10001_TIHOU", this.Tree("地方税"));
            Assert.DoesNotContain("C10000_TIHOU", this.Tree("地方税"));

            // After both fields change, LoadMenuEx is called before the tree is read, so the
            // asserts see the rebuilt menu.
            d["K01000_T_1_1_19"].SS = "2";
            d["K01000_T_1_1_40"].SS = "1";
            this.main.LoadMenuEx(true, true, false, false);
            Assert.Equal(new[] { "H01021_HOJIN", "H01022_HOJIN" }, this.Tree("法人税").Take(2));
            Assert.Contains("C10000_TIHOU", this.Tree("地方税"));
            Assert.DoesNotContain("C10001_TIHOU", this.Tree("地方税"));
        }

        [Fact]
        public void AllExecuteTotalsTheDepreciationSchedulesIntoH06022()
        {
            // InvokeEvent is off so setting values and rows does not start calculations.
            // SetCalculators must run before AllExecute so there are calculators to run.
            DataManager d = new DataManager { DataSet = new DB(), InvokeEvent = false };
            CalculateMain.SetCalculators(d);
            d.CreateInitDBRows("H060401", 1);
            d.T.Tables["H060401"].Rows[0]["C39"] = 1000m;
            d.T.Tables["H060401"].Rows[0]["C44"] = 200m;
            d.CreateInitDBRows("H060431", 1);
            d.T.Tables["H060431"].Rows[0]["C20"] = 300m;
            d.T.Tables["H060431"].Rows[0]["C22"] = 50m;

            CalculateMain.AllExecute(d, EventArgs.Empty);

            // Worked totals: 1000 + 300 = 1300, 200 + 50 = 250, and 1300 + 250 = 1550 in the last
            // field.
            Assert.Equal(1300m, d["H06022_T_1_1_1"].C);
            Assert.Equal(250m, d["H06022_T_1_1_3"].C);
            Assert.Equal(1550m, d["H06022_T_1_1_12"].C);
        }

        [Fact]
        public void AllExecuteLeavesTheH16070ChangeFlagOffOnceItsTotalIsSettled()
        {
            // 明細 1 行（C7 1000、C8 400）：1 回目は合計が 0 から 600 に変わり、次の回からは変わらない
            DataManager d = new DataManager { DataSet = new DB(), InvokeEvent = false };
            CalculateMain.SetCalculators(d);
            d.CreateInitDBRows("H160701", 1);
            d.T.Tables["H160701"].Rows[0]["C7"] = 1000m;
            d.T.Tables["H160701"].Rows[0]["C8"] = 400m;

            CalculateMain.AllExecute(d, EventArgs.Empty);

            // The total is 1000 − 400 = 600. The flag reads 0 because the passes after the first
            // find the total unchanged.
            Assert.Equal(600m, d["H16070_T_1_1_1"].C);
            Assert.Equal(0, d["H16070_T_Flag01"].I);
        }

        [Fact]
        public void AllExecuteGivesHSAIEKNoShortfallAndNoRefundWithoutCreditRows()
        {
            // 控除額の明細行がなく、法人税額だけがある
            DataManager d = new DataManager { DataSet = new DB(), InvokeEvent = false };
            CalculateMain.SetCalculators(d);
            // Only the tax amount is set, with no credit detail rows, so the shortfall and refund
            // fields must come out 0.
            d["HSAIEK_T_1_2_2"].SS = "1000";

            CalculateMain.AllExecute(d, EventArgs.Empty);

            Assert.Equal(new[] { 0m, 0m, 0m }, new[] { d["HSAIEK_T_1_1_19"].C, d["HSAIEK_T_1_1_20"].C, d["HSAIEK_T_1_1_21"].C });
        }

        [Fact]
        public void AllExecuteCapsTheEqualShareMonthsAtTheOfficeMonths()
        {
            // 事業年度 H29.4.1～H30.3.31。千代田区の事業所が H29.5.1～7.31 と H29.9.1～11.30（3 か月ずつ、間に 1 か月）
            DataManager d = new DataManager { DataSet = new DB(), InvokeEvent = false };
            CalculateMain.SetCalculators(d);
            FullYear(d);
            d.CreateInitDBRows("CJIGYO1", 2);
            // Each array is FROM yy, mm, dd then TO yy, mm, dd. The inner loop writes it into C15
            // to C20 (C15 + j for j = 0 to 5).
            int[][] periods = { new[] { 29, 5, 1, 29, 7, 31 }, new[] { 29, 9, 1, 29, 11, 30 } };
            for (int i = 0; i < 2; i++)
            {
                DataRow office = d.T.Tables["CJIGYO1"].Rows[i];
                office["C3"] = "13";
                office["C5"] = "千代田区";
                office["C12"] = 1;
                office["C13"] = 1;
                office["C14"] = 1;
                for (int j = 0; j < 6; j++)
                {
                    office["C" + (15 + j)] = periods[i][j];
                }
            }

            CalculateMain.AllExecute(d, EventArgs.Empty);

            // 都道府県・市町村の均等割の月数：最初から最後まで 7 か月だが、事業所の月数 6 を超えない
            Assert.Equal(new object[] { 6m, 6m }, new[] { d.T.Tables["C060001"].Rows[0]["C38"], d.T.Tables["C200001"].Rows[0]["C38"] });
        }
    }
}
