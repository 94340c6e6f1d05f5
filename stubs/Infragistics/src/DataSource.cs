// Stand-in for the Infragistics control suite (third party, not available): the in-memory data
// source of Infragistics.Win.UltraWinDataSource, on one System.Data.DataTable.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace Infragistics.Win.UltraWinDataSource
{
    /// <summary>
    /// メモリ上のデータソース。グリッドの DataSource にすると、後から加えた列と行も表示される。
    /// </summary>
    public class UltraDataSource : Component, ISupportInitialize
    {
        /// <summary>
        /// データソース
        /// </summary>
        public UltraDataSource()
        {
            this.Table = new DataTable("Band 0");
            this.Band = new UltraDataBand(this.Table);
            this.Rows = new UltraDataRowsCollection(this.Table);
        }

        /// <summary>
        /// データソース(コンテナに登録する)
        /// </summary>
        public UltraDataSource(IContainer container_) : this()
        {
            container_.Add(this);
        }

        /// <summary>
        /// 値を持つ表
        /// </summary>
        internal DataTable Table { get; }

        /// <summary>
        /// 列の定義
        /// </summary>
        public UltraDataBand Band { get; }

        /// <summary>
        /// 行
        /// </summary>
        public UltraDataRowsCollection Rows { get; }

        /// <summary>
        /// 初期化開始
        /// </summary>
        public void BeginInit()
        {
            // 列と行は加えた時点で表に入るので、初期化中に控える処理はない
        }

        /// <summary>
        /// 初期化終了
        /// </summary>
        public void EndInit()
        {
            // 同上
        }
    }

    /// <summary>
    /// 列の定義
    /// </summary>
    public class UltraDataBand
    {
        /// <summary>
        /// 列の定義
        /// </summary>
        internal UltraDataBand(DataTable table_)
        {
            this.Columns = new UltraDataColumnsCollection(table_);
        }

        /// <summary>
        /// 列
        /// </summary>
        public UltraDataColumnsCollection Columns { get; }
    }

    /// <summary>
    /// 列の一覧(加えた順)
    /// </summary>
    public class UltraDataColumnsCollection : IEnumerable<UltraDataColumn>
    {
        private readonly DataTable table;
        private readonly List<UltraDataColumn> list = new List<UltraDataColumn>();

        /// <summary>
        /// 列の一覧
        /// </summary>
        internal UltraDataColumnsCollection(DataTable table_)
        {
            this.table = table_;
        }

        /// <summary>
        /// 文字列の列を加える
        /// </summary>
        public UltraDataColumn Add(string key_)
        {
            UltraDataColumn column = new UltraDataColumn(key_);
            this.AddRange(new object[] { column });
            return column;
        }

        /// <summary>
        /// 列をまとめて加える
        /// </summary>
        public void AddRange(object[] columns_)
        {
            foreach (UltraDataColumn column in columns_)
            {
                this.list.Add(column);
                this.table.Columns.Add(column.Column);
            }
        }

        /// <inheritdoc/>
        public IEnumerator<UltraDataColumn> GetEnumerator()
        {
            return this.list.GetEnumerator();
        }

        /// <inheritdoc/>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }

    /// <summary>
    /// 列(既定の型は string)
    /// </summary>
    public class UltraDataColumn
    {
        /// <summary>
        /// 列
        /// </summary>
        /// <param name="key_">キー</param>
        public UltraDataColumn(string key_)
        {
            this.Column = new DataColumn(key_, typeof(string));
        }

        /// <summary>
        /// 表の列
        /// </summary>
        internal DataColumn Column { get; }

        /// <summary>
        /// キー
        /// </summary>
        public string Key
        {
            get { return this.Column.ColumnName; }
        }

        /// <summary>
        /// 型
        /// </summary>
        public Type DataType
        {
            get { return this.Column.DataType; }
            set { this.Column.DataType = value; }
        }
    }

    /// <summary>
    /// 行の一覧
    /// </summary>
    public class UltraDataRowsCollection
    {
        private readonly DataTable table;

        /// <summary>
        /// 行の一覧
        /// </summary>
        internal UltraDataRowsCollection(DataTable table_)
        {
            this.table = table_;
        }

        /// <summary>
        /// 数
        /// </summary>
        public int Count
        {
            get { return this.table.Rows.Count; }
        }

        /// <summary>
        /// 空の行を末尾に加える(値は DBNull、文字列にすると "")
        /// </summary>
        public UltraDataRow Add()
        {
            DataRow row = this.table.NewRow();
            this.table.Rows.Add(row);
            return new UltraDataRow(row);
        }

        /// <summary>
        /// 行をすべて除く(列はそのまま)
        /// </summary>
        public void Clear()
        {
            this.table.Rows.Clear();
        }
    }

    /// <summary>
    /// 行
    /// </summary>
    public class UltraDataRow
    {
        private readonly DataRow row;

        /// <summary>
        /// 行
        /// </summary>
        internal UltraDataRow(DataRow row_)
        {
            this.row = row_;
        }

        /// <summary>
        /// 列の値(キーは大文字小文字を区別しない。null は DBNull として入る)
        /// </summary>
        public object this[string columnKey_]
        {
            get { return this.row[columnKey_]; }
            set { this.row[columnKey_] = value ?? DBNull.Value; }
        }
    }
}
