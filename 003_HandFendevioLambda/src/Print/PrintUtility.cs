/*
 * Helpers for detail tables: counting the rows that match a DataTable filter expression, and
 * building detached rows, either an all-zero template or a row of column totals, that callers can
 * print as page or grand totals. GetKei and GetRowEmpty need a VIEWIDX column. Numeric columns are
 * those of type byte, Int16, Int32, Int64, decimal or double.
 */
using System;
using System.Data;

namespace Hand.Fendevio.Lambda.Print
{
    /// <summary>
    /// 印刷用の明細ヘルパ
    /// </summary>
    public static class PrintUtility
    {
        /// <summary>
        /// 条件に合う行数（"" は全行、テーブルなしは 0）
        /// </summary>
        public static int RecordCount(this DataTable table_, string filter_)
        {
            return table_ == null ? 0 : table_.Select(filter_).Length;
        }

        /// <summary>
        /// 条件に合う行の数値列を合計した新しい行（テーブルには加えない）。VIEWIDX は viewIdx_（-1 頁計、-2 合計）
        /// </summary>
        public static DataRow GetKei(DataTable table_, string filter_, int viewIdx_)
        {
            DataRow kei = GetRowEmpty(table_);
            foreach (DataRow row in table_.Select(filter_))
            {
                foreach (DataColumn column in table_.Columns)
                {
                    // VIEWIDX is skipped so row numbers are not summed, and DBNull cells add
                    // nothing.
                    if (IsNumber(column) && column.ColumnName != "VIEWIDX" && !(row[column] is DBNull))
                    {
                        // Summed in decimal and converted back: Int32 cells 3 and 4 give 7 stored
                        // as Int32; a total that does not fit the column type makes ChangeType
                        // throw.
                        kei[column] = Convert.ChangeType(Convert.ToDecimal(kei[column]) + Convert.ToDecimal(row[column]), column.DataType);
                    }
                }
            }
            kei["VIEWIDX"] = viewIdx_;
            return kei;
        }

        /// <summary>
        /// 空の新しい行：数値列 0、文字列 ""、VIEWIDX は加えたときの行番号（1始まり）+ 1（CreateTempDataTable の番号付けと同じ）
        /// </summary>
        public static DataRow GetRowEmpty(DataTable table_)
        {
            DataRow row = table_.NewRow();
            foreach (DataColumn column in table_.Columns)
            {
                // Columns of other types, such as DateTime or bool, stay DBNull.
                if (column.DataType == typeof(string))
                {
                    row[column] = string.Empty;
                }
                else if (IsNumber(column))
                {
                    row[column] = Convert.ChangeType(0, column.DataType);
                }
            }
            // With 3 rows in the table, VIEWIDX becomes 5.
            row["VIEWIDX"] = table_.Rows.Count + 2;
            return row;
        }

        private static bool IsNumber(DataColumn column_)
        {
            switch (Type.GetTypeCode(column_.DataType))
            {
                case TypeCode.Byte:
                case TypeCode.Int16:
                case TypeCode.Int32:
                case TypeCode.Int64:
                case TypeCode.Decimal:
                case TypeCode.Double:
                    return true;
            }
            return false;
        }
    }
}
