// Stand-in for the Infragistics control suite (third party, not available): the tooltip
// manager of Infragistics.Win.UltraWinToolTip, on one Windows Forms ToolTip.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolTip
{
    /// <summary>
    /// 一つのコントロールのツールチップ。変更はすぐに表示へ反映される。
    /// </summary>
    public class UltraToolTipInfo
    {
        private string toolTipText;
        private string toolTipTitle;
        private Infragistics.Win.DefaultableBoolean enabled;

        /// <summary>
        /// 変更時に呼ばれる
        /// </summary>
        internal event EventHandler Changed;

        /// <summary>
        /// ツールチップ
        /// </summary>
        /// <param name="toolTipText_">本文</param>
        /// <param name="image_">画像(外観のみ)</param>
        /// <param name="toolTipTitle_">表題</param>
        /// <param name="enabled_">表示するか</param>
        public UltraToolTipInfo(string toolTipText_, Infragistics.Win.ToolTipImage image_, string toolTipTitle_, Infragistics.Win.DefaultableBoolean enabled_)
        {
            // The image argument is ignored in this stub, so no image appears in the tip, unlike
            // Infragistics, where the chosen ToolTipImage is drawn in the tooltip.
            this.toolTipText = toolTipText_;
            this.toolTipTitle = toolTipTitle_;
            this.enabled = enabled_;
        }

        /// <summary>
        /// 本文
        /// </summary>
        public string ToolTipText
        {
            get { return this.toolTipText; }
            set { this.toolTipText = value; this.Changed?.Invoke(this, EventArgs.Empty); }
        }

        /// <summary>
        /// 表題
        /// </summary>
        public string ToolTipTitle
        {
            get { return this.toolTipTitle; }
            set { this.toolTipTitle = value; this.Changed?.Invoke(this, EventArgs.Empty); }
        }

        /// <summary>
        /// 表示するか(False で表示しない)
        /// </summary>
        public Infragistics.Win.DefaultableBoolean Enabled
        {
            get { return this.enabled; }
            set { this.enabled = value; this.Changed?.Invoke(this, EventArgs.Empty); }
        }
    }

    /// <summary>
    /// コントロールごとのツールチップ(表題つき)を管理する
    /// </summary>
    public class UltraToolTipManager : Component
    {
        private readonly ToolTip toolTip = new ToolTip();
        private readonly Dictionary<Control, UltraToolTipInfo> infos = new Dictionary<Control, UltraToolTipInfo>();
        private bool enabled = true;

        /// <summary>
        /// ツールチップ管理
        /// </summary>
        public UltraToolTipManager()
        {
            this.toolTip.Popup += this.ToolTip_Popup;
        }

        /// <summary>
        /// ツールチップ管理(コンテナに登録する)
        /// </summary>
        /// <param name="container_">コンテナ</param>
        public UltraToolTipManager(IContainer container_) : this()
        {
            container_.Add(this);
        }

        /// <summary>
        /// すべてのツールチップを表示するか
        /// </summary>
        public bool Enabled
        {
            get { return this.enabled; }
            set { this.enabled = value; this.toolTip.Active = value; }
        }

        /// <summary>
        /// コントロールにツールチップを設定する
        /// </summary>
        /// <param name="control_">コントロール</param>
        /// <param name="info_">ツールチップ</param>
        public void SetUltraToolTip(Control control_, UltraToolTipInfo info_)
        {
            UltraToolTipInfo old;
            if (this.infos.TryGetValue(control_, out old))
            {
                old.Changed -= this.Info_Changed;
            }
            this.infos[control_] = info_;
            info_.Changed += this.Info_Changed;
            this.Apply(control_, info_);
        }

        /// <summary>
        /// コントロールのツールチップを返す(未設定なら空のものを登録して返す)
        /// </summary>
        /// <param name="control_">コントロール</param>
        public UltraToolTipInfo GetUltraToolTip(Control control_)
        {
            UltraToolTipInfo info;
            if (!this.infos.TryGetValue(control_, out info))
            {
                info = new UltraToolTipInfo("", Infragistics.Win.ToolTipImage.Default, "", Infragistics.Win.DefaultableBoolean.Default);
                this.SetUltraToolTip(control_, info);
            }
            return info;
        }

        /// <summary>
        /// 本文を ToolTip に設定する
        /// </summary>
        private void Apply(Control control_, UltraToolTipInfo info_)
        {
            this.toolTip.SetToolTip(control_, info_.Enabled == Infragistics.Win.DefaultableBoolean.False ? null : info_.ToolTipText);
        }

        /// <summary>
        /// 変更されたツールチップを反映する
        /// </summary>
        private void Info_Changed(object sender, EventArgs e)
        {
            foreach (KeyValuePair<Control, UltraToolTipInfo> pair in this.infos)
            {
                if (pair.Value == sender)
                {
                    this.Apply(pair.Key, pair.Value);
                }
            }
        }

        /// <summary>
        /// 表示するコントロールの表題を設定する
        /// </summary>
        private void ToolTip_Popup(object sender, PopupEventArgs e)
        {
            UltraToolTipInfo info;
            this.toolTip.ToolTipTitle = e.AssociatedControl != null && this.infos.TryGetValue(e.AssociatedControl, out info) ? info.ToolTipTitle ?? "" : "";
        }

        /// <summary>
        /// 破棄
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
