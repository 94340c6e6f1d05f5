/*
 * Builds TableScreen layouts that rearrange controls after base.OnLoad has run. One docks a
 * prefecture list above the details, and its selection sets ViewIdx and triggers ReDraw. Another
 * moves the generated controls into a single tab page, and a third splits them into items above
 * and details below. Concrete screens derive from these, and a few add small behavior: making the
 * corporate tax amount editable from a processing option, a redraw hook, a scan of CJIGYO1 for
 * offices missing a local public body, and a statement index taken from the active row's table.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.FendevioCommon2;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    #region 都道府県の一覧を持つ画面

    /// <summary>
    /// 都道府県の一覧（dataGridView1）を上に持つ画面。一覧で選んだ都道府県の行（VIEWIDX）だけを明細に表示する。
    /// 一覧の列 KenMei は C060001 の名称 C2、Idx はその行の VIEWIDX（Table_C06140 が同じ都道府県を選び直す）。
    /// </summary>
    public class PrefectureTableScreen : TableScreen
    {
        /// <summary>
        /// The hidden Idx column carries each row's VIEWIDX, while KenMei is only the displayed
        /// name, so a click is resolved through Idx and not through the row position.
        /// </summary>
        public DataGridView dataGridView1;

        protected PrefectureTableScreen(DataManager dataManager_, int helpId_)
            : base(dataManager_, helpId_)
        {
            this.dataGridView1 = new DataGridView();
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Dock = DockStyle.Top;
            // These 120 pixels are also the offset OnLoad adds to every undocked control, so
            // changing the height here moves the details down by the same amount.
            this.dataGridView1.Height = 120;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.Columns.Add("KenMei", "都道府県");
            this.dataGridView1.Columns.Add("Idx", "Idx");
            this.dataGridView1.Columns["Idx"].Visible = false;
            this.dataGridView1.CellClick += this.dataGridView1_CellClick;
            this.Controls.Add(this.dataGridView1);
            // Activated, not Load, refills the list, so it is rebuilt each time the screen comes
            // to the front and shows any change made to C060001 in the meantime.
            this.Activated += this.PrefectureTableScreen_Activated;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // 項目一覧から作った項目・明細を一覧の下へずらす
            foreach (Control control in this.Controls.Cast<Control>().Where(c => c.Dock == DockStyle.None && c != this.DummyScrollControl))
            {
                // Only undocked controls other than DummyScrollControl move; docked ones, the grid
                // included, are placed by docking. A control at Top 10 ends at Top 130, just below
                // the 120-pixel grid.
                control.Top += this.dataGridView1.Height;
            }
        }

        /// <summary>
        /// 画面がアクティブになったら都道府県の一覧を作り直し、表示中の都道府県を選ぶ
        /// </summary>
        private void PrefectureTableScreen_Activated(object sender, EventArgs e)
        {
            // Clearing first keeps repeated activations from appending the same prefectures again.
            this.dataGridView1.Rows.Clear();
            // Rows whose C1 is empty are skipped, and the VIEWIDX sort fixes the list order.
            foreach (DataRow row in this.D.T.Tables["C060001"].Select("C1 <> ''", "VIEWIDX"))
            {
                int index = this.dataGridView1.Rows.Add(row["C2"], row["VIEWIDX"]);
                // Marks the row matching the current ViewIdx. If no row matches, for example
                // because that row's C1 is empty, this loop selects nothing.
                if (Convert.ToInt32(row["VIEWIDX"]) == this.ViewIdx)
                {
                    this.dataGridView1.Rows[index].Cells[0].Selected = true;
                }
            }
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a header click, which is ignored. Otherwise the hidden Idx value
            // becomes ViewIdx and ReDraw shows that prefecture's row.
            if (e.RowIndex >= 0)
            {
                this.ViewIdx = Convert.ToInt32(this.dataGridView1.Rows[e.RowIndex].Cells["Idx"].Value);
                this.ReDraw();
            }
        }
    }

    /// <summary>
    /// 都道府県計算書
    /// </summary>
    public class Table_C06002 : PrefectureTableScreen
    {
        public Table_C06002(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_C06002)
        {
        }

        /// <summary>
        /// 処理選択「法人税額を編集する」（C06000_T_1_1_4 が 1）なら法人税額（C26）を入力できる
        /// </summary>
        public override void DBReDraw()
        {
            base.DBReDraw();
            // Runs after base.DBReDraw and passes true for C26 only when C06000_T_1_1_4 is exactly
            // 1; values such as 0 or 2 pass false.
            this.SetEditableByOption("C06000_D_1_C26", this.D["C06000_T_1_1_4"].I == 1);
        }
    }

    /// <summary>
    /// 地震保険料の損金算入に関する明細書(平成30年4月1日以後)
    /// </summary>
    public class Table_C06570 : PrefectureTableScreen
    {
        public Table_C06570(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_C06570)
        {
        }
    }

    #endregion

    #region タブ・分割を持つ画面

    /// <summary>
    /// 項目と明細をタブ（tabControl1）の中に表示する画面
    /// </summary>
    public class TabTableScreen : TableScreen
    {
        public TabControl tabControl1;

        private readonly TabPage tabPage1;

        protected TabTableScreen(DataManager dataManager_, int helpId_, string title_)
            : base(dataManager_, helpId_)
        {
            // AutoScroll lets the page scroll once the generated controls have been moved into it,
            // since the page then holds them instead of the form.
            this.tabPage1 = new TabPage(title_);
            this.tabPage1.AutoScroll = true;
            this.tabControl1 = new TabControl();
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.TabPages.Add(this.tabPage1);
            this.Controls.Add(this.tabControl1);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Called only after base.OnLoad. tabPage1 is the one target, with null where
            // SplitTableScreen passes true and false.
            this.MoveGeneratedControls(this.tabPage1, null);
        }
    }

    /// <summary>
    /// KZTMP1
    /// </summary>
    public class Table_KZTMP1 : TabTableScreen
    {
        public Table_KZTMP1(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_KZTMP1, "KZTMP1")
        {
        }
    }

    /// <summary>
    /// KZTMP2
    /// </summary>
    public class Table_KZTMP2 : TabTableScreen
    {
        public Table_KZTMP2(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_KZTMP2, "KZTMP2")
        {
        }
    }

    /// <summary>
    /// 上下に分けた画面（splitContainer1）。上に項目、下に明細を表示する。
    /// </summary>
    public class SplitTableScreen : TableScreen
    {
        public SplitContainer splitContainer1;

        protected SplitTableScreen(DataManager dataManager_, int helpId_)
            : base(dataManager_, helpId_)
        {
            this.splitContainer1 = new SplitContainer();
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Panel1.AutoScroll = true;
            this.splitContainer1.Panel2.AutoScroll = true;
            this.Controls.Add(this.splitContainer1);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The same call runs once per panel, with true for Panel1 and false for Panel2,
            // dividing the generated controls between them.
            this.MoveGeneratedControls(this.splitContainer1.Panel1, true);
            this.MoveGeneratedControls(this.splitContainer1.Panel2, false);
            // top is the lowest Bottom among Panel1's controls; DefaultIfEmpty makes it 0 when
            // Panel1 is empty.
            int top = this.splitContainer1.Panel1.Controls.Cast<Control>().Select(c => c.Bottom).DefaultIfEmpty(0).Max();
            // The splitter sits at that bottom, but at most half the container height and at least
            // Panel1MinSize. With Height 600, top 420 gives 300 and top 180 gives 180. An empty
            // Panel1 gives Panel1MinSize, which is 25 by default.
            this.splitContainer1.SplitterDistance = Math.Max(this.splitContainer1.Panel1MinSize, Math.Min(top, this.splitContainer1.Height / 2));
        }
    }

    /// <summary>
    /// 申告還付金受取場所指定書
    /// </summary>
    public class Table_H14040 : SplitTableScreen
    {
        public Table_H14040(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_H14040)
        {
        }
    }

    /// <summary>
    /// 別表十六（一）　定額法
    /// </summary>
    public class Table_H16010 : SplitTableScreen
    {
        public Table_H16010(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_H16010)
        {
        }
    }

    /// <summary>
    /// 別表十六（二）　定率法
    /// </summary>
    public class Table_H16020 : SplitTableScreen
    {
        public Table_H16020(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_H16020)
        {
        }
    }

    /// <summary>
    /// 別表十六（四）　リース期間定額法
    /// </summary>
    public class Table_H16040 : SplitTableScreen
    {
        public Table_H16040(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_H16040)
        {
        }
    }

    #endregion

    #region 個別の機能を持つ画面

    /// <summary>
    /// KZKIHO（国税連動申告書一括入力用。フレームのメッセージ処理を共有する）
    /// </summary>
    public class Table_KZKIHO : TableScreen
    {
        public Table_KZKIHO(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_KZKIHO)
        {
        }

        /// <summary>
        /// フレーム（Lambda）のメッセージ
        /// </summary>
        public MessageManager MessageManagerLambda { get; set; }
    }

    /// <summary>
    /// NKYOTU
    /// </summary>
    public class Table_NKYOTU : TableScreen
    {
        public Table_NKYOTU(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_NKYOTU)
        {
        }

        /// <summary>
        /// 基本情報の申告区分（K01000_T_1_1_2）が変わった後に、納付書の区分の表示を描き直す
        /// </summary>
        public void KubunSet()
        {
            // Nothing is recomputed beyond ReDraw itself, so calling this before the value has
            // changed only redraws the old state.
            this.ReDraw();
        }
    }

    /// <summary>
    /// 事業別売上金額等の内訳書
    /// </summary>
    public class Table_CJIGYO_0 : TableScreen
    {
        public Table_CJIGYO_0(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_CJIGYO)
        {
            this.FormId = "CJIGYO";
        }

        /// <summary>
        /// 公金振込を受ける地方公共団体の入力が要る事業所を探す。都道府県コード（C3）があり、
        /// 地方公共団体（C22）が未入力の CJIGYO1 の最初の行の位置（VIEWIDX 順で 0 から）を返す。なければ -1。
        /// </summary>
        public static int LocalPublicGroupCodeCheck(DataManager dataManager_, MessageManager messageManager_)
        {
            // The empty filter takes all rows. The index returned is the position in this sorted
            // array, not the VIEWIDX value itself.
            DataRow[] rows = dataManager_.T.Tables["CJIGYO1"].Select("", "VIEWIDX");
            for (int i = 0; i < rows.Length; i++)
            {
                // Example: with rows sorted as [C3 empty] then [C3 filled, C22 empty], the first
                // row is skipped and 1 is returned. An empty table, or one with no such row, gives
                // -1.
                if ((string)rows[i]["C3"] != string.Empty && (string)rows[i]["C22"] == string.Empty)
                {
                    return i;
                }
            }
            return -1;
        }
    }

    /// <summary>
    /// 財務諸表（貸借対照表・損益計算書・製造原価報告書・株主資本等変動計算書・注記）
    /// </summary>
    public class Table_DZAIMU : TableScreen
    {
        /// <summary>
        /// 財務諸表の表（ViewIdx の順）
        /// </summary>
        private static readonly string[] Statements = { "XBRLBS", "XBRLPL", "XBRLSC", "XBRLSE", "XBRLNT" };

        public Table_DZAIMU(DataManager dataManager_)
            : base(dataManager_, HojinHelp.HP_TABLE_DBSHYO)
        {
        }

        /// <summary>
        /// 表示中の財務諸表：カーソルのある明細の表（0 貸借対照表、1 損益計算書、2 製造原価報告書、3 株主資本等変動計算書、
        /// それ以外は注記）。明細にいなければ 0。
        /// </summary>
        public new int ViewIdx
        {
            get
            {
                DataRow row = this.GetActiveRow();
                // Array.IndexOf maps the active row's table to its position: an XBRLPL row gives
                // 1, XBRLNT gives 4, and a table not in Statements gives -1, while no active row
                // gives 0. Because it is declared new, this property hides TableScreen's ViewIdx
                // only when read through a Table_DZAIMU reference.
                return row == null ? 0 : Array.IndexOf(Statements, row.Table.TableName);
            }
        }
    }

    #endregion
}
