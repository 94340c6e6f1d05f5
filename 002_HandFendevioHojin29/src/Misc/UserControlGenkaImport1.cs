/*
 * Provides the first page of the depreciation data link: a list of the data files found in a
 * working folder, optionally narrowed to the fiscal year of the current return, with a summary of
 * the selected file below it. UserControlGenkaImport1 resolves the folder, stores the column
 * layout and hands the selected path to FormGenkaImport. GenkaDataList opens each file with a
 * DataManager, keeps the files that have the ledger table as rows of a DataTable, and exposes
 * values from the current row. Selection changes flow from the grid through
 * GenkaDataList.SelectionChanged to the summary label. Init is meant to run when the page is
 * shown, so the column layout is loaded once and the folder is checked before listing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 減価償却データ連動 １ページ目：連動データの指定。作業フォルダの減価償却データ（台帳 SKOTEI1 を持つデータファイル）を
    /// 一覧し、選んだファイルを連動元にする。下の欄に選んだファイルの概要を出す。
    /// </summary>
    public class UserControlGenkaImport1 : UserControl
    {
        /// <summary>
        /// 作業フォルダを既定に戻すよう求める（戻したフォルダを返す）
        /// </summary>
        public delegate string RootDirectoryResetHandler();

        #region フィールド

        /// <summary>
        /// 減価償却データの一覧
        /// </summary>
        public GenkaDataList userControlDataList1;

        /// <summary>
        /// The owner supplies the DataManager used for the period filter and the default
        /// FolderPath, and it receives the chosen FilePath.
        /// </summary>
        private readonly FormGenkaImport owner;
        private readonly SplitContainer splitContainer1 = new SplitContainer();
        private readonly Label labelInfo = new Label();
        /// <summary>
        /// Empty means no folder has been chosen yet, in which case Init falls back to
        /// owner.FolderPath.
        /// </summary>
        private string workDirectory = string.Empty;
        /// <summary>
        /// Column settings are read only on the first Init, so later Inits do not overwrite widths
        /// or ordering the user changed while the page was open.
        /// </summary>
        private bool isColumnSettingLoaded;

        #endregion

        public UserControlGenkaImport1(FormGenkaImport owner_)
        {
            this.owner = owner_;
            this.userControlDataList1 = new GenkaDataList();
            this.userControlDataList1.Dock = DockStyle.Fill;
            // Reload and SetPeriodFilter both end by raising SelectionChanged, so the summary is
            // refreshed after every reload or filter change. It becomes empty when no row is
            // current.
            this.userControlDataList1.SelectionChanged += (s, e) => this.labelInfo.Text = this.userControlDataList1.SelectedSummary;
            this.labelInfo.Dock = DockStyle.Fill;
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.userControlDataList1);
            this.splitContainer1.Panel2.Controls.Add(this.labelInfo);
            this.Controls.Add(this.splitContainer1);
        }

        /// <summary>
        /// 作業フォルダを既定に戻す時
        /// </summary>
        public event RootDirectoryResetHandler RootDirectoryReset;

        #region プロパティ

        /// <summary>
        /// 一覧の列の設定ファイル（列名・幅・表示順）
        /// </summary>
        public static string COLUMNSETTING_FILENAME
        {
            get
            {
                // The folder beside ConfigManager.FilePath is created on every read, so
                // SaveColumnSetting can write without checking for the folder first.
                string folder = Path.GetDirectoryName(ConfigManager.FilePath);
                Directory.CreateDirectory(folder);
                return Path.Combine(folder, "GenkaImportColumns.txt");
            }
        }

        /// <summary>
        /// 事業年度が申告データと同じファイルだけを一覧する
        /// </summary>
        public bool IsKessanFilter
        {
            set
            {
                string from = string.Empty, to = string.Empty;
                if (value)
                {
                    DataManager d = this.owner.DataManager;
                    // The stored year is offset by Utility.HeiseiBaseYear to give a four-digit
                    // year. If the sum is 2017 with month 4 and day 1, the text is 2017/04/01. The
                    // filter compares strings for equality, so this text must match the SKIHON
                    // strings stored in PERIODFROM and PERIODTO exactly.
                    from = string.Format("{0:0000}/{1:00}/{2:00}", d["X_JIGYONENDOFROMyy"].I + Utility.HeiseiBaseYear, d["X_JIGYONENDOFROMmm"].I, d["X_JIGYONENDOFROMdd"].I);
                    to = string.Format("{0:0000}/{1:00}/{2:00}", d["X_JIGYONENDOTOyy"].I + Utility.HeiseiBaseYear, d["X_JIGYONENDOTOmm"].I, d["X_JIGYONENDOTOdd"].I);
                }
                // When value is false, empty strings are passed, which SetPeriodFilter treats as
                // no filter.
                this.userControlDataList1.SetPeriodFilter(from, to);
            }
        }

        /// <summary>
        /// 一覧するフォルダ（設定すると読み直す）
        /// </summary>
        public string WorkDirectory
        {
            set
            {
                this.workDirectory = value;
                // Setting the folder always reloads, even when the folder is the same as before.
                this.userControlDataList1.Reload(value);
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// ページを表示する時：フォルダがなければ既定に戻し、一覧を読み直す（初回は列の設定も読む）
        /// </summary>
        public void Init()
        {
            if (this.isColumnSettingLoaded == false)
            {
                this.userControlDataList1.LoadColumnSetting(COLUMNSETTING_FILENAME);
                this.isColumnSettingLoaded = true;
            }
            string folder = this.workDirectory.Length > 0 ? this.workDirectory : this.owner.FolderPath;
            // The reset is requested only when the folder is missing and a handler is subscribed.
            // Without a handler, the missing folder is kept and Reload lists nothing.
            if (Directory.Exists(folder) == false && this.RootDirectoryReset != null)
            {
                folder = this.RootDirectoryReset();
            }
            this.WorkDirectory = folder;
        }

        /// <summary>
        /// 選んだファイルを連動元にする。選んでいなければ false。
        /// </summary>
        public bool SetSelectFilePath()
        {
            string path = this.userControlDataList1.SelectedFile;
            // SelectedFile is null when no row is current, for example when the list is empty or
            // every row is filtered out.
            if (path == null)
            {
                return false;
            }
            this.owner.FilePath = path;
            return true;
        }

        /// <summary>
        /// 選んだファイルの連動バージョン（読めなければ 0.0）
        /// </summary>
        public Version GetRendoVersion()
        {
            Version version;
            // No selection (null), empty text or unparsable text all give 0.0, so callers can
            // compare versions without a null check.
            return Version.TryParse(this.userControlDataList1.SelectedVersion, out version) ? version : new Version(0, 0);
        }

        /// <summary>
        /// 一覧の列の設定を保存する
        /// </summary>
        public void SaveColumnSetting()
        {
            this.userControlDataList1.SaveColumnSetting(COLUMNSETTING_FILENAME);
        }

        /// <summary>
        /// 一覧と概要欄の境を下の方に置く
        /// </summary>
        public void SetSplitterDistance()
        {
            // Leaves about 90 pixels for the summary below, but never gives the list less than
            // Panel1MinSize. For example, a height of 400 gives 310.
            this.splitContainer1.SplitterDistance = Math.Max(this.splitContainer1.Panel1MinSize, this.splitContainer1.Height - 90);
        }

        #endregion
    }

    /// <summary>
    /// 減価償却データの一覧（データ名・法人名・事業年度・連動バージョン・更新日時）
    /// </summary>
    public class GenkaDataList : UserControl
    {
        /// <summary>
        /// データを選んだ（ダブルクリック）
        /// </summary>
        public delegate void DataSelectedEventHandler(object sender_);

        /// <summary>
        /// The grid shows this table through a DataView, so RowFilter can hide rows without
        /// removing them from the table.
        /// </summary>
        private readonly DataTable table = new DataTable("GENKALIST");
        private readonly DataGridView grid = new DataGridView();
        private string periodFilter = string.Empty;

        public GenkaDataList()
        {
            this.table.Columns.Add("DATANAME", typeof(string)).Caption = "データ名";
            this.table.Columns.Add("NAME", typeof(string)).Caption = "法人名";
            this.table.Columns.Add("PERIODFROM", typeof(string)).Caption = "事業年度（自）";
            this.table.Columns.Add("PERIODTO", typeof(string)).Caption = "事業年度（至）";
            this.table.Columns.Add("VERSION", typeof(string)).Caption = "連動バージョン";
            this.table.Columns.Add("UPDATE", typeof(DateTime)).Caption = "更新日時";
            this.table.Columns.Add("ASSETS", typeof(int)).Caption = "資産数";
            this.table.Columns.Add("PATH", typeof(string)).Caption = "ファイル";

            this.grid.Dock = DockStyle.Fill;
            this.grid.ReadOnly = true;
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToOrderColumns = true;
            this.grid.RowHeadersVisible = false;
            this.grid.MultiSelect = false;
            this.grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.grid.DataSource = new DataView(this.table);
            // Captions are stored on the DataTable. After each binding, the generated headers are
            // replaced with those captions, looked up by DataPropertyName.
            this.grid.DataBindingComplete += (s, e) =>
            {
                foreach (DataGridViewColumn column in this.grid.Columns)
                {
                    column.HeaderText = this.table.Columns[column.DataPropertyName].Caption;
                }
            };
            this.grid.CellDoubleClick += (s, e) =>
            {
                // RowIndex is -1 for the header row, so double-clicking a header does not raise
                // DoubleClickDataSelected.
                if (e.RowIndex >= 0 && this.DoubleClickDataSelected != null)
                {
                    this.DoubleClickDataSelected(this);
                }
            };
            this.grid.SelectionChanged += (s, e) => this.OnSelectionChanged();
            this.Controls.Add(this.grid);
        }

        /// <summary>
        /// 行をダブルクリックした時
        /// </summary>
        public event DataSelectedEventHandler DoubleClickDataSelected;

        /// <summary>
        /// 選んだ行が変わった時
        /// </summary>
        public event EventHandler SelectionChanged;

        #region プロパティ

        /// <summary>
        /// セルのツールチップを表示するか
        /// </summary>
        public bool ToolTipVisible
        {
            get { return this.grid.ShowCellToolTips; }
            set { this.grid.ShowCellToolTips = value; }
        }

        /// <summary>
        /// 選んだ行のファイル（なければ null）
        /// </summary>
        public string SelectedFile
        {
            get { return this.SelectedValue("PATH"); }
        }

        /// <summary>
        /// 選んだ行の連動バージョン（なければ null）
        /// </summary>
        public string SelectedVersion
        {
            get { return this.SelectedValue("VERSION"); }
        }

        /// <summary>
        /// 選んだ行の概要
        /// </summary>
        public string SelectedSummary
        {
            get
            {
                // Every line of the summary reads from the current row, and none is built when
                // there is no selection.
                return this.SelectedFile == null ? string.Empty : string.Format("ファイル：{0}\r\n法人名：{1}\r\n事業年度：{2} ～ {3}\r\n資産数：{4}",
                    this.SelectedFile, this.SelectedValue("NAME"), this.SelectedValue("PERIODFROM"), this.SelectedValue("PERIODTO"), this.SelectedValue("ASSETS"));
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// フォルダの減価償却データを読み直す（読めないファイル、台帳のないファイルは除く）
        /// </summary>
        public void Reload(string directory_)
        {
            // Rows are cleared first, so a missing folder or an empty folder results in an empty
            // list.
            this.table.Rows.Clear();
            if (Directory.Exists(directory_))
            {
                foreach (string path in Directory.GetFiles(directory_))
                {
                    try
                    {
                        // Each file gets its own DataManager. A file that fails to open lands in
                        // the catch below and is left out.
                        DataManager dm = new DataManager { InvokeEvent = false };
                        dm.Open(path, true);
                        // Only files whose data contain the ledger table are listed. Their asset
                        // count is the row count of that table.
                        if (dm.T.Tables.Contains(GenkaData24.DB.LedgerTableName))
                        {
                            // The values are added positionally, in the same order the columns
                            // were declared in the constructor.
                            this.table.Rows.Add(Path.GetFileNameWithoutExtension(path), dm["SKIHON_T_1_1_1"].S, dm["SKIHON_T_1_1_2"].S, dm["SKIHON_T_1_1_3"].S,
                                dm.FileVersion, File.GetLastWriteTime(path), dm.T.Tables[GenkaData24.DB.LedgerTableName].Rows.Count, path);
                        }
                    }
                    catch (Exception)
                    {
                        // データファイルでないファイルは一覧しない
                    }
                }
            }
            this.SelectFirst();
        }

        /// <summary>
        /// 事業年度で絞り込む（from_ が空なら絞り込まない）
        /// </summary>
        public void SetPeriodFilter(string from_, string to_)
        {
            ((DataView)this.grid.DataSource).RowFilter = from_.Length == 0 ? string.Empty : string.Format("PERIODFROM = '{0}' AND PERIODTO = '{1}'", from_, to_);
            // The new filter may hide the current row, so the first visible row is selected again.
            this.SelectFirst();
        }

        /// <summary>
        /// 列の幅・表示順を読む（ファイルがない、空なら何もしない）。１行に "列名 TAB 幅 TAB 表示順"。
        /// </summary>
        public void LoadColumnSetting(string path_)
        {
            if (File.Exists(path_) == false)
            {
                return;
            }
            // Lines that do not split into exactly three tab-separated parts, or that name a
            // column the grid does not have, are skipped. Width and display index are read with
            // int.Parse.
            foreach (string[] item in File.ReadAllLines(path_).Select(l => l.Split('\t')).Where(a => a.Length == 3 && this.grid.Columns.Contains(a[0])))
            {
                this.grid.Columns[item[0]].Width = int.Parse(item[1]);
                this.grid.Columns[item[0]].DisplayIndex = int.Parse(item[2]);
            }
        }

        /// <summary>
        /// 列の幅・表示順を書く
        /// </summary>
        public void SaveColumnSetting(string path_)
        {
            // Writes one line per column in the name, width and display-index format that
            // LoadColumnSetting reads back, keyed by column Name.
            File.WriteAllLines(path_, this.grid.Columns.Cast<DataGridViewColumn>().Select(c => c.Name + "\t" + c.Width + "\t" + c.DisplayIndex).ToArray());
        }

        private string SelectedValue(string column_)
        {
            // CurrentRow follows the filtered view, so values come from the visible row. A DBNull
            // value becomes an empty string through ToString.
            DataRowView row = this.grid.CurrentRow == null ? null : this.grid.CurrentRow.DataBoundItem as DataRowView;
            return row == null ? null : row[column_].ToString();
        }

        /// <summary>
        /// 先頭の行を選ぶ（行がなければ選択なし）
        /// </summary>
        private void SelectFirst()
        {
            // Rows.Count counts only rows in the view, so when everything is filtered out, no cell
            // is set.
            if (this.grid.Rows.Count > 0 && this.grid.Columns.Count > 0)
            {
                this.grid.CurrentCell = this.grid.Rows[0].Cells[0];
            }
            // The event is raised even when nothing is selected, so listeners such as the summary
            // label can clear themselves.
            this.OnSelectionChanged();
        }

        private void OnSelectionChanged()
        {
            if (this.SelectionChanged != null)
            {
                this.SelectionChanged(this, EventArgs.Empty);
            }
        }

        #endregion
    }
}
