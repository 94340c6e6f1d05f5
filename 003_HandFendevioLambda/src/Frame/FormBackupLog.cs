/*
 * Shows the backup and restore log table LOGLST in a grid that fills the form, and keeps each
 * column's width across sessions in a text file next to the configuration file. LogLoad binds the
 * data first and then applies the saved widths, so the columns must exist before any width is set.
 * Closing the form writes every column of the first band back as "key,width" lines.
 * SettingFileReset empties that file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// バックアップ・リストアの履歴。列の幅を設定ファイルに残す。
    /// </summary>
    public class FormBackupLog : Form
    {
        private readonly UltraGrid grid = new UltraGrid { Dock = DockStyle.Fill };

        public FormBackupLog()
        {
            this.Text = "バックアップ・リストアの履歴";
            this.ClientSize = new Size(800, 400);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Controls.Add(this.grid);
        }

        #region プロパティ

        /// <summary>
        /// 列の幅を残す設定ファイル（列名,幅 の行）
        /// </summary>
        public static string SettingFilePath
        {
            get { return Path.Combine(Path.GetDirectoryName(ConfigManager.FilePath), "BackupLogColumns.txt"); }
        }

        /// <summary>
        /// ログのグリッド（表 LOGLST）
        /// </summary>
        public UltraGrid Grid
        {
            get { return this.grid; }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// ログファイルを読んでグリッドに出し、残した列の幅を戻す
        /// </summary>
        public void LogLoad()
        {
            this.grid.DataSource = BackupDB.Load().LOGLST;
            if (File.Exists(SettingFilePath))
            {
                // Lines that do not split into exactly two parts are skipped, so "Date,120"
                // applies but "Date" or "A,1,2" does not.
                foreach (string[] item in File.ReadAllLines(SettingFilePath).Select(l => l.Split(',')).Where(a => a.Length == 2))
                {
                    int width;
                    // A saved column name that is no longer in the band, or a width that is not an
                    // integer, is ignored instead of stopping the load.
                    if (this.grid.DisplayLayout.Bands[0].Columns.IndexOf(item[0]) >= 0 && int.TryParse(item[1], out width))
                    {
                        this.grid.DisplayLayout.Bands[0].Columns[item[0]].Width = width;
                    }
                }
            }
        }

        /// <summary>
        /// 列の幅の設定ファイルを空にする
        /// </summary>
        public void SettingFileReset()
        {
            if (File.Exists(SettingFilePath))
            {
                // The file is emptied, not deleted. An empty file makes LogLoad apply no widths,
                // and the next close writes it again.
                File.WriteAllText(SettingFilePath, string.Empty);
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(SettingFilePath));
            File.WriteAllLines(SettingFilePath, this.grid.DisplayLayout.Bands[0].Columns.Select(c => c.Key + "," + c.Width));
            base.OnFormClosed(e);
        }

        #endregion
    }
}
