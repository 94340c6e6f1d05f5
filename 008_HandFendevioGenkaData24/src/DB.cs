/*
 * Builds an empty typed DataSet for depreciation data: the asset ledger table and six schedule
 * detail tables. Every table starts with an int VIEWIDX column followed by C1 onward. Ledger
 * column types come from a parallel array, while each schedule column is text or decimal depending
 * on its position.
 */
using System;
using System.Data;

namespace Hand.Fendevio.GenkaData24
{
    /// <summary>
    /// 減価償却データ（連動元ファイル）のデータセット。
    /// 固定資産台帳 SKOTEI1 と、台帳から作る別表十六の明細表（H160101 … H160701）を持つ。
    /// 事業年度・法人名は固定項目 SKIHON_T_1_1_1（法人名）、_2（事業年度自）、_3（至）に持つ。
    /// ファイルは Lambda の DataManager が申告データと同じ形式で読み書きする。
    /// </summary>
    public class DB : DataSet
    {
        #region 台帳の列

        /// <summary>台帳の表名</summary>
        public const string LedgerTableName = "SKOTEI1";

        /// <summary>台帳の列：種類、構造、細目、資産名、取得年月日、償却方法、耐用年数、取得価額、期首帳簿価額、当期償却額、除却、特別償却区分、特別償却限度額</summary>
        private static readonly string[] ledgerColumns = { "C1", "C2", "C3", "C4", "C5", "C6", "C7", "C8", "C9", "C10", "C11", "C12", "C13" };
        /// <summary>
        /// Parallel to ledgerColumns: entry i gives the type of column i, so both arrays must keep
        /// the same length, 13.
        /// </summary>
        private static readonly Type[] ledgerTypes = { typeof(string), typeof(string), typeof(string), typeof(string), typeof(DateTime), typeof(string), typeof(int), typeof(decimal), typeof(decimal), typeof(decimal), typeof(bool), typeof(string), typeof(decimal) };

        #endregion

        public DB()
        {
            this.DataSetName = "GenkaData24";

            DataTable ledger = this.Tables.Add(LedgerTableName);
            ledger.Columns.Add("VIEWIDX", typeof(int));
            for (int i = 0; i < ledgerColumns.Length; i++)
            {
                // Ledger columns get no default value, unlike the schedule columns below.
                ledger.Columns.Add(ledgerColumns[i], ledgerTypes[i]);
            }

            // 別表十六の明細表（列数、文字列の列）。その他の列は金額・数値で既定値 0。
            AddScheduleTable("H160101", 70, 1, 2, 3, 5, 50);
            // Example: H160201 gets C1 to C82, with C1, C2, C3, C5 and C56 as text and the rest
            // decimal.
            AddScheduleTable("H160201", 82, 1, 2, 3, 5, 56);
            AddScheduleTable("H160401", 69, 1, 2, 3, 5, 50);
            AddScheduleTable("H160601", 17, 1, 2, 3, 4);
            AddScheduleTable("H160602", 7, 1);
            AddScheduleTable("H160701", 9, 1, 2, 3, 6);
        }

        /// <summary>
        /// 別表の明細表を作る（VIEWIDX と C1 … Cn）。
        /// </summary>
        private void AddScheduleTable(string name_, int columnCount_, params int[] textColumns_)
        {
            DataTable table = this.Tables.Add(name_);
            table.Columns.Add("VIEWIDX", typeof(int));
            for (int i = 1; i <= columnCount_; i++)
            {
                // Any column number not listed in textColumns_ becomes decimal.
                bool isText = Array.IndexOf(textColumns_, i) >= 0;
                DataColumn column = table.Columns.Add("C" + i, isText ? typeof(string) : typeof(decimal));
                // The object cast gives both branches of the conditional a common type; the
                // defaults let partly filled rows read as empty text or 0.
                column.DefaultValue = isText ? (object)"" : 0m;
            }
        }
    }
}
