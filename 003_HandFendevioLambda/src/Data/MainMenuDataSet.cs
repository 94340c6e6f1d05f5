/*
 * Defines a typed DataSet for the form menu and routines that merge a product's menu definition
 * into a return's own menu table. The merge is split into three calls, delete, update and add,
 * each matching rows on the string forms of ID and KUBUN. Together they keep the user's VISIBLE
 * and SORT values on rows that already existed. MenuUtility queries the return's MainMenu table
 * through DataManager.T to test whether a form is shown and to list forms hidden since an earlier
 * copy of the menu.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 帳票メニューの型付きデータセット（表 MainMenu：ID, KUBUN, MEI, VISIBLE, LEVEL, SORT、主キー ID+KUBUN）
    /// </summary>
    public class MainMenuDataSet : DataSet
    {
        public MainMenuDataSet()
        {
            this.DataSetName = "MainMenuDataSet";
            MainMenuDataTable table = new MainMenuDataTable();
            DataColumn id = table.Columns.Add("ID", typeof(string));
            DataColumn kubun = table.Columns.Add("KUBUN", typeof(string));
            table.Columns.Add("MEI", typeof(string));
            table.Columns.Add("VISIBLE", typeof(bool));
            table.Columns.Add("LEVEL", typeof(int));
            table.Columns.Add("SORT", typeof(int));
            // The ID plus KUBUN key is what Rows.Find in FindByIDKUBUN searches. Adding a second
            // row with the same pair throws.
            table.PrimaryKey = new DataColumn[] { id, kubun };
            this.Tables.Add(table);
        }

        /// <summary>
        /// メニュー表
        /// </summary>
        public MainMenuDataTable MainMenu
        {
            // The table is found by the name that the MainMenuDataTable constructor sets.
            get { return (MainMenuDataTable)this.Tables["MainMenu"]; }
        }

        /// <summary>
        /// メニュー表（列はデータセットが作る。Copy/Clone は空の表に列を写す）
        /// </summary>
        public class MainMenuDataTable : DataTable
        {
            public MainMenuDataTable()
            {
                this.TableName = "MainMenu";
            }

            /// <summary>
            /// ID と区分で行を探す（なければ null）
            /// </summary>
            public MainMenuRow FindByIDKUBUN(string id_, string kubun_)
            {
                return (MainMenuRow)this.Rows.Find(new object[] { id_, kubun_ });
            }

            /// <summary>
            /// This override and NewRowFromBuilder make new and loaded rows MainMenuRow instances,
            /// which the cast in FindByIDKUBUN depends on.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(MainMenuRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder_)
            {
                return new MainMenuRow(builder_);
            }
        }

        /// <summary>
        /// メニュー行
        /// </summary>
        public class MainMenuRow : DataRow
        {
            internal MainMenuRow(DataRowBuilder builder_) : base(builder_)
            {
            }

            /// <summary>
            /// 表示名
            /// </summary>
            public string MEI
            {
                // A DBNull MEI makes this cast throw InvalidCastException.
                get { return (string)this["MEI"]; }
                set { this["MEI"] = value; }
            }
        }
    }

    /// <summary>
    /// 製品のメニュー定義（MainMenuDataSet）を申告データのメニュー表へ反映する。行は ID + KUBUN で対応づける。
    /// </summary>
    public static class MenuManager
    {
        /// <summary>
        /// 定義にない行を消す
        /// </summary>
        public static void DeleteMenuData(DataTable master_, DataTable target_)
        {
            // Select() returns a snapshot array, so rows can be removed during the loop without
            // disturbing it. Rows.Remove drops each row outright rather than marking it Deleted.
            foreach (DataRow row in target_.Select())
            {
                if (Find(master_, row) == null)
                {
                    target_.Rows.Remove(row);
                }
            }
        }

        /// <summary>
        /// 既存行の定義列を更新する（利用者の VISIBLE と SORT は残す）
        /// </summary>
        public static void UpdateMenuData(DataTable master_, DataTable target_)
        {
            foreach (DataRow row in target_.Select())
            {
                DataRow source = Find(master_, row);
                if (source == null)
                {
                    continue;
                }
                foreach (DataColumn column in target_.Columns)
                {
                    // Skipping VISIBLE and SORT keeps the user's choices. Columns that the
                    // definition lacks keep their current values.
                    if (column.ColumnName != "VISIBLE" && column.ColumnName != "SORT" && master_.Columns.Contains(column.ColumnName))
                    {
                        row[column] = source[column.ColumnName];
                    }
                }
            }
        }

        /// <summary>
        /// 定義にあって表にない行を加える
        /// </summary>
        public static void AddMenuData(DataTable master_, DataTable target_)
        {
            foreach (DataRow source in master_.Rows)
            {
                // A definition row with no ID and KUBUN match in the target is copied column by
                // column, including its VISIBLE and SORT. Target columns missing from the
                // definition keep their defaults.
                if (Find(target_, source) == null)
                {
                    DataRow row = target_.NewRow();
                    foreach (DataColumn column in target_.Columns)
                    {
                        if (master_.Columns.Contains(column.ColumnName))
                        {
                            row[column] = source[column.ColumnName];
                        }
                    }
                    target_.Rows.Add(row);
                }
            }
        }

        private static DataRow Find(DataTable table_, DataRow key_)
        {
            // Rows marked Deleted are skipped, because reading their current values throws
            // DeletedRowInaccessibleException. Keys are compared as strings, so an int ID of 1
            // matches "1".
            return table_.Rows.Cast<DataRow>().FirstOrDefault(r => r.RowState != DataRowState.Deleted
                && r["ID"].ToString() == key_["ID"].ToString() && r["KUBUN"].ToString() == key_["KUBUN"].ToString());
        }
    }

    /// <summary>
    /// 申告データのメニュー表（MainMenu）についての判定
    /// </summary>
    public static class MenuUtility
    {
        /// <summary>
        /// 帳票がメニューで表示になっているか
        /// </summary>
        public static bool IsFormSelected(DataManager D, string formId_, string kubun_)
        {
            // A form with no menu row counts as not shown. When several rows match, only the first
            // row's VISIBLE decides.
            DataRow[] rows = D.T.Tables["MainMenu"].Select("ID = '" + formId_ + "' AND KUBUN = '" + kubun_ + "'");
            return rows.Length > 0 && (bool)rows[0]["VISIBLE"];
        }

        /// <summary>
        /// 変更前のメニューで表示、現在のメニューで非表示になった帳票IDを result_ に加える
        /// </summary>
        public static void GetDeleteFormList(DataManager D, DataTable oldMainMenu_, List<string> result_)
        {
            // Only forms visible in the old menu are checked. A form that is missing from the
            // current menu is not reported. Each ID is added once even when several KUBUN values
            // hide it.
            foreach (DataRow old in oldMainMenu_.Select("VISIBLE = true"))
            {
                DataRow[] now = D.T.Tables["MainMenu"].Select("ID = '" + old["ID"] + "' AND KUBUN = '" + old["KUBUN"] + "'");
                if (now.Length > 0 && (bool)now[0]["VISIBLE"] == false && result_.Contains(old["ID"].ToString()) == false)
                {
                    result_.Add(old["ID"].ToString());
                }
            }
        }
    }
}
