/*
 * Keeps the backup and restore history as a DataSet with one table, LOGLST, stored as schema-less
 * XML in BackupLog.xml beside the config file. Load builds a fresh set with the constructor's
 * columns and reads the file into it only if the file exists. Callers create rows with
 * NewLOGLSTRow and add them to the table, then Save rewrites the whole file. Because reading
 * ignores any schema, the columns declared in the constructor decide which XML values survive a
 * load.
 */
using System;
using System.Data;
using System.IO;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// バックアップ・リストアのログ（表 LOGLST、利用者の設定フォルダの BackupLog.xml）
    /// </summary>
    public class BackupDB : DataSet
    {
        public BackupDB()
        {
            this.DataSetName = "BackupDB";
            // The table carries the name LOGLST, which the LOGLST property uses to find it and
            // which WriteXml uses as the row element name.
            LOGLSTDataTable table = new LOGLSTDataTable();
            table.Columns.Add("KUBUN", typeof(string));
            table.Columns.Add("DATE", typeof(DateTime));
            table.Columns.Add("DATANAME", typeof(string));
            table.Columns.Add("NAME", typeof(string));
            table.Columns.Add("FROMPATH", typeof(string));
            table.Columns.Add("TOPATH", typeof(string));
            table.Columns.Add("EXT1", typeof(string));
            this.Tables.Add(table);
        }

        #region プロパティ

        /// <summary>
        /// ログファイルのパス
        /// </summary>
        public static string FilePath
        {
            // This is derived again on every call from the config file's folder, so both Load and
            // Save follow ConfigManager.FilePath.
            get { return Path.Combine(Path.GetDirectoryName(ConfigManager.FilePath), "BackupLog.xml"); }
        }

        /// <summary>
        /// ログの表
        /// </summary>
        public LOGLSTDataTable LOGLST
        {
            get { return (LOGLSTDataTable)this.Tables["LOGLST"]; }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// ログファイルを読む（なければ空）
        /// </summary>
        public static BackupDB Load()
        {
            BackupDB db = new BackupDB();
            if (File.Exists(FilePath))
            {
                // IgnoreSchema makes ReadXml fill the columns defined in the constructor, and it
                // drops any XML element that has no matching column.
                db.ReadXml(FilePath, XmlReadMode.IgnoreSchema);
            }
            return db;
        }

        /// <summary>
        /// ログファイルに書く
        /// </summary>
        public void Save()
        {
            // The folder is created first so that WriteXml does not fail on a first save. Each
            // save overwrites the file with every row in the set.
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            this.WriteXml(FilePath, XmlWriteMode.IgnoreSchema);
        }

        #endregion

        #region 型付きの表と行

        /// <summary>
        /// ログの表
        /// </summary>
        public class LOGLSTDataTable : DataTable
        {
            public LOGLSTDataTable()
            {
                this.TableName = "LOGLST";
            }

            /// <summary>
            /// 新しいログ行
            /// </summary>
            public LOGLSTRow NewLOGLSTRow()
            {
                return (LOGLSTRow)this.NewRow();
            }

            /// <summary>
            /// This override and NewRowFromBuilder make NewRow and ReadXml produce LOGLSTRow
            /// objects, so the cast in NewLOGLSTRow holds.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(LOGLSTRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder_)
            {
                return new LOGLSTRow(builder_);
            }
        }

        /// <summary>
        /// ログ１行（処理１ファイル）
        /// </summary>
        public class LOGLSTRow : DataRow
        {
            internal LOGLSTRow(DataRowBuilder builder_) : base(builder_)
            {
            }

            /// <summary>製品ごとの拡張列</summary>
            public string EXT1
            {
                // A DBNull value reads back as an empty string through ToString.
                get { return this["EXT1"].ToString(); }
                set { this["EXT1"] = value; }
            }
        }

        #endregion
    }
}
