// Stand-in for the Infragistics control suite (third party, not available): the shared
// enums and the appearance holders of Infragistics.Win, on Windows Forms.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    #region 列挙型

    /// <summary>
    /// 既定値を持つ真偽値
    /// </summary>
    public enum DefaultableBoolean
    {
        Default,
        True,
        False
    }

    /// <summary>
    /// グラデーションの向き(外観のみ)
    /// </summary>
    public enum GradientStyle
    {
        /// <summary>
        /// Only four gradient styles exist here, while Infragistics defines more, such as
        /// Horizontal; code that uses one of the others does not compile against this class.
        /// </summary>
        None,
        Vertical,
        BackwardDiagonal,
        VerticalBump
    }

    /// <summary>
    /// ツールチップの画像(外観のみ)
    /// </summary>
    public enum ToolTipImage
    {
        Default
    }

    /// <summary>
    /// ボタンの描画様式(外観のみ)
    /// </summary>
    public enum UIElementButtonStyle
    {
        Default,
        VisualStudio2005Button
    }

    /// <summary>
    /// 枠線の様式(外観のみ)
    /// </summary>
    public enum UIElementBorderStyle
    {
        Default,
        None
    }

    /// <summary>
    /// 文字の描画方式(外観のみ)
    /// </summary>
    public enum TextRenderingMode
    {
        Default,
        GDI
    }

    /// <summary>
    /// 背景画像の配置(外観のみ)
    /// </summary>
    public enum ImageBackgroundStyle
    {
        Default
    }

    /// <summary>
    /// 横位置
    /// </summary>
    public enum HAlign
    {
        Default,
        Left,
        Center,
        Right
    }

    #endregion

    /// <summary>
    /// フォント設定。変更は持ち主の外観へ通知される。
    /// </summary>
    public class FontData
    {
        private DefaultableBoolean bold;
        private float sizeInPoints;

        /// <summary>
        /// 変更時に呼ばれる
        /// </summary>
        internal event EventHandler Changed;

        /// <summary>
        /// 太字
        /// </summary>
        public DefaultableBoolean Bold
        {
            get { return this.bold; }
            set { this.bold = value; this.Changed?.Invoke(this, EventArgs.Empty); }
        }

        /// <summary>
        /// 太字("True"/"False")
        /// </summary>
        public string BoldAsString
        {
            get { return this.bold.ToString(); }
            set { this.Bold = (DefaultableBoolean)Enum.Parse(typeof(DefaultableBoolean), value, true); }
        }

        /// <summary>
        /// 文字の大きさ(0 は既定)
        /// </summary>
        public float SizeInPoints
        {
            get { return this.sizeInPoints; }
            set { this.sizeInPoints = value; this.Changed?.Invoke(this, EventArgs.Empty); }
        }
    }

    /// <summary>
    /// 外観。コントロールに割り当てた後の変更もそのコントロールに反映される。
    /// </summary>
    public class Appearance
    {
        private Color backColor = Color.Empty;
        private Color foreColor = Color.Empty;
        private string textHAlign = "";
        private string textVAlign = "";

        /// <summary>
        /// 変更時に呼ばれる
        /// </summary>
        internal event EventHandler Changed;

        /// <summary>
        /// 外観
        /// </summary>
        public Appearance()
        {
            this.FontData = new FontData();
            this.FontData.Changed += (s, e) => this.OnChanged();
        }

        #region プロパティ

        /// <summary>
        /// 背景色
        /// </summary>
        public Color BackColor
        {
            get { return this.backColor; }
            set { this.backColor = value; this.OnChanged(); }
        }

        /// <summary>
        /// 文字色
        /// </summary>
        public Color ForeColor
        {
            get { return this.foreColor; }
            set { this.foreColor = value; this.OnChanged(); }
        }

        /// <summary>
        /// 文字の横位置("Left"/"Center"/"Right")
        /// </summary>
        public string TextHAlignAsString
        {
            get { return this.textHAlign; }
            set { this.textHAlign = value ?? ""; this.OnChanged(); }
        }

        /// <summary>
        /// 文字の縦位置("Top"/"Middle"/"Bottom")
        /// </summary>
        public string TextVAlignAsString
        {
            get { return this.textVAlign; }
            set { this.textVAlign = value ?? ""; this.OnChanged(); }
        }

        /// <summary>
        /// フォント
        /// </summary>
        public FontData FontData { get; }

        /// <summary>
        /// 画像(Image または ImageList のキー)
        /// </summary>
        public object Image { get; set; }

        /// <summary>
        /// 背景画像
        /// </summary>
        public Image ImageBackground { get; set; }

        /// <summary>
        /// 画像の横位置
        /// </summary>
        public HAlign ImageHAlign { get; set; }

        /// <summary>
        /// グラデーションの終わりの色(外観のみ)
        /// </summary>
        public Color BackColor2 { get; set; }

        /// <summary>
        /// グラデーション(外観のみ)
        /// </summary>
        public GradientStyle BackGradientStyle { get; set; }

        /// <summary>
        /// 枠線の色(外観のみ)
        /// </summary>
        public Color BorderColor { get; set; }

        /// <summary>
        /// 背景画像の配置(外観のみ)
        /// </summary>
        public ImageBackgroundStyle ImageBackgroundStyle { get; set; }

        #endregion

        #region メソッド

        /// <summary>
        /// 変更を通知する
        /// </summary>
        private void OnChanged()
        {
            // Changed is raised only by the two colours, the two text alignments and FontData.
            // Setting Image, ImageBackground, ImageHAlign, BackColor2, BackGradientStyle,
            // BorderColor or ImageBackgroundStyle raises nothing, and ApplyTo ignores them,
            // whereas in Infragistics these settings are drawn on the control.
            this.Changed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// 色とフォントをコントロールに反映する
        /// </summary>
        /// <param name="control_">対象コントロール</param>
        internal void ApplyTo(Control control_)
        {
            if (!this.backColor.IsEmpty)
            {
                control_.BackColor = this.backColor;
            }
            if (!this.foreColor.IsEmpty)
            {
                control_.ForeColor = this.foreColor;
            }
            if (this.FontData.Bold != DefaultableBoolean.Default || this.FontData.SizeInPoints > 0)
            {
                FontStyle style = control_.Font.Style;
                if (this.FontData.Bold != DefaultableBoolean.Default)
                {
                    style = this.FontData.Bold == DefaultableBoolean.True ? style | FontStyle.Bold : style & ~FontStyle.Bold;
                }
                float size = this.FontData.SizeInPoints > 0 ? this.FontData.SizeInPoints : control_.Font.SizeInPoints;
                if (style != control_.Font.Style || size != control_.Font.SizeInPoints)
                {
                    control_.Font = new Font(control_.Font.FontFamily, size, style);
                }
            }
        }

        /// <summary>
        /// 文字位置を ContentAlignment で返す
        /// </summary>
        /// <param name="default_">指定がないときの値</param>
        internal ContentAlignment TextAlign(ContentAlignment default_)
        {
            if (this.textHAlign == "" && this.textVAlign == "")
            {
                return default_;
            }
            string h = this.textHAlign == "" ? "Left" : this.textHAlign;
            string v = this.textVAlign == "" ? "Top" : this.textVAlign;
            return (ContentAlignment)Enum.Parse(typeof(ContentAlignment), v + h, true);
        }

        #endregion
    }
}
