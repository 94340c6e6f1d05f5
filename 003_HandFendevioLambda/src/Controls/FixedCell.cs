using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;

namespace Hand.Fendevio.Lambda.Controls
{
    /// <summary>
    /// 画面の固定表示（見出し・罫線）ひとつ。
    /// .resx には不変カルチャの文字列で書き、FixedCellConverter で読む:
    /// "x,y,幅,高さ;罫線(LTRB の組合せ);L|C|R;文字"（文字の "\n" は改行）
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(FixedCellConverter))]
    public class FixedCell
    {
        public FixedCell()
        {
            this.Text = string.Empty;
            this.Borders = string.Empty;
            this.Alignment = "L";
        }

        #region プロパティ

        /// <summary>
        /// 位置と大きさ（Row の中の座標）
        /// </summary>
        public Rectangle Bounds { get; set; }

        /// <summary>
        /// 引く罫線（L 左、T 上、R 右、B 下）
        /// </summary>
        public string Borders { get; set; }

        /// <summary>
        /// 文字の寄せ（L 左、C 中央、R 右）
        /// </summary>
        public string Alignment { get; set; }

        /// <summary>
        /// 表示する文字
        /// </summary>
        public string Text { get; set; }

        #endregion

        #region 文字列からの変換

        /// <summary>
        /// .resx の文字列から作る
        /// </summary>
        public static FixedCell Parse(string text_)
        {
            string[] parts = text_.Split(new char[] { ';' }, 4);
            FixedCell cell = new FixedCell();
            cell.Bounds = ParseBounds(parts[0]);
            cell.Borders = parts.Length > 1 ? parts[1].Trim() : string.Empty;
            cell.Alignment = parts.Length > 2 ? parts[2].Trim() : "L";
            cell.Text = parts.Length > 3 ? parts[3].Replace("\\n", "\n") : string.Empty;
            return cell;
        }

        /// <summary>
        /// "x,y,幅,高さ" を読む
        /// </summary>
        internal static Rectangle ParseBounds(string text_)
        {
            string[] v = text_.Split(',');
            return new Rectangle(int.Parse(v[0], CultureInfo.InvariantCulture), int.Parse(v[1], CultureInfo.InvariantCulture),
                int.Parse(v[2], CultureInfo.InvariantCulture), int.Parse(v[3], CultureInfo.InvariantCulture));
        }

        #endregion
    }

    /// <summary>
    /// FixedCell と不変カルチャ文字列の変換（.resx の読込に使う）
    /// </summary>
    public class FixedCellConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string text = value as string;
            return text != null ? FixedCell.Parse(text) : base.ConvertFrom(context, culture, value);
        }
    }
}
