// Stand-in for the Infragistics control suite (third party, not available): the tab control
// of Infragistics.Win.UltraWinTabControl (on the Windows Forms TabControl) and the tabbed MDI
// manager of Infragistics.Win.UltraWinTabbedMdi (MDI children stay plain MDI windows).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabs
{
    /// <summary>
    /// タブの様式(外観のみ)
    /// </summary>
    public enum TabStyle
    {
        Default,
        VisualStudio2005
    }

    /// <summary>
    /// 閉じるボタンの位置(外観のみ)
    /// </summary>
    public enum TabCloseButtonLocation
    {
        Default,
        Tab
    }
}

namespace Infragistics.Win.UltraWinTabControl
{
    /// <summary>
    /// タブのページ
    /// </summary>
    public class UltraTabPageControl : TabPage
    {
    }

    /// <summary>
    /// タブ。見出しの順は Tabs の順。
    /// </summary>
    public class UltraTab
    {
        private string text = "";
        private bool visible = true;

        /// <summary>
        /// 持ち主
        /// </summary>
        internal UltraTabControl Owner;

        /// <summary>
        /// 見出し
        /// </summary>
        public string Text
        {
            get { return this.text; }
            set { this.text = value; this.Owner?.Rebuild(); }
        }

        /// <summary>
        /// 表示するか(隠してもページは残る)
        /// </summary>
        public bool Visible
        {
            get { return this.visible; }
            set { this.visible = value; this.Owner?.Rebuild(); }
        }

        /// <summary>
        /// ページ
        /// </summary>
        public UltraTabPageControl TabPage { get; set; }

        /// <summary>
        /// 選択時の外観(外観のみ)
        /// </summary>
        public Infragistics.Win.Appearance ActiveAppearance { get; set; }
    }

    /// <summary>
    /// タブの一覧
    /// </summary>
    public class UltraTabsCollection : IEnumerable<UltraTab>
    {
        private readonly UltraTabControl owner;
        private readonly List<UltraTab> list = new List<UltraTab>();

        /// <summary>
        /// タブの一覧
        /// </summary>
        internal UltraTabsCollection(UltraTabControl owner_)
        {
            this.owner = owner_;
        }

        /// <summary>
        /// 位置のタブ
        /// </summary>
        public UltraTab this[int index_]
        {
            get { return this.list[index_]; }
        }

        /// <summary>
        /// 数
        /// </summary>
        public int Count
        {
            get { return this.list.Count; }
        }

        /// <summary>
        /// タブを末尾に加える
        /// </summary>
        public void AddRange(UltraTab[] tabs_)
        {
            foreach (UltraTab tab in tabs_)
            {
                tab.Owner = this.owner;
                this.list.Add(tab);
            }
            this.owner.Rebuild();
        }

        /// <inheritdoc/>
        public IEnumerator<UltraTab> GetEnumerator()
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
    /// タブページの余白(外観のみ)
    /// </summary>
    public class TabPageMargins
    {
        /// <summary>
        /// 設計時の保存(外観のみ)
        /// </summary>
        public bool ForceSerialization { get; set; }
    }

    /// <summary>
    /// タブコントロール。表示するタブのページを Tabs の順に並べる。
    /// </summary>
    public class UltraTabControl : TabControl, ISupportInitialize
    {
        private bool initializing;

        /// <summary>
        /// タブコントロール
        /// </summary>
        public UltraTabControl()
        {
            this.Tabs = new UltraTabsCollection(this);
        }

        /// <summary>
        /// タブ
        /// </summary>
        public UltraTabsCollection Tabs { get; }

        /// <summary>
        /// 選択中のタブ
        /// </summary>
        public new UltraTab SelectedTab
        {
            get
            {
                foreach (UltraTab tab in this.Tabs)
                {
                    if (tab.TabPage != null && tab.TabPage == base.SelectedTab)
                    {
                        return tab;
                    }
                }
                return null;
            }
            set { base.SelectedTab = value.TabPage; }
        }

        /// <summary>
        /// 見出しの余白(外観のみ)
        /// </summary>
        public Size TabPadding { get; set; }

        /// <summary>
        /// ページの余白(外観のみ)
        /// </summary>
        public TabPageMargins TabPageMargins { get; } = new TabPageMargins();

        /// <summary>
        /// 初期化開始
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
            this.Rebuild();
        }

        /// <summary>
        /// 表示するタブのページを並べ直す(選択は残す)
        /// </summary>
        internal void Rebuild()
        {
            if (this.initializing)
            {
                return;
            }
            TabPage selected = base.SelectedTab;
            this.SuspendLayout();
            this.TabPages.Clear();
            foreach (UltraTab tab in this.Tabs)
            {
                if (tab.Visible && tab.TabPage != null)
                {
                    tab.TabPage.Text = tab.Text;
                    this.TabPages.Add(tab.TabPage);
                }
            }
            if (selected != null && this.TabPages.Contains(selected))
            {
                base.SelectedTab = selected;
            }
            this.ResumeLayout();
        }
    }
}

namespace Infragistics.Win.UltraWinTabbedMdi
{
    /// <summary>
    /// タブグループの設定(外観のみ)
    /// </summary>
    public class MdiTabGroupSettings
    {
        public Infragistics.Win.UIElementButtonStyle ButtonStyle { get; set; }
        public Infragistics.Win.UIElementButtonStyle TabButtonStyle { get; set; }
        public Infragistics.Win.UltraWinTabs.TabCloseButtonLocation CloseButtonLocation { get; set; }
        public Infragistics.Win.UltraWinTabs.TabStyle TabStyle { get; set; }
    }

    /// <summary>
    /// タブの設定(外観のみ)
    /// </summary>
    public class MdiTabSettings
    {
        public Infragistics.Win.Appearance ActiveTabAppearance { get; set; }
        public Infragistics.Win.Appearance HotTrackTabAppearance { get; set; }
        public Infragistics.Win.DefaultableBoolean AllowClose { get; set; }
        public Infragistics.Win.DefaultableBoolean DisplayFormIcon { get; set; }
        public Infragistics.Win.DefaultableBoolean HotTrack { get; set; }
    }

    /// <summary>
    /// タブ付き MDI の管理。設定を持つだけで、子フォームは通常の MDI 子ウィンドウとして
    /// 表示され、MdiChildren と ActiveMdiChild で扱う。
    /// </summary>
    public class UltraTabbedMdiManager : Component, ISupportInitialize
    {
        /// <summary>
        /// タブ付き MDI の管理
        /// </summary>
        public UltraTabbedMdiManager()
        {
        }

        /// <summary>
        /// タブ付き MDI の管理(コンテナに登録する)
        /// </summary>
        public UltraTabbedMdiManager(IContainer container_)
        {
            container_.Add(this);
        }

        /// <summary>
        /// タブグループの設定
        /// </summary>
        public MdiTabGroupSettings TabGroupSettings { get; } = new MdiTabGroupSettings();

        /// <summary>
        /// タブの設定
        /// </summary>
        public MdiTabSettings TabSettings { get; } = new MdiTabSettings();

        /// <summary>
        /// 初期化開始
        /// </summary>
        public void BeginInit()
        {
            // 設定を持つだけなので、初期化中に控える処理はない
        }

        /// <summary>
        /// 初期化終了
        /// </summary>
        public void EndInit()
        {
            // 同上
        }
    }
}
