/*
 * Prints the shared library's version string from VersionClass.GetVersion to the console, after a
 * fixed prefix.
 */
using System;
using Hand.Fendevio.FendevioShared29;

namespace Hand.Fendevio.Examples
{
    /// <summary>
    /// FendevioShared29 の例：共有ライブラリの版を表示する（バージョン情報画面などで使う）。
    /// </summary>
    public static class FendevioShared29Example
    {
        public static void Run()
        {
            Console.WriteLine("FendevioShared29 Ver." + VersionClass.GetVersion());
        }
    }
}
