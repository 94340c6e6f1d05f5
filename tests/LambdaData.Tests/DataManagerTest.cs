using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

using Hand.Fendevio.Lambda;
using Xunit;

namespace Hand.Fendevio.Tests
{
    /// <summary>
    /// DataManager：項目、明細行、保存と読込、計算の起動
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

        /// <summary>
        /// 計算クラス：呼ばれた回数と EventArgs を記録し、結果の項目を書く
        /// </summary>
        private class Calc : ICalculate
        {
            public string Name;
            public List<EventArgs> Calls = new List<EventArgs>();
            public string FormName { get { return this.Name; } }
            public void Calculate(DataManager D, EventArgs eventArgs_)
            {
                this.Calls.Add(eventArgs_);
                D[this.Name + "_T_9_1_1"].C = D["K01000_T_1_1_1"].C * 2;
            }
        }

        [Fact]
        public void FieldsReadZeroUntilWrittenAndSSParsesLikeInput()
        {
            DataManager D = NewManager();
            Assert.Equal(0M, D["H01010_T_1_1_1"].C);
            Assert.Equal(0, D[(object)"H01010_T_1_1_1"].I);
            Assert.Equal("", D["H01010_T_1_1_1"].S);

            D["H01010_T_1_1_1"].SS = "1,234";
            Assert.Equal(1234M, D["H01010_T_1_1_1"].C);
            Assert.Equal("1234", D["H01010_T_1_1_1"].S);
            D["H01010_T_1_1_2"].SS = Convert.ToString(Utility.RoundDown(12.5M, 0));
            Assert.Equal(12, D["H01010_T_1_1_2"].I);
            Assert.True(D.Modified);

            D["H01010_T_1_1_1"].A = FieldAttribute.PROTECT;
            D.DeleteValue("H01010_T_1_1_1");
            Assert.Equal(0M, D["H01010_T_1_1_1"].C);
            Assert.Equal(FieldAttribute.PROTECT, D["H01010_T_1_1_1"].A);
            D.DeleteField("H01010_T_1_1_1");
            Assert.Equal(FieldAttribute.NONE, D["H01010_T_1_1_1"].A);
        }

        [Fact]
        public void DeleteFormDataClearsOnlyThatFormOrView()
        {
            DataManager D = NewManager();
            D.CreateInitDBRows("H060311", 2);
            D["H06031_T_1_1_1"].C = 1;
            D["H06031_T_3_1_1"].C = 3;
            D["H060310_T_1_1_1"].C = 9;

            D.DeleteFormIdDatasNonDB("H06031", "3");
            Assert.Equal(1M, D["H06031_T_1_1_1"].C);
            Assert.Equal(0M, D["H06031_T_3_1_1"].C);

            D.DeleteFormIdDatas(new List<string> { "H06031" });
            Assert.Equal(0M, D["H06031_T_1_1_1"].C);
            Assert.Empty(D.T.Tables["H060311"].Rows);
            Assert.Equal(9M, D["H060310_T_1_1_1"].C);
        }

        [Fact]
        public void CreateInitDBRowsAddsTypedRowsWithViewIndex()
        {
            DataManager D = NewManager();
            D.CreateInitDBRows("H060311", 3);
            D.CreateInitDBRows("H060311", 2);
            DataTable t = D.T.Tables["H060311"];
            Assert.Equal(3, t.Rows.Count);
            Assert.Equal("", (string)t.Rows[0]["C1"]);
            Assert.Equal(0, (int)t.Rows[0]["C3"]);
            Assert.Equal(0M, (decimal)t.Rows[0]["C4"]);
            Assert.Equal((byte)0, (byte)t.Rows[0]["C5"]);
            Assert.Equal(FieldAttribute.NONE, (FieldAttribute)t.Rows[0]["A_C4"]);

            t.Rows[1].Delete();
            D.CreateInitDBRows("H060311", t.Rows.Count + 1);
            Assert.Equal(new[] { 1, 3, 4 }, new[] { (int)t.Rows[0]["VIEWIDX"], (int)t.Rows[1]["VIEWIDX"], (int)t.Rows[2]["VIEWIDX"] });
        }

        [Fact]
        public void SavedReturnOpensWithSameFieldsRowsAndMenu()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            try
            {
                DataManager D = NewManager();
                D.Edition = 2017;
                D.Version = "1.0012";
                D["K01000_T_1_1_8"].S = "東京都千代田区";
                D["H01010_T_1_1_1"].C = 1234.5M;
                D["H01010_T_1_1_1"].A = FieldAttribute.INPUT;
                D.CreateInitDBRows("H060311", 2);
                D.T.Tables["H060311"].Rows[1]["C4"] = 99.5M;
                D.T.Tables["MainMenu"].Rows.Add("H01010", "HOJIN", "別表一", true, 1, 1);
                D.Save(path);
                Assert.False(D.Modified);

                DataManager O = new DataManager();
                O.DataSet = Schema();
                O.Open(path, true);
                Assert.True(O.IsDataAlive && O.IsReadOnly && !O.Modified);
                Assert.Equal("2017", O.FileEdition);
                Assert.Equal(1.0012, Convert.ToDouble(O.FileVersion));
                Assert.Equal("東京都千代田区", O["K01000_T_1_1_8"].S);
                Assert.Equal(1234.5M, O["H01010_T_1_1_1"].C);
                Assert.Equal(FieldAttribute.INPUT, O["H01010_T_1_1_1"].A);
                Assert.Equal(99.5M, (decimal)O.T.Tables["H060311"].Rows[1]["C4"]);
                Assert.Equal(2, (int)O.T.Tables["H060311"].Rows[1]["VIEWIDX"]);
                Assert.True(MenuUtility.IsFormSelected(O, "H01010", "HOJIN"));

                // スキーマなしの DataManager でも読める（一覧・一括変更用）
                DataManager bare = new DataManager();
                bare.Open(path, false);
                Assert.Equal("東京都千代田区", bare["K01000_T_1_1_8"].S);
                Assert.Equal(2, bare.T.Tables["H060311"].Rows.Count);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void ChangesRunCalculatorsAndForcedRunsOnlyThatForm()
        {
            ConfigManager.GetInstance().Setting.IsRealTimeCalc = true;
            DataManager D = NewManager();
            Calc k = new Calc { Name = "K01000" };
            Calc h = new Calc { Name = "H06031" };
            D.Calculators = new List<ICalculate> { k, h };

            // 値が変わらなくなるまで繰り返す（２回目は何も変わらない）
            D["K01000_T_1_1_1"].C = 21;
            Assert.Equal(2, k.Calls.Count);
            Assert.Equal("K01000_T_1_1_1", ((CalcEventArgs)h.Calls[0]).FNo);
            Assert.Equal(42M, D["H06031_T_9_1_1"].C);

            D.CreateInitDBRows("H060311", 1);
            D.T.Tables["H060311"].Rows[0]["C4"] = 5M;
            DataColumnChangeEventArgs e = Assert.IsType<DataColumnChangeEventArgs>(k.Calls[2]);
            Assert.Equal("C4", e.Column.ColumnName);

            D.InvokeEvent = false;
            D["K01000_T_1_1_1"].C = 1;
            Assert.Equal(3, k.Calls.Count);
            D.ForcedInvokeCalculate("H06031");
            Assert.Equal(3, k.Calls.Count);
            Assert.Equal(5, h.Calls.Count);
            Assert.Equal(2M, D["H06031_T_9_1_1"].C);

            D.InvokeEvent = true;
            D["K01000_T_1_1_1"].SS = "8";
            Assert.Equal(16M, D["K01000_T_9_1_1"].C);
        }

        [Fact]
        public void MenuMergeKeepsUserVisibilityAndFollowsMaster()
        {
            MainMenuDataSet master = new MainMenuDataSet();
            master.MainMenu.Rows.Add("H01010", "HOJIN", "別表一（新）", true, 1, 1);
            master.MainMenu.Rows.Add("H02000", "HOJIN", "別表二", true, 1, 2);
            DataTable target = new MainMenuDataSet().MainMenu;
            target.Rows.Add("H01010", "HOJIN", "別表一", false, 1, 5);
            target.Rows.Add("H99999", "HOJIN", "廃止", true, 1, 6);

            MenuManager.DeleteMenuData(master.MainMenu, target);
            MenuManager.UpdateMenuData(master.MainMenu, target);
            MenuManager.AddMenuData(master.MainMenu, target);

            Assert.Equal(2, target.Rows.Count);
            Assert.Equal("別表一（新）", target.Rows[0]["MEI"]);
            Assert.False((bool)target.Rows[0]["VISIBLE"]);
            Assert.Equal(5, target.Rows[0]["SORT"]);
            Assert.Equal("H02000", target.Rows[1]["ID"]);
            Assert.Equal("別表二", master.MainMenu.FindByIDKUBUN("H02000", "HOJIN").MEI);
        }
    }
}
