using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.FendevioCommon2;
using Hand.Fendevio.Hojin29;
using Hand.Fendevio.Lambda;
using Xunit;

namespace Hand.Fendevio.Tests
{
    /// <summary>
    /// プログラムの起動（メイン画面、メニューと帳票ツリー、新規作成）と全計算
    /// </summary>
    public class ProgramTest : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "Hojin29Test" + Guid.NewGuid().ToString("N"));
        private readonly FormMain main;

        public ProgramTest()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(this.folder, "config"));
            ConfigManager.GetInstance().Setting.CurrentDirectory = Path.Combine(this.folder, "data");
            Directory.CreateDirectory(ConfigManager.GetInstance().Setting.CurrentDirectory);
            MessageManager.TestAnswer = (text, caption, buttons, icon) => DialogResult.No;
            this.main = new FormMain();
            this.main.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            foreach (Form child in this.main.MdiChildren)
            {
                child.Close();
            }
            this.main.Close();
            MessageManager.TestAnswer = null;
            Directory.Delete(this.folder, true);
        }

        /// <summary>
        /// フォームの中のツール（メニュー・ツールバーの項目）を押す
        /// </summary>
        private void Click(string text_)
        {
            Controls<ToolStrip>(this.main).SelectMany(s => s.Items.OfType<ToolStripItem>()).First(i => i.Text == text_).PerformClick();
            Application.DoEvents();
        }

        private static IEnumerable<T> Controls<T>(Control parent_)
        {
            foreach (Control c in parent_.Controls)
            {
                if (c is T)
                {
                    yield return (T)(object)c;
                }
                foreach (T t in Controls<T>(c))
                {
                    yield return t;
                }
            }
        }

        /// <summary>
        /// 区分の親ノードの下に表示されている帳票のキー
        /// </summary>
        private string[] Shown(string section_)
        {
            TreeView tree = Controls<TreeView>(this.main).First();
            return tree.Nodes.Cast<TreeNode>().First(n => n.Text == section_).Nodes.Cast<TreeNode>().Select(n => n.Name).ToArray();
        }

        [Fact]
        public void StartAndNewReturnBuildTheTreeFromTheMenuDataAndOpenTheBasicInformation()
        {
            TreeView tree = Controls<TreeView>(this.main).First();
            Assert.Equal(new[] { "基本情報", "法人税", "地方税", "納付書", "一覧", "電子申告" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Empty(this.Shown("法人税"));

            this.Click("新規作成");

            // 基本情報（K01000）が開き、各区分に MenuData.xml の帳票が SORT 順に並ぶ
            Assert.Equal("K01000_KIHON", this.main.ActiveMdiChild.Name);
            Assert.Equal("K01000_KIHON", this.Shown("基本情報")[0]);
            Assert.Equal(new[] { "H01011_HOJIN", "H01012_HOJIN", "H02000_HOJIN" }, this.Shown("法人税").Take(3));
            Assert.Contains("DCHECK_DENSHI", this.Shown("電子申告"));
            Assert.All(new[] { "納付書", "一覧" }, s => Assert.NotEmpty(this.Shown(s)));
            // 転記の既定の表が入っている
            Assert.NotEqual(0, this.main.SearchChildForm("K01000_KIHON").D.T.Tables["TENKI"].Rows.Count);
        }

        [Fact]
        public void TheCorporationTypeChoosesWhichPairOfSchedulesOneIsShown()
        {
            this.Click("新規作成");
            DataManager d = this.main.SearchChildForm("K01000_KIHON").D;
            // 普通法人：別表一（一）と次葉、地方税は C10001
            Assert.DoesNotContain("H01021_HOJIN", this.Shown("法人税"));
            Assert.Contains("C10001_TIHOU", this.Shown("地方税"));
            Assert.DoesNotContain("C10000_TIHOU", this.Shown("地方税"));

            d["K01000_T_1_1_19"].SS = "2";
            d["K01000_T_1_1_40"].SS = "1";
            this.main.LoadMenuEx(true, true, false, false);
            Assert.Equal(new[] { "H01021_HOJIN", "H01022_HOJIN" }, this.Shown("法人税").Take(2));
            Assert.Contains("C10000_TIHOU", this.Shown("地方税"));
            Assert.DoesNotContain("C10001_TIHOU", this.Shown("地方税"));
        }

        [Fact]
        public void AllExecuteTotalsTheDepreciationSchedulesIntoH06022()
        {
            DataManager d = new DataManager { DataSet = new DB(), InvokeEvent = false };
            CalculateMain.SetCalculators(d);
            d.CreateInitDBRows("H060401", 1);
            d.T.Tables["H060401"].Rows[0]["C39"] = 1000m;
            d.T.Tables["H060401"].Rows[0]["C44"] = 200m;
            d.CreateInitDBRows("H060431", 1);
            d.T.Tables["H060431"].Rows[0]["C20"] = 300m;
            d.T.Tables["H060431"].Rows[0]["C22"] = 50m;

            CalculateMain.AllExecute(d, EventArgs.Empty);

            Assert.Equal(1300m, d["H06022_T_1_1_1"].C);
            Assert.Equal(250m, d["H06022_T_1_1_3"].C);
            Assert.Equal(1550m, d["H06022_T_1_1_12"].C);
        }
    }
}
