/*
 * Builds small screens in code on top of FormMDIBase, each bound to a DataManager. The DataManager
 * has one detail table and a calculator that writes 1_1_1 × 2 into 1_1_2. The tests then follow
 * the input flow in the class summary. TestSheet lays out a header row and a paged detail list
 * itself, while Table_Z00001 adds no controls and gets its fields from a FormFieldList. Show
 * displays a form and pumps messages before the cursor is moved. NewData turns on real-time
 * calculation in the setting held by ConfigManager.GetInstance().
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;
using Xunit;

namespace Hand.Fendevio.Tests
{
    /// <summary>
    /// 画面の入力の流れ：セルの入力 → BeforeCalculate → D への書込み → 計算 → 計算値の表示
    /// </summary>
    public class FormMDIBaseTest
    {
        /// <summary>
        /// 単票１枚（入力 1_1_1、計算 1_1_2）とページ切替の明細（５行ずつ）の画面
        /// </summary>
        private class TestSheet : FormMDIBase
        {
            /// <summary>
            /// Named laTextBox1, the editor name both header cell definitions give, so both cells
            /// are edited through this one box.
            /// </summary>
            public readonly laTextBox Editor = new laTextBox();
            /// <summary>
            /// BeforeCalculate marks input equal to this value as handled, so it is not written.
            /// </summary>
            public string CancelValue;
            private readonly Row row1 = new Row();
            private readonly RowList rowList1 = new RowList();

            public TestSheet(DataManager dataManager_)
            {
                this.row1.Cells.Add(Cell.Parse("T00001_T_1_1_1;100,0,80,20;laTextBox1;I;N;10"));
                this.row1.Cells.Add(Cell.Parse("T00001_T_1_1_2;100,20,80,20;laTextBox1;C;N;10"));
                this.row1.SetBounds(0, 0, 200, 40);
                this.rowList1.MeisaiCells.Add(Cell.Parse("T00001_D_1_C1;0,0,80,20;;I;T;20"));
                this.rowList1.MeisaiCells.Add(Cell.Parse("T00001_D_1_C2;80,0,80,20;;I;N;10"));
                this.rowList1.GridType = MeisaiType.Paging;
                // With 12 design rows shown five to a page there are three pages: rows 0–4, 5–9
                // and 10–11.
                this.rowList1.DesignRowCount = 12;
                this.rowList1.SetBounds(0, 50, 200, 100);
                this.Editor.Name = "laTextBox1";
                this.Controls.Add(this.row1);
                this.Controls.Add(this.rowList1);
                this.Controls.Add(this.Editor);
                this.D = dataManager_;
            }

            public override void DBReDraw()
            {
                // The design row count of rows is created and bound in VIEWIDX order, so detail
                // index n is the nth row by VIEWIDX.
                this.D.CreateInitDBRows("T000011", this.rowList1.DesignRowCount);
                this.rowList1.meisai.DataRows = this.D.T.Tables["T000011"].Select("", "VIEWIDX");
            }

            public override void FormMDIBase_BeforeCalculate(CalcEventArgs e)
            {
                // Handled is true only when the value equals CancelValue.
                e.Handled = e.Value == this.CancelValue;
            }

            /// <summary>
            /// 1_1_1 からの Tab は明細の４行目へ（HTEKIY と同じ形の画面独自の移動）
            /// </summary>
            public override void FormMDIBase_MovingCell(MoveEventArgs e_)
            {
                if (e_.FNo == "T00001_T_1_1_1" && e_.KeyEventArgs.KeyCode == Keys.Tab)
                {
                    this.MoveFieldNo("T00001_D_1_C1", 3);
                    // Handled stops the default move from running after this one.
                    e_.Handled = true;
                }
            }
        }

        /// <summary>
        /// 項目一覧から作る汎用画面
        /// </summary>
        private class Table_Z00001 : FormMDIBase
        {
            public Table_Z00001(DataManager dataManager_)
            {
                this.D = dataManager_;
            }
        }

        /// <summary>
        /// 1_1_2 = 1_1_1 × 2
        /// </summary>
        private class DoubleCalculator : ICalculate
        {
            private readonly string id;

            public DoubleCalculator(string id_)
            {
                this.id = id_;
            }

            public string FormName
            {
                get { return this.id; }
            }

            public void Calculate(DataManager D, EventArgs eventArgs_)
            {
                // For example, 5 gives 10 and 21 gives 42.
                D[this.id + "_T_1_1_2"].C = D[this.id + "_T_1_1_1"].C * 2;
            }
        }

        private static DataManager NewData(string id_)
        {
            ConfigManager.GetInstance().Setting.IsRealTimeCalc = true;
            DataManager d = new DataManager();
            // The table name is the form id plus "1", e.g. T000011 for T00001, the table
            // TestSheet.DBReDraw fills.
            DataTable table = d.T.Tables.Add(id_ + "1");
            table.Columns.Add("C1", typeof(string));
            table.Columns.Add("C2", typeof(decimal));
            table.Columns.Add("A_C1", typeof(int));
            table.Columns.Add("VIEWIDX", typeof(int));
            d.Calculators.Add(new DoubleCalculator(id_));
            return d;
        }

        private static T Show<T>(T form_) where T : Form
        {
            form_.Show();
            Application.DoEvents();
            return form_;
        }

        [Fact]
        public void HandledInBeforeCalculateLeavesTheFieldUnchanged()
        {
            using (TestSheet sheet = Show(new TestSheet(NewData("T00001"))))
            {
                // Trace: 5 is committed and calculated to 10. Then 7 is handled in
                // BeforeCalculate, so the data keeps 5 and the editor, now on 1_1_2, shows 10.
                sheet.CancelValue = "7";
                sheet.MoveFieldNo("T00001_T_1_1_1");
                sheet.Editor.Text = "5";
                sheet.MoveFieldNo("T00001_T_1_1_2");
                sheet.MoveFieldNo("T00001_T_1_1_1");
                sheet.Editor.Text = "7";
                sheet.MoveFieldNo("T00001_T_1_1_2");

                Assert.Equal("5", sheet.D["T00001_T_1_1_1"].S);
                Assert.Equal("10", sheet.Editor.Text);
            }
        }

        private static void Press(Control control_, Keys key_)
        {
            // Sends key_ as a window message through PreProcessMessage, the path where form-level
            // key handling runs before the control sees the key.
            Message message = Message.Create(control_.Handle, 0x100, (IntPtr)key_, IntPtr.Zero);
            control_.PreProcessMessage(ref message);
        }

        [Fact]
        public void MoveKeysFollowTheFormsRuleElseTheDefaultOrder()
        {
            using (TestSheet sheet = Show(new TestSheet(NewData("T00001"))))
            {
                sheet.MoveFieldNo("T00001_T_1_1_1");
                // Tab from 1_1_1 takes the screen's own route in FormMDIBase_MovingCell to detail
                // row 3. Down and Enter have no rule and follow the default: Down goes to the next
                // row, Enter to the next column on the same row.
                Press(sheet.Editor, Keys.Tab);
                Assert.Equal("T00001_D_1_C1/3", sheet.GetActiveFldNo() + "/" + sheet.GetAllActiveRowIndex());
                Press(sheet.Editor, Keys.Down);
                Assert.Equal("T00001_D_1_C1/4", sheet.GetActiveFldNo() + "/" + sheet.GetAllActiveRowIndex());
                Press(sheet.Editor, Keys.Enter);
                Assert.Equal("T00001_D_1_C2/4", sheet.GetActiveFldNo() + "/" + sheet.GetAllActiveRowIndex());
            }
        }

        [Fact]
        public void DetailCellsPageAndProtectedCellsAreNotEditable()
        {
            DataManager d = NewData("T00001");
            using (TestSheet sheet = Show(new TestSheet(d)))
            {
                int page = 0;
                int pageCount = 0;
                sheet.ChangePageState += (p_, c_) => { page = p_; pageCount = c_; };
                DataRow[] rows = d.T.Tables["T000011"].Select("", "VIEWIDX");
                // A_C1 holds C1's attribute for that row, so row 7's C1 is protected.
                rows[7]["A_C1"] = (int)FieldAttribute.PROTECT;

                // 300 is committed on row 11, which is on page 3. Moving to row 7 turns to page 2
                // of 3, and the protected cell makes the editor read-only.
                sheet.MoveFieldNo("T00001_D_1_C2", 11);
                sheet.Editor.Text = "300";
                sheet.MoveFieldNo("T00001_D_1_C1", 7);

                Assert.Equal(300M, rows[11]["C2"]);
                Assert.Equal(new[] { 2, 3 }, new[] { page, pageCount });
                Assert.Equal(7, sheet.GetAllActiveRowIndex());
                Assert.True(sheet.Editor.ReadOnly);
            }
        }

        [Fact]
        public void GenericScreenShowsTheFormsFieldsAndDetailTable()
        {
            DataManager d = NewData("Z00001");
            // Defines form Z00001 with an input field, a calculated field (Calc='true') and the
            // detail table Z000011.
            string xml = "<FormFields><Form Id='Z00001' Caption='汎用'><Field Key='Z00001_T_1_1_1' Caption='金額' Calc='false'/>"
                + "<Field Key='Z00001_T_1_1_2' Caption='２倍' Calc='true'/><Table Name='Z000011'/></Form></FormFields>";
            d.FieldList = FormFieldList.Load(new MemoryStream(Encoding.UTF8.GetBytes(xml)));
            using (Table_Z00001 sheet = Show(new Table_Z00001(d)))
            {
                // The generic screen makes its own editor, found by a recursive search on the
                // name.
                TextBox editor = (TextBox)sheet.Controls.Find("laTextBox1", true)[0];
                Assert.Equal("Z00001_T_1_1_1", sheet.GetActiveFldNo());
                editor.Text = "21";
                sheet.MoveFieldNo("Z00001_D_1_C1", 2);
                editor.Text = "abc";
                sheet.MoveFieldNo("Z00001_T_1_1_2");

                Assert.Equal("abc", d.T.Tables["Z000011"].Select("", "VIEWIDX")[2]["C1"]);
                // The editor now on 1_1_2 shows 21 × 2 = 42. It is read-only because that field is
                // marked as calculated.
                Assert.Equal("42", editor.Text);
                Assert.True(editor.ReadOnly);
            }
        }
    }
}
