/*
 * Drives the main window through its screens and edit menu to check how detail rows follow
 * calculations: deleting a row, rows a calculation removes, and rows that screens get in tables
 * named after other forms. Each test starts with the "新規作成" button. It then uses Type to open a
 * screen, put the cursor on a field and row, and write into the editor. The text is committed only
 * by a later move, another Type, or a key press, so calls are chained with MoveFieldNo. The base
 * constructor is given DialogResult.No.
 */
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;
using Xunit;

namespace Hand.Fendevio.Tests
{
    /// <summary>
    /// 明細行の操作（編集メニュー）と、計算が明細行を除いた後の画面
    /// </summary>
    public class RowTest : MainWindowTest
    {
        public RowTest()
            : base(DialogResult.No)
        {
        }

        /// <summary>
        /// 帳票を開き、項目の index_ 行目に入力してカーソルを置く
        /// </summary>
        private FormMDIBase Type(string key_, string field_, int index_, string text_)
        {
            FormMDIBase form = this.Open(key_);
            form.MoveFieldNo(field_, index_);
            // Only the editor's text changes here; the data is untouched until the cursor leaves
            // the cell.
            Editor(form).Text = text_;
            return form;
        }

        [Fact]
        public void DeletingADetailRowRecalculatesTheTotal()
        {
            this.Click("新規作成");
            FormMDIBase form = this.Type("H06490_HOJIN", "H06490_D_1_C13", 0, "100");
            this.Type("H06490_HOJIN", "H06490_D_1_C13", 1, "200");
            // Moving back to row 0 commits the 200 typed into row 1, so the total is 100 + 200 =
            // 300. The cursor is then on row 0, the row "行の削除" removes.
            form.MoveFieldNo("H06490_D_1_C13", 0);
            Assert.Equal(300m, this.D["H06490_T_1_1_1"].C);

            this.Click("行の削除");
            // Once row 0 is gone the total is just the 200 left. The next assert reads the data
            // table, so the deletion has to reach the stored rows and not only the grid.
            Assert.Equal(200m, this.D["H06490_T_1_1_1"].C);
            Assert.Equal(200m, this.D.T.Tables["H064901"].Select("VIEWIDX = 1")[0]["C13"]);
        }

        [Fact]
        public void TheOpenScreenFollowsRowsACalculatorRemoves()
        {
            this.Click("新規作成");
            // The office row is made and its C3 set straight in the table, before any screen reads
            // it.
            this.D.CreateInitDBRows("CJIGYO1", 1);
            this.D.T.Tables["CJIGYO1"].Rows[0]["C3"] = "48";
            // 画面は C060001 を入力できる行まで増やし、入力の計算（CalculateC06000_1）が空の行を除く
            FormMDIBase form = this.Type("DORGNZ_DENSHI", "C06000_D_1_C401", 0, "01101");
            // ProcessCmdKey is non-public, so it is called by reflection with an empty Message and
            // Keys.Tab on the first laTextBox of the form. This is how Tab leaves the cell and
            // lets the calculation run.
            typeof(laTextBox).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Controls<laTextBox>(form).First(), new object[] { new Message(), Keys.Tab });
            form.Refresh();

            // Single fails if any row other than the one holding 01101 is still in C060001. The
            // next assert checks that the cursor still moved on to C2 after rows under it were
            // removed.
            Assert.Equal("01101", this.D.T.Tables["C060001"].Rows.Cast<DataRow>().Single()["C401"]);
            Assert.Equal("C06000_D_1_C2", form.GetActiveFldNo());
        }

        [Fact]
        public void ScreensGetInputRowsForTheTablesTheyOwnUnderOtherNames()
        {
            this.Click("新規作成");
            // The values go through H06013_HOJIN and H06390_HOJIN but must land in row 0 of
            // H060101 and H060901. Opening the second screen commits the first value, and the
            // final move commits the second.
            this.Type("H06013_HOJIN", "H06010_D_1_C4", 0, "1000");
            this.Type("H06390_HOJIN", "H06090_D_1_C13", 0, "2000").MoveFieldNo("H06090_D_1_C14", 0);
            Assert.Equal(new object[] { 1000m, 2000m }, new[] { this.D.T.Tables["H060101"].Rows[0]["C4"], this.D.T.Tables["H060901"].Rows[0]["C13"] });
        }

        [Fact]
        public void AScreenInTheBackgroundDropsTheRowsACalculationRemoved()
        {
            this.Click("新規作成");
            this.Type("CJIGYO_TIHOU", "CJIGYO_D_1_C3", 0, "13").MoveFieldNo("CJIGYO_D_1_C7", 0);
            // DORGNZ_DENSHI is opened while C3 is 13, so it binds rows from that state and then
            // stays open behind the other screen.
            FormMDIBase dorgnz = this.Type("DORGNZ_DENSHI", "C06000_D_1_C401", 0, string.Empty);
            // 東京都の行を計算（CalculateC06000_1）が除く
            this.Type("CJIGYO_TIHOU", "CJIGYO_D_1_C3", 0, "27").MoveFieldNo("CJIGYO_D_1_C7", 0);
            // A DataRow removed from its table is left Detached, so any such row still bound in
            // the background screen's Rows controls fails the test.
            Assert.DoesNotContain(Controls<Rows>(dorgnz).SelectMany(r => r.DataRows), r => r.RowState == DataRowState.Detached);
        }

        [Fact]
        public void ClearingThePrefectureLeavesTheOfficeWithoutOne()
        {
            this.Click("新規作成");
            this.Type("CJIGYO_TIHOU", "CJIGYO_D_1_C3", 0, "13").MoveFieldNo("CJIGYO_D_1_C7", 0);
            // Clearing C3 and committing it with a move must leave C3, C21 and C4 of the first
            // CJIGYO1 row as empty strings, not keep the earlier values.
            this.Type("CJIGYO_TIHOU", "CJIGYO_D_1_C3", 0, string.Empty).MoveFieldNo("CJIGYO_D_1_C7", 0);
            DataRow office = this.D.T.Tables["CJIGYO1"].Rows[0];
            Assert.Equal(new[] { string.Empty, string.Empty, string.Empty }, new[] { office["C3"], office["C21"], office["C4"] });
        }
    }
}
