/*
 * Holds program-wide static values and the manual launcher. It provides a lazily loaded icon of
 * the running executable, conversions between stored filing codes and ShinkokuKubunCD, and opening
 * of the PDF manual. ManualFileName must be set before ShowPDFHelp runs, because the manual path
 * is built from it and the startup folder.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.FendevioCommon2;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// プログラム全体で使う値
    /// </summary>
    public static class LambdaMainProperty
    {
        private static Icon programIcon;

        /// <summary>
        /// プログラムのアイコン
        /// </summary>
        public static Icon ProgramIcon
        {
            get
            {
                if (programIcon == null)
                {
                    // The icon is extracted on first use and cached in programIcon.
                    // SystemIcons.Application is used when extraction returns null.
                    programIcon = Icon.ExtractAssociatedIcon(Application.ExecutablePath) ?? SystemIcons.Application;
                }
                return programIcon;
            }
        }

        /// <summary>
        /// 保存されたコード（X_SHINKOKUKBNkubunCD）から申告区分を得る
        /// </summary>
        public static ShinkokuKubunCD ShinkokuKubun(int code_)
        {
            // The cast checks no range, so any integer, including one with no named member,
            // becomes a ShinkokuKubunCD value.
            return (ShinkokuKubunCD)code_;
        }

        /// <summary>
        /// 申告区分のコード
        /// </summary>
        public static int ShinkokuKubunNo(ShinkokuKubunCD kubun_)
        {
            return (int)kubun_;
        }
    }

    /// <summary>
    /// 操作説明書（PDF）を開く
    /// </summary>
    public static class ShowHelp
    {
        /// <summary>
        /// 説明書のファイル名（プログラムと同じフォルダ。プログラムが起動時に設定する）
        /// </summary>
        public static string ManualFileName { get; set; }

        /// <summary>
        /// 説明書をヘルプIDのページで開く（0 は目次）。ページ指定できないビューアでは先頭から開く。
        /// </summary>
        public static void ShowPDFHelp(int helpId_)
        {
            string path = Path.Combine(Application.StartupPath, ManualFileName);
            // Pages are counted from 1, so help ID 0 (the table of contents) and any negative ID
            // open page 1.
            int page = Math.Max(helpId_, 1);
            // On any platform other than Unix, the shell opens the file with its associated
            // program, and no page number is passed.
            if (Environment.OSVersion.Platform != PlatformID.Unix)
            {
                Process.Start(new ProcessStartInfo(path) { UseShellExecute = true });
                return;
            }
            string[][] viewers =
            {
                new string[] { "evince", "--page-index=" + page + " \"" + path + "\"" },
                new string[] { "okular", "-p " + page + " \"" + path + "\"" },
                new string[] { "xdg-open", "\"" + path + "\"" },
            };
            string[] dirs = (Environment.GetEnvironmentVariable("PATH") ?? string.Empty).Split(Path.PathSeparator);
            // Viewers are tried in the listed order, and the first whose executable exists in a
            // PATH directory is used. If none is found, xdg-open is run anyway. Only evince and
            // okular receive the page number.
            string[] viewer = viewers.FirstOrDefault(v => dirs.Any(d => File.Exists(Path.Combine(d, v[0])))) ?? viewers[2];
            try
            {
                Process.Start(new ProcessStartInfo(viewer[0], viewer[1]) { UseShellExecute = false });
            }
            catch (Win32Exception ex)
            {
                // ビューアを起動できない（xdg-open もない）ときは知らせて続ける
                new MessageManager().MessageShow("M306", path + Environment.NewLine + ex.Message);
            }
        }
    }
}
