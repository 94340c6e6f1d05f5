using System;
using Hand.Fendevio.FendevioCommon2;

namespace Hand.Fendevio.FendevioCipher
{
    /// <summary>
    /// データファイルの状態（パス、バージョン、読取専用・使用中、変更の有無）を持つ
    /// </summary>
    public class CipherDataManager
    {
        /// <summary>データファイルの内容</summary>
        public object DataFile { get; set; }

        /// <summary>データファイルのパス</summary>
        public string FilePath { get; set; } = "";

        /// <summary>データファイルのバージョン</summary>
        public string FileVersion { get; set; } = "";

        /// <summary>他のユーザーが使用中か</summary>
        public bool IsInUse { get; set; }

        /// <summary>管理ツールから開いたか</summary>
        public bool IsKanriTool { get; set; }

        /// <summary>読取専用で開いたか</summary>
        public bool IsReadOnly { get; set; }

        /// <summary>変更されたか</summary>
        public bool Modified { get; set; }

        /// <summary>製品</summary>
        public ProductType Procuct { get; set; }

        /// <summary>読取専用になった理由</summary>
        public Win32ErrorCode ReadOnlyErrorMode { get; set; }
    }
}
