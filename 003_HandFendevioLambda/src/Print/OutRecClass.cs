/*
 * Holds the drawing state of one layout item on a page. The constructor copies the LayoutItem's
 * text, field, print conditions and output format, shifts its rectangle down by shift_, and builds
 * a StringFormat and a millimetre Font. Handlers may then change Text, Range, Font, IsPrint and
 * the other settable properties, while Code and IsVert are read through the item.
 */
using System.Drawing;

namespace Hand.Fendevio.Lambda.Print
{
    /// <summary>
    /// 出力レコード：描画中のレイアウト項目1つ。頁ごとにレイアウトから作られ、ハンドラが書き換える。
    /// </summary>
    public class OutRecClass
    {
        /// <summary>
        /// shift_ moves only Y, e.g. an item at Y 40 with shift_ 100 is drawn at 140; width and
        /// height are copied unchanged.
        /// </summary>
        internal OutRecClass(LayoutItem item_, float shift_)
        {
            this.Item = item_;
            // Text starts as a single line holding the item's own text.
            this.Text = new string[] { item_.Text };
            this.IsPrint = true;
            this.FieldName = new FieldNameClass(item_.Field, item_.Kind);
            this.Jyoken = new JyokenClass(item_);
            this.OutFormat = new OutFormatClass(item_);
            this.Range = new RectangleF(item_.Range.X, item_.Range.Y + shift_, item_.Range.Width, item_.Range.Height);
            this.Position = new StringFormat();
            this.Position.Alignment = item_.Align;
            this.Position.LineAlignment = item_.VAlign;
            // GraphicsUnit.Millimeter makes FontSize a size in mm, matching Range.
            this.Font = new Font(item_.FontName, item_.FontSize, item_.Style, GraphicsUnit.Millimeter);
            this.Stretch = 1f;
        }

        #region プロパティ
        /// <summary> 印字文字（行ごと） </summary>
        public string[] Text { get; set; }
        public bool IsPrint { get; set; }
        public FieldNameClass FieldName { get; set; }
        public JyokenClass Jyoken { get; private set; }
        public OutFormatClass OutFormat { get; private set; }
        /// <summary> 印字範囲（mm） </summary>
        public RectangleF Range { get; set; }
        /// <summary> 文字の位置（縦書きでは Alignment が列の中の上下） </summary>
        public StringFormat Position { get; private set; }
        public Font Font { get; set; }
        /// <summary>
        /// Code and IsVert read Item on each access instead of copying its values.
        /// </summary>
        public DrawCode Code { get { return this.Item.Code; } }
        /// <summary> 負数（金額の前に △ を付ける） </summary>
        public bool IsMinus { get; set; }
        public bool IsVert { get { return this.Item.Vert; } }
        /// <summary> 横方向の伸縮率 </summary>
        public float Stretch { get; set; }

        internal LayoutItem Item { get; private set; }
        /// <summary> 取得した金額が 0 </summary>
        internal bool IsZero { get; set; }
        #endregion
    }

    /// <summary>
    /// 印字条件
    /// </summary>
    public class JyokenClass
    {
        /// <summary>
        /// The three conditions are copied once here and have private setters, so they cannot be
        /// changed afterwards.
        /// </summary>
        internal JyokenClass(LayoutItem item_)
        {
            this.個別判定要素 = item_.Judge;
            this.実体なし = item_.NoEntity;
            this.条件あり = item_.Cond;
        }

        public string 個別判定要素 { get; private set; }
        public bool 実体なし { get; private set; }
        public bool 条件あり { get; private set; }
    }

    /// <summary>
    /// 出力書式
    /// </summary>
    public class OutFormatClass
    {
        internal OutFormatClass(LayoutItem item_)
        {
            this.固定桁数 = item_.Digits;
            this.切捨単位 = item_.Unit;
            // Without Format, the thousands-separated integer pattern is used, the same one the
            // generator gives amounts.
            this.FormatString = item_.Format ?? "{0:#,##0}";
        }

        public int 固定桁数 { get; private set; }
        public int 切捨単位 { get; private set; }
        public string FormatString { get; private set; }
    }
}
