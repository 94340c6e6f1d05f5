/*
 * Fits the first line of an address record into two print lines of a given width, counting
 * half-width characters as 1 and all others as 2. The first line takes as many characters as fit,
 * and the rest is shortened from its end until it fits.
 */
using System.Text;

using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 印刷で使う共通処理
    /// </summary>
    public partial class Utility
    {
        /// <summary>
        /// 税理士等の所在地を幅 width_（半角 1・全角 2）の２行に収める
        /// </summary>
        public static void ZeirishiAddressStringAdjust(ref OutRecClass outrec_, int width_)
        {
            // Only Text[0] is measured; when it already fits, Text is left untouched, including
            // any further lines.
            string text = outrec_.Text[0] ?? string.Empty;
            if (DisplayWidth(text) <= width_)
            {
                return;
            }
            StringBuilder first = new StringBuilder();
            int i = 0;
            // Example: width 4 and text "東京都港区" (width 10) gives the first line "東京" (width 4),
            // and the rest "都港区" is cut to "都港".
            while (i < text.Length && DisplayWidth(first.ToString() + text[i]) <= width_)
            {
                first.Append(text[i++]);
            }
            string rest = text.Substring(i);
            while (DisplayWidth(rest) > width_)
            {
                rest = rest.Substring(0, rest.Length - 1);
            }
            // Text is replaced by exactly two lines, so any lines after the first are dropped.
            outrec_.Text = new string[] { first.ToString(), rest };
        }

        /// <summary>
        /// 表示幅（半角 1・全角 2）
        /// </summary>
        private static int DisplayWidth(string text_)
        {
            int width = 0;
            foreach (char c in text_)
            {
                // Characters below 0x100 and the half-width katakana block FF61 to FF9F count as
                // 1; everything else counts as 2, and each surrogate half counts separately.
                width += (c < 0x100 || (c >= 0xFF61 && c <= 0xFF9F)) ? 1 : 2;
            }
            return width;
        }
    }
}
