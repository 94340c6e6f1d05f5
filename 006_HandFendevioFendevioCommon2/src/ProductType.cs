/*
 * Defines the product kinds, whose integer values are what external DLLs receive, and the Win32
 * error codes that record why a data file became read-only.
 */
using System;

namespace Hand.Fendevio.FendevioCommon2
{
    #region ProductType

    /// <summary>
    /// 製品の種類（外部DLLへは int にして渡す）
    /// </summary>
    public enum ProductType
    {
        /// <summary>未設定</summary>
        Blank = 0,
        /// <summary>不明</summary>
        UNKNOWN = 1,
        /// <summary>
        /// Explicit values stay fixed because the int crosses to the external DLL, not the name.
        /// </summary>
        CA300 = 2,
        MA100 = 3,
        CA400 = 4,
        KS300 = 5,
        /// <summary>法人税申告</summary>
        KobetuHojin = 6,
    }

    #endregion

    #region Win32ErrorCode

    /// <summary>
    /// Win32 のエラーコード（データファイルが読取専用になった理由）
    /// </summary>
    public enum Win32ErrorCode
    {
        ERROR_SUCCESS = 0,
        ERROR_ACCESS_DENIED = 5,
        ERROR_SHARING_VIOLATION = 32,
    }

    #endregion
}
