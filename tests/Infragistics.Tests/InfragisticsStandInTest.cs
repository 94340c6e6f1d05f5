using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Xunit;

namespace Hand.Fendevio.Tests
{
    public class InfragisticsStandInTest
    {
        /// <summary>
        /// メニュー「ファイル」と FileToolBar に同じツール「開く」を置いた管理
        /// </summary>
        private static UltraToolbarsManager MenuWithOpenTool(Form form_)
        {
            UltraToolbarsManager manager = new UltraToolbarsManager();
            manager.BeginInit();
            manager.DockWithinContainer = form_;
            manager.Tools.AddRange(new ToolBase[] { new PopupMenuTool("ファイル"), new ButtonTool("開く") });
            UltraToolbar menu = manager.Toolbars.AddToolbar("MainMenu");
            menu.IsMainMenuBar = true;
            menu.Tools.AddTool("ファイル");
            ((PopupMenuTool)manager.Tools["ファイル"]).Tools.AddTool("開く");
            manager.Toolbars.AddToolbar("FileToolBar").Tools.AddTool("開く");
            manager.EndInit();
            form_.Show();
            return manager;
        }

        /// <summary>
        /// フォーム上に作られたツールの項目(メニューの中も含む)
        /// </summary>
        private static List<ToolStripItem> Items(Control control_, string text_)
        {
            List<ToolStripItem> items = new List<ToolStripItem>();
            foreach (Control child in control_.Controls)
            {
                foreach (ToolStripItem item in (child as ToolStrip)?.Items.Cast<ToolStripItem>() ?? new ToolStripItem[0])
                {
                    items.Add(item);
                    items.AddRange((item as ToolStripMenuItem)?.DropDownItems.Cast<ToolStripItem>() ?? new ToolStripItem[0]);
                }
                items.AddRange(Items(child, null));
            }
            return text_ == null ? items : items.Where(i => i.Text == text_).ToList();
        }

        [Fact]
        public void ClickingAToolbarButtonRaisesToolClickWithItsKey()
        {
            using (Form form = new Form())
            {
                UltraToolbarsManager manager = MenuWithOpenTool(form);
                List<string> keys = new List<string>();
                manager.ToolClick += (s, e) => keys.Add(e.Tool.Key);

                Items(form, "開く").OfType<ToolStripButton>().Single().PerformClick();

                Assert.Equal(new[] { "開く" }, keys);
                Assert.Same(manager.Toolbars["FileToolBar"], manager.Toolbars["filetoolbar"]);
            }
        }

        [Fact]
        public void HidingAToolHidesEveryCopyAndShowingBringsThemBack()
        {
            using (Form form = new Form())
            {
                UltraToolbarsManager manager = MenuWithOpenTool(form);
                Assert.Equal(2, Items(form, "開く").Count(i => i.Available));

                manager.Tools["開く"].SharedProps.Visible = false;
                Assert.Equal(0, Items(form, "開く").Count(i => i.Available));

                manager.Tools["開く"].SharedProps.Visible = true;
                Assert.Equal(2, Items(form, "開く").Count(i => i.Available));
            }
        }

        [Fact]
        public void ATreeNodeHiddenAndShownAgainKeepsItsPlace()
        {
            using (UltraTree tree = new UltraTree())
            {
                UltraTreeNode top = tree.Nodes.Add("法人税", "法人税");
                top.Nodes.Add("H01011_HOJIN", "別表一");
                top.Nodes.Add("H01012_HOJIN", "別表一次葉");
                top.Nodes.Add("H01021_HOJIN", "別表二");

                tree.Nodes["法人税"].Nodes["h01012_hojin"].Visible = false;
                Assert.Equal(new[] { "別表一", "別表二" }, ((TreeNode)top).Nodes.Cast<TreeNode>().Select(n => n.Text));

                tree.Nodes["法人税"].Nodes["H01012_HOJIN"].Visible = true;
                Assert.Equal(new[] { "別表一", "別表一次葉", "別表二" }, ((TreeNode)top).Nodes.Cast<TreeNode>().Select(n => n.Text));
            }
        }

        /// <summary>
        /// セルのダブルクリックを起こせるグリッド
        /// </summary>
        private class ClickableGrid : UltraGrid
        {
            public void DoubleClickCellAt(int row_, int column_)
            {
                this.OnCellDoubleClick(new DataGridViewCellEventArgs(column_, row_));
            }
        }

        [Fact]
        public void AGridBoundToATableShowsItsRowsAndRaisesItsEvents()
        {
            DataTable table = new DataTable();
            table.Columns.Add("ID");
            table.Columns.Add("Mei");
            table.Rows.Add("K01000", "基本情報");
            table.Rows.Add("H01011", "別表一");
            using (Form form = new Form())
            {
                ClickableGrid grid = new ClickableGrid();
                int layouts = 0;
                int doubleClicks = 0;
                grid.BeginInit();
                grid.DataSource = table;
                grid.InitializeLayout += (s, e) => layouts++;
                grid.DoubleClickCell += (s, e) => doubleClicks++;
                form.Controls.Add(grid);
                grid.EndInit();
                form.Show();

                Assert.Equal(1, layouts);
                Assert.Equal(new[] { "K01000", "H01011" }, grid.Rows.Select(r => r.Cells["id"].Value));
                grid.DoubleClickCellAt(1, 1);
                Assert.Equal(1, doubleClicks);
                Assert.Equal("別表一", grid.Selected.Rows[0].Cells["Mei"].Value);
            }
        }

        [Fact]
        public void AGridOnADataSourceShowsLaterColumnsAndSortsBySortedColumnsInOrder()
        {
            UltraDataSource source = new UltraDataSource();
            source.Band.Columns.AddRange(new object[] { new UltraDataColumn("ID"), new UltraDataColumn("Message") });
            UltraGrid grid = new UltraGrid();
            grid.DataSource = source;
            source.Band.Columns.Add("Extra");
            string[,] values = { { "B", "1" }, { "A", "2" }, { "B", "0" } };
            for (int i = 0; i < 3; i++)
            {
                UltraDataRow row = source.Rows.Add();
                row["ID"] = values[i, 0];
                row["message"] += values[i, 1];
            }

            grid.DisplayLayout.Bands[0].SortedColumns.Add("ID", true);
            grid.DisplayLayout.Bands[0].SortedColumns.Add("Message", false);

            Assert.Equal(2, grid.DisplayLayout.Bands[0].Columns.IndexOf("Extra"));
            Assert.Equal(new[] { "B0", "B1", "A2" }, grid.Rows.Select(r => (string)r.Cells["ID"].Value + r.Cells["Message"].Value));
            Assert.Equal(1, grid.DisplayLayout.Bands[0].SortedColumns.IndexOf("message"));
        }
    }
}
