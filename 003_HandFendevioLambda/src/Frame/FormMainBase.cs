/*
 * Builds the MDI main window that products share: the menu bar and toolbar from static tables, a
 * report tree docked on the left, a schema check pane at the bottom that starts closed, and a
 * recent-files list shown while no child form is active. Report menu items and tree nodes come
 * from the MainMenu table of the open data and are keyed "ID_KUBUN". Choosing one opens or
 * activates a FormMDIBase child bound to the same DataManager. Children report their editing state
 * through events, and the handlers turn it into tool enablement and grey text on matching tree
 * nodes through MenuEnableSetSub. The window bounds and tree width are saved to a text file next
 * to the configuration file on close and restored on load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.FendevioCommon2;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.UltraWinTree;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// メイン画面（MDI）の共通部分。メニュー・ツールバー・帳票ツリー（表 MainMenu から作る）、
    /// 帳票画面（MDI 子、名前は "ID_KUBUN"）の管理、データの新規作成・開く・保存と、ファイル単位の処理。
    /// 製品は ToolClick に自分の ultraToolbarsManager1_ToolClick をつなぎ、その中で最初に基本の処理を呼ぶ。
    /// </summary>
    public partial class FormMainBase : Form
    {
        #region 定数

        /// <summary>
        /// メニューの区分（MainMenu の KUBUN）と、そのメニュー・ツリーの親キー
        /// </summary>
        public static readonly string[,] MenuSections =
        {
            { "KIHON", "基本情報" },
            { "HOJIN", "法人税" },
            { "TIHOU", "地方税" },
            { "NOFU", "納付書" },
            { "ITIRAN", "一覧" },
            { "DENSHI", "電子申告" },
        };

        /// <summary>
        /// メニューバー：先頭がメニューのキー|表示名、続いてツールのキー（|表示名）。"-" は区切り。
        /// </summary>
        private static readonly string[][] menuBar =
        {
            new string[] { "ファイル|ファイル(&F)", "新規作成", "開く", RecentMenuKey, "上書き保存", "名前を付けて保存", "データを閉じる", "-",
                "バックアップ", "リストア", "削除", "ステータス変更", "税理士基本情報一括変更", "-",
                "データ繰越B|データ繰越", "修正申告データ作成", "予定申告データ作成B|予定申告データ作成", "-",
                "テキストファイルの出力", "納付書伝送ファイル作成", "減価償却データインポート", "減価償却データ連動", "-", "終了" },
            new string[] { "編集|編集(&E)", "切り取り", "コピー", "貼り付け", "-", "行の挿入", "行の削除", "行のコピー", "行の貼付", "行を上へ移動", "行を下へ移動", "上書きモード", "-", "戻る", "次へ" },
            new string[] { "帳票|帳票(&S)", "基本情報", "法人税", "地方税", "納付書", "一覧", "電子申告", "-", "帳票メニューの設定", "処理選択", "印字設定" },
            new string[] { "印刷|印刷(&P)", "印刷プレビュー", "白紙印刷", "OCR印刷", "あて名印刷" },
            new string[] { "ツール|ツール(&T)", "設定", "レイアウトのリセット", "デバッグ" },
            new string[] { "ウィンドウ|ウィンドウ(&W)", "ウィンドウを閉じる", "重ねて表示", "並べて表示" },
            new string[] { "ヘルプ|ヘルプ(&H)", "目次", "バージョン情報", "SystemInfo|システム情報" },
        };

        /// <summary>
        /// デバッグメニュー（設定の IsDebugMode のときだけ表示）
        /// </summary>
        private static readonly string[] debugMenu = { "デバッグ画面", "別表六(十七)(H06170)", "RowDataMonitor", "ＤＢデータ作成" };

        /// <summary>
        /// ツールバー（FileToolBar）のツール
        /// </summary>
        private static readonly string[] fileToolBar = { "新規作成", "開く", "上書き保存", "印刷プレビュー", "ウィンドウを閉じる" };

        /// <summary>
        /// 最近開いたデータのメニューのキー（項目は RECENT0, RECENT1 …）
        /// </summary>
        private const string RecentMenuKey = "最近開いたデータ";

        #endregion

        #region フィールド

        /// <summary>
        /// Owns the components created in the constructor, and Dispose releases them together.
        /// </summary>
        private readonly IContainer componentsBase = new Container();
        private readonly UltraToolbarsManager ultraToolbarsManager1;
        private readonly UltraTree ultraTree1 = new UltraTree();

        /// <summary>申告データ</summary>
        protected DataManager _dataManager;

        /// <summary>フレームワークのメッセージ（M…）</summary>
        protected MessageManager messageManagerLambda;

        /// <summary>製品のメッセージ（製品のデザイナが定義を加える）</summary>
        protected MessageManager messageManagerKobetu;

        /// <summary>プログラムの設定</summary>
        protected ConfigManager configManager = ConfigManager.GetInstance();

        /// <summary>製品の既定のメニュー表（製品が MenuData.xml から読む。新規作成の申告データに写す）</summary>
        protected MainMenuDataSet mainMenuDataSet = new MainMenuDataSet();

        /// <summary>帳票画面の右クリックメニュー</summary>
        protected ContextMenuStrip contextMenuStrip1;

        /// <summary>帳票ツリーと、電子申告チェック結果のペイン</summary>
        protected UltraDockManager ultraDockManager1;

        /// <summary>タブ付き MDI の設定</summary>
        protected UltraTabbedMdiManager ultraTabbedMdiManager1;

        /// <summary>帳票ツリーの下の「帳票メニューの設定」ボタンの枠</summary>
        protected UltraGroupBox ultraGroupBox1 = new UltraGroupBox();

        /// <summary>ツールチップ</summary>
        protected UltraToolTipManager ultraToolTipManager1;

        /// <summary>「帳票メニューの設定」ボタン（クリックは製品がつなぐ）</summary>
        protected UltraButton ultraButtonMenuSet = new UltraButton();

        /// <summary>最近開いたデータの一覧（子画面がないときに表示）</summary>
        protected UserControlDataList UCDataListRecentOpen = new UserControlDataList();

        /// <summary>ドッキング管理の領域（自動的に隠す機能はないので大きさ 0）</summary>
        protected AutoHideControl _FormMainBaseAutoHideControl = new AutoHideControl();
        protected UnpinnedTabArea _FormMainBaseUnpinnedTabAreaTop = new UnpinnedTabArea();
        protected UnpinnedTabArea _FormMainBaseUnpinnedTabAreaBottom = new UnpinnedTabArea();
        protected UnpinnedTabArea _FormMainBaseUnpinnedTabAreaLeft = new UnpinnedTabArea();
        protected UnpinnedTabArea _FormMainBaseUnpinnedTabAreaRight = new UnpinnedTabArea();

        /// <summary>帳票ツリーの領域（左）</summary>
        protected WindowDockingArea windowDockingArea2;

        /// <summary>電子申告チェック結果のウィンドウ（下）</summary>
        protected DockableWindow dockableWindow1;

        /// <summary>帳票ツリーのウィンドウ</summary>
        protected DockableWindow dockableWindow2;

        /// <summary>電子申告チェック結果を入れるパネル</summary>
        protected Panel panel2 = new Panel();

        /// <summary>ツールの画像（16px、32px）</summary>
        protected ImageList imageList1;
        protected ImageList imageList2;

        /// <summary>ツリーのクリックの処理中（ツリーとアクティブな子画面の同期の再入防止）</summary>
        private bool isTreeActivating;

        #endregion

        public FormMainBase()
        {
            this.IsMdiContainer = true;
            this.ClientSize = new Size(1024, 720);
            this.messageManagerLambda = new MessageManager(this.componentsBase);
            this.messageManagerKobetu = new MessageManager(this.componentsBase);
            // This one DataManager is shared by every child form and every data operation. Its
            // messages go to the framework and product message managers.
            this._dataManager = new DataManager();
            this._dataManager.MessageMan = this.messageManagerLambda;
            this._dataManager.MessageManKobetu = this.messageManagerKobetu;
            this.contextMenuStrip1 = new ContextMenuStrip(this.componentsBase);
            foreach (string key in new string[] { "切り取り", "コピー", "貼り付け" })
            {
                // Each context item passes its own Text as the key, so its caption must match the
                // strings TextEdit compares.
                this.contextMenuStrip1.Items.Add(key, null, (s, e) => this.TextEdit(((ToolStripItem)s).Text));
            }
            this.imageList1 = new ImageList(this.componentsBase);
            this.imageList2 = new ImageList(this.componentsBase) { ImageSize = new Size(32, 32) };
            this.ultraToolTipManager1 = new UltraToolTipManager(this.componentsBase);
            this.ultraTabbedMdiManager1 = new UltraTabbedMdiManager(this.componentsBase);

            // 帳票ツリー（左）と電子申告チェック結果（下）
            this.ultraTree1.Dock = DockStyle.Fill;
            this.ultraTree1.HideSelection = false;
            this.ultraTree1.NodeMouseClick += this.TreeTyohyo_NodeMouseClick;
            for (int i = 0; i < MenuSections.GetLength(0); i++)
            {
                // Each section gets a root node whose key and text are its display name.
                // SetMenuList, MenuClear and FindNode look the node up by that key.
                this.ultraTree1.Nodes.Add(MenuSections[i, 1], MenuSections[i, 1]);
            }
            this.ultraButtonMenuSet.Text = "帳票メニューの設定";
            this.ultraButtonMenuSet.Dock = DockStyle.Fill;
            this.ultraGroupBox1.Dock = DockStyle.Bottom;
            this.ultraGroupBox1.Height = 48;
            this.ultraGroupBox1.Controls.Add(this.ultraButtonMenuSet);
            Panel treePanel = new Panel { Name = "TreeTyohyo", Text = "帳票一覧" };
            treePanel.Controls.Add(this.ultraTree1);
            treePanel.Controls.Add(this.ultraGroupBox1);
            this.panel2.Name = UtilityDockMan.SchemaCheckPaneName;
            this.panel2.Text = "電子申告チェック";
            this.ultraDockManager1 = new UltraDockManager(this.componentsBase) { HostControl = this };
            // The schema check pane is docked at the bottom with a height of 145 and then closed
            // on the next line, so it starts hidden.
            this.ultraDockManager1.DockControls(new Control[] { this.panel2 }, DockedLocation.DockedBottom).Size = new Size(0, 145);
            this.ultraDockManager1.ControlPanes[this.panel2].Closed = true;
            DockAreaPane left = this.ultraDockManager1.DockControls(new Control[] { treePanel }, DockedLocation.DockedLeft);
            // The tree area starts 205 pixels wide, the same width UltraSettingReset restores.
            left.Size = new Size(205, 0);
            this.windowDockingArea2 = left.DockingArea;
            this.dockableWindow1 = this.ultraDockManager1.ControlPanes[this.panel2].DockableWindow;
            this.dockableWindow2 = this.ultraDockManager1.ControlPanes[treePanel].DockableWindow;
            this._FormMainBaseAutoHideControl.Visible = false;
            this.Controls.AddRange(new Control[] { this._FormMainBaseUnpinnedTabAreaTop, this._FormMainBaseUnpinnedTabAreaBottom,
                this._FormMainBaseUnpinnedTabAreaLeft, this._FormMainBaseUnpinnedTabAreaRight, this._FormMainBaseAutoHideControl });

            // 最近開いたデータ（子画面がないときの表示）
            this.UCDataListRecentOpen.Dock = DockStyle.Fill;
            // Double-clicking an entry opens it through RecentOpen, so the usual save prompt comes
            // first.
            this.UCDataListRecentOpen.DataDoubleClick += (s, e) => this.RecentOpen(this.UCDataListRecentOpen.SelectedFile);
            this.Controls.Add(this.UCDataListRecentOpen);

            // メニューバーとツールバー
            this.ultraToolbarsManager1 = new UltraToolbarsManager(this.componentsBase);
            this.ultraToolbarsManager1.DockWithinContainer = this;
            // Builds menus and toolbar once. The report items and recent items are added later by
            // MenuReload and RecentShow.
            this.MenuBuild();
        }

        #region プロパティ

        /// <summary>
        /// メニューバーとツールバー
        /// </summary>
        protected UltraToolbarsManager Toolbars
        {
            get { return this.ultraToolbarsManager1; }
        }

        /// <summary>
        /// 帳票ツリー（区分の親ノードの下に "ID_KUBUN" の帳票ノード）
        /// </summary>
        protected UltraTree TreeTyohyo
        {
            get { return this.ultraTree1; }
        }

        #endregion

        #region メニューの作成

        /// <summary>
        /// メニューバー、区分のメニュー、ツールバーを作る
        /// </summary>
        private void MenuBuild()
        {
            this.Toolbars.BeginUpdate();
            UltraToolbar menu = this.Toolbars.Toolbars.AddToolbar("MainMenuBar");
            menu.IsMainMenuBar = true;
            foreach (string[] items in menuBar)
            {
                // The first entry of each row is the top-level popup. ToolAdd splits
                // "key|caption", so "ファイル|ファイル(&F)" has the key ファイル and the caption ファイル(&F).
                PopupMenuTool popup = (PopupMenuTool)this.ToolAdd(items[0], true);
                menu.Tools.AddTool(popup.Key);
                bool isFirstInGroup = false;
                foreach (string item in items.Skip(1))
                {
                    if (item == "-")
                    {
                        // A "-" adds no tool. It marks the next tool as the start of a new group,
                        // with a separator above it.
                        isFirstInGroup = true;
                        continue;
                    }
                    // The recent-files item, the debug item and the six section names become
                    // popups that are filled later. Everything else becomes a button.
                    bool isPopup = item == RecentMenuKey || item == "デバッグ" || Enumerable.Range(0, MenuSections.GetLength(0)).Any(i => MenuSections[i, 1] == item);
                    // Overwrite mode is a state button so it can show as checked. ToolAdd makes
                    // only buttons and popups, so this one is added to the collection directly.
                    ToolBase tool = item == "上書きモード" ? new StateButtonTool(item) : this.ToolAdd(item, isPopup);
                    if (tool is StateButtonTool)
                    {
                        this.Toolbars.Tools.Add(tool);
                    }
                    popup.Tools.AddTool(tool.Key).InstanceProps.IsFirstInGroup = isFirstInGroup;
                    isFirstInGroup = false;
                }
            }
            // The debug popup was created by the ツール row above, so it exists by this point.
            PopupMenuTool debug = (PopupMenuTool)this.Toolbars.Tools["デバッグ"];
            foreach (string item in debugMenu)
            {
                debug.Tools.AddTool(this.ToolAdd(item, false).Key);
            }
            UltraToolbar bar = this.Toolbars.Toolbars.AddToolbar("FileToolBar");
            foreach (string item in fileToolBar)
            {
                // Toolbar entries reuse tools that the menu rows already registered, so every key
                // here must also appear in menuBar.
                bar.Tools.AddTool(item);
            }
            this.Toolbars.EndUpdate();
        }

        /// <summary>
        /// ツールを登録する（"キー|表示名"）
        /// </summary>
        private ToolBase ToolAdd(string keyCaption_, bool isPopup_)
        {
            string[] parts = keyCaption_.Split('|');
            ToolBase tool = isPopup_ ? (ToolBase)new PopupMenuTool(parts[0]) : new ButtonTool(parts[0]);
            // The caption is the last part, so a key without "|" is also its own caption.
            tool.SharedProps.Caption = parts[parts.Length - 1];
            this.Toolbars.Tools.Add(tool);
            return tool;
        }

        /// <summary>
        /// 区分の帳票のメニューとツリーのノードを、表 MainMenu の表示する行から SORT 順に作る（キー "ID_KUBUN"、表示名 MEI）
        /// </summary>
        /// <param name="kubun_">区分（MainMenu の KUBUN）</param>
        /// <param name="ParentKey_">親のメニュー・ノードのキー</param>
        public virtual void SetMenuList(string kubun_, string ParentKey_)
        {
            DataTable menu = this._dataManager.T.Tables["MainMenu"];
            if (menu == null)
            {
                return;
            }
            PopupMenuTool popup = (PopupMenuTool)this.Toolbars.Tools[ParentKey_];
            UltraTreeNode parent = this.TreeTyohyo.Nodes[ParentKey_];
            // Takes only the visible rows of the section, in SORT order. A row with ID H01 in
            // HOJIN becomes the key H01_HOJIN.
            foreach (DataRow row in menu.Select("KUBUN = '" + kubun_ + "' AND VISIBLE = true", "SORT"))
            {
                string key = row["ID"] + "_" + kubun_;
                // Keys that already exist are skipped, so MenuReload clears each section first to
                // pick up changed captions or rows.
                if (this.Toolbars.Tools.Exists(key) == false)
                {
                    ButtonTool tool = new ButtonTool(key);
                    tool.SharedProps.Caption = row["MEI"].ToString();
                    this.Toolbars.Tools.Add(tool);
                    popup.Tools.AddTool(key);
                    parent.Nodes.Add(key, row["MEI"].ToString());
                }
            }
        }

        /// <summary>
        /// 区分の帳票のメニューとツリーのノードを除く
        /// </summary>
        protected void MenuClear(string kubun_, string ParentKey_)
        {
            // ToList copies the matching tools before any are removed, so the collection is not
            // changed while it is being enumerated. Keys ending in "_" plus the code are that
            // section's report tools.
            foreach (ToolBase tool in this.Toolbars.Tools.Where(t => t.Key.EndsWith("_" + kubun_, StringComparison.Ordinal)).ToList())
            {
                this.Toolbars.Tools.Remove(tool);
            }
            this.TreeTyohyo.Nodes[ParentKey_].Nodes.Clear();
        }

        /// <summary>
        /// すべての区分のメニューを作り直す
        /// </summary>
        private void MenuReload()
        {
            // Both controls pause drawing during the rebuild, and finally resumes them even if a
            // section throws.
            this.Toolbars.BeginUpdate();
            this.TreeTyohyo.BeginUpdate();
            try
            {
                for (int i = 0; i < MenuSections.GetLength(0); i++)
                {
                    this.MenuClear(MenuSections[i, 0], MenuSections[i, 1]);
                    this.SetMenuList(MenuSections[i, 0], MenuSections[i, 1]);
                }
            }
            finally
            {
                this.Toolbars.EndUpdate();
                this.TreeTyohyo.EndUpdate();
            }
        }

        /// <summary>
        /// 最近開いたデータのメニューと一覧を作り直す
        /// </summary>
        private void RecentShow()
        {
            PopupMenuTool popup = (PopupMenuTool)this.Toolbars.Tools[RecentMenuKey];
            this.Toolbars.BeginUpdate();
            // The old RECENTn tools are removed before renumbering, so a shorter list leaves no
            // stale entries.
            foreach (ToolBase tool in this.Toolbars.Tools.Where(t => t.Key.StartsWith("RECENT", StringComparison.Ordinal)).ToList())
            {
                this.Toolbars.Tools.Remove(tool);
            }
            List<string> recent = this.configManager.Setting.RecentFiles;
            for (int i = 0; i < recent.Count; i++)
            {
                ButtonTool tool = new ButtonTool("RECENT" + i);
                // Captions are numbered from 1, so RECENT0 shows "1" before its path.
                tool.SharedProps.Caption = (i + 1) + " " + recent[i];
                this.Toolbars.Tools.Add(tool);
                popup.Tools.AddTool(tool.Key);
            }
            this.Toolbars.EndUpdate();
            this.UCDataListRecentOpen.SetFiles(recent);
        }

        #endregion

        #region メニューの使用可否

        /// <summary>
        /// データとアクティブな子画面の状態でツールの使用可否を決める（フレームのツール）
        /// </summary>
        public virtual void MenuEnableSet()
        {
            // Save follows IsSavable. Save As and Close need only open data.
            this.MenuEnableSetSub("上書き保存", this.IsSavable(this._dataManager.Modified));
            this.MenuEnableSetSub("名前を付けて保存", this._dataManager.IsDataAlive);
            this.MenuEnableSetSub("データを閉じる", this._dataManager.IsDataAlive);
            // The debug menu's visibility follows the setting each time enablement is recomputed.
            this.Toolbars.Tools["デバッグ"].SharedProps.Visible = this.configManager.Setting.IsDebugMode;
            this.ChildToolEnableSet();
        }

        /// <summary>
        /// アクティブな子画面があるときだけ使うツールの使用可否と、最近開いたデータの一覧（子画面がないときだけ表示）
        /// </summary>
        private void ChildToolEnableSet()
        {
            bool child = this.ActiveMdiChild != null;
            foreach (string key in new string[] { "ウィンドウを閉じる", "重ねて表示", "並べて表示", "切り取り", "コピー", "貼り付け", "行の挿入", "行の削除", "行のコピー", "行の貼付", "行を上へ移動", "行を下へ移動",
                "上書きモード", "戻る", "次へ" })
            {
                this.MenuEnableSetSub(key, child);
            }
            // The recent list shows only while no child form is active, and it covers the empty
            // MDI area.
            this.UCDataListRecentOpen.Visible = !child;
        }

        protected override void OnMdiChildActivate(EventArgs e)
        {
            // Tools are updated before the base class raises MdiChildActivate to its handlers.
            this.ChildToolEnableSet();
            base.OnMdiChildActivate(e);
        }

        /// <summary>
        /// 上書き保存できるか（データがあり読取専用でなく、変更があるか未保存）
        /// </summary>
        private bool IsSavable(bool isModified_)
        {
            // New data with an empty FilePath can be saved even when unmodified. Read-only data
            // never can.
            return this._dataManager.IsDataAlive && !this._dataManager.IsReadOnly && (isModified_ || this._dataManager.FilePath.Length == 0);
        }

        /// <summary>
        /// ツールと、同じキーのツリーのノードの使用可否を設定する
        /// </summary>
        protected void MenuEnableSetSub(string toolKey_, bool enabled_)
        {
            if (this.Toolbars.Tools.Exists(toolKey_))
            {
                this.Toolbars.Tools[toolKey_].SharedProps.Enabled = enabled_;
            }
            // Report tools share their key with tree nodes, so disabling a tool also greys its
            // node. The node can still be clicked, but the click handler checks the tool's Enabled
            // flag.
            UltraTreeNode node = this.FindNode(toolKey_);
            if (node != null)
            {
                node.ForeColor = enabled_ ? SystemColors.WindowText : SystemColors.GrayText;
            }
        }

        /// <summary>
        /// 処理選択・印字設定・印刷プレビューを子画面で使えるか（製品が帳票ごとに決める）
        /// </summary>
        protected virtual bool GetProcessSelectToolEnable(string processType_, string formName_)
        {
            return false;
        }

        #endregion

        #region 帳票ツリー

        /// <summary>
        /// キーのノード（区分の親ノードか、その下の帳票ノード。なければ null）
        /// </summary>
        private UltraTreeNode FindNode(string key_)
        {
            foreach (UltraTreeNode root in this.TreeTyohyo.Nodes)
            {
                // Root keys are compared ignoring case. Child nodes are found through the node
                // collection's own Exists.
                if (string.Equals(root.Key, key_, StringComparison.OrdinalIgnoreCase))
                {
                    return root;
                }
                if (root.Nodes.Exists(key_))
                {
                    return root.Nodes[key_];
                }
            }
            return null;
        }

        /// <summary>
        /// ツール（とその親）が使えれば帳票ノードのクリックで帳票を開く
        /// </summary>
        private void TreeTyohyo_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            UltraTreeNode node = e.Node as UltraTreeNode;
            // Ignores clicks on root nodes, clicks while an open is already running, and reports
            // whose own tool or section tool is disabled.
            if (node == null || node.Parent == null || this.isTreeActivating
                || !this.Toolbars.Tools[node.Key].SharedProps.Enabled || !this.Toolbars.Tools[node.Parent.Key].SharedProps.Enabled)
            {
                return;
            }
            // The flag stops TreeActive from changing the selection while the clicked report opens
            // and activates. finally clears it even if the open throws.
            this.isTreeActivating = true;
            try
            {
                this.TyouhyouShow(node.Key, node.Text);
            }
            finally
            {
                this.isTreeActivating = false;
            }
        }

        /// <summary>
        /// アクティブな子画面のノードを選ぶ
        /// </summary>
        protected void TreeActive()
        {
            if (this.ActiveMdiChild != null && !this.isTreeActivating)
            {
                // A report form's Name is its "ID_KUBUN" key, which is also the key of its tree
                // node.
                UltraTreeNode node = this.FindNode(this.ActiveMdiChild.Name);
                if (node != null)
                {
                    this.TreeTyohyo.ActiveNode = node;
                }
            }
        }

        #endregion

        #region 帳票画面（MDI 子）

        /// <summary>
        /// 帳票を開く（キー "ID_KUBUN"）
        /// </summary>
        /// <param name="Key_">帳票のキー</param>
        /// <param name="Text_">帳票名</param>
        public virtual void TyouhyouShow(string Key_, string Text_)
        {
            string[] parts = Key_.Split('_');
            // Keys whose second part is not a section code are ignored. H01_HOJIN opens form H01
            // in section HOJIN.
            if (parts.Length >= 2 && Enumerable.Range(0, MenuSections.GetLength(0)).Any(i => MenuSections[i, 0] == parts[1]))
            {
                this.MakeMdiChild(parts[0], parts[1], Text_);
            }
        }

        /// <summary>
        /// 基本情報（区分 KIHON の最初の表示する帳票）を開く
        /// </summary>
        protected virtual void ShowKihonJohoTable()
        {
            DataTable menu = this._dataManager.T.Tables["MainMenu"];
            // Takes the first visible KIHON row by SORT. Nothing opens if the table or such a row
            // is missing.
            DataRow row = menu == null ? null : menu.Select("KUBUN = 'KIHON' AND VISIBLE = true", "SORT").FirstOrDefault();
            if (row != null)
            {
                this.MakeMdiChild(row["ID"].ToString(), "KIHON", row["MEI"].ToString());
            }
        }

        /// <summary>
        /// 帳票画面を開く（開いていればアクティブにする）。基本は汎用の帳票画面（FormMDIBase、項目は D.FieldList）。
        /// </summary>
        protected virtual void MakeMdiChild(string id_, string kubun_, string text_)
        {
            // A form with the same name is only activated, so this method never opens a second
            // window for one report.
            if (this.IsMdiChildExistence(id_ + "_" + kubun_))
            {
                this.ActivateMdi(id_ + "_" + kubun_);
                return;
            }
            FormMDIBase child = new FormMDIBase();
            child.FormId = id_;
            child.D = this._dataManager;
            child.Name = id_ + "_" + kubun_;
            child.Text = text_;
            child.MdiParent = this;
            child.MessageMan = this.messageManagerKobetu;
            // The child's state events drive the frame's tool enablement through the handlers in
            // the state region.
            child.ChangeOverWriteState += this.ChangeOverWeiteState;
            child.ChangeSelectComboBox += this.ChangeSelectComboBox;
            child.ChangeRowEditState += this.ChangeRowEditState;
            child.ChangeCellEditState += this.ChangeCellEditState;
            child.ChangeSaveState += this.ChangeSaveState;
            child.ChangePageState += this.ChangePageState;
            child.Show();
            child.CalcColor = this.configManager.Setting.ColorIndex;
            child.SetContextMenuStrip(this.contextMenuStrip1);
            child.Activate();
        }

        /// <summary>
        /// 名前の子画面
        /// </summary>
        private Form FindChild(string childName_)
        {
            // Forms that are already disposed are skipped when looking up a child by name.
            return this.MdiChildren.FirstOrDefault(f => f.Name == childName_ && !f.IsDisposed);
        }

        /// <summary>
        /// 名前の子画面が開いているか
        /// </summary>
        protected bool IsMdiChildExistence(string childName_)
        {
            return this.FindChild(childName_) != null;
        }

        /// <summary>
        /// 名前の子画面をアクティブにする
        /// </summary>
        protected void ActivateMdi(string childName_)
        {
            Form child = this.FindChild(childName_);
            if (child != null)
            {
                child.Activate();
            }
        }

        /// <summary>
        /// 名前の子画面を閉じる
        /// </summary>
        public void ChildFormClose(string childName_)
        {
            Form child = this.FindChild(childName_);
            if (child != null)
            {
                child.Close();
            }
        }

        /// <summary>
        /// 子画面を閉じて開き直し、アクティブにする
        /// </summary>
        /// <param name="closeName_">閉じる子画面の名前</param>
        /// <param name="openKey_">開く帳票のキー "ID_KUBUN"</param>
        public void ChildFormChange(string closeName_, string openKey_)
        {
            this.ChildFormClose(closeName_);
            // The caption comes from the tool with that key, or is empty if there is no such tool.
            this.TyouhyouShow(openKey_, this.Toolbars.Tools.Exists(openKey_) ? this.Toolbars.Tools[openKey_].SharedProps.Caption : string.Empty);
            this.ActivateMdi(openKey_);
        }

        /// <summary>
        /// 名前の帳票画面（開いていなければ null）
        /// </summary>
        public FormMDIBase SearchChildForm(string childName_)
        {
            return this.FindChild(childName_) as FormMDIBase;
        }

        /// <summary>
        /// すべての帳票画面を描き直し、上書き保存の使用可否をデータの変更に合わせる
        /// </summary>
        public void RedrawMDIChildren()
        {
            foreach (FormMDIBase child in this.MdiChildren.OfType<FormMDIBase>())
            {
                child.ReDraw();
            }
            // After a redraw, Save enablement follows the data's current Modified flag.
            this.ChangeSaveState(this._dataManager.Modified);
        }

        /// <summary>
        /// すべての子画面を閉じる
        /// </summary>
        private void ChildFormCloseAll()
        {
            // MdiChildren returns an array, so closing children while looping over it does not
            // disturb the loop.
            foreach (Form child in this.MdiChildren)
            {
                child.Close();
            }
        }

        #endregion

        #region 子画面の状態の通知

        /// <summary>
        /// 保存の状態（上書き保存の使用可否）
        /// </summary>
        protected void ChangeSaveState(bool isModified_)
        {
            // Children report Modified through this handler, and the same IsSavable rule applies
            // as in MenuEnableSet.
            this.MenuEnableSetSub("上書き保存", this.IsSavable(isModified_));
        }

        /// <summary>
        /// セルの編集の状態（切り取り・コピー・貼り付けの使用可否）
        /// </summary>
        protected void ChangeCellEditState(CellEditState state_)
        {
            this.MenuEnableSetSub("切り取り", state_.IsCut);
            this.MenuEnableSetSub("コピー", state_.IsCopy);
            this.MenuEnableSetSub("貼り付け", state_.IsPaste);
        }

        /// <summary>
        /// 明細行の操作の状態（行の挿入・削除・コピー・貼付・移動の使用可否）
        /// </summary>
        protected void ChangeRowEditState(RowEditState state_)
        {
            this.MenuEnableSetSub("行の挿入", state_.IsInsert);
            this.MenuEnableSetSub("行の削除", state_.IsDelete);
            this.MenuEnableSetSub("行のコピー", state_.IsCopy);
            this.MenuEnableSetSub("行の貼付", state_.IsPaste);
            this.MenuEnableSetSub("行を上へ移動", state_.IsTop);
            this.MenuEnableSetSub("行を下へ移動", state_.IsBottom);
        }

        /// <summary>
        /// 挿入・上書きモード（上書きモードのツールの押下状態）
        /// </summary>
        protected void ChangeOverWeiteState(bool isOverWrite_)
        {
            ((StateButtonTool)this.Toolbars.Tools["上書きモード"]).Checked = isOverWrite_;
        }

        /// <summary>
        /// 選択肢（コンボボックス）の項目にいるか（そこでは上書きモードを切り替えない）
        /// </summary>
        protected void ChangeSelectComboBox(bool isComboBox_)
        {
            // In a combo box item the overwrite tool is disabled, and clicks on it reach ChildEdit
            // only while it is enabled.
            this.MenuEnableSetSub("上書きモード", !isComboBox_);
        }

        /// <summary>
        /// 明細のページ（戻る・次への使用可否。page_ は 1 から、0 はページのない所）
        /// </summary>
        protected void ChangePageState(int page_, int pageCount_)
        {
            this.MenuEnableSetSub("戻る", page_ > 1);
            // Page 2 of 3 enables both tools. Page 3 of 3 enables only 戻る. Page 0 disables both.
            this.MenuEnableSetSub("次へ", page_ > 0 && page_ < pageCount_);
        }

        /// <summary>
        /// アクティブな帳票画面で、明細行の操作・上書きモードの切替え・ページ送りをする
        /// </summary>
        private void ChildEdit(string key_)
        {
            FormMDIBase child = this.ActiveMdiChild as FormMDIBase;
            if (child == null)
            {
                return;
            }
            switch (key_)
            {
                case "行の挿入":
                    DataRow row = child.GetActiveRow();
                    if (row != null)
                    {
                        // A row is inserted at the active row's index in the active row's table,
                        // passing the active field number. Nothing happens without an active row.
                        child.RowAdd(child.GetAllActiveRowIndex(), row.Table.TableName, child.GetActiveFldNo());
                    }
                    break;
                case "行の削除":
                    child.RowDelete();
                    break;
                case "行のコピー":
                    child.RowCopy();
                    break;
                case "行の貼付":
                    child.RowPaste();
                    break;
                case "行を上へ移動":
                case "行を下へ移動":
                    child.RowMove(key_ == "行を上へ移動");
                    break;
                case "上書きモード":
                    child.ToggleOverWrite();
                    break;
                default:
                    // Only 戻る and 次へ reach this branch. 次へ moves forward and 戻る moves back.
                    child.PageMove(key_ == "次へ");
                    break;
            }
        }

        /// <summary>
        /// アクティブな子画面の入力中のテキストを切り取る・コピーする・貼り付ける
        /// </summary>
        private void TextEdit(string key_)
        {
            // This works only when the focused control of the active child is a TextBoxBase.
            // Otherwise nothing happens.
            TextBoxBase box = this.ActiveMdiChild == null ? null : this.ActiveMdiChild.ActiveControl as TextBoxBase;
            if (box == null)
            {
                return;
            }
            if (key_ == "切り取り")
            {
                box.Cut();
            }
            else if (key_ == "コピー")
            {
                box.Copy();
            }
            else
            {
                box.Paste();
            }
        }

        #endregion

        #region 画面の配置

        /// <summary>
        /// 画面の配置（位置・大きさ・帳票ツリーの幅）を残すファイル
        /// </summary>
        public static string LayoutFilePath
        {
            get { return Path.Combine(Path.GetDirectoryName(ConfigManager.FilePath), "MainLayout.txt"); }
        }

        protected override void OnLoad(EventArgs e)
        {
            // MDI の領域と最近開いたデータの一覧を、ドッキングした領域の内側に重ねる（一覧が前）
            this.Controls.SetChildIndex(this.Controls.OfType<MdiClient>().First(), 0);
            this.Controls.SetChildIndex(this.UCDataListRecentOpen, 0);
            if (File.Exists(LayoutFilePath))
            {
                // The file holds five comma-separated integers, as OnFormClosed writes them: X, Y,
                // width, height and tree width.
                int[] values = File.ReadAllText(LayoutFilePath).Split(',').Select(int.Parse).ToArray();
                // Manual placement makes the saved location take effect instead of the default
                // placement.
                this.StartPosition = FormStartPosition.Manual;
                this.Bounds = new Rectangle(values[0], values[1], values[2], values[3]);
                this.windowDockingArea2.Width = values[4];
            }
            base.OnLoad(e);
            // Menus, recent list and enablement are built once the window has loaded.
            this.DataChanged();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // An earlier cancel is kept. Otherwise closing is cancelled when the user cancels the
            // save prompt.
            e.Cancel = e.Cancel || !this.ConfirmSave();
            base.OnFormClosing(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // RestoreBounds gives the normal-state bounds while the window is maximized or
            // minimized, so the saved layout is always a restored size.
            Rectangle r = this.WindowState == FormWindowState.Normal ? this.Bounds : this.RestoreBounds;
            Directory.CreateDirectory(Path.GetDirectoryName(LayoutFilePath));
            File.WriteAllText(LayoutFilePath, string.Join(",", r.X, r.Y, r.Width, r.Height, this.windowDockingArea2.Width));
            base.OnFormClosed(e);
        }

        /// <summary>
        /// 残した画面の配置を消し、既定の大きさに戻す
        /// </summary>
        /// <returns>消せたか</returns>
        protected virtual bool UltraSettingReset()
        {
            try
            {
                // File.Delete does not throw for a missing file in an existing folder. An
                // IOException returns false and leaves the window size as it is.
                File.Delete(LayoutFilePath);
            }
            catch (IOException)
            {
                return false;
            }
            this.WindowState = FormWindowState.Normal;
            this.ClientSize = new Size(1024, 720);
            // Restores the same 1024×720 client size and 205-pixel tree width that the constructor
            // sets.
            this.windowDockingArea2.Width = 205;
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Releases everything created with componentsBase, including the message managers,
                // image lists and the toolbars manager.
                this.componentsBase.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
