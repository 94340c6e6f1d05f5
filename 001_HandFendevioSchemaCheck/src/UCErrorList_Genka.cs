/*
 * A WinForms user control that lists schema-check errors in an Infragistics grid bound to an
 * UltraDataSource. The constructor inserts caller-supplied columns between the fixed hidden key
 * columns and the visible name and message columns. SetErrorList appends one row per error,
 * filling the nine known keys itself and leaving any other column to the SetCellValue delegate.
 * Double-clicking passes the selected row's hidden key values to the TyohyoOpen delegate, while
 * CSVExport, GridSettingSave and GridSettingLoad write out rows and column layout keyed by a tab
 * name.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.FendevioCommon2;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;

namespace Hand.Fendevio.SchemaCheck
{
    public class UCErrorList_Genka : UserControl
    {
        /// <summary>
        /// Called by SetErrorList for each data column whose key is not one of the nine fixed keys;
        /// dr_ is the error's DataRow and may be null.
        /// </summary>
        public delegate string InvokeSetCellValue(string columnName_, string ID_, DataRow dr_);
        /// <summary>
        /// Arguments come from the double-clicked row's ID, KUBUN, IDName, FIELDNO, VIEWIDX, Row
        /// and C2 cells, in that order.
        /// </summary>
        public delegate void InvokeTyohyoOpen(string ID_, string kubun_, string text_, string fieldNo_, int viewidx_, object row_, int C2_);

        /// <summary>
        /// Both delegates are optional: when null, double-clicks do nothing and extra columns are
        /// left unfilled.
        /// </summary>
        public InvokeTyohyoOpen TyohyoOpen;
        public InvokeSetCellValue SetCellValue;

        private IContainer components;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        protected HandUltraGrid ultraGridSchemaError;
        private UltraDataSource ultraDataSource1;

        /// <summary>
        /// Extra columns take visible positions from 7 upward. With two names A and B, A gets 7 and
        /// B gets 8, then Mei moves to 9 and Message to 10, so extras sit between IDName (6) and
        /// Mei.
        /// </summary>
        public UCErrorList_Genka(string[] columnNames_)
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;

            // Mei serves as the width template for the extra columns (145 from the designer) and
            // is moved behind them afterwards.
            var c0 = this.ultraGridSchemaError.DisplayLayout.Bands[0].Columns["Mei"];
            UltraGridColumn col;
            int idx = 7;
            foreach (string name in columnNames_)
            {
                // The next line looks the column up by the same key in the grid band, so each name
                // added here must also appear there.
                this.ultraDataSource1.Band.Columns.Add(name);
                col = this.ultraGridSchemaError.DisplayLayout.Bands[0].Columns[name];
                col.Header.VisiblePosition = idx++;
                col.Width = c0.Width;
            }


            // With no extra columns idx is still 7, so Mei and Message keep their designer
            // positions 7 and 8.
            c0.Header.VisiblePosition = idx++;
            this.ultraGridSchemaError.DisplayLayout.Bands[0].Columns["Message"].Header.VisiblePosition = idx;
        }

        /// <summary>
        /// The row is added first and then filled column by column, so extra columns added in the
        /// constructor go through the default branch.
        /// </summary>
        public void SetErrorList(SchemaErrorClass _error)
        {
            var dr = this.ultraDataSource1.Rows.Add();
            foreach (UltraDataColumn item in this.ultraDataSource1.Band.Columns)
            {
                switch (item.Key)
                {
                    case "ID":
                        dr[item.Key] = _error.ID;
                        break;
                    case "KUBUN":
                        dr[item.Key] = _error.Kubun;
                        break;
                    case "FIELDNO":
                        dr[item.Key] = _error.FieldNo;
                        break;
                    case "VIEWIDX":
                        // Without a DataRow the hidden VIEWIDX and C2 cells get 0; otherwise the
                        // DataRow must have VIEWIDX and C2 columns.
                        dr[item.Key] = _error.DataRow == null ? 0 : _error.DataRow["VIEWIDX"];
                        break;
                    case "Row":
                        // Only SKOTEI errors keep their DataRow here; every other error stores
                        // null, which TyohyoOpen later receives as row_.
                        dr[item.Key] = _error.DataRow == null ? null : (_error.ID == "SKOTEI" ? _error.DataRow : null);
                        break;
                    case "C2":
                        dr[item.Key] = _error.DataRow == null ? 0 : _error.DataRow["C2"];
                        break;
                    case "IDName":
                        dr[item.Key] = _error.IDMei;
                        break;
                    case "Mei":
                        dr[item.Key] = _error.Mei;
                        break;
                    case "Message":
                        // Messages are joined with Environment.NewLine. For ["a","b"] the cell
                        // becomes a, newline, b, and the check on the next line keeps a newline
                        // from being added before the first message.
                        foreach (string s in _error.Message)
                        {
                            if (dr[item.Key].ToString() != "") dr[item.Key] += Environment.NewLine;
                            dr[item.Key] += s;
                        }
                        break;
                    default:
                        if (this.SetCellValue != null)
                            dr[item.Key] = this.SetCellValue(item.Key, _error.ID, _error.DataRow);
                        break;
                }
            }

            // Refresh repaints the grid so the new row shows up at once.
            this.ultraGridSchemaError.Refresh();
        }

        public void ErrorClear()
        {
            this.ultraDataSource1.Rows.Clear();
        }

        /// <summary>
        /// Appends to a builder the caller may share across tabs. It writes a header line with 種別
        /// in front of the visible captions, then one line per row led by the tab name. For
        /// example, "種別","帳票メニュー","項目名","エラー詳細" is followed by lines such as "Tab1","x","y","z".
        /// </summary>
        public void CSVExport(string tabName_, StringBuilder str_)
        {
            if ((this.ultraGridSchemaError.Rows.Count <= 0)) return;

            string line = "";
            // Despite its name, isnull turns true once any visible column is found; if all columns
            // are hidden nothing is written.
            bool isnull = false;
            foreach (UltraGridColumn col in this.ultraGridSchemaError.DisplayLayout.Bands[0].Columns)
            {
                if (col.Hidden == false)
                {
                    isnull = true;
                    break;
                }
            }
            if (isnull == false) return;

            line = "";
            foreach (UltraGridColumn col in this.ultraGridSchemaError.DisplayLayout.Bands[0].Columns)
            {
                if (col.Hidden == false)
                    line += (line != "" ? "," : "") + "\"" + col.Header.Caption + "\"";
            }
            line = "\"種別\"," + line;
            str_.AppendLine(line);

            foreach (var row in this.ultraGridSchemaError.Rows)
            {
                line = "";
                foreach (UltraGridColumn col in this.ultraGridSchemaError.DisplayLayout.Bands[0].Columns)
                {
                    if (col.Hidden == false)
                        line += (line != "" ? "," : "") + "\"" + row.Cells[col].Value.ToString() + "\"";
                }
                line = "\"" + tabName_ + "\"," + line;

                str_.AppendLine(line);
            }

        }

        /// <summary>
        /// Writes one item per column, hidden ones included, keyed as tab name, hyphen, column key,
        /// for example Tab1-Message.
        /// </summary>
        public void GridSettingSave(ColumnSettingForSave csForSave_, string tabName_)
        {
            ColumnSettingForSaveItem csItem;

            foreach (var col in this.ultraGridSchemaError.DisplayLayout.Bands[0].Columns)
            {
                csItem = new ColumnSettingForSaveItem();
                csForSave_.Items.Add(csItem);

                csItem.Key = tabName_ + "-" + col.Key;
                csItem.SortType = col.SortIndicator;
                csItem.Width = col.Width;
            }
        }

        /// <summary>
        /// columnKey_ is the bare column key without the tab prefix. Unknown keys are ignored, and
        /// a width of 0 or less keeps the current width while the sort indicator is still applied.
        /// </summary>
        public void GridSettingLoad(ColumnSettingForSaveItem csItem_, string columnKey_)
        {
            int colidx = this.ultraGridSchemaError.DisplayLayout.Bands[0].Columns.IndexOf(columnKey_);
            if (colidx < 0) return;

            var col = this.ultraGridSchemaError.DisplayLayout.Bands[0].Columns[colidx];
            col.SortIndicator = csItem_.SortType;
            if (csItem_.Width > 0) col.Width = csItem_.Width;
        }

        /// <summary>
        /// Acts on the first selected row rather than the clicked cell's row, and makes it active.
        /// VIEWIDX and C2 are converted to int, and the other cells are read as strings.
        /// </summary>
        private void ultraGridSchemaError_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            if ((this.ultraGridSchemaError.Selected.Rows == null)
            || (this.ultraGridSchemaError.Selected.Rows.Count <= 0))
                return;

            var row = this.ultraGridSchemaError.Selected.Rows[0];
            this.ultraGridSchemaError.ActiveRow = row;

            if (this.TyohyoOpen != null)
            {
                this.TyohyoOpen(row.Cells["ID"].Value.ToString(), row.Cells["KUBUN"].Value.ToString(),
                    row.Cells["IDName"].Value.ToString(),
                    row.Cells["FIELDNO"].Value.ToString(), Convert.ToInt32(row.Cells["VIEWIDX"].Value),
                    row.Cells["Row"].Value, Convert.ToInt32(row.Cells["C2"].Value));
            }

        }

        /// <summary>
        /// The grid is read-only with fixed column order. Multi-line cells with AutoFree row sizing
        /// let joined Message text show on several lines.
        /// </summary>
        private void ultraGridSchemaError_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            this.ultraGridSchemaError.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;

            this.ultraGridSchemaError.DisplayLayout.Override.AllowColMoving = AllowColMoving.NotAllowed;
            this.ultraGridSchemaError.DisplayLayout.Override.AllowColSwapping = AllowColSwapping.NotAllowed;
            this.ultraGridSchemaError.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridSchemaError.DisplayLayout.Override.CellAppearance.BorderColor = Color.Black;
            this.ultraGridSchemaError.DisplayLayout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;

            this.ultraGridSchemaError.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.None;
            this.ultraGridSchemaError.DisplayLayout.Override.FilterOperatorDropDownItems = Infragistics.Win.UltraWinGrid.FilterOperatorDropDownItems.Default;
            this.ultraGridSchemaError.DisplayLayout.Override.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;

            this.ultraGridSchemaError.DisplayLayout.Override.RowAlternateAppearance.BackColor = Color.Cornsilk;
            this.ultraGridSchemaError.DisplayLayout.Override.RowAppearance.BorderColor = Color.Black;
            this.ultraGridSchemaError.DisplayLayout.Override.RowSizing = RowSizing.AutoFree;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. The nine grid columns match the nine data columns by key, and the first
        /// six are hidden. Row is typed object so it can hold a DataRow, and C2 is typed int.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            UltraGridBand ultraGridBand1 = new UltraGridBand("Band 0", -1);
            UltraGridColumn ultraGridColumn1 = new UltraGridColumn("ID");
            UltraGridColumn ultraGridColumn2 = new UltraGridColumn("KUBUN");
            UltraGridColumn ultraGridColumn3 = new UltraGridColumn("FIELDNO");
            UltraGridColumn ultraGridColumn4 = new UltraGridColumn("VIEWIDX");
            UltraGridColumn ultraGridColumn5 = new UltraGridColumn("Row");
            UltraGridColumn ultraGridColumn6 = new UltraGridColumn("C2");
            UltraGridColumn ultraGridColumn7 = new UltraGridColumn("IDName");
            UltraGridColumn ultraGridColumn8 = new UltraGridColumn("Mei");
            UltraGridColumn ultraGridColumn9 = new UltraGridColumn("Message", -1, null, 0, SortIndicator.None, false);
            UltraDataColumn ultraDataColumn1 = new UltraDataColumn("ID");
            UltraDataColumn ultraDataColumn2 = new UltraDataColumn("KUBUN");
            UltraDataColumn ultraDataColumn3 = new UltraDataColumn("FIELDNO");
            UltraDataColumn ultraDataColumn4 = new UltraDataColumn("VIEWIDX");
            UltraDataColumn ultraDataColumn5 = new UltraDataColumn("Row");
            UltraDataColumn ultraDataColumn6 = new UltraDataColumn("C2");
            UltraDataColumn ultraDataColumn7 = new UltraDataColumn("IDName");
            UltraDataColumn ultraDataColumn8 = new UltraDataColumn("Mei");
            UltraDataColumn ultraDataColumn9 = new UltraDataColumn("Message");
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            this.ultraGridSchemaError = new HandUltraGrid();
            this.ultraDataSource1 = new UltraDataSource(this.components);
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.ultraGridSchemaError)).BeginInit();
            ((ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGridSchemaError
            // 
            this.ultraGridSchemaError.DataSource = this.ultraDataSource1;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Hidden = true;
            ultraGridColumn5.Header.VisiblePosition = 5;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn6.Header.VisiblePosition = 4;
            ultraGridColumn6.Hidden = true;
            ultraGridColumn7.Header.Caption = "帳票メニュー";
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn7.Width = 145;
            ultraGridColumn8.Header.Caption = "項目名";
            ultraGridColumn8.Header.VisiblePosition = 7;
            ultraGridColumn8.Width = 145;
            ultraGridColumn9.Header.Caption = "エラー詳細";
            ultraGridColumn9.Header.VisiblePosition = 8;
            ultraGridColumn9.Width = 300;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9});
            this.ultraGridSchemaError.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ultraGridSchemaError.Dock = DockStyle.Fill;
            this.ultraGridSchemaError.Font = new Font("メイリオ", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.ultraGridSchemaError.Location = new Point(0, 0);
            this.ultraGridSchemaError.Name = "ultraGridSchemaError";
            this.ultraGridSchemaError.Size = new Size(766, 300);
            this.ultraGridSchemaError.TabIndex = 2;
            this.ultraGridSchemaError.InitializeLayout += new InitializeLayoutEventHandler(this.ultraGridSchemaError_InitializeLayout);
            this.ultraGridSchemaError.DoubleClickCell += new DoubleClickCellEventHandler(this.ultraGridSchemaError_DoubleClickCell);
            // 
            // ultraDataSource1
            // 
            ultraDataColumn5.DataType = typeof(object);
            ultraDataColumn6.DataType = typeof(int);
            this.ultraDataSource1.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5,
            ultraDataColumn6,
            ultraDataColumn7,
            ultraDataColumn8,
            ultraDataColumn9});
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewTextBoxColumn1.HeaderText = "ID";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Visible = false;
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewTextBoxColumn2.HeaderText = "FIELDNO";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Visible = false;
            // 
            // dataGridViewTextBoxColumn3
            // 
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTextBoxColumn3.HeaderText = "VIEWIDX";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Visible = false;
            // 
            // dataGridViewTextBoxColumn4
            // 
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewTextBoxColumn4.HeaderText = "帳票名";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.Visible = false;
            this.dataGridViewTextBoxColumn4.Width = 200;
            // 
            // dataGridViewTextBoxColumn5
            // 
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.WrapMode = DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn5.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewTextBoxColumn5.HeaderText = "氏名";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Visible = false;
            this.dataGridViewTextBoxColumn5.Width = 250;
            // 
            // dataGridViewTextBoxColumn6
            // 
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.WrapMode = DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn6.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewTextBoxColumn6.HeaderText = "都道府県";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.Visible = false;
            this.dataGridViewTextBoxColumn6.Width = 200;
            // 
            // dataGridViewTextBoxColumn7
            // 
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.WrapMode = DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn7.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewTextBoxColumn7.HeaderText = "項目名";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.Width = 150;
            // 
            // dataGridViewTextBoxColumn8
            // 
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.WrapMode = DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn8.DefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridViewTextBoxColumn8.HeaderText = "エラー詳細";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.Width = 300;
            // 
            // UCErrorList_Genka
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.ultraGridSchemaError);
            this.Name = "UCErrorList_Genka";
            this.Size = new Size(766, 300);
            ((ISupportInitialize)(this.ultraGridSchemaError)).EndInit();
            ((ISupportInitialize)(this.ultraDataSource1)).EndInit();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// 種類
    /// </summary>
    public enum Categorys
    {
        なし,
        日付,
        郵便番号,
        電話番号,
        グループ,
        グループ1,
    }

    /// <summary>
    /// 対象
    /// </summary>
    public enum STargets
    {
        なし,
        国税,
        地方税,
        両方,
    }
}
