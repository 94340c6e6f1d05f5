/*
 * Shows schema-check errors in an Infragistics grid bound to an in-memory UltraDataSource, one row
 * per error. The host adds rows through SetErrorList, which copies the error's identifiers and
 * messages and, depending on the table name of the error's source DataRow, fills hidden key
 * columns and visible display columns, calling host-supplied delegates to look up names and
 * numbers for some tables. Double-clicking a cell passes the selected row's hidden keys back to
 * the host through TyohyoOpen. The constructor hides or renames columns per tab key, and
 * CSVExport, the settings methods and the sort methods all work on the same band 0 columns, so
 * column keys must match between InitializeComponent, SetErrorList and those methods.
 */
namespace Hand.Fendevio.SchemaCheck
{
    using Hand.Fendevio.Lambda;
    using Hand.Fendevio.FendevioCommon2;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinDataSource;
    using Infragistics.Win.UltraWinGrid;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.Remoting.Messaging;
    using System.Text;
    using System.Windows.Forms;
    using System.Data;

    public class UCErrorList_Sozok : UserControl
    {
        /// <summary>
        /// Host callback, invoked on double-click only when it has been assigned.
        /// </summary>
        public InvokeTyohyoOpen TyohyoOpen;
        public InvokeSetCellValue SetCellValue;
        /// <summary>
        /// Called without a null check by SetErrorList for some source tables, so the host must
        /// assign it before adding those errors; otherwise the call throws and the catch in
        /// SetErrorList takes over.
        /// </summary>
        public InvokeGetName onGetName;
        /// <summary>
        /// Shares the InvokeGetName signature with onGetName but is called with a different key
        /// column, and is also called without a null check.
        /// </summary>
        public InvokeGetName onGetTName;
        /// <summary>
        /// Called without a null check by SetErrorList for some source tables.
        /// </summary>
        public InvokeGetNo onGetNo;
        private IContainer components;
        /// <summary>
        /// Protected, so derived controls can reach the grid directly.
        /// </summary>
        protected HandUltraGrid ultraGridSchemaError;
        private UltraDataSource ultraDataSource1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;

        public UCErrorList_Sozok(string TabKey_)
        {
            this.InitializeComponent();
            this.Dock = DockStyle.Fill;
            // No is typed int in the data source, so the default ascending sort on it is numeric
            // rather than textual.
            ultraGridSchemaError.DisplayLayout.Bands[0].Columns["No"].SortIndicator = SortIndicator.Ascending;
            // Any tab key not listed leaves every designer-visible column shown. For example,
            // "HYOKA" renames the No header and hides Name, TName and TyoName, while Address stays
            // visible.
            switch (TabKey_)
            {
                case "JYUZO":
                    this.ultraGridSchemaError.DisplayLayout.Bands[0].Columns["Address"].Hidden = true;
                    this.ultraGridSchemaError.DisplayLayout.Bands[0].Columns["TyoName"].Hidden = true;
                    break;
                case "ZEIRI":
                    this.ultraGridSchemaError.DisplayLayout.Bands[0].Columns["Address"].Hidden = true;
                    this.ultraGridSchemaError.DisplayLayout.Bands[0].Columns["TName"].Hidden = true;
                    this.ultraGridSchemaError.DisplayLayout.Bands[0].Columns["TyoName"].Hidden = true;
                    break;
                case "HYOKA":
                    this.ultraGridSchemaError.DisplayLayout.Bands[0].Columns["No"].Header.Caption = "評価№";
                    this.ultraGridSchemaError.DisplayLayout.Bands[0].Columns["Name"].Hidden = true;
                    this.ultraGridSchemaError.DisplayLayout.Bands[0].Columns["TName"].Hidden = true;
                    this.ultraGridSchemaError.DisplayLayout.Bands[0].Columns["TyoName"].Hidden = true;
                    break;
                case "ZOUYO":
                    this.ultraGridSchemaError.DisplayLayout.Bands[0].Columns["Address"].Hidden = true;
                    break;
            }
        }

        /// <summary>
        /// Appends this grid's rows to a shared builder as quoted CSV, with a header line first and
        /// the tab name as a leading column on every line. With no rows, or with every column
        /// hidden, nothing is appended, not even the header.
        /// </summary>
        public void CSVExport(string tabName_, StringBuilder str_)
        {
            if (this.ultraGridSchemaError.Rows.Count > 0)
            {
                string str = "";
                bool flag = false;
                // Scans only until it finds a visible column, so the header is written only when
                // at least one column will be output.
                foreach (UltraGridColumn column in ultraGridSchemaError.DisplayLayout.Bands[0].Columns)
                {
                    if (!column.Hidden)
                    {
                        flag = true;
                        break;
                    }
                }
                if (flag)
                {
                    str = "";
                    foreach (UltraGridColumn column in ultraGridSchemaError.DisplayLayout.Bands[0].Columns)
                    {
                        if (!column.Hidden)
                        {
                            // Captions are wrapped in double quotes and joined with commas in the
                            // order of the band's column collection.
                            str = str + (str != "" ? "," : "") + "\"" + column.Header.Caption + "\"";
                        }
                    }
                    // The extra leading header column lines up with the tab name that each data
                    // line gets in front of its values.
                    str = "\"種別\"," + str;
                    str_.AppendLine(str);
                    foreach (UltraGridRow row in ultraGridSchemaError.Rows)
                    {
                        str = "";
                        foreach (UltraGridColumn column in ultraGridSchemaError.DisplayLayout.Bands[0].Columns)
                        {
                            if (!column.Hidden)
                            {
                                // Values are quoted exactly as ToString returns them. A message
                                // joined with newlines stays inside one quoted field. For example,
                                // with visible No and Message and tabName_ "T", a row with No 5
                                // and message "m" produces "T","5","m".
                                str = str + (str != "" ? "," : "") + "\"" + row.Cells[column].Value.ToString() + "\"";
                            }
                        }
                        str = "\"" + tabName_ + "\"," + str;
                        str_.AppendLine(str);
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        public void ErrorClear()
        {
            this.ultraDataSource1.Rows.Clear();
        }

        /// <summary>
        /// Applies one saved setting to the column whose key is columnKey_. An unknown key makes
        /// IndexOf return -1, and the setting is ignored.
        /// </summary>
        public void GridSettingLoad(ColumnSettingForSaveItem csItem_, string columnKey_)
        {
            int index = this.ultraGridSchemaError.DisplayLayout.Bands[0].Columns.IndexOf(columnKey_);
            if (index >= 0)
            {
                UltraGridColumn column = this.ultraGridSchemaError.DisplayLayout.Bands[0].Columns[index];
                column.SortIndicator = csItem_.SortType;
                // A width of zero or less keeps the designer width, while the saved sort indicator
                // is applied in every case.
                if (csItem_.Width > 0)
                {
                    column.Width = csItem_.Width;
                }
            }
        }

        /// <summary>
        /// Adds one item per band column, hidden ones included, to the caller's collection. Nothing
        /// here removes earlier items, so calling it twice for the same tab adds duplicate keys.
        /// </summary>
        public void GridSettingSave(ColumnSettingForSave csForSave_, string tabName_)
        {
            ColumnSettingForSaveItem item;
            foreach (UltraGridColumn column in ultraGridSchemaError.DisplayLayout.Bands[0].Columns)
            {
                item = new ColumnSettingForSaveItem();
                csForSave_.Items.Add(item);
                // Keys are prefixed with the tab name, so several error lists can share one
                // settings collection. For example, tab "ZEIRI" and column No give "ZEIRI-No".
                item.Key = tabName_ + "-" + column.Key;
                item.SortType = column.SortIndicator;
                item.Width = column.Width;
            }
        }

        /// <summary>
        /// Clears the sort indicator on every band 0 column. The empty catch swallows any
        /// exception, so a failure part-way leaves the columns before it already cleared.
        /// </summary>
        public void GridSettingSortClear()
        {
            try
            {
                for (int i = 0; i < this.ultraGridSchemaError.DisplayLayout.Bands[0].Columns.Count; i++)
                {
                    this.ultraGridSchemaError.DisplayLayout.Bands[0].Columns[i].SortIndicator = SortIndicator.None;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes each column's non-None sort indicator back onto the same column. Columns set to
        /// None are skipped, and any exception is swallowed.
        /// </summary>
        public void GridSettingSortExec()
        {
            try
            {
                for (int i = 0; i < this.ultraGridSchemaError.DisplayLayout.Bands[0].Columns.Count; i++)
                {
                    if (this.ultraGridSchemaError.DisplayLayout.Bands[0].Columns[i].SortIndicator != SortIndicator.None)
                    {
                        this.ultraGridSchemaError.DisplayLayout.Bands[0].Columns[i].SortIndicator = this.ultraGridSchemaError.DisplayLayout.Bands[0].Columns[i].SortIndicator;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Grid columns and data source columns are created with the same keys, which is how the
        /// grid binds them. ID through SortNum are hidden and carry the keys that double-click
        /// passes on. DairiSort, Key1, Key2, SortNum and No are typed int, which is why
        /// SetErrorList writes 0 into them rather than empty strings.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            UltraGridBand band = new UltraGridBand("Band 0", -1);
            UltraGridColumn column = new UltraGridColumn("ID");
            UltraGridColumn column2 = new UltraGridColumn("KUBUN");
            UltraGridColumn column3 = new UltraGridColumn("FIELDNO");
            UltraGridColumn column4 = new UltraGridColumn("VIEWIDX");
            UltraGridColumn column5 = new UltraGridColumn("DairiSort");
            UltraGridColumn column6 = new UltraGridColumn("Key1");
            UltraGridColumn column7 = new UltraGridColumn("Key2");
            UltraGridColumn column8 = new UltraGridColumn("SortNum");
            UltraGridColumn column9 = new UltraGridColumn("IDName");
            UltraGridColumn column10 = new UltraGridColumn("No");
            UltraGridColumn column11 = new UltraGridColumn("Name");
            UltraGridColumn column12 = new UltraGridColumn("Address");
            UltraGridColumn column13 = new UltraGridColumn("TyoName");
            UltraGridColumn column14 = new UltraGridColumn("TName");
            UltraGridColumn column15 = new UltraGridColumn("Mei");
            UltraGridColumn column16 = new UltraGridColumn("Message");
            UltraDataColumn column17 = new UltraDataColumn("ID");
            UltraDataColumn column18 = new UltraDataColumn("KUBUN");
            UltraDataColumn column19 = new UltraDataColumn("FIELDNO");
            UltraDataColumn column20 = new UltraDataColumn("VIEWIDX");
            UltraDataColumn column21 = new UltraDataColumn("DairiSort");
            UltraDataColumn column22 = new UltraDataColumn("Key1");
            UltraDataColumn column23 = new UltraDataColumn("Key2");
            UltraDataColumn column24 = new UltraDataColumn("SortNum");
            UltraDataColumn column25 = new UltraDataColumn("IDName");
            UltraDataColumn column26 = new UltraDataColumn("No");
            UltraDataColumn column27 = new UltraDataColumn("Name");
            UltraDataColumn column28 = new UltraDataColumn("Address");
            UltraDataColumn column29 = new UltraDataColumn("TyoName");
            UltraDataColumn column30 = new UltraDataColumn("TName");
            UltraDataColumn column31 = new UltraDataColumn("Mei");
            UltraDataColumn column32 = new UltraDataColumn("Message");
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            DataGridViewCellStyle style3 = new DataGridViewCellStyle();
            DataGridViewCellStyle style4 = new DataGridViewCellStyle();
            DataGridViewCellStyle style5 = new DataGridViewCellStyle();
            DataGridViewCellStyle style6 = new DataGridViewCellStyle();
            DataGridViewCellStyle style7 = new DataGridViewCellStyle();
            DataGridViewCellStyle style8 = new DataGridViewCellStyle();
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
            ((ISupportInitialize)this.ultraGridSchemaError).BeginInit();
            ((ISupportInitialize)this.ultraDataSource1).BeginInit();
            base.SuspendLayout();
            this.ultraGridSchemaError.DataSource = this.ultraDataSource1;
            column.Header.VisiblePosition = 0;
            column.Hidden = true;
            column2.Header.VisiblePosition = 1;
            column2.Hidden = true;
            column3.Header.VisiblePosition = 2;
            column3.Hidden = true;
            column4.Header.VisiblePosition = 3;
            column4.Hidden = true;
            column5.Header.VisiblePosition = 5;
            column5.Hidden = true;
            column6.Header.VisiblePosition = 4;
            column6.Hidden = true;
            column7.Header.VisiblePosition = 6;
            column7.Hidden = true;
            column8.Header.VisiblePosition = 7;
            column8.Hidden = true;
            column9.Header.Caption = "帳票名";
            column9.Header.VisiblePosition = 8;
            column9.Width = 0x91;
            column10.Header.Caption = "贈与№";
            column10.Header.VisiblePosition = 9;
            column11.Header.Caption = "受贈者氏名";
            column11.Header.VisiblePosition = 10;
            column12.Header.Caption = "所在地番";
            column12.Header.VisiblePosition = 11;
            column13.Header.Caption = "帳票";
            column13.Header.VisiblePosition = 12;
            column14.Header.Caption = "特定贈与者氏名";
            column14.Header.VisiblePosition = 13;
            column15.Header.Caption = "項目名";
            column15.Header.VisiblePosition = 14;
            column15.Width = 0x91;
            column16.Header.Caption = "エラー詳細";
            column16.Header.VisiblePosition = 15;
            column16.Width = 300;
            band.Columns.AddRange(new object[] { column, column2, column3, column4, column5, column6, column7, column8, column9, column10, column11, column12, column13, column14, column15, column16 });
            this.ultraGridSchemaError.DisplayLayout.BandsSerializer.Add(band);
            this.ultraGridSchemaError.Dock = DockStyle.Fill;
            this.ultraGridSchemaError.Font = new Font("メイリオ", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.ultraGridSchemaError.Location = new Point(0, 0);
            this.ultraGridSchemaError.Name = "ultraGridSchemaError";
            this.ultraGridSchemaError.Size = new Size(0x2fe, 300);
            this.ultraGridSchemaError.TabIndex = 3;
            this.ultraGridSchemaError.InitializeLayout += new InitializeLayoutEventHandler(this.ultraGridSchemaError_InitializeLayout);
            this.ultraGridSchemaError.DoubleClickCell += new DoubleClickCellEventHandler(this.ultraGridSchemaError_DoubleClickCell);
            column21.DataType = typeof(int);
            column22.DataType = typeof(int);
            column23.DataType = typeof(int);
            column24.DataType = typeof(int);
            column26.DataType = typeof(int);
            this.ultraDataSource1.Band.Columns.AddRange(new object[] { column17, column18, column19, column20, column21, column22, column23, column24, column25, column26, column27, column28, column29, column30, column31, column32 });
            style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style.WrapMode = DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = style;
            this.dataGridViewTextBoxColumn1.HeaderText = "ID";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Visible = false;
            style2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style2.WrapMode = DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = style2;
            this.dataGridViewTextBoxColumn2.HeaderText = "FIELDNO";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Visible = false;
            style3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style3.WrapMode = DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = style3;
            this.dataGridViewTextBoxColumn3.HeaderText = "VIEWIDX";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Visible = false;
            style4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style4.WrapMode = DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn4.DefaultCellStyle = style4;
            this.dataGridViewTextBoxColumn4.HeaderText = "帳票名";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.Visible = false;
            this.dataGridViewTextBoxColumn4.Width = 200;
            style5.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style5.WrapMode = DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn5.DefaultCellStyle = style5;
            this.dataGridViewTextBoxColumn5.HeaderText = "氏名";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Visible = false;
            this.dataGridViewTextBoxColumn5.Width = 250;
            style6.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style6.WrapMode = DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn6.DefaultCellStyle = style6;
            this.dataGridViewTextBoxColumn6.HeaderText = "都道府県";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.Visible = false;
            this.dataGridViewTextBoxColumn6.Width = 200;
            style7.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style7.WrapMode = DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn7.DefaultCellStyle = style7;
            this.dataGridViewTextBoxColumn7.HeaderText = "項目名";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.Width = 150;
            style8.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style8.WrapMode = DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn8.DefaultCellStyle = style8;
            this.dataGridViewTextBoxColumn8.HeaderText = "エラー詳細";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.Width = 300;
            base.AutoScaleDimensions = new SizeF(7f, 18f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.ultraGridSchemaError);
            this.Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            base.Margin = new Padding(3, 4, 3, 4);
            base.Name = "UCErrorList_Sozok";
            base.Size = new Size(0x2fe, 300);
            ((ISupportInitialize)this.ultraGridSchemaError).EndInit();
            ((ISupportInitialize)this.ultraDataSource1).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Uses the first selected row rather than the clicked cell, so nothing happens when the
        /// selection is empty.
        /// </summary>
        private void ultraGridSchemaError_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            if ((this.ultraGridSchemaError.Selected.Rows != null) && (this.ultraGridSchemaError.Selected.Rows.Count > 0))
            {
                UltraGridRow row = this.ultraGridSchemaError.Selected.Rows[0];
                // Makes the row being opened the active row.
                this.ultraGridSchemaError.ActiveRow = row;
                if (this.TyohyoOpen != null)
                {
                    // The four numeric keys go through Convert.ToInt32, which is why SetErrorList
                    // makes sure they hold a number rather than DBNull.
                    this.TyohyoOpen(row.Cells["ID"].Value.ToString(), row.Cells["KUBUN"].Value.ToString(), row.Cells["IDName"].Value.ToString(), row.Cells["FIELDNO"].Value.ToString(), Convert.ToInt32(row.Cells["VIEWIDX"].Value), Convert.ToInt32(row.Cells["key1"].Value), Convert.ToInt32(row.Cells["key2"].Value), Convert.ToInt32(row.Cells["SortNum"].Value));
                }
            }
        }

        /// <summary>
        /// Runs when the grid lays out its bound data and sets the band-wide behaviour.
        /// </summary>
        private void ultraGridSchemaError_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            this.ultraGridSchemaError.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            this.ultraGridSchemaError.DisplayLayout.Override.AllowColMoving = AllowColMoving.NotAllowed;
            this.ultraGridSchemaError.DisplayLayout.Override.AllowColSwapping = AllowColSwapping.NotAllowed;
            // Together with the two lines above, this locks column order and cell values, so users
            // can only resize, sort and filter.
            this.ultraGridSchemaError.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
            this.ultraGridSchemaError.DisplayLayout.Override.CellAppearance.BorderColor = Color.Black;
            // Multi-line cells with RowSizing.AutoFree, set below, let messages joined with
            // newlines show in full on taller rows.
            this.ultraGridSchemaError.DisplayLayout.Override.CellMultiLine = DefaultableBoolean.True;
            this.ultraGridSchemaError.DisplayLayout.Override.FilterOperandStyle = FilterOperandStyle.Combo;
            this.ultraGridSchemaError.DisplayLayout.Override.FilterOperatorDropDownItems = FilterOperatorDropDownItems.None;
            this.ultraGridSchemaError.DisplayLayout.Override.FilterOperatorLocation = FilterOperatorLocation.WithOperand;
            this.ultraGridSchemaError.DisplayLayout.Override.RowAlternateAppearance.BackColor = Color.Cornsilk;
            this.ultraGridSchemaError.DisplayLayout.Override.RowAppearance.BorderColor = Color.Black;
            this.ultraGridSchemaError.DisplayLayout.Override.RowSizing = RowSizing.AutoFree;
        }

        /// <summary>
        /// Adds exactly one grid row per call. Rows are never merged, so reporting the same error
        /// twice shows it twice.
        /// </summary>
        public void SetErrorList(SchemaErrorClass _error)
        {
            // The row is added before the try, so if any assignment below throws, the row stays
            // in the list with its message, and the catch sets the keys not yet filled to zero,
            // as for an error with no source record, so double-click still passes integers.
            UltraDataRow row = this.ultraDataSource1.Rows.Add();
            try
            {
                row["ID"] = _error.ID;
                row["KUBUN"] = _error.Kubun;
                row["FIELDNO"] = _error.FieldNo;
                // Shortens one specific IDMei value for display. All other values are copied as
                // they are.
                row["IDName"] = (_error.IDMei == "受贈者情報（贈与税）") ? "受贈者情報" : _error.IDMei;
                row["Mei"] = _error.Mei;
                // The first message goes in without a separator because the cell is still empty,
                // and each later one is preceded by a newline. For example, messages "a" and "b"
                // become "a", a newline, then "b".
                foreach (string str in _error.Message)
                {
                    if (row["Message"].ToString() != "")
                    {
                        row["Message"] = row["Message"] + Environment.NewLine;
                    }
                    row["Message"] = row["Message"] + str;
                }
                // Without a source row, the else branch zeroes the keys and blanks the display
                // columns.
                if (_error.DataRow != null)
                {
                    // VIEWIDX comes from the source row for every table, but the default case
                    // below overwrites it with 0.
                    row["VIEWIDX"] = _error.DataRow["VIEWIDX"];
                    string tableName = _error.DataRow.Table.TableName;
                    switch (tableName)
                    {
                        case "KZYUZO1":
                            row["Key1"] = _error.DataRow["C2"];
                            row["Key2"] = 0;
                            row["SortNum"] = 0;
                            row["No"] = _error.DataRow["C1"];
                            row["Name"] = _error.DataRow["C17"];
                            row["TName"] = string.Empty;
                            row["TyoName"] = string.Empty;
                            row["Address"] = string.Empty;
                            break;
                        case "KTOKUT1":
                            row["Key1"] = _error.DataRow["C3"];
                            row["Key2"] = _error.DataRow["C2"];
                            row["SortNum"] = _error.DataRow["C4"];
                            row["No"] = _error.DataRow["C1"];
                            // C3 is cast straight to int, and onGetName must be assigned. If
                            // either fails, the catch below zeroes the keys not yet set.
                            row["Name"] = this.onGetName((int) _error.DataRow["C3"]);
                            row["TName"] = _error.DataRow["C11"];
                            row["TyoName"] = string.Empty;
                            row["Address"] = string.Empty;
                            break;
                        case "KZDIRZ1":
                        case "KZTPZ11":
                        case "KZTPZ21":
                            // Gives the three tables a fixed order value: KZDIRZ1 is 1, KZTPZ11 is
                            // 2 and KZTPZ21 is 3.
                            row["DairiSort"] = (_error.DataRow.Table.TableName == "KZDIRZ1") ? 1 : ((_error.DataRow.Table.TableName == "KZTPZ11") ? 2 : 3);
                            row["Key1"] = _error.DataRow["C2"];
                            row["Key2"] = 0;
                            row["SortNum"] = 0;
                            row["No"] = _error.DataRow["C1"];
                            row["Name"] = _error.DataRow["C3"];
                            row["TName"] = string.Empty;
                            row["TyoName"] = string.Empty;
                            row["Address"] = string.Empty;
                            break;
                        // For this table the visible number comes from C10 and the key from C1,
                        // the reverse of most other cases.
                        case "HTOTI11":
                            row["Key1"] = _error.DataRow["C1"];
                            row["Key2"] = 0;
                            row["SortNum"] = 0;
                            row["No"] = _error.DataRow["C10"];
                            row["Name"] = string.Empty;
                            row["TName"] = string.Empty;
                            row["TyoName"] = string.Empty;
                            // Both cells are cast to string, so a DBNull in either throws. The
                            // keys are already set by then, so only Address and the Refresh call
                            // are lost.
                            row["Address"] = ((string) _error.DataRow["C15"]) + ((string) _error.DataRow["C16"]);
                            break;
                        case "KSA0111":
                        case "KSA0301":
                        case "TEA0651":
                            // For the three cases that reach this line, KSA0111 gives 1, KSA0301
                            // gives 3 and TEA0651 gives 4.
                            row["DairiSort"] = (_error.DataRow.Table.TableName == "KSA0111") ? 1 : ((_error.DataRow.Table.TableName == "KSA0201") ? 2 : ((_error.DataRow.Table.TableName == "KSA0301") ? 3 : 4));
                            row["Key1"] = _error.DataRow["C2"];
                            row["Key2"] = 0;
                            row["SortNum"] = 0;
                            row["No"] = _error.DataRow["C1"];
                            row["Name"] = _error.DataRow["C17"];
                            row["TName"] = string.Empty;
                            // The sheet label is chosen by the same table name, and TEA0651 falls
                            // through to the last label.
                            row["TyoName"] = _error.DataRow.Table.TableName == "KSA0111" ? "第一表の二" : (_error.DataRow.Table.TableName == "KSA0301" ? "第三表" : "送信票");
                            row["Address"] = string.Empty;
                            break;
                        // DairiSort 2 places this table between KSA0111 (1) and KSA0301 (3).
                        // Unlike KSA0111, its Key2 comes from C3 and its TName from C11.
                        case "KSA0201":
                            row["DairiSort"] = 2;
                            row["Key1"] = _error.DataRow["C2"];
                            row["Key2"] = _error.DataRow["C3"];
                            row["SortNum"] = 0;
                            row["No"] = _error.DataRow["C1"];
                            row["Name"] = _error.DataRow["C7"];
                            row["TName"] = _error.DataRow["C11"];
                            row["TyoName"] = "第二表";
                            break;
                        // No and Name come from the host callbacks keyed by C2, not from this
                        // row's own cells.
                        case "KSA0102":
                        case "KSA0103":
                            row["Key1"] = _error.DataRow["C2"];
                            row["Key2"] = 0;
                            row["SortNum"] = _error.DataRow["C5"];
                            row["No"] = this.onGetNo((int) _error.DataRow["C2"]);
                            row["Name"] = this.onGetName((int) _error.DataRow["C2"]);
                            row["TName"] = string.Empty;
                            row["TyoName"] = "第一表";
                            row["Address"] = string.Empty;
                            break;
                        case "KSA0202":
                            row["Key1"] = _error.DataRow["C2"];
                            row["Key2"] = _error.DataRow["C3"];
                            row["SortNum"] = _error.DataRow["C5"];
                            // onGetNo, onGetName and onGetTName must all be assigned for this
                            // table, and C2 and C3 must hold int values for the casts to succeed.
                            row["No"] = this.onGetNo((int) _error.DataRow["C2"]);
                            row["Name"] = this.onGetName((int) _error.DataRow["C2"]);
                            row["TName"] = this.onGetTName((int) _error.DataRow["C3"]);
                            row["TyoName"] = "第二表";
                            row["Address"] = string.Empty;
                            break;
                        // Same lookups as KSA0202, but SortNum comes from C4 and no sheet label is
                        // set.
                        case "KSB0101":
                            row["Key1"] = _error.DataRow["C2"];
                            row["Key2"] = _error.DataRow["C3"];
                            row["SortNum"] = _error.DataRow["C4"];
                            row["No"] = this.onGetNo((int) _error.DataRow["C2"]);
                            row["Name"] = this.onGetName((int) _error.DataRow["C2"]);
                            row["TName"] = this.onGetTName((int) _error.DataRow["C3"]);
                            row["TyoName"] = string.Empty;
                            row["Address"] = string.Empty;
                            break;
                        // An unknown table is treated like an error with no source row, including
                        // resetting VIEWIDX to 0.
                        default:
                            row["VIEWIDX"] = 0;
                            row["Key1"] = 0;
                            row["Key2"] = 0;
                            row["SortNum"] = 0;
                            row["No"] = 0;
                            row["Name"] = string.Empty;
                            row["TName"] = string.Empty;
                            row["TyoName"] = string.Empty;
                            row["Address"] = string.Empty;
                            break;
                    }
                }
                else
                {
                    // Zero keys make a double-click on such a row still pass valid integers to the
                    // host.
                    row["VIEWIDX"] = 0;
                    row["Key1"] = 0;
                    row["Key2"] = 0;
                    row["SortNum"] = 0;
                    row["No"] = 0;
                    row["Name"] = string.Empty;
                    row["TName"] = string.Empty;
                    row["TyoName"] = string.Empty;
                    row["Address"] = string.Empty;
                }
                // Skipped whenever an exception jumps to the catch.
                this.ultraGridSchemaError.Refresh();
            }
            catch
            {
                // Only the four keys that double-click converts are repaired, while No, DairiSort
                // and the text columns may stay empty.
                foreach (string key in new string[] { "VIEWIDX", "Key1", "Key2", "SortNum" })
                {
                    if (row[key] == DBNull.Value)
                    {
                        row[key] = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Used for both onGetName and onGetTName.
        /// </summary>
        public delegate string InvokeGetName(int Key_);

        public delegate int InvokeGetNo(int Key_);

        public delegate string InvokeSetCellValue(string columnName_, string ID_, DataRow dr_);

        /// <summary>
        /// Receives the row's ID, KUBUN, IDName and FIELDNO as strings, then VIEWIDX, Key1, Key2
        /// and SortNum as integers, in that order.
        /// </summary>
        public delegate void InvokeTyohyoOpen(string ID_, string kubun_, string text_, string fieldNo_, int Viewidx_, int key1_, int key2_, int SortNum_);
    }
}
