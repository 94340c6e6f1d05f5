/*
 * Holds the open data in one DataSet. Single fields are KEY/VALUE/ATTR rows in a keyed table,
 * detail tables come from whatever schema is assigned, and a file-info table records edition and
 * version. Writing a field or a detail column marks the data modified. When enabled, it also runs
 * the ICalculate list repeatedly until a snapshot of every table value stops changing. A suspend
 * counter, shared by loading, bulk row filling, deletes and calculation, silences those events and
 * limits what calculators may overwrite. Files are read and written as a single XML document with
 * an embedded schema.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;

using Hand.Fendevio.FendevioCommon2;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 申告データ１件を持つ。固定項目は文字列インデクサ、明細表・メニュー表は DataSet T。
    /// 項目や明細の変更で、渡された計算クラスを実行する（リアルタイム計算）。
    /// 保存は T をスキーマ付き XML で１ファイルに書く。
    /// </summary>
    public partial class DataManager : Component
    {
        #region 定数

        /// <summary>
        /// 固定項目の表（KEY, VALUE, ATTR）
        /// </summary>
        public const string FieldTableName = "LambdaFields";

        /// <summary>
        /// ファイル情報の表（EDITION, VERSION, BAN）
        /// </summary>
        public const string FileInfoTableName = "LambdaFileInfo";

        /// <summary>
        /// 計算クラスの一覧を繰り返す上限（値が変わらなくなればそこで終わる）
        /// </summary>
        private const int MaxCalculatePasses = 10;

        #endregion

        #region フィールド

        /// <summary>
        /// Holds the same DataSet that T and DataSet return.
        /// </summary>
        private DataSet t;
        /// <summary>
        /// Cached field table, looked up again whenever DataSet is assigned.
        /// </summary>
        private DataTable fieldTable;
        /// <summary>
        /// Is only cleared in this class, never filled.
        /// </summary>
        private readonly DataSet oldT = new DataSet();

        /// <summary>
        /// 0 より大きい間は変更イベント・計算を起こさない（計算中・読込中）
        /// </summary>
        private int suspendCount = 0;

        #endregion

        /// <summary>
        /// Assigning DataSet runs its setter, which adds the field and file-info tables, so
        /// fieldTable exists before any field is read or written.
        /// </summary>
        public DataManager()
        {
            this.Calculators = new List<ICalculate>();
            this.ListItems = new Dictionary<string, IDictionary<string, string>>();
            this.InvokeEvent = true;
            this.FileEdition = string.Empty;
            this.FileVersion = string.Empty;
            this.FilePath = string.Empty;
            this.Version = string.Empty;
            this.Ban = string.Empty;
            this.DataSet = new DataSet("LambdaData");
        }

        #region 項目

        /// <summary>
        /// 固定項目（未入力は 0 / ""、書込みで作られる）
        /// </summary>
        public FieldValue this[string fieldName_]
        {
            // Builds a new FieldValue on every access; building it creates no row in the field
            // table.
            get { return new FieldValue(this, fieldName_); }
        }

        /// <summary>
        /// 固定項目（object 版）
        /// </summary>
        public FieldValue this[object fieldName_]
        {
            // The key object is looked up by its ToString text, so an enum member finds the field
            // named after it.
            get { return new FieldValue(this, fieldName_.ToString()); }
        }

        internal string GetValue(string fieldName_)
        {
            // Find uses the KEY primary key; a name with no row reads as an empty string.
            DataRow row = this.fieldTable.Rows.Find(fieldName_);
            return row == null ? string.Empty : (string)row["VALUE"];
        }

        internal void SetValue(string fieldName_, string value_)
        {
            DataRow row = this.fieldTable.Rows.Find(fieldName_);
            if (row == null)
            {
                // Writing an empty value to a field that has no row does nothing, so clearing an
                // unset field creates no row.
                if (value_.Length == 0)
                {
                    return;
                }
                // A new row starts empty with NONE, then falls through to the normal compare and
                // write.
                row = this.fieldTable.Rows.Add(fieldName_, string.Empty, (int)FieldAttribute.NONE);
            }
            // 計算中（suspendCount > 0 で書くのは計算クラスだけ）は、入力・転記された値の項目を書き換えない
            if ((string)row["VALUE"] == value_ || (this.suspendCount > 0 && Utility.DataFieldInputCheck(this, fieldName_) == false))
            {
                // Stops for an unchanged value, or, during calculation, when DataFieldInputCheck
                // returns false for the field; neither case marks the data modified or starts a
                // calculation.
                return;
            }
            row["VALUE"] = value_;
            this.Modified = true;
            if (this.IsCalcEnabled)
            {
                // Runs every calculator (formId null) with the field name and value. Calculator
                // writes come back here with suspendCount above zero, so IsCalcEnabled is false
                // and they do not recurse.
                this.RunCalculators(new CalcEventArgs(fieldName_, value_), null);
            }
        }

        internal FieldAttribute GetAttribute(string fieldName_)
        {
            DataRow row = this.fieldTable.Rows.Find(fieldName_);
            // ATTR is stored as an int and cast back to the enum.
            return row == null ? FieldAttribute.NONE : (FieldAttribute)(int)row["ATTR"];
        }

        internal void SetAttribute(string fieldName_, FieldAttribute value_)
        {
            DataRow row = this.fieldTable.Rows.Find(fieldName_);
            if (row == null)
            {
                // Unlike SetValue, a row is created even when the attribute being set is NONE;
                // nothing else changes then, since ATTR already equals NONE.
                row = this.fieldTable.Rows.Add(fieldName_, string.Empty, (int)FieldAttribute.NONE);
            }
            // 計算中に計算クラスが入力欄のままにする属性を付けても、入力した値の印（INPUT）は残す（入力欄でなくす属性なら印は消え、計算した値に戻る）
            if ((int)row["ATTR"] != (int)value_
                && (this.suspendCount == 0 || (int)row["ATTR"] != (int)FieldAttribute.INPUT || Utility.IsOpened(value_) == false))
            {
                // Outside calculation any different attribute is stored. During calculation, a row
                // already marked INPUT keeps INPUT when IsOpened accepts the new attribute, and
                // takes the new attribute otherwise.
                row["ATTR"] = (int)value_;
                // Attribute changes mark the data modified but never start a calculation.
                this.Modified = true;
            }
        }

        /// <summary>
        /// 選択リスト（項目名 → コード → 名称）。FieldValue.LV が引く。プログラムが起動時に設定する。
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Dictionary<string, IDictionary<string, string>> ListItems { get; private set; }

        /// <summary>
        /// 帳票ごとの項目一覧（画面・印刷が使う）。プログラムが起動時に設定する。
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FormFieldList FieldList { get; set; }

        #endregion

        #region データセット

        /// <summary>
        /// 申告データ（明細表・メニュー表・固定項目表）
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DataSet T
        {
            // T and DataSet return the same object.
            get { return this.t; }
        }

        /// <summary>
        /// 旧形式ファイルの表（現形式のファイルでは空）
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DataSet OldT
        {
            // The object is created once and read-only, so callers may keep a reference to it.
            get { return this.oldT; }
        }

        /// <summary>
        /// スキーマ（型付き DataSet）を設定する。T はこのデータセットになる。
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DataSet DataSet
        {
            get { return this.t; }
            set
            {
                this.t = value;
                // The two internal tables are added only when the schema lacks them, so a typed
                // DataSet can define them itself with these column names.
                if (this.t.Tables.Contains(FieldTableName) == false)
                {
                    DataTable table = this.t.Tables.Add(FieldTableName);
                    DataColumn key = table.Columns.Add("KEY", typeof(string));
                    table.Columns.Add("VALUE", typeof(string));
                    table.Columns.Add("ATTR", typeof(int));
                    // The KEY primary key makes Rows.Find work and rejects a second row with the
                    // same field name.
                    table.PrimaryKey = new DataColumn[] { key };
                }
                if (this.t.Tables.Contains(FileInfoTableName) == false)
                {
                    DataTable table = this.t.Tables.Add(FileInfoTableName);
                    table.Columns.Add("EDITION", typeof(string));
                    table.Columns.Add("VERSION", typeof(string));
                    table.Columns.Add("BAN", typeof(string));
                }
                this.fieldTable = this.t.Tables[FieldTableName];
                // Existing tables are hooked here; tables added later, such as those Open adds
                // from a file, are hooked through CollectionChanged.
                foreach (DataTable table in this.t.Tables)
                {
                    this.HookTable(table);
                }
                this.t.Tables.CollectionChanged += this.Tables_CollectionChanged;
            }
        }

        private void Tables_CollectionChanged(object sender, CollectionChangeEventArgs e)
        {
            if (e.Action == CollectionChangeAction.Add)
            {
                this.HookTable((DataTable)e.Element);
            }
        }

        private void HookTable(DataTable table_)
        {
            // The internal tables are skipped, because field writes already start calculation in
            // SetValue, and hooking them would run it twice.
            if (table_.TableName == FieldTableName || table_.TableName == FileInfoTableName)
            {
                return;
            }
            // Removing before adding leaves a single handler even when a table is hooked again,
            // for example after DataSet is reassigned.
            table_.ColumnChanged -= this.Table_ColumnChanged;
            table_.ColumnChanged += this.Table_ColumnChanged;
            table_.RowChanged -= this.Table_RowChanged;
            table_.RowChanged += this.Table_RowChanged;
            table_.RowDeleted -= this.Table_RowChanged;
            table_.RowDeleted += this.Table_RowChanged;
        }

        private void Table_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // Column changes made while suspended, such as filler rows, loaded rows or calculator
            // writes, neither mark the data modified nor calculate.
            if (this.suspendCount > 0)
            {
                return;
            }
            this.Modified = true;
            if (this.IsCalcEnabled)
            {
                // The column event args are passed on, so calculators can see which row and column
                // changed.
                this.RunCalculators(e, null);
            }
        }

        private void Table_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // Only row adds and deletes count here; value edits are handled in ColumnChanged.
            // RowDeleted is routed here with the Delete action.
            if (this.suspendCount == 0 && (e.Action == DataRowAction.Add || e.Action == DataRowAction.Delete))
            {
                this.Modified = true;
            }
        }

        /// <summary>
        /// 明細表の行数を rowCount_ 行以上にする。足りない行は既定値（0, ""）と次の VIEWIDX で追加する。
        /// </summary>
        public void CreateInitDBRows(string tableName_, int rowCount_)
        {
            DataTable table = this.t.Tables[tableName_];
            // VIEWIDX numbering applies only to tables that have that column.
            bool hasViewIdx = table.Columns.Contains("VIEWIDX");
            int next = 1;
            if (hasViewIdx)
            {
                foreach (DataRow r in table.Rows)
                {
                    if (r.RowState != DataRowState.Deleted && r["VIEWIDX"] != DBNull.Value)
                    {
                        // next becomes one past the largest VIEWIDX among live rows, starting at
                        // 1. For example, rows with 1, 2 and 5 give 6, and an empty table gives 1.
                        next = Math.Max(next, Convert.ToInt32(r["VIEWIDX"]) + 1);
                    }
                }
            }
            // Suspended, so filler rows neither mark the data modified nor start calculation.
            this.suspendCount++;
            try
            {
                // Rows.Count includes rows marked Deleted but not yet accepted, so those also
                // count toward rowCount_.
                while (table.Rows.Count < rowCount_)
                {
                    DataRow row = table.NewRow();
                    foreach (DataColumn column in table.Columns)
                    {
                        // Skips computed and auto-increment columns, and any column whose
                        // DefaultValue already filled the new row.
                        if (row[column] == DBNull.Value && column.Expression.Length == 0 && column.AutoIncrement == false)
                        {
                            row[column] = DefaultValue(column.DataType);
                        }
                    }
                    if (hasViewIdx)
                    {
                        row["VIEWIDX"] = next++;
                    }
                    table.Rows.Add(row);
                }
            }
            finally
            {
                this.suspendCount--;
            }
        }

        /// <summary>
        /// 列の型の既定値（数値 0、文字列 ""、bool false）
        /// </summary>
        private static object DefaultValue(Type type_)
        {
            // Maps a column type to its starting value. For example, int gives 0, double gives
            // 0.0, and DateTime, which is not primitive, gives DBNull.
            if (type_ == typeof(string))
            {
                return string.Empty;
            }
            if (type_.IsEnum)
            {
                // Enums are not primitive, so without this check they would get DBNull.
                return Enum.ToObject(type_, 0);
            }
            if (type_ == typeof(bool))
            {
                return false;
            }
            if (type_.IsPrimitive || type_ == typeof(decimal))
            {
                // ChangeType converts the int 0 to the column's own numeric type, for example 0L
                // for a long column.
                return Convert.ChangeType(0, type_);
            }
            return DBNull.Value;
        }

        /// <summary>
        /// 項目の値を消す（項目は残る）
        /// </summary>
        public void DeleteValue(string fieldName_)
        {
            DataRow row = this.fieldTable.Rows.Find(fieldName_);
            // Does nothing when the value is already empty. Unlike SetValue, it does not check
            // suspension and does not start calculation.
            if (row != null && (string)row["VALUE"] != string.Empty)
            {
                row["VALUE"] = string.Empty;
                this.Modified = true;
            }
        }

        /// <summary>
        /// 使わなくなった項目を保存データから除く（以後の参照は 0 / ""）
        /// </summary>
        public void DeleteField(string fieldName_)
        {
            DataRow row = this.fieldTable.Rows.Find(fieldName_);
            if (row != null)
            {
                // The field then reads as empty, and a later SetValue with a non-empty value
                // creates its row again.
                this.fieldTable.Rows.Remove(row);
                this.Modified = true;
            }
        }

        /// <summary>
        /// 帳票のデータをすべて消す（固定項目 "ID_…" と明細表 "ID" + 数字の行）
        /// </summary>
        public void DeleteFormIdDatas(List<string> formIds_)
        {
            // Suspended, so clearing many rows does not set Modified row by row; Modified is set
            // once at the end, even when nothing matched.
            this.suspendCount++;
            try
            {
                foreach (string id in formIds_)
                {
                    this.RemoveFields(id + "_");
                    foreach (DataTable table in this.t.Tables)
                    {
                        // A table matches only when its name is the ID followed by digits only.
                        // For example, ID "AB" clears "AB1" and "AB20" but not "AB" or "AB_X";
                        // field keys are removed by the prefix "AB_".
                        if (table.TableName.Length > id.Length && table.TableName.StartsWith(id, StringComparison.Ordinal)
                            && table.TableName.Substring(id.Length).All(char.IsDigit))
                        {
                            table.Rows.Clear();
                        }
                    }
                }
            }
            finally
            {
                this.suspendCount--;
            }
            this.Modified = true;
        }

        /// <summary>
        /// 帳票の１区分（"ID_T_view_…"）の固定項目だけを消す。明細表は触らない。
        /// </summary>
        public void DeleteFormIdDatasNonDB(string formId_, string view_)
        {
            // For example, formId_ "AB" and view_ "1" remove every key that starts with "AB_T_1_".
            this.RemoveFields(formId_ + "_T_" + view_ + "_");
            this.Modified = true;
        }

        private void RemoveFields(string prefix_)
        {
            // Select() copies the rows into an array first, so removing rows inside the loop does
            // not disturb the enumeration.
            foreach (DataRow row in this.fieldTable.Select().Where(r => ((string)r["KEY"]).StartsWith(prefix_, StringComparison.Ordinal)))
            {
                this.fieldTable.Rows.Remove(row);
            }
        }

        /// <summary>
        /// 全表・全項目を空にする（スキーマは残す）
        /// </summary>
        public void Clear()
        {
            // Suspended, so any change events raised while clearing are ignored. Callers such as
            // CreateNew and Close reset Modified themselves.
            this.suspendCount++;
            try
            {
                this.t.Clear();
            }
            finally
            {
                this.suspendCount--;
            }
        }

        #endregion

        #region 計算

        /// <summary>
        /// 計算クラスの一覧（実行順）。プログラムが起動時に設定する。
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<ICalculate> Calculators { get; set; }

        /// <summary>
        /// false の間は変更イベント・リアルタイム計算を行わない
        /// </summary>
        public bool InvokeEvent { get; set; }

        private bool IsCalcEnabled
        {
            // Real-time calculation needs all three conditions: events on, no suspension, and the
            // user's IsRealTimeCalc setting.
            get { return this.InvokeEvent && this.suspendCount == 0 && ConfigManager.GetInstance().Setting.IsRealTimeCalc; }
        }

        /// <summary>
        /// 指定帳票の計算クラスを、イベント・リアルタイム計算の設定にかかわらず実行する
        /// </summary>
        public void ForcedInvokeCalculate(string formId_)
        {
            // Ignores InvokeEvent and IsRealTimeCalc, and passes EventArgs.Empty, so calculators
            // get no changed field.
            this.RunCalculators(EventArgs.Empty, formId_);
        }

        /// <summary>
        /// 計算クラスを順に実行する（formId_ が null なら全部）。実行中は変更イベントを止める。
        /// 後の計算クラスの結果を前の計算クラスが読むので、値が変わらなくなるまで（上限まで）繰り返す。
        /// </summary>
        public void RunCalculators(EventArgs e_, string formId_)
        {
            // With no calculators, no snapshot is taken.
            if (this.Calculators.Count == 0)
            {
                return;
            }
            // Suspension makes calculator writes skip real-time recursion, and lets SetValue and
            // SetAttribute protect fields that were input.
            this.suspendCount++;
            try
            {
                string values = this.AllValues();
                for (int pass = 0; pass < MaxCalculatePasses; pass++)
                {
                    // Enumerates a copy, so a calculator that edits the Calculators list does not
                    // break the loop.
                    foreach (ICalculate calc in this.Calculators.ToArray())
                    {
                        // A calculator runs when its FormName equals formId_ exactly, or for every
                        // calculator when formId_ is null.
                        if (formId_ == null || calc.FormName == formId_)
                        {
                            calc.Calculate(this, e_);
                        }
                    }
                    string next = this.AllValues();
                    // Stops at the first pass that changes nothing; if pass 1 changes a value and
                    // pass 2 does not, the calculators run twice. After 10 passes the result is
                    // kept even if values are still changing.
                    if (next == values)
                    {
                        break;
                    }
                    values = next;
                }
            }
            finally
            {
                this.suspendCount--;
            }
        }

        /// <summary>
        /// 全表の全行の値（計算で値が変わったかを比べる）
        /// </summary>
        private string AllValues()
        {
            // The snapshot covers every table, including the field and file-info tables, so
            // attribute changes count too. Values are joined by tabs and rows by newlines, and the
            // whole snapshot is rebuilt after each pass.
            return string.Join("\n", this.t.Tables.Cast<DataTable>().SelectMany(table => table.Rows.Cast<DataRow>())
                .Where(row => row.RowState != DataRowState.Deleted).Select(row => string.Join("\t", row.ItemArray)));
        }

        #endregion

        #region ファイル

        /// <summary>
        /// 新しい申告データを始める（全表を空にする）
        /// </summary>
        public void CreateNew()
        {
            // Clears under suspension, then resets the file state.
            this.Clear();
            this.oldT.Tables.Clear();
            this.FilePath = string.Empty;
            // An Edition of 0 means no edition is set, which gives an empty string.
            this.FileEdition = this.Edition == 0 ? string.Empty : this.Edition.ToString();
            this.FileVersion = this.Version;
            this.IsReadOnly = false;
            this.IsOldEdition = false;
            this.IsDataAlive = true;
            this.Modified = false;
        }

        /// <summary>
        /// データファイルを読む。readOnly_ が true なら読取専用で開く。
        /// </summary>
        public void Open(string path_, bool readOnly_)
        {
            // Reads into a separate DataSet first, so if ReadXml throws, the current data is
            // untouched.
            DataSet file = new DataSet();
            // ReadSchema builds the table structure from the schema embedded in the file.
            file.ReadXml(path_, XmlReadMode.ReadSchema);
            this.suspendCount++;
            try
            {
                // Clearing and loading happen under suspension, so loaded rows neither mark the
                // data modified nor start calculation, and no calculation runs after loading.
                this.t.Clear();
                this.oldT.Tables.Clear();
                foreach (DataTable source in file.Tables)
                {
                    if (this.t.Tables.Contains(source.TableName) == false)
                    {
                        // Tables the current schema lacks are added as structural clones and
                        // hooked through CollectionChanged.
                        this.t.Tables.Add(source.Clone());
                    }
                    // 行は Added 状態で入れる（削除した行が Rows に残らないように）
                    this.t.Tables[source.TableName].Load(source.CreateDataReader(), LoadOption.Upsert);
                }
            }
            finally
            {
                this.suspendCount--;
            }
            DataTable info = this.t.Tables[FileInfoTableName];
            // A file without an info row gets an empty edition and version.
            this.FileEdition = info.Rows.Count > 0 ? info.Rows[0]["EDITION"].ToString() : string.Empty;
            this.FileVersion = info.Rows.Count > 0 ? info.Rows[0]["VERSION"].ToString() : string.Empty;
            // Compares as strings. For example, Edition 5 and file edition "4" give true, and a
            // file with no edition also gives true when Edition is set.
            this.IsOldEdition = this.Edition != 0 && this.FileEdition != this.Edition.ToString();
            this.FilePath = path_;
            this.IsReadOnly = readOnly_;
            this.IsDataAlive = true;
            // Modified is reset because loading is not an edit.
            this.Modified = false;
        }

        /// <summary>
        /// データファイルに書く（版・バージョンを添える）
        /// </summary>
        public void Save(string path_)
        {
            // The current edition and version replace those read from the file, so saving an older
            // file stamps it with the current ones; when they are unset, the file's own values
            // stay.
            if (this.Edition != 0)
            {
                this.FileEdition = this.Edition.ToString();
            }
            if (string.IsNullOrEmpty(this.Version) == false)
            {
                this.FileVersion = this.Version;
            }
            DataTable info = this.t.Tables[FileInfoTableName];
            // Leaves exactly one info row. The info table is not hooked, so this does not set
            // Modified.
            info.Rows.Clear();
            info.Rows.Add(this.FileEdition, this.FileVersion, this.Ban);
            // Writes to path.tmp and then replaces the target, so a failed WriteXml leaves the
            // previous file in place.
            string temp = path_ + ".tmp";
            this.t.WriteXml(temp, XmlWriteMode.WriteSchema);
            if (File.Exists(path_))
            {
                File.Delete(path_);
            }
            File.Move(temp, path_);
            this.FilePath = path_;
            this.Modified = false;
        }

        /// <summary>
        /// 申告データを閉じる
        /// </summary>
        public void Close()
        {
            // Clears the data but keeps the schema, so the same tables are ready for the next
            // CreateNew or Open.
            this.Clear();
            this.FilePath = string.Empty;
            this.IsReadOnly = false;
            this.IsDataAlive = false;
            this.Modified = false;
        }

        #endregion
    }
}
