/*
 * Holds the product's constants and its entry point. Main opens the main form only when the
 * duplicate-launch check on PRODUCTNAME returns false, and it first starts Splash.exe through the
 * shell with show command 5 (SW_SHOW).
 */
using System;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

using System.Runtime.InteropServices;

namespace Hand.Fendevio.Hojin29
{
    static class Program
    {

        //西暦
        public const int CHRISTIAN_ERA = 2017;

        /// <summary>
        /// This is the product version; the constants below hold version strings and file names for
        /// the external DLLs, as the comment above them states.
        /// </summary>
        public const string VERSION = "2.0";
        //外部DLLのバージョン
        public const string LAMBDA_DLL_VER = "2.0.16.0";
        public const string FENDEVIOCOMMON_DLL_VER = "2.0.13.0";
        public const string FENDEVIOSHARED_DLL_VER = "1.0.1.0";
        public const string FENDEVIOSHARED_DLL_NAME = "FendevioShared29.dll";
        public const string HOJINPRN_DLL_NAME = "HojinPrn29.dll";
        public const string DENSHIMASTER_DLL_VER = "4.0.0.0";
        public const string SCHEMACHECK_DLL_VER = "1.0.6.0";
        //年度(製品名等に使用)
        public const string NENDO = "29";
        //旧年度
        public const string OLDNENDO = "28";
        //プロダクト名(主にバージョン取得時に使用)
        public const string PRODUCTNAME = "魔法陣 法人税・地方税 平成29年度版";
        //ヘルプファイル名
        public const string HELP_FILENAME = "Hojin29.pdf";


        //アプリケーションを関連付けられたアプリケーションで開く
        [DllImport("shell32.dll")]
        static extern IntPtr ShellExecute(
            IntPtr hWnd,
            string lpVerb,
            string lpFile,
            string lpParameters,
            string lpDirectory,
            int nShowCmd
        );

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {

                // 二重起動か？
                if (!Hand.Fendevio.Lambda.Utility.IsDuplexExecution(PRODUCTNAME))
                {
                    // スプラッシュ画像を表示(起動する)
                    ShellExecute(IntPtr.Zero, "open", "Splash.exe", null, null, 5);

                    // Both settings must be made before the first window is created, or
                    // SetCompatibleTextRenderingDefault throws InvalidOperationException.
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    // Runs the message loop and blocks until FormMain closes, after which Main
                    // returns.
                    Application.Run(new FormMain());
                }

        }

    }
}
