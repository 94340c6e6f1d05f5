/*
 * Serves every form icon and button image from two embedded resources: all six Icon properties
 * return Blank.ico and all three Image properties return Blank.png. Each property access builds a
 * new object from a fresh resource stream, so callers get separate instances.
 */
using System.Drawing;
using System.IO;

namespace Hand.Fendevio.Hojin29.Properties
{
    /// <summary>
    /// プログラムの画像・アイコン（埋め込みリソース Blank.ico / Blank.png。白紙の仮画像）
    /// </summary>
    internal static class Resources
    {
        #region アイコン（帳票区分ごとの子画面のアイコン）

        internal static Icon Kihon { get { return GetIcon(); } }
        internal static Icon Hojinzei { get { return GetIcon(); } }
        internal static Icon Tihouzei { get { return GetIcon(); } }
        internal static Icon Nofusho { get { return GetIcon(); } }
        internal static Icon Itiran { get { return GetIcon(); } }
        internal static Icon Denshi { get { return GetIcon(); } }

        #endregion

        #region 画像（減価償却データ連動の矢印・ヘルプボタン）

        internal static Image right { get { return GetImage(); } }
        internal static Image help2 { get { return GetImage(); } }
        internal static Image helpHot { get { return GetImage(); } }

        #endregion

        private static Stream GetStream(string name_)
        {
            // Manifest resource names carry the prefix Hand.Fendevio.Hojin29., so Blank.ico is
            // looked up as Hand.Fendevio.Hojin29.Blank.ico.
            return typeof(Resources).Assembly.GetManifestResourceStream("Hand.Fendevio.Hojin29." + name_);
        }

        private static Icon GetIcon()
        {
            using (Stream stream = GetStream("Blank.ico"))
            {
                return new Icon(stream);
            }
        }

        private static Image GetImage()
        {
            using (Stream stream = GetStream("Blank.png"))
            {
                // Image.FromStream needs its stream open for the image's lifetime; copying into a
                // new Bitmap lets the using block close the stream before the bitmap is returned.
                return new Bitmap(Image.FromStream(stream));
            }
        }
    }
}
