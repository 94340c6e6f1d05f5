/*
 * Defines a typed DataSet holding one table, SOTIHOU, with ten string columns that default to
 * empty text. The table overrides its factory methods so that its rows are SOTIHOURow instances.
 * Those rows expose nine of the columns as string properties; LIST has no property and must be
 * read by column name.
 */
using System.Data;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 適用額明細書の特別措置の一覧（埋め込みリソース SotihouList.xml を読む）
    /// </summary>
    public class TekiyoGakuMeisai : DataSet
    {
        public TekiyoGakuMeisai()
        {
            this.DataSetName = "TekiyoGakuMeisai";
            // The table is added in the constructor, so every new instance has SOTIHOU ready
            // before any data is loaded into it.
            this.Tables.Add(new SOTIHOUDataTable());
        }

        /// <summary>
        /// 特別措置の表（措置名 LIST、条項 JYOUKOU と転記する値）
        /// </summary>
        public class SOTIHOUDataTable : DataTable
        {
            public SOTIHOUDataTable() : base("SOTIHOU")
            {
                foreach (string name in new string[] { "LIST", "JYOUKOU", "KUBUN", "GAITOU1", "GAITOU2", "GAITOUKOU", "GAITOUGOU", "SAIBUN", "SANKOU", "KYUJYOUKOU" })
                {
                    // An empty DefaultValue means rows added without a value hold an empty string
                    // instead of DBNull.
                    this.Columns.Add(name, typeof(string)).DefaultValue = string.Empty;
                }
            }

            /// <summary>
            /// DataTable.Clone and Copy call CreateInstance, so this keeps copies typed as
            /// SOTIHOUDataTable.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new SOTIHOUDataTable();
            }

            protected override System.Type GetRowType()
            {
                return typeof(SOTIHOURow);
            }

            /// <summary>
            /// Every row the table creates goes through here, which is what lets callers cast its
            /// rows to SOTIHOURow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder_)
            {
                return new SOTIHOURow(builder_);
            }
        }

        /// <summary>
        /// 特別措置の行
        /// </summary>
        public class SOTIHOURow : DataRow
        {
            internal SOTIHOURow(DataRowBuilder builder_) : base(builder_)
            {
            }

            /// <summary>
            /// DBNull.ToString returns an empty string, so these getters give "" for a null cell
            /// instead of throwing.
            /// </summary>
            public string KUBUN { get { return this["KUBUN"].ToString(); } }
            public string GAITOU1 { get { return this["GAITOU1"].ToString(); } }
            public string GAITOU2 { get { return this["GAITOU2"].ToString(); } }
            public string GAITOUKOU { get { return this["GAITOUKOU"].ToString(); } }
            public string GAITOUGOU { get { return this["GAITOUGOU"].ToString(); } }
            public string SAIBUN { get { return this["SAIBUN"].ToString(); } }
            public string SANKOU { get { return this["SANKOU"].ToString(); } }
            public string KYUJYOUKOU { get { return this["KYUJYOUKOU"].ToString(); } }
            public string JYOUKOU { get { return this["JYOUKOU"].ToString(); } }
        }
    }
}
