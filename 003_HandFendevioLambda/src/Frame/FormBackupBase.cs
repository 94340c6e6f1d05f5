/*
 * Runs either a backup or a restore screen, chosen by the constructor flag. The flag swaps the
 * source and target between the configured data folder and the folder in the text box. ListRefresh
 * points the upper list at the source and the lower list at the target. It runs on load, after a
 * folder is picked, when the text box loses focus, and after each run. BackupExecute copies each
 * checked file and skips two cases: during a restore, the file the open DataManager is using, and
 * any overwrite the user declines. It adds one log row per copied file and saves the log once.
 * Subclasses fill EXT1 and set the log grid headers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.FendevioCommon2;
using Infragistics.Win.UltraWinGrid;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// バックアップ・リストア画面。上の一覧（コピー元）でチェックしたデータをコピー先のフォルダへ写し、
    /// １件ごとにログ（BackupDB の LOGLST）を残す。下の一覧はコピー先のフォルダ。
    /// バックアップはデータフォルダ → バックアップフォルダ、リストアはその逆。
    /// </summary>
    public class FormBackupBase : FormBase
    {
        #region フィールド

        /// <summary>
        /// データ管理（開いているデータはリストアしない）
        /// </summary>
        protected DataManager dataManager;

        /// <summary>
        /// This flag is fixed at construction. Kubun, SourceFolder and TargetFolder all branch on
        /// it.
        /// </summary>
        private readonly bool isBackup;
        private readonly UserControlDataList listSource = new UserControlDataList();
        private readonly UserControlDataList listTarget = new UserControlDataList();
        private readonly TextBox textFolder = new TextBox { Dock = DockStyle.Fill };

        #endregion

        /// <param name="dataManager_">データ管理</param>
        /// <param name="messageManager_">メッセージ管理</param>
        /// <param name="isBackup_">バックアップ画面か（false ならリストア画面）</param>
        public FormBackupBase(DataManager dataManager_, MessageManager messageManager_, bool isBackup_)
        {
            this.dataManager = dataManager_;
            this.MessageMan = messageManager_;
            this.isBackup = isBackup_;
            this.Text = this.Kubun;
            this.ClientSize = new Size(984, 663);
            // The default folder is a Backup subfolder of the current data folder. It is kept only
            // in the text box, so whatever the user types becomes the folder.
            this.BackupDirectory = Path.Combine(ConfigManager.GetInstance().Setting.CurrentDirectory, "Backup");

            Panel top = new Panel { Dock = DockStyle.Top, Height = 28 };
            top.Controls.Add(this.textFolder);
            top.Controls.Add(new Label { Text = isBackup_ ? "バックアップ先" : "バックアップ元", Dock = DockStyle.Left, TextAlign = ContentAlignment.MiddleLeft });
            Button buttonFolder = UserControlDataList.MakeButton("参照...", (s, e) => this.FolderSelect());
            buttonFolder.Dock = DockStyle.Right;
            top.Controls.Add(buttonFolder);
            // Refreshing on Leave keeps both lists in step with a typed path, not only with one
            // chosen in the dialog.
            this.textFolder.Leave += (s, e) => this.ListRefresh();

            SplitContainer split = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            this.listSource.Dock = DockStyle.Fill;
            this.listSource.Check.IsUse = true;
            this.listSource.IsUseButtonPanel = true;
            this.listTarget.Dock = DockStyle.Fill;
            split.Panel1.Controls.Add(this.listSource);
            split.Panel2.Controls.Add(this.listTarget);

            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            Button close = UserControlDataList.MakeButton("閉じる", (s, e) => this.Close());
            buttons.Controls.Add(close);
            buttons.Controls.Add(UserControlDataList.MakeButton("実行", (s, e) => this.BackupExecute()));
            buttons.Controls.Add(UserControlDataList.MakeButton("履歴", (s, e) => this.LogShow()));
            buttons.Controls.Add(UserControlDataList.MakeButton("検索", (s, e) => this.Search()));
            this.CancelButton = close;

            // The Fill split is added before the Top and Bottom panels. Docking lays out the
            // later-added edge panels first, and the split takes the space that remains.
            this.Controls.Add(split);
            this.Controls.Add(top);
            this.Controls.Add(buttons);
        }

        #region プロパティ

        /// <summary>
        /// データを選ぶ検索フォーム
        /// </summary>
        public FormSearch SearchForm { get; set; }

        /// <summary>
        /// ログを表示するフォーム
        /// </summary>
        public FormBackupLog BackupLogForm { get; set; }

        /// <summary>
        /// バックアップ先（リストアではバックアップ元）のフォルダ
        /// </summary>
        public string BackupDirectory
        {
            get { return this.textFolder.Text; }
            set { this.textFolder.Text = value; }
        }

        private string Kubun
        {
            get { return this.isBackup ? "バックアップ" : "リストア"; }
        }

        /// <summary>
        /// A backup copies from the data folder into BackupDirectory. A restore reverses the
        /// direction, reading from BackupDirectory and writing into the data folder.
        /// </summary>
        private string SourceFolder
        {
            get { return this.isBackup ? ConfigManager.GetInstance().Setting.CurrentDirectory : this.BackupDirectory; }
        }

        private string TargetFolder
        {
            get { return this.isBackup ? this.BackupDirectory : ConfigManager.GetInstance().Setting.CurrentDirectory; }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// コピー元の一覧
        /// </summary>
        protected UserControlDataList GetDataListControl()
        {
            return this.listSource;
        }

        /// <summary>
        /// コピー先の一覧
        /// </summary>
        protected UserControlDataList GetDataListControlStep3()
        {
            return this.listTarget;
        }

        /// <summary>
        /// 製品ごとの拡張列をログ行に書く
        /// </summary>
        protected virtual void ExtLogSet(BackupDB.LOGLSTRow row_, FendevioData fendevioData_)
        {
            // The base version writes an empty string. An override can store product-specific
            // values from the summary of the copied file.
            row_.EXT1 = string.Empty;
        }

        /// <summary>
        /// ログ一覧グリッドの見出し（拡張列 EXT1 は隠す）
        /// </summary>
        protected virtual void LogHeaderSet(UltraGrid _grid)
        {
            // Each pair is a column name and its caption. Its index becomes the visible position,
            // so KUBUN shows first and TOPATH sixth.
            string[,] captions = { { "KUBUN", "区分" }, { "DATE", "日時" }, { "DATANAME", "データ名" }, { "NAME", "法人名" }, { "FROMPATH", "コピー元" }, { "TOPATH", "コピー先" } };
            for (int i = 0; i < captions.GetLength(0); i++)
            {
                _grid.DisplayLayout.Bands[0].Columns[captions[i, 0]].Header.Caption = captions[i, 1];
                _grid.DisplayLayout.Bands[0].Columns[captions[i, 0]].Header.VisiblePosition = i;
            }
            _grid.DisplayLayout.Bands[0].Columns["EXT1"].Hidden = true;
        }

        /// <summary>
        /// The lists are filled before base.OnLoad raises Load, so Load handlers already see both
        /// folders.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            this.ListRefresh();
            base.OnLoad(e);
        }

        private void ListRefresh()
        {
            this.listSource.CurrentDirectory = this.SourceFolder;
            this.listTarget.CurrentDirectory = this.TargetFolder;
        }

        private void FolderSelect()
        {
            using (DialogSelectFolder dialog = new DialogSelectFolder())
            {
                dialog.SelectedPath = this.BackupDirectory;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    this.BackupDirectory = dialog.SelectedPath;
                    this.ListRefresh();
                }
            }
        }

        /// <summary>
        /// 検索フォームで選んだデータをチェックする
        /// </summary>
        private void Search()
        {
            // Nothing happens unless a subclass or caller has assigned SearchForm.
            if (this.SearchForm == null)
            {
                return;
            }
            // The search runs in the current source folder, so the files it returns can be checked
            // in the upper list.
            this.SearchForm.DataDirectory = this.SourceFolder;
            if (this.SearchForm.ShowDialog(this) == DialogResult.OK)
            {
                this.listSource.CheckFiles(this.SearchForm.SelectedFiles);
            }
        }

        /// <summary>
        /// ログを表示する
        /// </summary>
        private void LogShow()
        {
            if (this.BackupLogForm == null)
            {
                return;
            }
            // LogLoad runs before LogHeaderSet, which looks up the grid columns by name.
            this.BackupLogForm.LogLoad();
            this.LogHeaderSet(this.BackupLogForm.Grid);
            this.BackupLogForm.ShowDialog(this);
        }

        /// <summary>
        /// チェックしたデータをコピー先へ写し、ログに残す
        /// </summary>
        protected void BackupExecute()
        {
            List<string> files = this.listSource.CheckedFiles;
            // If nothing is checked, the user sees M304. No folder is created and the log is not
            // touched.
            if (files.Count == 0)
            {
                this.MessageMan.MessageShow("M304");
                return;
            }
            // The target folder is created if it is absent, so a new folder typed into the box
            // works.
            Directory.CreateDirectory(this.TargetFolder);
            BackupDB log = BackupDB.Load();
            int count = 0;
            foreach (string file in files)
            {
                string target = Path.Combine(this.TargetFolder, Path.GetFileName(file));
                // This check applies only to a restore. If the target resolves, by full path and
                // ignoring case, to the file the live DataManager has open, M307 is shown and the
                // file is skipped. The Length check keeps an empty path away from GetFullPath.
                if (this.isBackup == false && this.dataManager != null && this.dataManager.IsDataAlive && this.dataManager.FilePath.Length > 0
                    && string.Equals(Path.GetFullPath(target), Path.GetFullPath(this.dataManager.FilePath), StringComparison.OrdinalIgnoreCase))
                {
                    this.MessageMan.MessageShow("M307", new string[] { this.Kubun, target });
                    continue;
                }
                // An existing target is overwritten only when the M302 prompt returns "M302Yes".
                // Any other answer skips that file, and no log row is written.
                if (File.Exists(target) && this.MessageMan.MessageShow("M302", target) != "M302Yes")
                {
                    continue;
                }
                File.Copy(file, target, true);
                BackupDB.LOGLSTRow row = log.LOGLST.NewLOGLSTRow();
                // The summary is read from the copy just written. If it cannot be read, NAME is
                // left empty and ExtLogSet is not called, but the row is still logged.
                FendevioData data = FendevioData.TryRead(target);
                row["KUBUN"] = this.Kubun;
                row["DATE"] = DateTime.Now;
                row["DATANAME"] = Path.GetFileNameWithoutExtension(file);
                row["NAME"] = data == null ? string.Empty : data["X_NOZEISHANM"];
                row["FROMPATH"] = file;
                row["TOPATH"] = target;
                if (data != null)
                {
                    this.ExtLogSet(row, data);
                }
                log.LOGLST.Rows.Add(row);
                // count includes only the files actually copied. For example, five checked files
                // with one declined overwrite and one open file report 3.
                count++;
            }
            // The log is written once after the loop. Both lists are then reread so that the
            // target list shows the new copies.
            log.Save();
            this.ListRefresh();
            this.MessageMan.MessageShow("M305", new string[] { this.Kubun, count.ToString() });
        }

        #endregion
    }
}
