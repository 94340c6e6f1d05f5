using System;
using System.Data;
using System.IO;
using System.Linq;
using Hand.Fendevio.GenkaData24;
using Hand.Fendevio.Lambda;
using Xunit;

namespace Hand.Fendevio.Tests
{
    public class GenkaData24Test
    {
        [Fact]
        public void ALedgerFileIsReadBackAndMadeIntoSchedules()
        {
            // 減価償却ソフトのファイル（台帳）を書く
            DataManager source = new DataManager { DataSet = new DB(), Version = "1.0", Ban = "六", InvokeEvent = false };
            source["SKIHON_T_1_1_1"].S = "株式会社テスト";
            source["SKIHON_T_1_1_2"].S = "2017/04/01";
            source["SKIHON_T_1_1_3"].S = "2018/03/31";
            DataTable ledger = source.T.Tables[DB.LedgerTableName];
            ledger.Rows.Add(1, "器具及び備品", "事務機器", "パソコン", "PC", new DateTime(2017, 10, 1), "定額法", 4, 400000m, 400000m, 50000m, false, "", 0m);
            ledger.Rows.Add(2, "建物", "鉄骨", "事務所", "本社", new DateTime(2010, 4, 1), "定率法", 10, 1000000m, 500000m, 90000m, false, "特別償却", 10000m);
            ledger.Rows.Add(3, "建物", "木造", "倉庫", "倉庫", new DateTime(2000, 4, 1), "定額法", 20, 2000000m, 300000m, 0m, true, "", 0m);
            ledger.Rows.Add(4, "器具及び備品", "", "", "机", new DateTime(2016, 5, 1), "一括", 3, 150000m, 100000m, 50000m, false, "", 0m);
            string path = Path.GetTempFileName();
            source.Save(path);

            // 減価償却データ連動（FormGenkaImport）と同じ開き方で読み、別表を作る
            DataManager genka = new DataManager { StorageForLoad = new LambdaStorage(), LoadDBType = DBType.SqlCe40, SaveDBType = DBType.SqlCe40, Ban = "六", Version = "1.0", DataSet = new DB(), InvokeEvent = false };
            genka.Open(path, false);
            File.Delete(path);
            Assert.True(GenkaUtility.IsReadable(new Version(genka.FileVersion)));
            H16SettingItem setting = new H16SettingItem { IsNotPrintJyokyaku = true, SumPrint = H16SettingItem.SumPrintType.NotPrint };
            Make_H16010.GetData(genka, setting, H16TYPE.H16010);
            Make_H16010.GetData(genka, setting, H16TYPE.H16020);
            Make_H16010.GetData(genka, setting, H16TYPE.H16080);

            // 定額法：400,000 × 0.25 × 6/12（除却した倉庫は除く）
            DataRow pc = genka.T.Tables["H160101"].Select("", "VIEWIDX").Single();
            Assert.Equal(new object[] { "器具及び備品", 400000m, 0.25m, 50000m }, new[] { pc["C1"], pc["C7"], pc["C24"], pc["C28"] });
            Assert.Equal("株式会社テスト", genka["H16010_T_1_1_5"].S);
            // 定率法：500,000 × 0.2 = 100,000、特別償却 10,000、当期償却 90,000 → 不足 20,000
            Assert.Equal(new[] { 100000m, 20000m }, new[] { genka["H16020_T_2_1_31"].C, genka["H16020_T_2_1_36"].C });
            Assert.Equal(10000m, genka["H16020_T_2_1_32"].C);
            // 一括償却資産：前期取得分 150,000 × 12/36
            Assert.Equal(new[] { 150000m, 50000m }, new[] { genka["H16080_T_1_2_9"].C, genka["H16080_T_1_2_11"].C });
        }

        [Fact]
        public void SumPrintAddsASubtotalRowPerKind()
        {
            DataManager genka = new DataManager { DataSet = new DB(), InvokeEvent = false };
            genka["SKIHON_T_1_1_2"].S = "2017/04/01";
            genka["SKIHON_T_1_1_3"].S = "2018/03/31";
            DataTable ledger = genka.T.Tables[DB.LedgerTableName];
            ledger.Rows.Add(1, "建物", "", "", "", new DateTime(2010, 4, 1), "定額法", 10, 100000m, 50000m, 10000m, false, "", 0m);
            ledger.Rows.Add(2, "器具及び備品", "", "", "", new DateTime(2010, 4, 1), "定額法", 10, 200000m, 50000m, 20000m, false, "", 0m);
            ledger.Rows.Add(3, "建物", "", "", "", new DateTime(2010, 4, 1), "定額法", 10, 300000m, 50000m, 30000m, false, "", 0m);

            Make_H16010.GetData(genka, new H16SettingItem { SumPrint = H16SettingItem.SumPrintType.Print }, H16TYPE.H16010);

            Assert.Equal(new[] { "器具及び備品|200000", "　 小　計|200000", "建物|100000", "建物|300000", "　 小　計|400000" },
                genka.T.Tables["H160101"].Select("", "VIEWIDX").Select(r => r["C1"] + "|" + r["C7"]));
            Assert.Equal(600000m, genka["H16010_T_2_1_7"].C);
        }
    }
}
