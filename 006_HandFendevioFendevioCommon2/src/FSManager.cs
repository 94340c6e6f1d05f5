/*
 * Checks a folder path in a fixed order (empty or invalid characters, then length, then existence)
 * and returns only the first failure, so although FileSystemError is a flags enum, FolderCheck
 * never returns a combination.
 */
using System;
using System.IO;

namespace Hand.Fendevio.FendevioCommon2
{
    #region FileSystemError

    /// <summary>
    /// フォルダの検査結果
    /// </summary>
    [Flags]
    public enum FileSystemError
    {
        /// <summary>問題なし</summary>
        None = 0,
        /// <summary>パスが不正</summary>
        Invalid = 1,
        /// <summary>存在しない</summary>
        NotFound = 2,
        /// <summary>パスが長すぎる</summary>
        Max = 4,
    }

    #endregion

    #region FSManager

    /// <summary>
    /// ファイルシステムの検査
    /// </summary>
    public static class FSManager
    {
        /// <summary>
        /// フォルダとして使えるパスか（Windows のフォルダパスの上限 248 文字未満）
        /// </summary>
        public static FileSystemError FolderCheck(string path_)
        {
            if (string.IsNullOrEmpty(path_) || path_.IndexOfAny(Path.GetInvalidPathChars()) >= 0)
            {
                return FileSystemError.Invalid;
            }
            // A path of 248 characters returns Max even when the folder exists.
            if (path_.Length >= 248)
            {
                return FileSystemError.Max;
            }
            // Directory.Exists is also false when the path names a file or cannot be accessed, and
            // both cases are reported as NotFound.
            if (!Directory.Exists(path_))
            {
                return FileSystemError.NotFound;
            }
            return FileSystemError.None;
        }
    }

    #endregion
}
