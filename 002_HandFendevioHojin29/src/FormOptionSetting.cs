/*
 * Sets up the Hojin29 option settings form on FormOptionSettingBase. It turns off the old layout
 * flag and attaches one tooltip to ultraTree1, and whether tooltips show is taken from the
 * configuration at construction.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.FendevioCommon2;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// オプション設定フォーム
    /// </summary>
    public class FormOptionSetting : FormOptionSettingBase
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FormOptionSetting()
        {
            // この呼び出しはデザイナーで必要です。
            InitializeComponent();

            //古い魔法陣のレイアウトで、使用するかどうか
            base.IsUseOldFendevio = false;

            // tool tip設定
            base.SetTooltip(this.ultraTree1, "設定したい項目を選択してください", "");
            // The IsTooltipShow value is read from the ConfigManager instance when the form is
            // built and applied through the base class.
            base.SetTooltipEnable(ConfigManager.GetInstance().Setting.IsTooltipShow);
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so only base.Dispose does real work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("設定したい項目を選択してください", Infragistics.Win.ToolTipImage.Default, "", Infragistics.Win.DefaultableBoolean.True);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTree1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTree1
            // 
            ultraToolTipInfo1.Enabled = Infragistics.Win.DefaultableBoolean.True;
            ultraToolTipInfo1.ToolTipText = "設定したい項目を選択してください";
            this.ultraToolTipManagerBase.SetUltraToolTip(this.ultraTree1, ultraToolTipInfo1);
            // 
            // FormOptionSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(984, 663);
            this.Name = "FormOptionSetting";
            ((System.ComponentModel.ISupportInitialize)(this.ultraTree1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
