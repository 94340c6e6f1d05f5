// Stand-in for the Infragistics control suite (third party, not available): label, group box
// and button of Infragistics.Win.Misc, derived from the Windows Forms controls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    /// <summary>
    /// グループボックスの枠線(外観のみ)
    /// </summary>
    public enum GroupBoxBorderStyle
    {
        Default
    }

    /// <summary>
    /// 外観を反映するラベル
    /// </summary>
    public class UltraLabel : Label
    {
        private Infragistics.Win.Appearance appearance;

        /// <summary>
        /// ラベル
        /// </summary>
        public UltraLabel()
        {
            this.Appearance = new Infragistics.Win.Appearance();
        }

        /// <summary>
        /// 外観(後からの変更も反映する)
        /// </summary>
        public Infragistics.Win.Appearance Appearance
        {
            get { return this.appearance; }
            set
            {
                if (this.appearance != null)
                {
                    this.appearance.Changed -= this.Appearance_Changed;
                }
                this.appearance = value ?? new Infragistics.Win.Appearance();
                this.appearance.Changed += this.Appearance_Changed;
                this.Appearance_Changed(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 外観を反映する
        /// </summary>
        private void Appearance_Changed(object sender, EventArgs e)
        {
            this.appearance.ApplyTo(this);
            this.TextAlign = this.appearance.TextAlign(this.TextAlign);
        }

        /// <summary>
        /// 作成時に外観を改めて反映する(設計時の Font 指定より外観を優先)
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            this.Appearance_Changed(this, EventArgs.Empty);
        }

        /// <summary>
        /// 余白(外観のみ)
        /// </summary>
        public new Size Padding { get; set; }

        /// <summary>
        /// 内部背景色(外観のみ)
        /// </summary>
        public Color BackColorInternal { get; set; }

        /// <summary>
        /// 外枠(外観のみ)
        /// </summary>
        public Infragistics.Win.UIElementBorderStyle BorderStyleOuter { get; set; }

        /// <summary>
        /// アプリケーションスタイル(外観のみ)
        /// </summary>
        public bool UseAppStyling { get; set; }

        /// <summary>
        /// 文字の描画方式(外観のみ)
        /// </summary>
        public Infragistics.Win.TextRenderingMode TextRenderingMode { get; set; }
    }

    /// <summary>
    /// グループボックス
    /// </summary>
    public class UltraGroupBox : GroupBox, ISupportInitialize
    {
        private Infragistics.Win.Appearance appearance;

        /// <summary>
        /// 初期化開始
        /// </summary>
        public void BeginInit()
        {
            this.SuspendLayout();
        }

        /// <summary>
        /// 初期化終了
        /// </summary>
        public void EndInit()
        {
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 外観(背景色を反映する)
        /// </summary>
        public Infragistics.Win.Appearance Appearance
        {
            get { return this.appearance; }
            set
            {
                this.appearance = value;
                this.appearance?.ApplyTo(this);
            }
        }

        /// <summary>
        /// 枠線(外観のみ)
        /// </summary>
        public GroupBoxBorderStyle BorderStyle { get; set; }

        /// <summary>
        /// アプリケーションスタイル(外観のみ)
        /// </summary>
        public bool UseAppStyling { get; set; }
    }

    /// <summary>
    /// ボタン
    /// </summary>
    public class UltraButton : Button
    {
        private Infragistics.Win.Appearance appearance;

        /// <summary>
        /// 外観(画像、画像位置、背景画像を反映する)
        /// </summary>
        public Infragistics.Win.Appearance Appearance
        {
            get { return this.appearance; }
            set
            {
                this.appearance = value;
                if (value == null)
                {
                    return;
                }
                value.ApplyTo(this);
                if (value.Image is string)
                {
                    this.ImageKey = (string)value.Image;
                }
                else if (value.Image is Image)
                {
                    this.Image = (Image)value.Image;
                }
                if (value.Image != null)
                {
                    // Only Right is told apart here: Left, Center and any other ImageHAlign all
                    // put the image at the left before the text, whereas an Infragistics button
                    // centres the image for Center.
                    this.ImageAlign = value.ImageHAlign == HAlign.Right ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
                    this.TextImageRelation = value.ImageHAlign == HAlign.Right ? TextImageRelation.TextBeforeImage : TextImageRelation.ImageBeforeText;
                }
                if (value.ImageBackground != null)
                {
                    this.BackgroundImage = value.ImageBackground;
                    this.BackgroundImageLayout = ImageLayout.Stretch;
                }
            }
        }

        /// <summary>
        /// ホットトラック時の外観(外観のみ)
        /// </summary>
        public Infragistics.Win.Appearance HotTrackAppearance { get; set; }

        /// <summary>
        /// ボタン様式(外観のみ)
        /// </summary>
        public Infragistics.Win.UIElementButtonStyle ButtonStyle { get; set; }

        /// <summary>
        /// 形状画像(外観のみ)
        /// </summary>
        public Image ShapeImage { get; set; }

        /// <summary>
        /// フォーカス枠(外観のみ)
        /// </summary>
        public bool ShowFocusRect { get; set; }

        /// <summary>
        /// 輪郭(外観のみ)
        /// </summary>
        public bool ShowOutline { get; set; }

        /// <summary>
        /// アプリケーションスタイル(外観のみ)
        /// </summary>
        public bool UseAppStyling { get; set; }

        /// <summary>
        /// フラット表示(外観のみ)
        /// </summary>
        public Infragistics.Win.DefaultableBoolean UseFlatMode { get; set; }

        /// <summary>
        /// ホットトラック(外観のみ)
        /// </summary>
        public Infragistics.Win.DefaultableBoolean UseHotTracking { get; set; }

        /// <summary>
        /// OS テーマ(外観のみ)
        /// </summary>
        public Infragistics.Win.DefaultableBoolean UseOsThemes { get; set; }

        /// <summary>
        /// 画像の大きさ(外観のみ)
        /// </summary>
        public Size ImageSize { get; set; }
    }
}
