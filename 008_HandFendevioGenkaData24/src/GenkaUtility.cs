/*
 * Decides whether a linked source file can be read by comparing its version with fixed lower and
 * upper bounds.
 */
using System;

namespace Hand.Fendevio.GenkaData24
{
    /// <summary>
    /// 減価償却データ連動の共通処理。
    /// </summary>
    public static class GenkaUtility
    {
        #region 読込可能な連動バージョン

        /// <summary>読込可能な連動バージョンの下限</summary>
        public static Version ReadableVersionMin
        {
            get { return new Version(1, 0); }
        }

        /// <summary>読込可能な連動バージョンの上限</summary>
        public static Version ReadableVersionMax
        {
            // Both bounds are 1.0, so IsReadable accepts only a version equal to 1.0.
            get { return new Version(1, 0); }
        }

        /// <summary>
        /// 連動元ファイルのバージョンが下限以上・上限以下か。
        /// </summary>
        public static bool IsReadable(Version version_)
        {
            // System.Version treats an unset build part as lower, so 1.0.0 compares greater than
            // 1.0 and fails the upper bound.
            return version_ >= ReadableVersionMin && version_ <= ReadableVersionMax;
        }

        /// <summary>
        /// 連動元ファイルのバージョンが下限以上か。
        /// </summary>
        public static bool IsReadableMin(Version version_)
        {
            // Checks only the lower bound, so newer versions pass here while IsReadable rejects
            // them.
            return version_ >= ReadableVersionMin;
        }

        #endregion
    }
}
