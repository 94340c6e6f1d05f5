/*
 * Base form that owns an Infragistics tooltip manager inside its own component container and lets
 * derived forms attach titled tooltips. Before the Load event it applies the configured tooltip
 * on/off setting through the overridable BeforeLoadFormSetting. Disposing the form disposes the
 * container and, with it, the tooltip manager.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Hand.Fendevio.FendevioCommon2;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolTip;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 製品のフォームの基本クラス（メッセージ、ツールチップ、表示前の設定）
    /// </summary>
    public class FormBase : Form
    {
        #region フィールド

        /// <summary>
        /// Owns the tooltip manager, so disposing this container in Dispose also disposes the
        /// manager.
        /// </summary>
        private readonly IContainer componentsBase = new Container();

        /// <summary>
        /// ツールチップ
        /// </summary>
        protected UltraToolTipManager ultraToolTipManagerBase;

        #endregion

        public FormBase()
        {
            // Created in the constructor, so SetTooltip works on any derived form before it loads.
            this.ultraToolTipManagerBase = new UltraToolTipManager(this.componentsBase);
        }

        /// <summary>
        /// このフォームのメッセージ
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MessageManager MessageMan { get; set; }

        #region ツールチップ

        /// <summary>
        /// コントロールに見出し付きのツールチップを付ける
        /// </summary>
        public void SetTooltip(Control control_, string text_, string title_)
        {
            // Each tooltip gets the default image, the given title and DefaultableBoolean.True.
            this.ultraToolTipManagerBase.SetUltraToolTip(control_, new UltraToolTipInfo(text_, ToolTipImage.Default, title_, DefaultableBoolean.True));
        }

        /// <summary>
        /// ツールチップをまとめて有効・無効にする
        /// </summary>
        public void SetTooltipEnable(bool enable_)
        {
            // Switches every tooltip of this form at once rather than per control.
            this.ultraToolTipManagerBase.Enabled = enable_;
        }

        #endregion

        #region 表示

        /// <summary>
        /// Load イベントの前に呼ばれる（派生フォームが大きさなどを整える）。基本はツールチップの表示設定。
        /// </summary>
        protected virtual void BeforeLoadFormSetting()
        {
            // The setting is read from the ConfigManager instance at each load, so a changed
            // setting applies to forms opened afterwards.
            this.SetTooltipEnable(ConfigManager.GetInstance().Setting.IsTooltipShow);
        }

        protected override void OnLoad(EventArgs e)
        {
            // Runs before base.OnLoad, so overrides take effect before Load event handlers run.
            // Overrides must call the base method to keep the tooltip setting.
            this.BeforeLoadFormSetting();
            base.OnLoad(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.componentsBase.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
