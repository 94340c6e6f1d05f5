using System.Drawing;

namespace Hand.Fendevio.Lambda.Controls
{
    /// <summary>
    /// 計算項目（入力不可のセル）の背景色
    /// </summary>
    public enum LaColorIndex
    {
        Blue,
        Gray,
    }

    /// <summary>
    /// 明細（RowList）の行の並べ方
    /// </summary>
    public enum MeisaiType
    {
        /// <summary>渡された行をそのまま表示する（行の追加・削除なし）</summary>
        RowCopyOnly,
        /// <summary>行を下へ並べ、１行ずつスクロールする</summary>
        VerticalDown,
        /// <summary>表示できる行数ごとにページを切り替える</summary>
        Paging,
    }

    /// <summary>
    /// 色番号から実際の色を得る
    /// </summary>
    internal static class LaColor
    {
        /// <summary>
        /// 計算項目の背景色
        /// </summary>
        internal static Color ToColor(LaColorIndex index_)
        {
            return index_ == LaColorIndex.Gray ? Color.FromArgb(224, 224, 224) : Color.FromArgb(204, 232, 255);
        }
    }
}
