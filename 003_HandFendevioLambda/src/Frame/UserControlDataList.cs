/*
 * Lists data files in a grid backed by a DataTable named DATLST, with one row per file. SetData
 * turns each FendevioData into a row marked as this system's data. Reload fills from the current
 * folder and then adds every other file there as a row of the other system, while SetFiles reads
 * an explicit file list. The grid shows a DataView of the table whose RowFilter follows the system
 * filter combo, and ColumnOption shows or hides the check and corporate-kind columns by rerunning
 * ColumnSet on each change. CheckedFiles, SelectedFile and the DataDoubleClick event report the
 * user's choice to forms such as FormSearch.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// データファイルの一覧（フォルダのファイル、または指定したファイル）。表 DATLST に１ファイル１行を持つ。
    /// </summary>
    public class UserControlDataList : UserControl
    {
        #region 定数

        /// <summary>
        /// このシステムのデータでないファイルのシステム名
        /// </summary>
        public const string OtherSystem = "その他";

        /// <summary>
        /// このシステムのデータのシステム名
        /// </summary>
        public const string OwnSystem = "法人税";

        #endregion

        #region 内部クラス

        /// <summary>
        /// 使うかどうかを切り替えられる列
        /// </summary>
        public class ColumnOption
        {
            /// <summary>
            /// The list whose ColumnSet reruns whenever IsUse changes.
            /// </summary>
            private readonly UserControlDataList owner;
            private bool isUse;

            internal ColumnOption(UserControlDataList owner_, string columnName_)
            {
                this.owner = owner_;
                this.ColumnName = columnName_;
            }

            /// <summary>列名（表 DATLST）</summary>
            public string ColumnName { get; private set; }

            /// <summary>列を表示するか</summary>
            public bool IsUse
            {
                get { return this.isUse; }
                set
                {
                    // Showing or hiding takes effect immediately through ColumnSet. IsUse starts
                    // false, so the column stays hidden until it is set.
                    this.isUse = value;
                    this.owner.ColumnSet();
                }
            }
        }

        /// <summary>
        /// システムの絞り込み条件ひとつ
        /// </summary>
        public class FilterItem
        {
            internal FilterItem(string text_, string rowFilter_)
            {
                this.Text = text_;
                this.RowFilter = rowFilter_;
            }

            /// <summary>表示名</summary>
            public string Text { get; private set; }

            /// <summary>DataView の RowFilter</summary>
            public string RowFilter { get; private set; }

            public override string ToString()
            {
                return this.Text;
            }
        }

        /// <summary>
        /// システムの絞り込み（FilterItems[0] は「その他」以外のシステム）
        /// </summary>
        public class SystemFilterSetting
        {
            private readonly UserControlDataList owner;

            internal SystemFilterSetting(UserControlDataList owner_)
            {
                this.owner = owner_;
                // The first item hides rows whose SYSTEM is その他. The second uses an empty
                // RowFilter, which shows all rows.
                this.FilterItems = new List<FilterItem>
                {
                    new FilterItem(OtherSystem + "以外のシステム", "SYSTEM <> '" + OtherSystem + "'"),
                    new FilterItem("すべてのシステム", string.Empty),
                };
            }

            /// <summary>絞り込み条件の一覧</summary>
            public List<FilterItem> FilterItems { get; private set; }

            /// <summary>絞り込み条件を選ぶ</summary>
            public void Select(FilterItem item_)
            {
                // Setting the combo item fires its SelectedIndexChanged handler, which applies the
                // item's RowFilter to View.
                this.owner.comboFilter.SelectedItem = item_;
            }
        }

        #endregion

        #region フィールド

        private readonly DataTable table = new DataTable("DATLST");
        private readonly DataGridView grid = new DataGridView();
        private readonly ComboBox comboFilter = new ComboBox();
        private readonly Label labelFolder = new Label();
        private readonly FlowLayoutPanel buttonPanel = new FlowLayoutPanel();
        /// <summary>
        /// Never null, because the CurrentDirectory setter stores null as empty.
        /// </summary>
        private string currentDirectory = string.Empty;

        #endregion

        public UserControlDataList()
        {
            // PATH identifies each row's file for CheckedFiles, SelectedFile and CheckFiles, and
            // ColumnSet keeps it hidden in the grid.
            this.table.Columns.Add("CHECK", typeof(bool));
            this.table.Columns.Add("DATANAME", typeof(string)).Caption = "データ名";
            this.table.Columns.Add("NAME", typeof(string)).Caption = "法人名";
            this.table.Columns.Add("PERIOD", typeof(string)).Caption = "事業年度";
            this.table.Columns.Add("STATUS", typeof(string)).Caption = "ステータス";
            this.table.Columns.Add("HOJINKUBUN", typeof(string)).Caption = "法人区分";
            this.table.Columns.Add("SYSTEM", typeof(string)).Caption = "システム";
            this.table.Columns.Add("UPDATE", typeof(DateTime)).Caption = "更新日時";
            this.table.Columns.Add("PATH", typeof(string));
            this.table.Columns["CHECK"].Caption = "選択";

            // These must exist before the DataSource is set below, because data binding triggers
            // ColumnSet, which reads Check.IsUse and HojinKubun.IsUse.
            this.Check = new ColumnOption(this, "CHECK");
            this.HojinKubun = new ColumnOption(this, "HOJINKUBUN");
            this.HojinKubunFormat = "<X_HOJINKUBUN=0:普通,1:公益,2:協同組合>";
            // Created before the combo is filled from its FilterItems. The items are copied once,
            // so entries added to FilterItems later do not reach the combo.
            this.SystemFilter = new SystemFilterSetting(this);

            this.grid.Dock = DockStyle.Fill;
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.RowHeadersVisible = false;
            this.grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.grid.MultiSelect = false;
            this.grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.grid.DataSource = new DataView(this.table);
            // Rebinding recreates the grid columns, so headings and visibility are applied again
            // after each binding.
            this.grid.DataBindingComplete += (s, e) => this.ColumnSet();
            this.grid.CellDoubleClick += this.grid_CellDoubleClick;
            // Commits a check-box click into the table at once, so CheckedFiles sees it without
            // the cell first losing focus.
            this.grid.CurrentCellDirtyStateChanged += (s, e) => this.grid.CommitEdit(DataGridViewDataErrorContexts.Commit);

            this.comboFilter.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboFilter.Items.AddRange(this.SystemFilter.FilterItems.ToArray());
            // Applies the chosen item's filter to the bound view, which changes the rows that
            // View, CheckedFiles and CheckAll see.
            this.comboFilter.SelectedIndexChanged += (s, e) => this.View.RowFilter = ((FilterItem)this.comboFilter.SelectedItem).RowFilter;
            this.comboFilter.Dock = DockStyle.Right;
            this.comboFilter.Width = 180;
            this.labelFolder.Dock = DockStyle.Fill;
            this.labelFolder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            Panel top = new Panel { Dock = DockStyle.Top, Height = 26 };
            top.Controls.Add(this.labelFolder);
            top.Controls.Add(this.comboFilter);

            this.buttonPanel.Dock = DockStyle.Bottom;
            this.buttonPanel.Height = 32;
            this.buttonPanel.Visible = false;
            this.buttonPanel.Controls.Add(MakeButton("すべて選択", (s, e) => this.CheckAll(true)));
            this.buttonPanel.Controls.Add(MakeButton("選択解除", (s, e) => this.CheckAll(false)));

            // The Fill grid is added before the top bar and the bottom button panel, so it takes
            // the space between them.
            this.Controls.Add(this.grid);
            this.Controls.Add(top);
            this.Controls.Add(this.buttonPanel);
            this.Size = new System.Drawing.Size(600, 300);
        }

        #region プロパティ

        /// <summary>
        /// 選択（チェック）列
        /// </summary>
        public ColumnOption Check { get; private set; }

        /// <summary>
        /// 法人区分列
        /// </summary>
        public ColumnOption HojinKubun { get; private set; }

        /// <summary>
        /// 法人区分列の表示書式（Utility.FieldFormatDecode の書式）
        /// </summary>
        public string HojinKubunFormat { get; set; }

        /// <summary>
        /// システムの絞り込み
        /// </summary>
        public SystemFilterSetting SystemFilter { get; private set; }

        /// <summary>
        /// 一覧するフォルダ（設定すると読み直す）
        /// </summary>
        public string CurrentDirectory
        {
            get { return this.currentDirectory; }
            set
            {
                // An empty or null folder clears the label but leaves the existing rows; any other
                // value triggers a reload.
                this.currentDirectory = value ?? string.Empty;
                this.labelFolder.Text = this.currentDirectory;
                if (this.currentDirectory.Length > 0)
                {
                    this.Reload();
                }
            }
        }

        /// <summary>
        /// 「すべて選択」「選択解除」のボタンを表示するか
        /// </summary>
        public bool IsUseButtonPanel
        {
            get { return this.buttonPanel.Visible; }
            set { this.buttonPanel.Visible = value; }
        }

        /// <summary>
        /// この一覧のデータ管理（デザイナが設定する）
        /// </summary>
        public DataManager DataManager { get; set; }

        /// <summary>
        /// 一覧の表（DATLST）
        /// </summary>
        public DataTable DataList
        {
            get { return this.table; }
        }

        /// <summary>
        /// 表示中の行（絞り込み後）
        /// </summary>
        public DataView View
        {
            get { return (DataView)this.grid.DataSource; }
        }

        /// <summary>
        /// チェックした行のファイル（表示順）
        /// </summary>
        public List<string> CheckedFiles
        {
            get
            {
                // DBNull or false check cells are skipped. Only rows visible under the current
                // filter are returned, in view order.
                return this.View.Cast<DataRowView>().Where(r => r["CHECK"] is bool && (bool)r["CHECK"])
                    .Select(r => (string)r["PATH"]).ToList();
            }
        }

        /// <summary>
        /// カーソル行のファイル（このシステムのデータでなければ null）
        /// </summary>
        public string SelectedFile
        {
            get
            {
                DataRowView row = this.grid.CurrentRow == null ? null : this.grid.CurrentRow.DataBoundItem as DataRowView;
                // Rows of the other system yield null, so callers receive only this system's data
                // files.
                return row == null || (string)row["SYSTEM"] == OtherSystem ? null : (string)row["PATH"];
            }
        }

        /// <summary>
        /// 一覧のグリッド
        /// </summary>
        public DataGridView Grid
        {
            get { return this.grid; }
        }

        #endregion

        #region イベント

        /// <summary>
        /// データの行がダブルクリックされた
        /// </summary>
        public event EventHandler DataDoubleClick;

        #endregion

        #region メソッド

        /// <summary>
        /// フォルダを読み直す
        /// </summary>
        public void Reload()
        {
            // Rows for readable data come first. Each remaining file in the folder then gets an
            // その他 row with its name without extension, empty fields and its last write time. A
            // file counts as read when some FendevioData has exactly the same FilePath string.
            List<FendevioData> list = FendevioData.ReadFolder(this.currentDirectory);
            this.SetData(list);
            if (Directory.Exists(this.currentDirectory))
            {
                foreach (string path in Directory.GetFiles(this.currentDirectory))
                {
                    if (list.Any(d => d.FilePath == path) == false)
                    {
                        this.table.Rows.Add(false, Path.GetFileNameWithoutExtension(path), "", "", "", "", OtherSystem, File.GetLastWriteTime(path), path);
                    }
                }
            }
        }

        /// <summary>
        /// 指定したファイルを一覧する（読めないファイルは除く）
        /// </summary>
        public void SetFiles(IEnumerable<string> files_)
        {
            // Missing paths are dropped before reading, and files for which TryRead returns null
            // are dropped after.
            this.SetData(files_.Where(File.Exists).Select(FendevioData.TryRead).Where(d => d != null));
        }

        /// <summary>
        /// データの一覧を表示する
        /// </summary>
        public void SetData(IEnumerable<FendevioData> data_)
        {
            // Replaces all rows, so any earlier checks are lost.
            this.table.Rows.Clear();
            foreach (FendevioData d in data_)
            {
                // The period is blank when the start year is empty; otherwise start 5, 4, 1 and
                // end 6, 3, 31 give 5.4.1～6.3.31.
                string period = d["X_JIGYONENDOFROMyy"].Length == 0 ? string.Empty
                    : string.Format("{0}.{1}.{2}～{3}.{4}.{5}", d["X_JIGYONENDOFROMyy"], d["X_JIGYONENDOFROMmm"], d["X_JIGYONENDOFROMdd"],
                        d["X_JIGYONENDOTOyy"], d["X_JIGYONENDOTOmm"], d["X_JIGYONENDOTOdd"]);
                // Rows are added unchecked and marked as this system's data. The corporate-kind
                // cell is decoded by Utility.FieldFormatDecode using HojinKubunFormat.
                this.table.Rows.Add(false, d.FileName, d["X_NOZEISHANM"], period, d["X_STATUS"],
                    Utility.FieldFormatDecode(d, this.HojinKubunFormat), OwnSystem, d.UpdateTime, d.FilePath);
            }
            // On the first fill the combo is set to its first item, which hides その他 rows; later
            // fills keep the user's choice.
            if (this.comboFilter.SelectedIndex < 0)
            {
                this.comboFilter.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 指定したファイルの行をチェックする
        /// </summary>
        public void CheckFiles(IEnumerable<string> files_)
        {
            // Walks the whole table, including rows hidden by the filter, and only ever sets
            // checks, so other rows keep their state.
            foreach (DataRow row in this.table.Rows)
            {
                if (files_.Contains((string)row["PATH"]))
                {
                    row["CHECK"] = true;
                }
            }
        }

        private void CheckAll(bool check_)
        {
            // Only rows visible under the current filter change.
            foreach (DataRowView row in this.View)
            {
                row["CHECK"] = check_;
            }
        }

        /// <summary>
        /// 列の見出し・表示を設定する
        /// </summary>
        private void ColumnSet()
        {
            foreach (DataGridViewColumn column in this.grid.Columns)
            {
                // Headings come from the table's column captions.
                column.HeaderText = this.table.Columns[column.DataPropertyName].Caption;
                // Only the check column is editable.
                column.ReadOnly = column.DataPropertyName != "CHECK";
                // PATH is hidden; CHECK and HOJINKUBUN show only while their ColumnOption is in
                // use.
                column.Visible = column.DataPropertyName != "PATH"
                    && (column.DataPropertyName != "CHECK" || this.Check.IsUse)
                    && (column.DataPropertyName != "HOJINKUBUN" || this.HojinKubun.IsUse);
            }
        }

        private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores header double-clicks, rows of the other system, and the case with no
            // subscriber.
            if (e.RowIndex >= 0 && this.SelectedFile != null && this.DataDoubleClick != null)
            {
                this.DataDoubleClick(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Shared by this list's select buttons and FormSearch's search button.
        /// </summary>
        internal static Button MakeButton(string text_, EventHandler click_)
        {
            Button button = new Button { Text = text_, AutoSize = true };
            button.Click += click_;
            return button;
        }

        #endregion
    }
}
