// Stand-in for the Infragistics control suite (third party, not available): the grid of
// Infragistics.Win.UltraWinGrid, derived from the Windows Forms DataGridView and bound to a
// DataTable, a DataView or an UltraDataSource through a DataView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDataSource;

namespace Infragistics.Win.UltraWinGrid
{
    #region 列挙型とイベント

    public enum SortIndicator { None, Ascending, Descending }
    public enum RowSizing { Default, AutoFree }
    public enum AutoFitStyle { None, ExtendLastColumn }
    public enum AllowColMoving { Default, NotAllowed }
    public enum AllowColSwapping { Default, NotAllowed }
    public enum FilterOperandStyle { Default, None, Combo }
    public enum FilterOperatorDropDownItems { Default, None }
    public enum FilterOperatorLocation { Default, WithOperand }

    /// <summary>
    /// レイアウト初期化のハンドラ(データソースを結び付けた後に起きる)
    /// </summary>
    public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);

    /// <summary>
    /// レイアウト初期化の引数
    /// </summary>
    public class InitializeLayoutEventArgs : EventArgs
    {
    }

    /// <summary>
    /// セルのダブルクリックのハンドラ(行を選択した後に起きる)
    /// </summary>
    public delegate void DoubleClickCellEventHandler(object sender, DoubleClickCellEventArgs e);

    /// <summary>
    /// セルのダブルクリックの引数
    /// </summary>
    public class DoubleClickCellEventArgs : EventArgs
    {
    }

    #endregion

    #region レイアウト

    /// <summary>
    /// 表示設定。InitializeLayout の後とデータソースの結び付け時にグリッドへ反映する。
    /// </summary>
    public class UltraGridOverride
    {
        public DefaultableBoolean AllowUpdate { get; set; }
        public DefaultableBoolean CellMultiLine { get; set; }
        public RowSizing RowSizing { get; set; }
        public AllowColMoving AllowColMoving { get; set; }
        public Appearance RowAlternateAppearance { get; } = new Appearance();
        public Appearance CellAppearance { get; } = new Appearance();

        /// <summary>
        /// 以下は外観のみ(フィルター行と列の入れ替えはない)
        /// </summary>
        public AllowColSwapping AllowColSwapping { get; set; }
        public Appearance RowAppearance { get; } = new Appearance();
        public FilterOperandStyle FilterOperandStyle { get; set; }
        public FilterOperatorDropDownItems FilterOperatorDropDownItems { get; set; }
        public FilterOperatorLocation FilterOperatorLocation { get; set; }
    }

    /// <summary>
    /// バンドの一覧(バンドは一つ)
    /// </summary>
    public class BandsCollection
    {
        private readonly UltraGridLayout layout;

        /// <summary>
        /// バンドの一覧
        /// </summary>
        internal BandsCollection(UltraGridLayout layout_)
        {
            this.layout = layout_;
        }

        /// <summary>
        /// 位置のバンド(0 のみ)
        /// </summary>
        public UltraGridBand this[int index_]
        {
            get
            {
                // This stub has only band 0, so any other index throws. Infragistics keeps one
                // band per level of hierarchical data and accepts those indexes.
                if (index_ != 0)
                {
                    throw new ArgumentOutOfRangeException(nameof(index_));
                }
                return this.layout.Band;
            }
        }
    }

    /// <summary>
    /// 設計時のバンドを取り込む
    /// </summary>
    public class BandsSerializer
    {
        private readonly UltraGrid grid;

        /// <summary>
        /// バンドの取り込み
        /// </summary>
        internal BandsSerializer(UltraGrid grid_)
        {
            this.grid = grid_;
        }

        /// <summary>
        /// バンドをその列ごとグリッドのバンドにする
        /// </summary>
        public void Add(UltraGridBand band_)
        {
            this.grid.SetBand(band_);
        }
    }

    /// <summary>
    /// グリッドのレイアウト
    /// </summary>
    public class UltraGridLayout
    {
        /// <summary>
        /// レイアウト
        /// </summary>
        internal UltraGridLayout(UltraGrid grid_)
        {
            this.Bands = new BandsCollection(this);
            this.BandsSerializer = new BandsSerializer(grid_);
        }

        /// <summary>
        /// 現在のバンド
        /// </summary>
        internal UltraGridBand Band { get; set; }

        /// <summary>
        /// バンド
        /// </summary>
        public BandsCollection Bands { get; }

        /// <summary>
        /// 設計時のバンドの取り込み
        /// </summary>
        public BandsSerializer BandsSerializer { get; }

        /// <summary>
        /// 表示設定
        /// </summary>
        public UltraGridOverride Override { get; } = new UltraGridOverride();

        /// <summary>
        /// 列幅の合わせ方(ExtendLastColumn で最後の列が残りの幅を埋める)
        /// </summary>
        public AutoFitStyle AutoFitStyle { get; set; }
    }

    #endregion

    #region バンドと列

    /// <summary>
    /// バンド:列と並べ替えの定義
    /// </summary>
    public class UltraGridBand
    {
        /// <summary>
        /// 表示しているグリッド
        /// </summary>
        internal UltraGrid Grid;

        /// <summary>
        /// バンド
        /// </summary>
        /// <param name="key_">キー</param>
        /// <param name="parentColumnIndex_">親の列(未使用)</param>
        public UltraGridBand(string key_, int parentColumnIndex_)
        {
            // key_ is dropped here and the band has no Key. An Infragistics band keeps the key it
            // is created with.
            this.Columns = new ColumnsCollection(this);
            this.SortedColumns = new SortedColumnsCollection(this);
        }

        /// <summary>
        /// 列(加えた順)
        /// </summary>
        public ColumnsCollection Columns { get; }

        /// <summary>
        /// 並べ替えの列(優先順)
        /// </summary>
        public SortedColumnsCollection SortedColumns { get; }
    }

    /// <summary>
    /// 列の一覧(キーは大文字小文字を区別しない)
    /// </summary>
    public class ColumnsCollection : IEnumerable<UltraGridColumn>
    {
        private readonly UltraGridBand band;

        /// <summary>
        /// 一覧
        /// </summary>
        internal readonly List<UltraGridColumn> List = new List<UltraGridColumn>();

        /// <summary>
        /// 列の一覧
        /// </summary>
        internal ColumnsCollection(UltraGridBand band_)
        {
            this.band = band_;
        }

        /// <summary>
        /// 数
        /// </summary>
        public int Count
        {
            get { return this.List.Count; }
        }

        /// <summary>
        /// 位置の列
        /// </summary>
        public UltraGridColumn this[int index_]
        {
            get { return this.List[index_]; }
        }

        /// <summary>
        /// キーの列(ないときは KeyNotFoundException)
        /// </summary>
        public UltraGridColumn this[string key_]
        {
            get
            {
                int index = this.IndexOf(key_);
                if (index < 0)
                {
                    throw new KeyNotFoundException(key_);
                }
                return this.List[index];
            }
        }

        /// <summary>
        /// キーの列の位置(ないときは -1)
        /// </summary>
        public int IndexOf(string key_)
        {
            return this.List.FindIndex(c => string.Equals(c.Key, key_, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// 列をまとめて加える
        /// </summary>
        public void AddRange(object[] columns_)
        {
            foreach (UltraGridColumn column in columns_)
            {
                column.Band = this.band;
                this.List.Add(column);
                if (column.SortIndicator != SortIndicator.None)
                {
                    this.band.SortedColumns.List.Add(column);
                }
                this.band.Grid?.AddGridColumn(column);
            }
        }

        /// <inheritdoc/>
        public IEnumerator<UltraGridColumn> GetEnumerator()
        {
            return this.List.GetEnumerator();
        }

        /// <inheritdoc/>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }

    /// <summary>
    /// 並べ替えの列の一覧
    /// </summary>
    public class SortedColumnsCollection
    {
        private readonly UltraGridBand band;

        /// <summary>
        /// 一覧(優先順)
        /// </summary>
        internal readonly List<UltraGridColumn> List = new List<UltraGridColumn>();

        /// <summary>
        /// 並べ替えの列の一覧
        /// </summary>
        internal SortedColumnsCollection(UltraGridBand band_)
        {
            this.band = band_;
        }

        /// <summary>
        /// 並べ替えをやめる
        /// </summary>
        public void Clear()
        {
            foreach (UltraGridColumn column in this.List)
            {
                column.sortIndicator = SortIndicator.None;
            }
            this.List.Clear();
            this.band.Grid?.ApplySort();
        }

        /// <summary>
        /// 列を最後の並べ替えキーにする
        /// </summary>
        /// <param name="key_">列のキー</param>
        /// <param name="descending_">降順か</param>
        public void Add(string key_, bool descending_)
        {
            this.band.Columns[key_].SortIndicator = descending_ ? SortIndicator.Descending : SortIndicator.Ascending;
        }

        /// <summary>
        /// 列の並べ替えの順位(並べ替えていなければ -1)
        /// </summary>
        public int IndexOf(string key_)
        {
            return this.List.FindIndex(c => string.Equals(c.Key, key_, StringComparison.OrdinalIgnoreCase));
        }
    }

    /// <summary>
    /// 列の見出し
    /// </summary>
    public class UltraGridColumnHeader
    {
        private readonly UltraGridColumn column;
        private int visiblePosition;

        /// <summary>
        /// 見出し
        /// </summary>
        internal UltraGridColumnHeader(UltraGridColumn column_)
        {
            this.column = column_;
        }

        /// <summary>
        /// 表示の順
        /// </summary>
        public int VisiblePosition
        {
            get { return this.visiblePosition; }
            set { this.visiblePosition = value; this.column.Band?.Grid?.ApplyOrder(); }
        }

        /// <summary>
        /// 見出しの文字列(既定はキー)
        /// </summary>
        public string Caption
        {
            get { return this.column.GridColumn.HeaderText; }
            set { this.column.GridColumn.HeaderText = value; }
        }
    }

    /// <summary>
    /// 列。データの同じキーの列を表示する。
    /// </summary>
    public class UltraGridColumn
    {
        internal SortIndicator sortIndicator;

        /// <summary>
        /// 属するバンド
        /// </summary>
        internal UltraGridBand Band;

        /// <summary>
        /// 表示する列
        /// </summary>
        internal readonly DataGridViewTextBoxColumn GridColumn = new DataGridViewTextBoxColumn();

        /// <summary>
        /// 列
        /// </summary>
        /// <param name="key_">キー</param>
        public UltraGridColumn(string key_)
        {
            this.Key = key_;
            this.Header = new UltraGridColumnHeader(this);
            this.GridColumn.Name = key_;
            this.GridColumn.DataPropertyName = key_;
            this.GridColumn.HeaderText = key_;
            this.GridColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
        }

        /// <summary>
        /// 列(設計時の形式:キーと初めの並べ替えのみ使う)
        /// </summary>
        public UltraGridColumn(string key_, int index_, object valueList_, int sortIndex_, SortIndicator sortIndicator_, bool hidden_) : this(key_)
        {
            // Because hidden_ is ignored, a column designed as hidden stays visible in this stub.
            // Infragistics starts such a column hidden.
            this.sortIndicator = sortIndicator_;
        }

        /// <summary>
        /// キー
        /// </summary>
        public string Key { get; }

        /// <summary>
        /// 見出し
        /// </summary>
        public UltraGridColumnHeader Header { get; }

        /// <summary>
        /// 隠すか
        /// </summary>
        public bool Hidden
        {
            get { return !this.GridColumn.Visible; }
            set { this.GridColumn.Visible = !value; }
        }

        /// <summary>
        /// 幅
        /// </summary>
        public int Width
        {
            get { return this.GridColumn.Width; }
            set { this.GridColumn.Width = value; }
        }

        /// <summary>
        /// 並べ替え(None 以外で並べ替えの列の最後に入り、同じ値でも並べ直す)
        /// </summary>
        public SortIndicator SortIndicator
        {
            get { return this.sortIndicator; }
            set
            {
                this.sortIndicator = value;
                if (this.Band == null)
                {
                    return;
                }
                List<UltraGridColumn> sorted = this.Band.SortedColumns.List;
                if (value == SortIndicator.None)
                {
                    sorted.Remove(this);
                }
                else if (!sorted.Contains(this))
                {
                    sorted.Add(this);
                }
                this.Band.Grid?.ApplySort();
            }
        }
    }

    #endregion

    #region 行とセル

    /// <summary>
    /// 表示中の行の一覧(表示の順)
    /// </summary>
    public class RowsCollection : IEnumerable<UltraGridRow>
    {
        private readonly UltraGrid grid;

        /// <summary>
        /// 行の一覧
        /// </summary>
        internal RowsCollection(UltraGrid grid_)
        {
            this.grid = grid_;
        }

        /// <summary>
        /// 数
        /// </summary>
        public int Count
        {
            get { return this.grid.View == null ? 0 : this.grid.View.Count; }
        }

        /// <summary>
        /// 位置の行
        /// </summary>
        public UltraGridRow this[int index_]
        {
            // Each read wraps the view row in a new UltraGridRow, so two reads of the same row
            // give different objects. Infragistics returns the same row object each time.
            get { return new UltraGridRow(this.grid.View[index_]); }
        }

        /// <inheritdoc/>
        public IEnumerator<UltraGridRow> GetEnumerator()
        {
            for (int i = 0; i < this.Count; i++)
            {
                yield return this[i];
            }
        }

        /// <inheritdoc/>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }

    /// <summary>
    /// 選択中のもの
    /// </summary>
    public class SelectedObjects
    {
        /// <summary>
        /// 選択中のもの
        /// </summary>
        internal SelectedObjects(UltraGrid grid_)
        {
            this.Rows = new SelectedRowsCollection(grid_);
        }

        /// <summary>
        /// 選択中の行
        /// </summary>
        public SelectedRowsCollection Rows { get; }
    }

    /// <summary>
    /// 選択中の行の一覧(表示の順)
    /// </summary>
    public class SelectedRowsCollection
    {
        private readonly UltraGrid grid;

        /// <summary>
        /// 選択中の行の一覧
        /// </summary>
        internal SelectedRowsCollection(UltraGrid grid_)
        {
            this.grid = grid_;
        }

        /// <summary>
        /// 選択中の行
        /// </summary>
        private List<UltraGridRow> Rows
        {
            get
            {
                return this.grid.SelectedRows.Cast<DataGridViewRow>().OrderBy(r => r.Index)
                    .Select(r => r.DataBoundItem as DataRowView).Where(v => v != null).Select(v => new UltraGridRow(v)).ToList();
            }
        }

        /// <summary>
        /// 数
        /// </summary>
        public int Count
        {
            get { return this.Rows.Count; }
        }

        /// <summary>
        /// 位置の行
        /// </summary>
        public UltraGridRow this[int index_]
        {
            get { return this.Rows[index_]; }
        }
    }

    /// <summary>
    /// 行
    /// </summary>
    public class UltraGridRow
    {
        /// <summary>
        /// 行
        /// </summary>
        internal UltraGridRow(DataRowView view_)
        {
            this.View = view_;
            this.Cells = new CellsCollection(this);
        }

        /// <summary>
        /// データの行
        /// </summary>
        internal DataRowView View { get; }

        /// <summary>
        /// セル
        /// </summary>
        public CellsCollection Cells { get; }
    }

    /// <summary>
    /// 行のセルの一覧(キーは大文字小文字を区別しない)
    /// </summary>
    public class CellsCollection
    {
        private readonly UltraGridRow row;

        /// <summary>
        /// セルの一覧
        /// </summary>
        internal CellsCollection(UltraGridRow row_)
        {
            this.row = row_;
        }

        /// <summary>
        /// 列のセル
        /// </summary>
        public UltraGridCell this[UltraGridColumn column_]
        {
            get { return this[column_.Key]; }
        }

        /// <summary>
        /// キーの列のセル
        /// </summary>
        public UltraGridCell this[string columnKey_]
        {
            get { return new UltraGridCell(this.row.View, columnKey_); }
        }
    }

    /// <summary>
    /// セル
    /// </summary>
    public class UltraGridCell
    {
        private readonly DataRowView view;
        private readonly string key;

        /// <summary>
        /// セル
        /// </summary>
        internal UltraGridCell(DataRowView view_, string key_)
        {
            this.view = view_;
            this.key = key_;
        }

        /// <summary>
        /// 値(データにない列は null、未設定は DBNull)
        /// </summary>
        public object Value
        {
            get { return this.view.Row.Table.Columns.Contains(this.key) ? this.view[this.key] : null; }
        }
    }

    #endregion

    /// <summary>
    /// グリッド。DataSource(DataTable、DataView、UltraDataSource)の列を同じキーのバンドの列に
    /// 表示し、結び付けた後で InitializeLayout を起こす。行の選択は行全体。
    /// </summary>
    public class UltraGrid : DataGridView, ISupportInitialize
    {
        private object dataSource;
        private DataTable table;
        private bool initializing;

        /// <summary>
        /// レイアウト初期化(データソースを結び付けた後)
        /// </summary>
        public event InitializeLayoutEventHandler InitializeLayout;

        /// <summary>
        /// データのセルのダブルクリック
        /// </summary>
        public event DoubleClickCellEventHandler DoubleClickCell;

        /// <summary>
        /// グリッド
        /// </summary>
        public UltraGrid()
        {
            this.AutoGenerateColumns = false;
            this.AllowUserToAddRows = false;
            this.AllowUserToDeleteRows = false;
            this.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.DisplayLayout = new UltraGridLayout(this);
            this.Rows = new RowsCollection(this);
            this.Selected = new SelectedObjects(this);
            this.SetBand(new UltraGridBand("Band 0", -1));
        }

        #region プロパティ

        /// <summary>
        /// レイアウト
        /// </summary>
        public UltraGridLayout DisplayLayout { get; }

        /// <summary>
        /// 行(表示の順)
        /// </summary>
        public new RowsCollection Rows { get; }

        /// <summary>
        /// 選択中のもの
        /// </summary>
        public SelectedObjects Selected { get; }

        /// <summary>
        /// 表示中のデータ
        /// </summary>
        internal DataView View { get; private set; }

        /// <summary>
        /// データソース(DataTable、DataView、UltraDataSource)
        /// </summary>
        public new object DataSource
        {
            get { return this.dataSource; }
            set
            {
                this.dataSource = value;
                if (!this.initializing)
                {
                    this.Bind();
                }
            }
        }

        /// <summary>
        /// 現在の行(設定すると選択して現在の行にする)
        /// </summary>
        public UltraGridRow ActiveRow
        {
            get
            {
                DataRowView view = this.CurrentRow?.DataBoundItem as DataRowView;
                return view == null ? null : new UltraGridRow(view);
            }
            set
            {
                foreach (DataGridViewRow row in base.Rows)
                {
                    // value.View is read without a null check, so assigning null throws here,
                    // while Infragistics accepts null to leave no row active. The matching row is
                    // also selected, which setting ActiveRow alone does not do in Infragistics.
                    if ((row.DataBoundItem as DataRowView)?.Row == value.View.Row)
                    {
                        DataGridViewCell cell = row.Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible);
                        if (cell != null)
                        {
                            this.CurrentCell = cell;
                        }
                        row.Selected = true;
                    }
                }
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 初期化開始(EndInit まで結び付けない)
        /// </summary>
        public void BeginInit()
        {
            this.initializing = true;
        }

        /// <summary>
        /// 初期化終了:データソースを結び付ける
        /// </summary>
        public void EndInit()
        {
            this.initializing = false;
            this.Bind();
        }

        /// <summary>
        /// データソースを結び付け、InitializeLayout を起こして設定を反映する
        /// </summary>
        private void Bind()
        {
            if (this.table != null)
            {
                this.table.Columns.CollectionChanged -= this.TableColumns_CollectionChanged;
            }
            this.table = this.dataSource is UltraDataSource ? ((UltraDataSource)this.dataSource).Table
                : this.dataSource is DataView ? ((DataView)this.dataSource).Table : this.dataSource as DataTable;
            this.View = this.dataSource as DataView ?? (this.table == null ? null : new DataView(this.table));
            if (this.table != null)
            {
                this.table.Columns.CollectionChanged += this.TableColumns_CollectionChanged;
                foreach (DataColumn column in this.table.Columns)
                {
                    this.EnsureColumn(column.ColumnName);
                }
            }
            base.DataSource = this.View;
            // The arguments here carry no layout. In Infragistics, e.Layout gives the grid's
            // layout to the handler.
            this.InitializeLayout?.Invoke(this, new InitializeLayoutEventArgs());
            this.ApplyLayout();
        }

        /// <summary>
        /// 後から加わったデータの列にバンドの列を用意する
        /// </summary>
        private void TableColumns_CollectionChanged(object sender, CollectionChangeEventArgs e)
        {
            if (e.Action == CollectionChangeAction.Add)
            {
                this.EnsureColumn(((DataColumn)e.Element).ColumnName);
            }
        }

        /// <summary>
        /// キーの列がバンドになければ末尾に加える
        /// </summary>
        private void EnsureColumn(string key_)
        {
            UltraGridBand band = this.DisplayLayout.Band;
            if (band.Columns.IndexOf(key_) < 0)
            {
                UltraGridColumn column = new UltraGridColumn(key_);
                column.Header.VisiblePosition = band.Columns.Count;
                band.Columns.AddRange(new object[] { column });
            }
        }

        /// <summary>
        /// バンドを差し替える
        /// </summary>
        internal void SetBand(UltraGridBand band_)
        {
            if (this.DisplayLayout.Band != null)
            {
                this.DisplayLayout.Band.Grid = null;
            }
            base.Columns.Clear();
            this.DisplayLayout.Band = band_;
            band_.Grid = this;
            foreach (UltraGridColumn column in band_.Columns)
            {
                this.AddGridColumn(column);
            }
        }

        /// <summary>
        /// バンドの列を表示に加える
        /// </summary>
        internal void AddGridColumn(UltraGridColumn column_)
        {
            base.Columns.Add(column_.GridColumn);
            this.ApplyOrder();
        }

        /// <summary>
        /// 列を VisiblePosition の順(同じなら加えた順)に並べる
        /// </summary>
        internal void ApplyOrder()
        {
            List<UltraGridColumn> columns = this.DisplayLayout.Band.Columns
                .Where(c => c.GridColumn.DataGridView == this)
                .OrderBy(c => c.Header.VisiblePosition).ToList();
            for (int i = 0; i < columns.Count; i++)
            {
                columns[i].GridColumn.DisplayIndex = i;
            }
        }

        /// <summary>
        /// 並べ替えの列の順にデータを並べ替え、見出しに向きを出す
        /// </summary>
        internal void ApplySort()
        {
            UltraGridBand band = this.DisplayLayout.Band;
            foreach (UltraGridColumn column in band.Columns)
            {
                column.GridColumn.HeaderCell.SortGlyphDirection = column.SortIndicator == SortIndicator.Ascending ? SortOrder.Ascending
                    : column.SortIndicator == SortIndicator.Descending ? SortOrder.Descending : SortOrder.None;
            }
            if (this.View != null)
            {
                this.View.Sort = string.Join(", ", band.SortedColumns.List.Where(c => this.table.Columns.Contains(c.Key))
                    .Select(c => "[" + c.Key + "]" + (c.SortIndicator == SortIndicator.Descending ? " DESC" : " ASC")));
            }
        }

        /// <summary>
        /// 表示設定を反映する
        /// </summary>
        private void ApplyLayout()
        {
            UltraGridOverride settings = this.DisplayLayout.Override;
            this.ReadOnly = settings.AllowUpdate == DefaultableBoolean.False;
            this.DefaultCellStyle.WrapMode = settings.CellMultiLine == DefaultableBoolean.True ? DataGridViewTriState.True : DataGridViewTriState.NotSet;
            this.AutoSizeRowsMode = settings.RowSizing == RowSizing.AutoFree ? DataGridViewAutoSizeRowsMode.AllCells : DataGridViewAutoSizeRowsMode.None;
            this.AllowUserToOrderColumns = settings.AllowColMoving != AllowColMoving.NotAllowed;
            if (!settings.RowAlternateAppearance.BackColor.IsEmpty)
            {
                this.AlternatingRowsDefaultCellStyle.BackColor = settings.RowAlternateAppearance.BackColor;
            }
            if (!settings.CellAppearance.BorderColor.IsEmpty)
            {
                this.GridColor = settings.CellAppearance.BorderColor;
            }
            DataGridViewColumn last = base.Columns.GetLastColumn(DataGridViewElementStates.Visible, DataGridViewElementStates.None);
            if (last != null && this.DisplayLayout.AutoFitStyle == AutoFitStyle.ExtendLastColumn)
            {
                last.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
            this.ApplySort();
        }

        /// <summary>
        /// 見出しのクリックでその列だけの昇順・降順を切り替える
        /// </summary>
        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnColumnHeaderMouseClick(e);
            UltraGridColumn column = this.DisplayLayout.Band.Columns.FirstOrDefault(c => c.GridColumn.Index == e.ColumnIndex);
            if (column != null)
            {
                SortIndicator next = column.SortIndicator == SortIndicator.Ascending ? SortIndicator.Descending : SortIndicator.Ascending;
                this.DisplayLayout.Band.SortedColumns.Clear();
                column.SortIndicator = next;
            }
        }

        /// <summary>
        /// データのセルのダブルクリックで、その行だけを選択して DoubleClickCell を起こす
        /// </summary>
        protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
        {
            base.OnCellDoubleClick(e);
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                this.ClearSelection();
                base.Rows[e.RowIndex].Selected = true;
                // The arguments here carry no cell. In Infragistics, DoubleClickCellEventArgs.Cell
                // gives the clicked cell.
                this.DoubleClickCell?.Invoke(this, new DoubleClickCellEventArgs());
            }
        }

        #endregion
    }
}
