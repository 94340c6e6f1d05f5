/*
 * DataSet describing one return's data. The constructor builds every detail table from the compact
 * DetailTables specs, then adds an empty copy of the menu table, the TENKI table and the financial
 * statement tables. Every column that this class creates goes through AddColumn, so each has a
 * default of its own type. New rows therefore start with 0, an empty string or false instead of
 * DBNull. The copied menu table keeps the defaults of its source schema.
 */
using System;
using System.Data;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 申告データのスキーマ（DataManager.DataSet に設定する）。
    /// 明細表（各表に VIEWIDX）、メニュー表 MainMenu、転記表 TENKI、財務諸表（XBRL）の表を持つ。
    /// 新しい行は型の既定値（0, "", false）を持つ。
    /// </summary>
    public class DB : DataSet
    {
        #region 明細表の定義

        /// <summary>
        /// 明細表の列。"表名 型記号と列番号 ..."。型記号 s=string, d=decimal, i=int, b=byte, a=属性列 A_Cn（int）。
        /// 列番号は "1-5,8" のように書く。
        /// </summary>
        private static readonly string[] DetailTables =
        {
            "C060001 s1-2,5,61-64,125,401,501-502,504,506,573,601,604 d3,7,11-14,26-35,37-51,59,65-124,126-145,147,149,151-183,201-204,206-227,233-242,248-270,308,313-316,503,505,507-517,519-526,528-535,537-553,555-572,602,605-620,701,703-718,721-727 i4,6,8,15-20,150,205,603,702 a26-29,33-34,37-43,45-51,59,61-85,87-106,108-111,113-117,121-125,127-144,147,149-163,165,167,169-172,179,201-202,204-211,216-218,220-224,226,234,236,241-242,253-262,267,306-307,310-312,325,704-709,714,721",
            "C065241 s1-2 d3-10",
            "C065242 s1-2 d3-10",
            "C065301 s1-2,5 d4 i3",
            "C065321 s1-2,6 d3,5 i4",
            "C065322 s1-2,7 d3-4,6 i5",
            "C065401 s1-3,6 d4-5",
            "C065402 s1-3,6 d4-5",
            "C065501 s1-4,14 d5,9,13 i6-8,10-12",
            "C065502 s1-4,14 d5,9,13 i6-8,10-12",
            "C100001 s1-2,5 d3-4,6-27",
            "C100021 s1-3,5,14 d4,6-13,15-22",
            "C200001 s1-5,7-8,46-49,57-64,97-101,209-212,226-233,402,602,604 d6,10,18-19,26-45,50-56,81-96,102-112,201-208,215-225,242-266,309-310,601,605-606 i9,11-17,65-80,213-214,234-241,603 a26-27,30-31,34-35,37-38,40-43,45,47,49-50,53,56,97-102,104-109,111,201-202,204-215,217-219,223-225,258-265,307-308",
            "C220201 s1-2 d3-4",
            "C220211 s1-3,5 d4,6-7",
            "CJIGYO1 s1-6,21-24,27 d11,26 i7-10,15-20,25,29 b12-14,28 a5,8-10",
            "H020001 s5 d6-11 i1-2 a1,5",
            "H040001 s1,4 d3,5",
            "H040002 s1,4 d3,5",
            "H050101 s2 d3-6",
            "H060101 s1 d3-4,6-8 i5",
            "H060102 s1 d3-6,8-10 i7 a7",
            "H060103 d3,7-8 i4",
            "H060231 d5-9,11-14,16,18-22,25-33,35-41,44,205-207,211-212,214,218,405-408,410-413,415,428-429,432,445-446,449-451,453-454,457,459,472-473 a10,17,208,210,216-217,219-220,409,414,430-431,447-448,452,455-456,458,474-475",
            "H060311 s1-2 d4-7 i3 a6-7",
            "H060401 s10,15,20-22,24,26-28,30-33,35,37,40,42,45,47 d4,9,14,23,29,34,36,38-39,41,43-44,46 i5 a22,28,33",
            "H060421 s10,13-16,18,20 d3,8-9,12,17,19 i4 a10,13",
            "H060431 s12,15-17,19,21,23 d5,10-11,14,18,20,22 i6 a12,15,19,21,23",
            "H060901 s1,20-22 d5,9,13-15 i6,10",
            "H061701 d1,3-7 i2",
            "H061901",
            "H064901 d5,9,13-15 i6,10",
            "H065001 d5,9,13-15 i6,10-12 b16",
            "H065201 d5,9,13-15 i6,10",
            "H080201 a16,26-27,30-31",
            "H110101 d6,10-25,27-30 i4,7 a24",
            "H110121 d2-10",
            "H140401 s25 d18-19,21 a28-30,32-34",
            "H150001 d2-3,5 a5",
            "H160101 s1-3,5,50 d4,6-49,51-70 a1-70",
            "H160201 s1-3,5,56 d4,6-55,57-82 a1-82",
            "H160401 s1-3,5,50 d4,6-49,51-69 a1-69",
            "H160601 s1-4 d5,8-17 i6-7 a1-17",
            "H160602 s1 d2-6 i7 a1-7",
            "H160701 s1-3,6 d4,7-9 i5 a1-9",
            "H160901 d6,11-25,29,33-38,40 i7,10,26,30 a16-17,35",
            "HSAIEK1 d5,9,14 i6,10",
            "HT00021 s16,19,24,26-27,29 d6,10,15,17-18,22-23,25 i7,11,28",
            "HT00061 s1,23,28-29,39-40 d2,9,13,18,22,34 i10,14,21,27",
            "HT00071 s16,18,20,32,34 d6,10,15,17,19,24,30-31,33,35 i7,11,25",
            "HT00151 s1,18 d6,10,14,17,19,24-25 i7,11,20",
            "HT00181 s1-2,24,26,32,35 d11,15,20-21,23,25,34,39-40 i12,16,22",
            "HT00191 s1,19 d7,11,16,18,24,28 i8,12",
            "HT00231 s17 d6,10,15-16,18 i7,11",
            "HT00241 s22 d10,14,19-21,23-24,27 i11,15,28",
            "HT00261 s20,23,25 d1-2,8,12,17,19,21,27 i9,13",
            "HT00271 s1,14,16 d2,4,8,13,15,17,21-26 i5,9,18",
            "HT00301 s1,19-20,40-41 d6,10,16-18,28,33-38 i7,11,29,39",
            "HT00321 s1-2,18,20,33,40-45 d7,11,17,19,26,39,46-49 i8,12,27,50",
            "HT00331 s1,5,26,32,34,44-51 d14,18,23,25,31,43 i6,15,19",
            "HT00341 s27 d13,17,22,24,26,34-35 i14,18,23,25 a24",
            "HT00371 s1-3,20,29,31,40-43,45-47,49 d9,13,18-19,24,28,33-35,44,48,51-52 i10,14,25,36",
            "HT00381 s1,16,18,28-29 d6,10,15,17,19,25-27 i7,11,20",
            "HT00401 s1-2,15,19,25-26 d4,8,13-14,17-18,23-24 i5,9,16",
            "HT00411 s1,16,18-19,37-38,40-43 d6,10,15,17,27,32-35 i7,11,28,39",
            "HT00431 s2 d5,9,14-16,18,23-24 i6,10,19",
            "HT00441 s1 d7,11,16-22 i8,12",
            "HT00451 s33-34,39-42 d1-2,10,14,20-26,35-38 i11,15,27,32",
            "HT00461 s1-2,29,31 d8,12,17,19-22,33-34 i9,13,23,28",
            "HT00471 s1,20 d8,12,17,19,21-23,27,33,38-40 i9,13,28",
            "HT00481 s16,39-40 d1-2,6,10,15,17-19,23-24,28,32-33,41-44 i7,11,20,25,29,34,38",
            "HT00491 s1,15,17,26 d5,9,14,16,18,22,30-33 i6,10,19,23",
            "HT00501 s1,18,23 d7,11,16-17,19,25-27 i8,12,20",
            "HT00511 s1,19,30 d7,11,16-18,20,25,31-33 i8,12,21,26",
            "HT00521 s1,19,21,27 d5,9,18,20,23,29-32 i6,10,24",
            "HT00531 s1,17,19,29 d6,10,15-16,18,20,24,31-34 i7,11,21,25",
            "HT00541 s1,15,17 d5,9,14,16,19-21 i6,10",
            "HTEKIY1 s1-6,8-9 d7 a1-9",
        };

        #endregion

        public DB()
        {
            this.DataSetName = "DB";
            // Tables are added in spec order; table names must be unique within the DataSet, so a
            // repeated name in DetailTables makes Tables.Add throw.
            foreach (string spec in DetailTables)
            {
                this.Tables.Add(CreateDetailTable(spec));
            }
            // Clone copies only the MainMenu schema, not its rows, so this table starts empty.
            this.Tables.Add(new MainMenuDataSet().MainMenu.Clone());

            // Unlike the detail and financial statement tables, TENKI has no VIEWIDX column.
            DataTable tenki = this.Tables.Add("TENKI");
            AddColumn(tenki, "Item4", typeof(string));
            AddColumn(tenki, "AddType", typeof(bool));
            AddColumn(tenki, "Item5", typeof(string));

            // The three statement tables share one column layout and differ only by name.
            this.Tables.Add(new XBRLDataTable("XBRLBS"));
            this.Tables.Add(new XBRLDataTable("XBRLPL"));
            this.Tables.Add(new XBRLDataTable("XBRLSC"));
            // This table uses the subclass so that tables made from it by Clone or Copy remain
            // XBRLSEDataTable.
            this.Tables.Add(new XBRLSEDataTable());
            // XBRLNT is a plain DataTable with its own four columns, not the statement layout.
            DataTable notes = this.Tables.Add("XBRLNT");
            AddColumn(notes, "VIEWIDX", typeof(int));
            AddColumn(notes, "level", typeof(int));
            AddColumn(notes, "LabelValue", typeof(string));
            AddColumn(notes, "Value", typeof(string));
        }

        /// <summary>
        /// 定義１行から明細表を作る（VIEWIDX、C 列を番号順、A_C 列を番号順）
        /// </summary>
        private static DataTable CreateDetailTable(string spec_)
        {
            // parts[0] is the table name and each later part is one type letter followed by
            // comma-separated numbers or ranges. Example: C065301 s1-2,5 d4 i3 yields VIEWIDX,
            // then C1 string, C2 string, C3 int, C4 decimal and C5 string, with no A_C columns.
            string[] parts = spec_.Split(' ');
            DataTable table = new DataTable(parts[0]);
            // VIEWIDX is added before any C column, so it is always the first column of every
            // detail table.
            AddColumn(table, "VIEWIDX", typeof(int));
            // Both arrays are indexed by column number, so every number in a spec must be below
            // 1000. A number listed under two type letters keeps the later letter's type.
            Type[] types = new Type[1000];
            bool[] attributes = new bool[1000];
            for (int i = 1; i < parts.Length; i++)
            {
                foreach (string range in parts[i].Substring(1).Split(','))
                {
                    string[] ends = range.Split('-');
                    // A single number such as 5 yields one end, so the loop runs once, from 5 to
                    // 5.
                    for (int n = int.Parse(ends[0]); n <= int.Parse(ends[ends.Length - 1]); n++)
                    {
                        switch (parts[i][0])
                        {
                            case 's': types[n] = typeof(string); break;
                            case 'd': types[n] = typeof(decimal); break;
                            case 'i': types[n] = typeof(int); break;
                            case 'b': types[n] = typeof(byte); break;
                            // Attribute flags are kept apart from types, so a number can have both
                            // a C column and an A_C column, or only the A_C column as in H080201.
                            // A letter other than the five handled adds nothing.
                            case 'a': attributes[n] = true; break;
                        }
                    }
                }
            }
            // Columns are emitted by ascending number, not spec order, so all C columns precede
            // all A_C columns. A spec with only a name, such as H061901, yields just VIEWIDX.
            for (int n = 0; n < types.Length; n++)
            {
                if (types[n] != null)
                {
                    AddColumn(table, "C" + n, types[n]);
                }
            }
            for (int n = 0; n < attributes.Length; n++)
            {
                if (attributes[n])
                {
                    AddColumn(table, "A_C" + n, typeof(int));
                }
            }
            return table;
        }

        /// <summary>
        /// 既定値つきの列を加える
        /// </summary>
        private static void AddColumn(DataTable table_, string name_, Type type_)
        {
            DataColumn column = table_.Columns.Add(name_, type_);
            // Convert.ChangeType(0, type) gives zero in the column's own type (int 0, decimal 0m
            // or byte 0), so the default matches the column. String columns get an empty string
            // and bool columns get false.
            column.DefaultValue = type_ == typeof(string) ? (object)string.Empty : type_ == typeof(bool) ? (object)false : Convert.ChangeType(0, type_);
        }

        #region 財務諸表

        /// <summary>
        /// 財務諸表（貸借対照表・損益計算書・株主資本等変動計算書）の表。
        /// Attribute は行の種類（0-3, 9 は計算値、4 は利用者入力）、Level は見出しの階層。
        /// </summary>
        public class XBRLDataTable : DataTable
        {
            /// <summary>
            /// The parameterless constructor gives the table the name XBRLSE.
            /// </summary>
            public XBRLDataTable() : this("XBRLSE")
            {
            }

            public XBRLDataTable(string tableName_) : base(tableName_)
            {
                // Value, PrevValue, UserValue and UserPrevValue are string columns, so amounts in
                // these tables are held as text.
                AddColumn(this, "VIEWIDX", typeof(int));
                AddColumn(this, "Level", typeof(int));
                AddColumn(this, "Attribute", typeof(int));
                AddColumn(this, "DataType", typeof(string));
                AddColumn(this, "Extended", typeof(string));
                AddColumn(this, "LabelValue", typeof(string));
                AddColumn(this, "Value", typeof(string));
                AddColumn(this, "PrevValue", typeof(string));
                AddColumn(this, "UserValue", typeof(string));
                AddColumn(this, "UserPrevValue", typeof(string));
            }

            /// <summary>
            /// DataTable.Clone and Copy create the new table through CreateInstance, so this
            /// override makes them produce an XBRLDataTable with the same name and column layout.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new XBRLDataTable(this.TableName);
            }
        }

        /// <summary>
        /// 株主資本等変動計算書の表
        /// </summary>
        public class XBRLSEDataTable : XBRLDataTable
        {
            public XBRLSEDataTable() : base("XBRLSE")
            {
            }

            /// <summary>
            /// Overridden again so that clones are the subclass, always named XBRLSE.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new XBRLSEDataTable();
            }
        }

        #endregion
    }
}
