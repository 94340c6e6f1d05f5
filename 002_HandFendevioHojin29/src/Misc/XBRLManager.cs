/*
 * Loads an XBRL instance document and rebuilds five financial-statement tables in the DataManager
 * from its facts. Contexts are indexed first by ID, each with its end date, an instant-or-duration
 * flag and a joined string of dimension members. The distinct dates are then ranked newest first,
 * and each fact is routed to the current-period or prior-period column by its context's rank.
 * Data-manager events are switched off during the bulk rewrite and restored afterwards, and the
 * data is then marked modified.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 財務諸表の XBRL インスタンスを申告データの財務諸表の表（XBRLBS・XBRLPL・XBRLSC・XBRLSE・XBRLNT）に読み込む。
    /// 要素（と次元のメンバー）ごとに１行：LabelValue は要素名、Value は当期、PrevValue は前期の値。
    /// 表は事実の種類で決める：単位のない事実は注記（XBRLNT）、次元つきは株主資本等変動計算書、
    /// 要素名に Manufactur を含むものは製造原価報告書、時点の事実は貸借対照表、期間の事実は損益計算書。
    /// 当期・前期は文脈の期末日（instant / endDate）の新しい順に１番目・２番目とし、それより古い事実は読まない。
    /// </summary>
    public class XBRLManager
    {
        #region 定数

        /// <summary>
        /// This is the XBRL 2003 instance namespace. Both the root check and the context lookup
        /// depend on it.
        /// </summary>
        private static readonly XNamespace Xbrli = "http://www.xbrl.org/2003/instance";

        /// <summary>
        /// 財務諸表の表（FormXBRLImport が空にして書き直す表）
        /// </summary>
        public static readonly string[] TableNames = { "XBRLBS", "XBRLPL", "XBRLSC", "XBRLSE", "XBRLNT" };

        #endregion

        private readonly DataManager dataManager;

        public XBRLManager(DataManager dataManager_)
        {
            this.dataManager = dataManager_;
        }

        /// <summary>
        /// XBRL インスタンスのファイルを読み、財務諸表の表を置き換える。読んだ事実の数を返す。
        /// XBRL インスタンスでなければ FormatException。
        /// </summary>
        public int Import(string path_)
        {
            XElement root = XDocument.Load(path_).Root;
            // Any other root element is rejected before any table is touched, so a wrong file
            // leaves the existing data intact.
            if (root.Name != Xbrli + "xbrl")
            {
                throw new FormatException("XBRL インスタンスではありません");
            }

            // 文脈ID → (期末日, 時点か, 次元のメンバー)
            Dictionary<string, Tuple<DateTime, bool, string>> contexts = new Dictionary<string, Tuple<DateTime, bool, string>>();
            foreach (XElement context in root.Elements(Xbrli + "context"))
            {
                XElement period = context.Element(Xbrli + "period");
                XElement instant = period.Element(Xbrli + "instant");
                // An instant period takes precedence. Otherwise the duration's endDate is used as
                // the context's date.
                XElement end = instant ?? period.Element(Xbrli + "endDate");
                // A context with neither date gets DateTime.MinValue, so it sorts after every real
                // date in the ranking below.
                DateTime date = end == null ? DateTime.MinValue : DateTime.Parse(end.Value, CultureInfo.InvariantCulture);
                // Each dimension member keeps only the text after its last colon, and the members
                // are joined with "・". For example, "p:A" and "q:B" become "A・B". An empty result
                // means the context has no dimensions.
                string members = string.Join("・", context.Descendants().Where(e => e.Name.LocalName == "explicitMember" || e.Name.LocalName == "typedMember")
                    .Select(e => e.Value.Trim().Split(':').Last()).ToArray());
                // A repeated context ID overwrites the earlier entry instead of throwing.
                contexts[(string)context.Attribute("id")] = Tuple.Create(date, instant != null, members);
            }
            // Index 0 of this list is the current period and index 1 is the prior period. If
            // contexts end on three distinct dates, facts for the oldest are skipped.
            List<DateTime> dates = contexts.Values.Select(c => c.Item1).Distinct().OrderByDescending(d => d).ToList();

            bool invoke = this.dataManager.InvokeEvent;
            // Events are suppressed while the tables are cleared and refilled. The previous
            // setting is saved so the finally block can restore it even if parsing throws.
            this.dataManager.InvokeEvent = false;
            int count = 0;
            try
            {
                foreach (string name in TableNames)
                {
                    // All five tables are emptied first, so the import replaces earlier data
                    // instead of merging with it.
                    this.dataManager.T.Tables[name].Rows.Clear();
                }
                foreach (XElement fact in root.Elements().Where(e => e.Attribute("contextRef") != null))
                {
                    Tuple<DateTime, bool, string> context;
                    // Facts whose context ID is unknown, or whose date ranks third or later, are
                    // skipped without being counted.
                    if (contexts.TryGetValue((string)fact.Attribute("contextRef"), out context) == false || dates.IndexOf(context.Item1) > 1)
                    {
                        continue;
                    }
                    bool isCurrent = dates.IndexOf(context.Item1) == 0;
                    string label = fact.Name.LocalName + (context.Item3.Length > 0 ? "（" + context.Item3 + "）" : string.Empty);
                    // A fact without a unit is treated as a text note. Only current-period notes
                    // are stored, each numbered in order of arrival, and prior-period notes are
                    // dropped.
                    if (fact.Attribute("unitRef") == null)
                    {
                        if (isCurrent)
                        {
                            DataTable notes = this.dataManager.T.Tables["XBRLNT"];
                            notes.Rows.Add(notes.Rows.Count + 1, 0, label, fact.Value.Trim());
                            count++;
                        }
                        continue;
                    }
                    // The tests run in order: dimensions first, then element names containing
                    // "Manufactur", then instant versus duration. A dimensional manufacturing fact
                    // therefore goes to XBRLSE.
                    string table = context.Item3.Length > 0 ? "XBRLSE"
                        : fact.Name.LocalName.Contains("Manufactur") ? "XBRLSC"
                        : context.Item2 ? "XBRLBS" : "XBRLPL";
                    DataRow row = this.GetRow(this.dataManager.T.Tables[table], label);
                    // Current and prior values for the same label share one row, so the second of
                    // the two facts fills the other column.
                    row[isCurrent ? "Value" : "PrevValue"] = fact.Value.Trim();
                    count++;
                }
            }
            finally
            {
                this.dataManager.InvokeEvent = invoke;
            }
            // The data is marked modified only after the import finishes without an exception.
            this.dataManager.Modified = true;
            return count;
        }

        /// <summary>
        /// 要素の行（なければ表の最後に足す）
        /// </summary>
        private DataRow GetRow(DataTable table_, string label_)
        {
            // This is a linear search on LabelValue, so each distinct label gets exactly one row
            // per table.
            DataRow row = table_.Rows.Cast<DataRow>().FirstOrDefault(r => (string)r["LabelValue"] == label_);
            if (row == null)
            {
                row = table_.NewRow();
                // New rows are numbered in order of appearance, so the table's display order
                // follows the order of facts in the document.
                row["VIEWIDX"] = table_.Rows.Count + 1;
                row["DataType"] = "monetaryItemType";
                row["LabelValue"] = label_;
                table_.Rows.Add(row);
            }
            return row;
        }
    }
}
