/*
 * Checks DataManager's deletion of a form's data, by whole form or by one view, over a small
 * in-memory schema. Also checks MenuManager's three-step merge of a master menu into a user's menu
 * table. DataSet must be assigned before CreateNew. Keys such as H06031_T_3_1_1 address single
 * values, and the detail table H060311 belongs to form H06031.
 */
using System.Collections.Generic;
using System.Data;

using Hand.Fendevio.Lambda;
using Xunit;

namespace Hand.Fendevio.Tests
{
    /// <summary>
    /// DataManager：帳票のデータの削除、メニューの更新
    /// </summary>
    public class DataManagerTest
    {
        /// <summary>
        /// 明細表ひとつ（型付きの列、属性列、VIEWIDX）とメニュー表を持つスキーマ
        /// </summary>
        private static DataSet Schema()
        {
            DataSet ds = new DataSet("DB");
            DataTable t = ds.Tables.Add("H060311");
            t.Columns.Add("C1", typeof(string));
            t.Columns.Add("C3", typeof(int));
            t.Columns.Add("C4", typeof(decimal));
            t.Columns.Add("C5", typeof(byte));
            t.Columns.Add("A_C4", typeof(int));
            t.Columns.Add("VIEWIDX", typeof(int));
            // Copy gives a table with no owner; a DataTable already in one DataSet cannot be added
            // to another.
            ds.Tables.Add(new MainMenuDataSet().MainMenu.Copy());
            return ds;
        }

        private static DataManager NewManager()
        {
            DataManager D = new DataManager();
            D.DataSet = Schema();
            D.CreateNew();
            return D;
        }

        [Fact]
        public void DeleteFormDataClearsOnlyThatFormOrView()
        {
            DataManager D = NewManager();
            D.CreateInitDBRows("H060311", 2);
            // H060310 starts with the same characters as H06031, so its 9 surviving both deletes
            // shows the match is on the whole form id, not a prefix.
            D["H06031_T_1_1_1"].C = 1;
            D["H06031_T_3_1_1"].C = 3;
            D["H060310_T_1_1_1"].C = 9;

            // Only view 3 of H06031 is cleared: the _T_3_ value reads back as 0 and the _T_1_
            // value keeps its 1.
            D.DeleteFormIdDatasNonDB("H06031", "3");
            Assert.Equal(1M, D["H06031_T_1_1_1"].C);
            Assert.Equal(0M, D["H06031_T_3_1_1"].C);

            // Deleting the whole form zeroes its fields and removes every row of its detail table.
            D.DeleteFormIdDatas(new List<string> { "H06031" });
            Assert.Equal(0M, D["H06031_T_1_1_1"].C);
            Assert.Empty(D.T.Tables["H060311"].Rows);
            Assert.Equal(9M, D["H060310_T_1_1_1"].C);
        }

        [Fact]
        public void MenuMergeKeepsUserVisibilityAndFollowsMaster()
        {
            MainMenuDataSet master = new MainMenuDataSet();
            master.MainMenu.Rows.Add("H01010", "HOJIN", "別表一（新）", true, 1, 1);
            master.MainMenu.Rows.Add("H02000", "HOJIN", "別表二", true, 1, 2);
            DataTable target = new MainMenuDataSet().MainMenu;
            // The target hides H01010 and sorts it at 5, and holds H99999, which the master lacks.
            target.Rows.Add("H01010", "HOJIN", "別表一", false, 1, 5);
            target.Rows.Add("H99999", "HOJIN", "廃止", true, 1, 6);

            // The order matters: delete drops H99999, update takes the master's name but keeps the
            // user's VISIBLE and SORT, and add appends H02000. The result is two rows.
            MenuManager.DeleteMenuData(master.MainMenu, target);
            MenuManager.UpdateMenuData(master.MainMenu, target);
            MenuManager.AddMenuData(master.MainMenu, target);

            Assert.Equal(2, target.Rows.Count);
            Assert.Equal("別表一（新）", target.Rows[0]["MEI"]);
            Assert.False((bool)target.Rows[0]["VISIBLE"]);
            Assert.Equal(5, target.Rows[0]["SORT"]);
            Assert.Equal("H02000", target.Rows[1]["ID"]);
            // The merge reads the master but must leave its rows as they were.
            Assert.Equal("別表二", master.MainMenu.FindByIDKUBUN("H02000", "HOJIN").MEI);
        }
    }
}
