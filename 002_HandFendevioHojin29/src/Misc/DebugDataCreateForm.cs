/*
 * Fills the checked forms with test data: every non-calculated single field gets the chosen value,
 * and each detail table gets the chosen number of rows with that value in its columns. Change
 * events are off while the data is written; then one RunCalculators call recalculates, the data is
 * marked modified and the dialog closes with OK. Both the form list and the input filter come from
 * the data manager's FieldList.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// ＤＢデータ作成：選んだ帳票の入力項目（項目一覧で計算項目でないもの）と明細に試験用の値を書き、全計算を実行する。
    /// 明細は指定した行数まで行を作り、文字列の列にも値を文字で書く（byte の列は 1）。
    /// </summary>
    public class DebugDataCreateForm : Form
    {
        #region フィールド

        private readonly DataManager dataManager;
        private readonly CheckedListBox listForms = new CheckedListBox();
        private readonly NumericUpDown numericValue = new NumericUpDown();
        private readonly NumericUpDown numericRows = new NumericUpDown();

        #endregion

        public DebugDataCreateForm(DataManager dataManager_)
        {
            this.dataManager = dataManager_;

            this.listForms.SetBounds(12, 12, 360, 320);
            this.listForms.CheckOnClick = true;
            if (dataManager_.FieldList != null)
            {
                foreach (string id in dataManager_.FieldList.FormIds)
                {
                    // buttonCreate_Click takes the text before the first space as the form id, so
                    // an id must not itself contain a space.
                    this.listForms.Items.Add(id + " " + dataManager_.FieldList.GetCaption(id));
                }
            }
            // The value ranges from 0 (the NumericUpDown default minimum) to 999999999 and starts
            // at 1000; the row count ranges from 0 to 100 and starts at 3.
            this.numericValue.Maximum = 999999999;
            this.numericValue.Value = 1000;
            this.numericValue.SetBounds(100, 342, 120, 23);
            this.numericRows.Maximum = 100;
            this.numericRows.Value = 3;
            this.numericRows.SetBounds(100, 372, 120, 23);
            Button buttonCreate = new Button { Text = "作成(&C)", Bounds = new Rectangle(196, 410, 85, 27) };
            // Only Close has a DialogResult; Create keeps the form open until its handler sets OK.
            Button buttonClose = new Button { Text = "閉じる", Bounds = new Rectangle(287, 410, 85, 27), DialogResult = DialogResult.Cancel };
            buttonCreate.Click += this.buttonCreate_Click;

            this.Controls.AddRange(new Control[] { this.listForms, this.numericValue, this.numericRows, buttonCreate, buttonClose,
                new Label { Text = "値", Location = new Point(12, 345), AutoSize = true },
                new Label { Text = "明細の行数", Location = new Point(12, 375), AutoSize = true } });
            this.CancelButton = buttonClose;
            this.ClientSize = new Size(384, 450);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            this.Text = "ＤＢデータ作成";
        }

        private void buttonCreate_Click(object sender, EventArgs e)
        {
            // The earlier InvokeEvent value is kept and restored in finally, so a caller that
            // already had events off keeps them off.
            bool invoke = this.dataManager.InvokeEvent;
            this.dataManager.InvokeEvent = false;
            try
            {
                foreach (string item in this.listForms.CheckedItems)
                {
                    this.CreateData(item.Split(' ')[0]);
                }
            }
            finally
            {
                this.dataManager.InvokeEvent = invoke;
            }
            // The calculation runs once, after events are back on, even when nothing was checked;
            // an exception in CreateData skips it.
            this.dataManager.RunCalculators(EventArgs.Empty, null);
            this.dataManager.Modified = true;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 帳票ひとつの入力項目と明細の列に値を書く
        /// </summary>
        private void CreateData(string formId_)
        {
            decimal value = this.numericValue.Value;
            int rowCount = (int)this.numericRows.Value;
            List<FormFieldInfo> inputs = this.dataManager.FieldList.GetFields(formId_).Where(f => f.Calc == false).ToList();
            // Keys that contain _D_ belong to detail tables and are handled in the loop below.
            foreach (FormFieldInfo field in inputs.Where(f => f.Key.Contains("_D_") == false))
            {
                this.dataManager[field.Key].SS = value.ToString();
            }
            foreach (string table in this.dataManager.FieldList.GetTables(formId_).Where(t => this.dataManager.T.Tables.Contains(t)))
            {
                // 項目一覧にその表の列があればその列、なければ VIEWIDX と属性列以外の全列
                string prefix = table.Substring(0, Math.Min(6, table.Length)) + "_D_" + table.Substring(Math.Min(6, table.Length)) + "_";
                DataTable t = this.dataManager.T.Tables[table];
                List<string> columns = inputs.Where(f => f.Key.StartsWith(prefix)).Select(f => f.Key.Substring(prefix.Length)).ToList();
                if (columns.Count == 0)
                {
                    columns = t.Columns.Cast<DataColumn>().Select(c => c.ColumnName).Where(c => c != "VIEWIDX" && c.StartsWith("A_") == false).ToList();
                }
                this.dataManager.CreateInitDBRows(table, rowCount);
                // Rows are taken in VIEWIDX order, at most rowCount of them; a table with fewer
                // rows gets only the rows it has.
                foreach (DataRow row in t.Select("", "VIEWIDX").Take(rowCount))
                {
                    foreach (string column in columns.Where(c => t.Columns.Contains(c)))
                    {
                        Type type = t.Columns[column].DataType;
                        // A string column gets the value as text, a byte column gets 1, and any
                        // other type goes through Convert.ChangeType: 1000 into an Int32 column
                        // gives 1000, while 100000 into an Int16 column throws OverflowException.
                        row[column] = type == typeof(string) ? value.ToString() : type == typeof(byte) ? (object)(byte)1 : Convert.ChangeType(value, type);
                    }
                }
            }
        }
    }
}
