// Stand-in for the Infragistics control suite (third party, not available): the dock manager
// of Infragistics.Win.UltraWinDock. Panes are docked panels at the sides of the host form that
// can be opened, closed and resized; no floating or auto-hide.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinDock
{
    #region 設定

    /// <summary>
    /// ドッキング位置
    /// </summary>
    public enum DockedLocation
    {
        DockedLeft,
        DockedRight,
        DockedTop,
        DockedBottom
    }

    /// <summary>
    /// グループの既定設定(外観のみ)
    /// </summary>
    public class DockGroupSettings
    {
        /// <summary>
        /// In this stub ForceSerialization is only stored, here and in DockPaneSettings, and
        /// nothing reads it. In Infragistics it makes the designer write the settings object into
        /// generated code even when all its values are defaults.
        /// </summary>
        public bool ForceSerialization { get; set; }
    }

    /// <summary>
    /// ペインの既定設定(外観のみ)
    /// </summary>
    public class DockPaneSettings
    {
        public bool ForceSerialization { get; set; }
    }

    /// <summary>
    /// ナビゲーターの設定(外観のみ)
    /// </summary>
    public class NavigatorSettings
    {
        public Infragistics.Win.Appearance ItemDescriptionAreaAppearance { get; set; }
        public Infragistics.Win.Appearance SelectedItemAppearance { get; set; }
        public string MdiListCaption { get; set; }
    }

    #endregion

    #region コントロール

    /// <summary>
    /// ホストの辺にドッキングする領域。内側の辺をドラッグすると大きさが変わる。
    /// </summary>
    public class WindowDockingArea : Panel
    {
        private const int GripSize = 4;
        private readonly Control grip = new Control();
        private Point dragStart;
        private Size sizeStart;

        /// <summary>
        /// ドッキング領域
        /// </summary>
        public WindowDockingArea()
        {
            this.Controls.Add(this.grip);
            this.grip.MouseDown += (s, e) => { this.dragStart = Control.MousePosition; this.sizeStart = this.Size; };
            this.grip.MouseMove += this.Grip_MouseMove;
        }

        /// <summary>
        /// 領域のペイン
        /// </summary>
        internal DockAreaPane Pane { get; set; }

        /// <summary>
        /// ドラッグで大きさを変える
        /// </summary>
        private void Grip_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            int dx = Control.MousePosition.X - this.dragStart.X;
            int dy = Control.MousePosition.Y - this.dragStart.Y;
            switch (this.Dock)
            {
                case DockStyle.Left: this.Width = Math.Max(GripSize, this.sizeStart.Width + dx); break;
                case DockStyle.Right: this.Width = Math.Max(GripSize, this.sizeStart.Width - dx); break;
                case DockStyle.Top: this.Height = Math.Max(GripSize, this.sizeStart.Height + dy); break;
                default: this.Height = Math.Max(GripSize, this.sizeStart.Height - dy); break;
            }
        }

        /// <summary>
        /// つまみを内側の辺に、表示中のウィンドウを残りに等分して並べる
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            Rectangle rest = this.ClientRectangle;
            bool vertical = this.Dock == DockStyle.Left || this.Dock == DockStyle.Right;
            switch (this.Dock)
            {
                case DockStyle.Left: this.grip.Bounds = new Rectangle(rest.Right - GripSize, 0, GripSize, rest.Height); rest.Width -= GripSize; break;
                case DockStyle.Right: this.grip.Bounds = new Rectangle(0, 0, GripSize, rest.Height); rest.X += GripSize; rest.Width -= GripSize; break;
                case DockStyle.Top: this.grip.Bounds = new Rectangle(0, rest.Bottom - GripSize, rest.Width, GripSize); rest.Height -= GripSize; break;
                default: this.grip.Bounds = new Rectangle(0, 0, rest.Width, GripSize); rest.Y += GripSize; rest.Height -= GripSize; break;
            }
            this.grip.Cursor = vertical ? Cursors.VSplit : Cursors.HSplit;
            List<Control> windows = new List<Control>();
            foreach (Control control in this.Controls)
            {
                if (control is DockableWindow && ((DockableWindow)control).Pane?.Closed == false)
                {
                    windows.Add(control);
                }
            }
            for (int i = 0; i < windows.Count; i++)
            {
                windows[i].Bounds = vertical
                    ? new Rectangle(rest.X, rest.Y + rest.Height * i / windows.Count, rest.Width, rest.Height / windows.Count)
                    : new Rectangle(rest.X + rest.Width * i / windows.Count, rest.Y, rest.Width / windows.Count, rest.Height);
            }
        }
    }

    /// <summary>
    /// 一つのペインのコントロールを入れるウィンドウ
    /// </summary>
    public class DockableWindow : Panel
    {
        /// <summary>
        /// ウィンドウのペイン
        /// </summary>
        internal DockableControlPane Pane { get; set; }
    }

    /// <summary>
    /// 自動的に隠すペインのタブ領域(自動的に隠す機能はないので大きさ 0 のまま)
    /// </summary>
    public class UnpinnedTabArea : Control
    {
    }

    /// <summary>
    /// 自動的に隠すペインの表示領域(自動的に隠す機能はないので使わない)
    /// </summary>
    public class AutoHideControl : Control
    {
    }

    #endregion

    #region ペイン

    /// <summary>
    /// コントロール一つを持つペイン
    /// </summary>
    public class DockableControlPane
    {
        private bool closed;

        /// <summary>
        /// ペイン
        /// </summary>
        internal DockableControlPane(Control control_)
        {
            this.Control = control_;
            this.Key = control_.Name;
            this.Text = control_.Text;
            this.DockableWindow = new DockableWindow();
            this.DockableWindow.Pane = this;
            control_.Dock = DockStyle.Fill;
            this.DockableWindow.Controls.Add(control_);
        }

        /// <summary>
        /// キー(コントロールの Name)
        /// </summary>
        public string Key { get; }

        /// <summary>
        /// 表題
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// 中のコントロール
        /// </summary>
        public Control Control { get; }

        /// <summary>
        /// コントロールを入れたウィンドウ
        /// </summary>
        public DockableWindow DockableWindow { get; }

        /// <summary>
        /// 属する領域
        /// </summary>
        public DockAreaPane DockAreaPane { get; internal set; }

        /// <summary>
        /// 閉じているか
        /// </summary>
        public bool Closed
        {
            get { return this.closed; }
            set
            {
                this.closed = value;
                this.DockableWindow.Visible = !value;
                this.DockAreaPane?.Refresh();
            }
        }

        /// <summary>
        /// 開く
        /// </summary>
        public void Show()
        {
            this.Closed = false;
        }

        /// <summary>
        /// 閉じる
        /// </summary>
        public void Close()
        {
            this.Closed = true;
        }
    }

    /// <summary>
    /// ホストの一辺の領域と、そこに並ぶペイン
    /// </summary>
    public class DockAreaPane
    {
        /// <summary>
        /// 領域
        /// </summary>
        internal DockAreaPane(DockedLocation location_)
        {
            this.DockedLocation = location_;
            this.DockingArea = new WindowDockingArea();
            this.DockingArea.Pane = this;
            this.DockingArea.Dock = location_ == DockedLocation.DockedLeft ? DockStyle.Left
                : location_ == DockedLocation.DockedRight ? DockStyle.Right
                : location_ == DockedLocation.DockedTop ? DockStyle.Top : DockStyle.Bottom;
        }

        /// <summary>
        /// 位置
        /// </summary>
        public DockedLocation DockedLocation { get; }

        /// <summary>
        /// ペイン
        /// </summary>
        public List<DockableControlPane> Panes { get; } = new List<DockableControlPane>();

        /// <summary>
        /// ホスト上の領域
        /// </summary>
        public WindowDockingArea DockingArea { get; }

        /// <summary>
        /// 大きさ(辺に直交する向きが効く)
        /// </summary>
        public Size Size
        {
            get { return this.DockingArea.Size; }
            set { this.DockingArea.Size = value; }
        }

        /// <summary>
        /// すべてのペインが閉じているか
        /// </summary>
        public bool Closed
        {
            get { return this.Panes.TrueForAll(p => p.Closed); }
        }

        /// <summary>
        /// 開いているペインがなければ領域を隠す
        /// </summary>
        internal void Refresh()
        {
            this.DockingArea.Visible = !this.Closed;
            this.DockingArea.PerformLayout();
        }
    }

    /// <summary>
    /// コントロールのペインの一覧(キーは大文字小文字を区別しない)
    /// </summary>
    public class DockableControlPanesCollection : IEnumerable<DockableControlPane>
    {
        /// <summary>
        /// 一覧
        /// </summary>
        internal readonly List<DockableControlPane> List = new List<DockableControlPane>();

        /// <summary>
        /// キーのペイン(ないときは KeyNotFoundException)
        /// </summary>
        public DockableControlPane this[string key_]
        {
            get
            {
                DockableControlPane pane = this.List.Find(p => string.Equals(p.Key, key_, StringComparison.OrdinalIgnoreCase));
                if (pane == null)
                {
                    throw new KeyNotFoundException(key_);
                }
                return pane;
            }
        }

        /// <summary>
        /// コントロールのペイン(ないときは null)
        /// </summary>
        public DockableControlPane this[Control control_]
        {
            get { return this.List.Find(p => p.Control == control_); }
        }

        /// <inheritdoc/>
        public IEnumerator<DockableControlPane> GetEnumerator()
        {
            return this.List.GetEnumerator();
        }

        /// <inheritdoc/>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }

    #endregion

    /// <summary>
    /// ドッキング管理。DockControls でコントロールを HostControl の辺に置く。
    /// </summary>
    public class UltraDockManager : Component, ISupportInitialize
    {
        private Control suspended;

        /// <summary>
        /// ドッキング管理
        /// </summary>
        public UltraDockManager()
        {
        }

        /// <summary>
        /// ドッキング管理(コンテナに登録する)
        /// </summary>
        public UltraDockManager(IContainer container_)
        {
            container_.Add(this);
        }

        #region プロパティ

        /// <summary>
        /// ペインを置くコントロール(フォーム)
        /// </summary>
        public Control HostControl { get; set; }

        /// <summary>
        /// コントロールのペイン
        /// </summary>
        public DockableControlPanesCollection ControlPanes { get; } = new DockableControlPanesCollection();

        /// <summary>
        /// グループの既定設定
        /// </summary>
        public DockGroupSettings DefaultGroupSettings { get; } = new DockGroupSettings();

        /// <summary>
        /// ペインの既定設定
        /// </summary>
        public DockPaneSettings DefaultPaneSettings { get; } = new DockPaneSettings();

        /// <summary>
        /// ナビゲーターの設定
        /// </summary>
        public NavigatorSettings NavigatorSettings { get; } = new NavigatorSettings();

        #endregion

        #region メソッド

        /// <summary>
        /// コントロールをそれぞれペインにして、ホストの一辺の新しい領域に並べる
        /// </summary>
        /// <param name="controls_">コントロール</param>
        /// <param name="location_">位置</param>
        /// <returns>領域</returns>
        public DockAreaPane DockControls(Control[] controls_, DockedLocation location_)
        {
            DockAreaPane area = new DockAreaPane(location_);
            foreach (Control control in controls_)
            {
                DockableControlPane pane = new DockableControlPane(control);
                pane.DockAreaPane = area;
                area.Panes.Add(pane);
                area.DockingArea.Controls.Add(pane.DockableWindow);
                this.ControlPanes.List.Add(pane);
            }
            this.HostControl.Controls.Add(area.DockingArea);
            return area;
        }

        /// <summary>
        /// 初期化開始
        /// </summary>
        public void BeginInit()
        {
            this.suspended = this.HostControl;
            this.suspended?.SuspendLayout();
        }

        /// <summary>
        /// 初期化終了
        /// </summary>
        public void EndInit()
        {
            this.suspended?.ResumeLayout();
            this.suspended = null;
        }

        #endregion
    }
}
