// Stand-in for the Infragistics control suite (third party, not available): the toolbars
// manager of Infragistics.Win.UltraWinToolbars. It builds a MenuStrip and ToolStrips from its
// tools on the form it docks within.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    #region イベント

    /// <summary>
    /// ツールクリックのハンドラ
    /// </summary>
    public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

    /// <summary>
    /// ツールクリック(値変更)の引数
    /// </summary>
    public class ToolClickEventArgs : EventArgs
    {
        /// <summary>
        /// ツールクリックの引数
        /// </summary>
        /// <param name="tool_">ツール</param>
        /// <param name="listToolItem_">リスト項目(未使用)</param>
        public ToolClickEventArgs(ToolBase tool_, object listToolItem_)
        {
            // The list item argument is dropped and no ListToolItem property is kept, so handlers
            // get only Tool here, unlike Infragistics, whose ToolClickEventArgs also exposes the
            // clicked list item.
            this.Tool = tool_;
        }

        /// <summary>
        /// クリックされたツール
        /// </summary>
        public ToolBase Tool { get; }
    }

    #endregion

    #region ツール

    /// <summary>
    /// ツールの共有設定。設定はそのツールのすべての複製(メニュー項目、ボタン)に反映する。
    /// </summary>
    public class SharedProps
    {
        private readonly ToolBase owner;
        private string caption;
        private bool visible = true;
        private bool enabled = true;
        private string toolTipText;

        /// <summary>
        /// 共有設定
        /// </summary>
        internal SharedProps(ToolBase owner_)
        {
            this.owner = owner_;
            this.caption = owner_.Key;
        }

        /// <summary>
        /// 表示文字列
        /// </summary>
        public string Caption
        {
            get { return this.caption; }
            set { this.caption = value; this.owner.PushAll(); }
        }

        /// <summary>
        /// 表示するか
        /// </summary>
        public bool Visible
        {
            get { return this.visible; }
            set { this.visible = value; this.owner.PushAll(); }
        }

        /// <summary>
        /// 使用可能か
        /// </summary>
        public bool Enabled
        {
            get { return this.enabled; }
            set { this.enabled = value; this.owner.PushAll(); }
        }

        /// <summary>
        /// ツールチップ
        /// </summary>
        public string ToolTipText
        {
            get { return this.toolTipText; }
            set { this.toolTipText = value; this.owner.PushAll(); }
        }

        /// <summary>
        /// 分類(外観のみ)
        /// </summary>
        public string Category { get; set; }
    }

    /// <summary>
    /// 複製ごとの設定
    /// </summary>
    public class InstanceProps
    {
        /// <summary>
        /// 前に区切り線を入れるか
        /// </summary>
        public bool IsFirstInGroup { get; set; }
    }

    /// <summary>
    /// ツール。Tools に登録したものが元で、ツールバーやメニューには AddTool で複製を置く。
    /// </summary>
    public abstract class ToolBase
    {
        /// <summary>
        /// 元のツール(元なら自分)
        /// </summary>
        internal ToolBase Root;

        /// <summary>
        /// 登録先(元のツールに持つ)
        /// </summary>
        internal UltraToolbarsManager Manager;

        /// <summary>
        /// 生成した項目(元と複製で共有)
        /// </summary>
        internal List<ToolStripItem> Items = new List<ToolStripItem>();

        /// <summary>
        /// ツール
        /// </summary>
        /// <param name="key_">キー</param>
        protected ToolBase(string key_)
        {
            this.Key = key_;
            this.Root = this;
            this.SharedProps = new SharedProps(this);
            this.InstanceProps = new InstanceProps();
        }

        /// <summary>
        /// キー
        /// </summary>
        public string Key { get; }

        /// <summary>
        /// 共有設定
        /// </summary>
        public SharedProps SharedProps { get; }

        /// <summary>
        /// 複製ごとの設定
        /// </summary>
        public InstanceProps InstanceProps { get; private set; }

        /// <summary>
        /// 複製を作る
        /// </summary>
        internal ToolBase CreateInstance()
        {
            ToolBase tool = (ToolBase)this.MemberwiseClone();
            tool.InstanceProps = new InstanceProps();
            return tool;
        }

        /// <summary>
        /// 項目を作る
        /// </summary>
        /// <param name="inMenu_">メニュー内か</param>
        internal abstract ToolStripItem CreateItem(bool inMenu_);

        /// <summary>
        /// 項目に状態を反映する
        /// </summary>
        internal virtual void Push(ToolStripItem item_)
        {
            item_.Text = this.SharedProps.Caption;
            item_.Visible = this.SharedProps.Visible;
            item_.Enabled = this.SharedProps.Enabled;
            item_.ToolTipText = this.SharedProps.ToolTipText;
        }

        /// <summary>
        /// すべての複製に状態を反映する
        /// </summary>
        internal void PushAll()
        {
            foreach (ToolStripItem item in this.Items)
            {
                this.Push(item);
            }
            this.Root.Manager?.Relayout();
        }

        /// <summary>
        /// クリックをツールバー管理へ伝える
        /// </summary>
        internal void Item_Click(object sender, EventArgs e)
        {
            this.Root.Manager?.OnToolClick(this);
        }
    }

    /// <summary>
    /// ボタン(メニュー項目)
    /// </summary>
    public class ButtonTool : ToolBase
    {
        /// <summary>
        /// ボタン
        /// </summary>
        public ButtonTool(string key_) : base(key_)
        {
        }

        /// <inheritdoc/>
        internal override ToolStripItem CreateItem(bool inMenu_)
        {
            ToolStripItem item = inMenu_ ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            item.Click += this.Item_Click;
            return item;
        }
    }

    /// <summary>
    /// 押した状態を持つボタン
    /// </summary>
    public class StateButtonTool : ToolBase
    {
        private bool isChecked;

        /// <summary>
        /// 状態ボタン
        /// </summary>
        public StateButtonTool(string key_) : base(key_)
        {
        }

        /// <summary>
        /// 押した状態か(クリックで反転する)
        /// </summary>
        public bool Checked
        {
            get { return ((StateButtonTool)this.Root).isChecked; }
            set { ((StateButtonTool)this.Root).isChecked = value; this.PushAll(); }
        }

        /// <inheritdoc/>
        internal override ToolStripItem CreateItem(bool inMenu_)
        {
            ToolStripItem item = inMenu_ ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            item.Click += (s, e) => this.Checked = !this.Checked;
            item.Click += this.Item_Click;
            return item;
        }

        /// <inheritdoc/>
        internal override void Push(ToolStripItem item_)
        {
            base.Push(item_);
            if (item_ is ToolStripMenuItem)
            {
                ((ToolStripMenuItem)item_).Checked = this.Checked;
            }
            else
            {
                ((ToolStripButton)item_).Checked = this.Checked;
            }
        }
    }

    /// <summary>
    /// ドロップダウンメニュー
    /// </summary>
    public class PopupMenuTool : ToolBase
    {
        /// <summary>
        /// ドロップダウンメニュー
        /// </summary>
        public PopupMenuTool(string key_) : base(key_)
        {
            this.Tools = new ToolsCollection(() => this.Root.Manager);
        }

        /// <summary>
        /// メニューに置いたツール(複製と共有)
        /// </summary>
        public ToolsCollection Tools { get; }

        /// <inheritdoc/>
        internal override ToolStripItem CreateItem(bool inMenu_)
        {
            ToolStripDropDownItem item = inMenu_ ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            this.Root.Manager.BuildItems(this.Tools, item.DropDownItems, true);
            return item;
        }
    }

    #endregion

    #region コレクション

    /// <summary>
    /// 元のツールの一覧(キーは大文字小文字を区別しない)
    /// </summary>
    public class RootToolsCollection : IEnumerable<ToolBase>
    {
        private readonly UltraToolbarsManager manager;
        private readonly List<ToolBase> list = new List<ToolBase>();

        /// <summary>
        /// 元のツールの一覧
        /// </summary>
        internal RootToolsCollection(UltraToolbarsManager manager_)
        {
            this.manager = manager_;
        }

        /// <summary>
        /// キーのツール(ないときは KeyNotFoundException)
        /// </summary>
        public ToolBase this[string key_]
        {
            get
            {
                ToolBase tool = this.Find(key_);
                if (tool == null)
                {
                    throw new KeyNotFoundException(key_);
                }
                return tool;
            }
        }

        /// <summary>
        /// 数
        /// </summary>
        public int Count
        {
            get { return this.list.Count; }
        }

        /// <summary>
        /// キーのツールがあるか
        /// </summary>
        public bool Exists(string key_)
        {
            return this.Find(key_) != null;
        }

        /// <summary>
        /// ツールを登録する(キーの重複は ArgumentException)
        /// </summary>
        public void Add(ToolBase tool_)
        {
            if (this.Exists(tool_.Key))
            {
                throw new ArgumentException("Key already exists: " + tool_.Key);
            }
            tool_.Manager = this.manager;
            this.list.Add(tool_);
        }

        /// <summary>
        /// ツールをまとめて登録する
        /// </summary>
        public void AddRange(ToolBase[] tools_)
        {
            foreach (ToolBase tool in tools_)
            {
                this.Add(tool);
            }
        }

        /// <summary>
        /// ツールを削除する(ツールバーとメニューの複製も除く)
        /// </summary>
        public void Remove(ToolBase tool_)
        {
            ToolBase root = tool_.Root;
            this.list.Remove(root);
            foreach (UltraToolbar toolbar in this.manager.Toolbars)
            {
                toolbar.Tools.RemoveInstances(root);
            }
            foreach (PopupMenuTool popup in this.list.OfType<PopupMenuTool>())
            {
                popup.Tools.RemoveInstances(root);
            }
            root.Manager = null;
            this.manager.Changed();
        }

        /// <summary>
        /// キーで探す
        /// </summary>
        private ToolBase Find(string key_)
        {
            return this.list.Find(t => string.Equals(t.Key, key_, StringComparison.OrdinalIgnoreCase));
        }

        /// <inheritdoc/>
        public IEnumerator<ToolBase> GetEnumerator()
        {
            return this.list.GetEnumerator();
        }

        /// <inheritdoc/>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }

    /// <summary>
    /// ツールバーやメニューに置いたツールの複製の一覧(並び順どおり)
    /// </summary>
    public class ToolsCollection : IEnumerable<ToolBase>
    {
        private readonly Func<UltraToolbarsManager> manager;
        private readonly List<ToolBase> list = new List<ToolBase>();

        /// <summary>
        /// 複製の一覧
        /// </summary>
        internal ToolsCollection(Func<UltraToolbarsManager> manager_)
        {
            this.manager = manager_;
        }

        /// <summary>
        /// 数
        /// </summary>
        public int Count
        {
            get { return this.list.Count; }
        }

        /// <summary>
        /// 位置の複製
        /// </summary>
        public ToolBase this[int index_]
        {
            get { return this.list[index_]; }
        }

        /// <summary>
        /// 登録済みのツールの複製を末尾に置く
        /// </summary>
        /// <param name="key_">元のツールのキー</param>
        public ToolBase AddTool(string key_)
        {
            ToolBase tool = this.manager().Tools[key_].CreateInstance();
            this.list.Add(tool);
            this.manager().Changed();
            return tool;
        }

        /// <summary>
        /// 複製を除く
        /// </summary>
        public void Remove(ToolBase tool_)
        {
            this.list.Remove(tool_);
            this.manager()?.Changed();
        }

        /// <summary>
        /// すべて除く
        /// </summary>
        public void Clear()
        {
            this.list.Clear();
            this.manager()?.Changed();
        }

        /// <summary>
        /// 元のツールの複製をすべて除く
        /// </summary>
        internal void RemoveInstances(ToolBase root_)
        {
            this.list.RemoveAll(t => t.Root == root_);
        }

        /// <inheritdoc/>
        public IEnumerator<ToolBase> GetEnumerator()
        {
            return this.list.GetEnumerator();
        }

        /// <inheritdoc/>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }

    /// <summary>
    /// ツールバーの一覧(キーは大文字小文字を区別しない)
    /// </summary>
    public class ToolbarsCollection : IEnumerable<UltraToolbar>
    {
        private readonly UltraToolbarsManager manager;
        private readonly List<UltraToolbar> list = new List<UltraToolbar>();

        /// <summary>
        /// ツールバーの一覧
        /// </summary>
        internal ToolbarsCollection(UltraToolbarsManager manager_)
        {
            this.manager = manager_;
        }

        /// <summary>
        /// キーのツールバー(ないときは KeyNotFoundException)
        /// </summary>
        public UltraToolbar this[string key_]
        {
            get
            {
                UltraToolbar toolbar = this.list.Find(t => string.Equals(t.Key, key_, StringComparison.OrdinalIgnoreCase));
                if (toolbar == null)
                {
                    throw new KeyNotFoundException(key_);
                }
                return toolbar;
            }
        }

        /// <summary>
        /// キーのツールバーがあるか
        /// </summary>
        public bool Exists(string key_)
        {
            return this.list.Exists(t => string.Equals(t.Key, key_, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// ツールバーを新しい行に加える
        /// </summary>
        public UltraToolbar AddToolbar(string key_)
        {
            UltraToolbar toolbar = new UltraToolbar(key_);
            toolbar.Manager = this.manager;
            toolbar.dockedRow = this.list.Count == 0 ? 0 : this.list.Max(t => t.DockedRow) + 1;
            this.list.Add(toolbar);
            this.manager.Changed();
            return toolbar;
        }

        /// <inheritdoc/>
        public IEnumerator<UltraToolbar> GetEnumerator()
        {
            return this.list.GetEnumerator();
        }

        /// <inheritdoc/>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }

    #endregion

    #region ツールバー

    /// <summary>
    /// ツールバーの設定
    /// </summary>
    public class UltraToolbarSettings
    {
        /// <summary>
        /// 外観(背景色を反映する)
        /// </summary>
        public Infragistics.Win.Appearance Appearance { get; } = new Infragistics.Win.Appearance();

        /// <summary>
        /// 以下、ユーザーによる変更の可否と行の占有(外観のみ)
        /// </summary>
        public Infragistics.Win.DefaultableBoolean AllowCustomize { get; set; }
        /// <summary>
        /// These permissions are stored but never read, so the user can't dock, float, hide or
        /// customize toolbars through them here, unlike Infragistics, where they govern those
        /// actions.
        /// </summary>
        public Infragistics.Win.DefaultableBoolean AllowDockBottom { get; set; }
        public Infragistics.Win.DefaultableBoolean AllowDockLeft { get; set; }
        public Infragistics.Win.DefaultableBoolean AllowDockRight { get; set; }
        public Infragistics.Win.DefaultableBoolean AllowDockTop { get; set; }
        public Infragistics.Win.DefaultableBoolean AllowFloating { get; set; }
        public Infragistics.Win.DefaultableBoolean AllowHiding { get; set; }
        public Infragistics.Win.DefaultableBoolean FillEntireRow { get; set; }
    }

    /// <summary>
    /// ツールバー(メニューバー)。行 DockedRow の中で DockedColumn の順に並ぶ。
    /// </summary>
    public class UltraToolbar
    {
        internal int dockedRow;
        private int dockedColumn;
        private bool visible = true;

        /// <summary>
        /// 登録先
        /// </summary>
        internal UltraToolbarsManager Manager;

        /// <summary>
        /// 生成したストリップ
        /// </summary>
        internal ToolStrip Strip;

        /// <summary>
        /// ツールバー
        /// </summary>
        /// <param name="key_">キー</param>
        public UltraToolbar(string key_)
        {
            this.Key = key_;
            this.Text = key_;
            this.Tools = new ToolsCollection(() => this.Manager);
        }

        /// <summary>
        /// キー
        /// </summary>
        public string Key { get; }

        /// <summary>
        /// 名前
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// メニューバーか(ボタンもメニュー項目として作る)
        /// </summary>
        public bool IsMainMenuBar { get; set; }

        /// <summary>
        /// 置いたツール
        /// </summary>
        public ToolsCollection Tools { get; }

        /// <summary>
        /// 設定
        /// </summary>
        public UltraToolbarSettings Settings { get; } = new UltraToolbarSettings();

        /// <summary>
        /// 行
        /// </summary>
        public int DockedRow
        {
            get { return this.dockedRow; }
            set { this.dockedRow = value; this.Manager?.Relayout(); }
        }

        /// <summary>
        /// 行内の順
        /// </summary>
        public int DockedColumn
        {
            get { return this.dockedColumn; }
            set { this.dockedColumn = value; this.Manager?.Relayout(); }
        }

        /// <summary>
        /// 表示するか
        /// </summary>
        public bool Visible
        {
            get { return this.visible; }
            set
            {
                this.visible = value;
                if (this.Strip != null)
                {
                    this.Strip.Visible = value;
                }
                this.Manager?.Relayout();
            }
        }
    }

    #endregion

    #region 管理

    /// <summary>
    /// ツールバー全体の設定
    /// </summary>
    public class ToolbarSettings
    {
        /// <summary>
        /// ツールチップを表示するか
        /// </summary>
        public Infragistics.Win.DefaultableBoolean ShowToolTips { get; set; }
    }

    /// <summary>
    /// メニューの設定(外観のみ)
    /// </summary>
    public class MenuSettings
    {
        /// <summary>
        /// 設計時の保存(外観のみ)
        /// </summary>
        public bool ForceSerialization { get; set; }
    }

    /// <summary>
    /// ツールとツールバーを持ち、DockWithinContainer の上端にメニューバーとツールバーを作る。
    /// 項目のクリックで ToolClick を起こす。
    /// </summary>
    public class UltraToolbarsManager : Component, ISupportInitialize
    {
        private Control dockWithinContainer;
        private ToolbarArea area;
        private bool initializing;
        private int updateCount;

        /// <summary>
        /// ツールクリック
        /// </summary>
        public event ToolClickEventHandler ToolClick;

        /// <summary>
        /// ツールバー管理
        /// </summary>
        public UltraToolbarsManager()
        {
            this.Tools = new RootToolsCollection(this);
            this.Toolbars = new ToolbarsCollection(this);
        }

        /// <summary>
        /// ツールバー管理(コンテナに登録する)
        /// </summary>
        public UltraToolbarsManager(IContainer container_) : this()
        {
            container_.Add(this);
        }

        #region プロパティ

        /// <summary>
        /// 元のツール
        /// </summary>
        public RootToolsCollection Tools { get; }

        /// <summary>
        /// ツールバー
        /// </summary>
        public ToolbarsCollection Toolbars { get; }

        /// <summary>
        /// ツールバー全体の設定
        /// </summary>
        public ToolbarSettings ToolbarSettings { get; } = new ToolbarSettings();

        /// <summary>
        /// メニューの設定
        /// </summary>
        public MenuSettings MenuSettings { get; } = new MenuSettings();

        /// <summary>
        /// ツールバーを置くコントロール(フォーム)
        /// </summary>
        public Control DockWithinContainer
        {
            get { return this.dockWithinContainer; }
            set
            {
                if (this.dockWithinContainer != null)
                {
                    this.dockWithinContainer.ControlAdded -= this.Container_ControlAdded;
                }
                if (this.area != null)
                {
                    this.area.Parent = null;
                }
                this.dockWithinContainer = value;
                if (value != null)
                {
                    value.ControlAdded += this.Container_ControlAdded;
                }
                if (this.area != null && value != null)
                {
                    value.Controls.Add(this.area);
                    this.area.SendToBack();
                }
                this.Changed();
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 初期化開始(EndInit まで作り直さない)
        /// </summary>
        public void BeginInit()
        {
            this.initializing = true;
        }

        /// <summary>
        /// 初期化終了
        /// </summary>
        public void EndInit()
        {
            this.initializing = false;
            this.Changed();
        }

        /// <summary>
        /// 更新開始(EndUpdate まで作り直さない)
        /// </summary>
        public void BeginUpdate()
        {
            this.updateCount++;
        }

        /// <summary>
        /// 更新終了
        /// </summary>
        public void EndUpdate()
        {
            if (this.updateCount > 0)
            {
                this.updateCount--;
            }
            this.Changed();
        }

        /// <summary>
        /// 後から置かれたドッキング領域などより外側(最上端の全幅)にツールバーを保つ
        /// </summary>
        private void Container_ControlAdded(object sender, ControlEventArgs e)
        {
            if (this.area != null && e.Control != this.area)
            {
                this.area.SendToBack();
            }
        }

        /// <summary>
        /// ToolClick を起こす
        /// </summary>
        internal void OnToolClick(ToolBase tool_)
        {
            this.ToolClick?.Invoke(this, new ToolClickEventArgs(tool_, null));
        }

        /// <summary>
        /// 構成の変更:更新中でなければストリップを作り直す
        /// </summary>
        internal void Changed()
        {
            if (this.initializing || this.updateCount > 0 || this.dockWithinContainer == null)
            {
                return;
            }
            if (this.area == null)
            {
                this.area = new ToolbarArea(this);
                // Only one area at the top is created, so every toolbar is laid out there, unlike
                // Infragistics, which provides dock areas on all four sides and floating toolbars.
                this.area.Dock = DockStyle.Top;
                this.dockWithinContainer.Controls.Add(this.area);
                this.area.SendToBack();
            }
            this.area.SuspendLayout();
            foreach (ToolBase tool in this.Tools)
            {
                tool.Items.Clear();
            }
            while (this.area.Controls.Count > 0)
            {
                this.area.Controls[0].Dispose();
            }
            foreach (UltraToolbar toolbar in this.Toolbars)
            {
                ToolStrip strip = toolbar.IsMainMenuBar ? new MenuStrip() : new ToolStrip();
                strip.AutoSize = false;
                strip.Dock = DockStyle.None;
                strip.GripStyle = ToolStripGripStyle.Hidden;
                strip.Text = toolbar.Text;
                strip.ShowItemToolTips = this.ToolbarSettings.ShowToolTips != Infragistics.Win.DefaultableBoolean.False;
                // Only the background color of the toolbar appearance is applied; other appearance
                // settings have no effect here, unlike Infragistics, which renders the full
                // appearance.
                if (!toolbar.Settings.Appearance.BackColor.IsEmpty)
                {
                    strip.BackColor = toolbar.Settings.Appearance.BackColor;
                }
                this.BuildItems(toolbar.Tools, strip.Items, toolbar.IsMainMenuBar);
                strip.Visible = toolbar.Visible;
                toolbar.Strip = strip;
                this.area.Controls.Add(strip);
                if (toolbar.IsMainMenuBar && this.dockWithinContainer is Form)
                {
                    ((Form)this.dockWithinContainer).MainMenuStrip = (MenuStrip)strip;
                }
            }
            this.area.ResumeLayout(false);
            this.Relayout();
        }

        /// <summary>
        /// 複製の一覧から項目を作る
        /// </summary>
        internal void BuildItems(ToolsCollection tools_, ToolStripItemCollection items_, bool inMenu_)
        {
            foreach (ToolBase tool in tools_)
            {
                if (tool.InstanceProps.IsFirstInGroup && items_.Count > 0)
                {
                    items_.Add(new ToolStripSeparator());
                }
                ToolStripItem item = tool.CreateItem(inMenu_);
                tool.Items.Add(item);
                tool.Push(item);
                items_.Add(item);
            }
        }

        /// <summary>
        /// ツールバーを並べ直す
        /// </summary>
        internal void Relayout()
        {
            if (this.area != null && this.updateCount == 0)
            {
                this.area.PerformLayout();
            }
        }

        /// <summary>
        /// 破棄
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.area != null)
            {
                this.area.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// ツールバーを行と列の順に並べる領域
        /// </summary>
        private class ToolbarArea : Panel
        {
            private readonly UltraToolbarsManager manager;

            /// <summary>
            /// ツールバー領域
            /// </summary>
            public ToolbarArea(UltraToolbarsManager manager_)
            {
                this.manager = manager_;
            }

            /// <summary>
            /// 行ごとに左から並べ、高さを合わせる
            /// </summary>
            protected override void OnLayout(LayoutEventArgs levent)
            {
                int y = 0;
                foreach (IGrouping<int, UltraToolbar> row in this.manager.Toolbars.Where(t => t.Visible && t.Strip != null).GroupBy(t => t.DockedRow).OrderBy(g => g.Key))
                {
                    int x = 0;
                    int height = 0;
                    foreach (UltraToolbar toolbar in row.OrderBy(t => t.DockedColumn))
                    {
                        Size size = toolbar.Strip.GetPreferredSize(Size.Empty);
                        if (toolbar.IsMainMenuBar)
                        {
                            // メニューバーの高さは項目の高さから（Mono は伸ばした項目の高さを返し、並べ直すたびに高くなる）
                            size.Height = toolbar.Strip.Padding.Vertical + toolbar.Strip.Items.Cast<ToolStripItem>()
                                .Select(i => i.GetPreferredSize(Size.Empty).Height + i.Margin.Vertical).DefaultIfEmpty(size.Height).Max();
                        }
                        // Only the main menu bar stretches to the rest of the row, and
                        // FillEntireRow is never consulted, unlike Infragistics, where that
                        // setting makes any toolbar fill its dock row.
                        int width = toolbar.IsMainMenuBar ? Math.Max(size.Width, this.ClientSize.Width - x) : size.Width;
                        toolbar.Strip.SetBounds(x, y, width, size.Height);
                        x += width;
                        height = Math.Max(height, size.Height);
                    }
                    y += height;
                }
                if (this.Height != y)
                {
                    this.Height = y;
                }
            }
        }
    }

    #endregion
}
