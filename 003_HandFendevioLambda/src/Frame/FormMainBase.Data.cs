/*
 * Handles the data commands of the main window for the one DataManager held in _dataManager: new,
 * open, save, save as and close. It also runs batch operations on files chosen in search forms
 * (delete, status change, tax accountant info) and the product conversions that build new filings
 * from an old one. Every path that replaces or discards the open data calls ConfirmSave first,
 * which may save, and then ends with DataChanged or MenuEnableSet so that menus, tree and recent
 * list match the data. Files other than the open one are edited on disk through
 * FendevioData.Update. The open one is edited in memory, and the user decides whether to save it.
 * The recent list is configManager.Setting.RecentFiles, and it is saved to the configuration
 * whenever it changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// メイン画面：データの新規作成・開く・保存・閉じると、ファイル単位の処理（バックアップ、削除、ステータス変更、
    /// 税理士情報の一括変更、繰越・修正申告・予定申告の作成、設定）
    /// </summary>
    public partial class FormMainBase
    {
        #region 定数

        /// <summary>
        /// 最近開いたデータの件数
        /// </summary>
        private const int RecentMax = 10;

        #endregion

        #region プロパティ

        /// <summary>
        /// データを開いた後に行う変換（製品が設定する：旧バージョンのデータ合わせ、再計算）
        /// </summary>
        public DataConvertProc OpenConvert { get; set; }

        #endregion

        #region ツールのクリック

        /// <summary>
        /// フレームのツールの処理（新規作成、保存、閉じる、最近開いたデータ、ウィンドウ、編集、帳票のツール）。
        /// 製品のツールのキーはここでは何もしない。
        /// </summary>
        protected void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            string key = e.Tool.Key;
            switch (key)
            {
                case "新規作成":
                    this.DataNew();
                    break;
                case "上書き保存":
                    this.DataSave(false);
                    break;
                case "名前を付けて保存":
                    this.DataSave(true);
                    break;
                case "データを閉じる":
                    // The user is asked about saving first. If they cancel, the child forms and
                    // the data stay open.
                    if (this.ConfirmSave())
                    {
                        this.ChildFormCloseAll();
                        this._dataManager.Close();
                        this.DataChanged();
                    }
                    break;
                case "終了":
                    this.Close();
                    break;
                case "ウィンドウを閉じる":
                    if (this.ActiveMdiChild != null)
                    {
                        this.ActiveMdiChild.Close();
                    }
                    break;
                case "重ねて表示":
                    this.LayoutMdi(MdiLayout.Cascade);
                    break;
                case "並べて表示":
                    this.LayoutMdi(MdiLayout.TileVertical);
                    break;
                case "切り取り":
                case "コピー":
                case "貼り付け":
                    this.TextEdit(key);
                    break;
                case "行の挿入":
                case "行の削除":
                case "行のコピー":
                case "行の貼付":
                case "行を上へ移動":
                case "行を下へ移動":
                case "上書きモード":
                case "戻る":
                case "次へ":
                    this.ChildEdit(key);
                    break;
                case "レイアウトのリセット":
                    this.UltraSettingReset();
                    break;
                default:
                    // Recent items have the keys RECENT0, RECENT1 and so on. The digits after the
                    // six-character prefix index RecentFiles, so RECENT2 opens the third entry.
                    if (key.StartsWith("RECENT", StringComparison.Ordinal))
                    {
                        this.RecentOpen(this.configManager.Setting.RecentFiles[int.Parse(key.Substring(6))]);
                    }
                    else if (key.Contains("_"))
                    {
                        // Any other key that contains an underscore is treated as an "ID_KUBUN"
                        // report key. TyouhyouShow acts only when the KUBUN part is a known
                        // section code, so other product keys do nothing here.
                        this.TyouhyouShow(key, e.Tool.SharedProps.Caption);
                    }
                    break;
            }
        }

        #endregion

        #region データの新規作成・開く・保存

        /// <summary>
        /// 新しい申告データを作る（メニュー表は製品の既定 mainMenuDataSet の写し）
        /// </summary>
        private void DataNew()
        {
            if (!this.ConfirmSave())
            {
                return;
            }
            this.ChildFormCloseAll();
            this._dataManager.CreateNew();
            // Any MainMenu table left by CreateNew is removed before the product's default copy is
            // added, because a DataSet cannot hold two tables with the same name.
            if (this._dataManager.T.Tables.Contains("MainMenu"))
            {
                this._dataManager.T.Tables.Remove("MainMenu");
            }
            this._dataManager.T.Tables.Add(this.mainMenuDataSet.MainMenu.Copy());
            // Setting up the menu is not a user change, so new data starts unmodified and nothing
            // prompts to save it.
            this._dataManager.Modified = false;
            this.DataChanged();
        }

        /// <summary>
        /// 変更があれば保存するか尋ねる（キャンセルなら false）
        /// </summary>
        protected bool ConfirmSave()
        {
            // With no data or no change there is nothing to lose, so callers go ahead without a
            // prompt.
            if (!this._dataManager.IsDataAlive || !this._dataManager.Modified)
            {
                return true;
            }
            // Yes saves (or asks for a name if the data was never saved) and lets the caller go on
            // only if the save succeeded. No discards the changes. Any other answer, such as
            // cancel, stops the caller.
            switch (this.messageManagerLambda.MessageShow("M301"))
            {
                case "M301Yes":
                    return this.DataSave(false);
                case "M301No":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// 保存する。保存先がない、読取専用、または saveAs_ のときはデータ名と保存先を尋ねる。
        /// </summary>
        private bool DataSave(bool saveAs_)
        {
            if (!this._dataManager.IsDataAlive || !this.BeforeSaveValidate())
            {
                return false;
            }
            bool saved;
            // Saving in place needs a known path and writable data. Otherwise even a plain save
            // shows the dialog, as it does for new data with an empty FilePath.
            if (!saveAs_ && this._dataManager.FilePath.Length > 0 && !this._dataManager.IsReadOnly)
            {
                this._dataManager.Save(this._dataManager.FilePath);
                this.RecentAdd(this._dataManager.FilePath);
                saved = true;
            }
            else
            {
                using (DialogPropertyEdit dialog = new DialogPropertyEdit())
                {
                    // The suggested name is the current file name without its extension, or the
                    // X_NOZEISHANM value for data that was never saved.
                    saved = this.DataSaveAs(dialog, this._dataManager.FilePath.Length > 0
                        ? Path.GetFileNameWithoutExtension(this._dataManager.FilePath) : this._dataManager["X_NOZEISHANM"].S);
                }
            }
            // Enablement is recomputed after either outcome so the Save tools match the data's
            // state.
            this.MenuEnableSet();
            return saved;
        }

        /// <summary>
        /// データ名・保存先・ステータスを尋ねて新しいファイルに保存する
        /// </summary>
        private bool DataSaveAs(DialogPropertyEdit dialog_, string dataName_)
        {
            dialog_.IsStatusOnly = false;
            dialog_.DataName = dataName_;
            dialog_.DataDirectory = this.configManager.Setting.CurrentDirectory;
            dialog_.Status = this._dataManager["X_STATUS"].S;
            if (dialog_.ShowDialog(this) != DialogResult.OK)
            {
                return false;
            }
            string path = dialog_.FilePath;
            // Overwriting a different existing file needs a Yes to M302. Saving over the file that
            // is open now does not ask.
            if (File.Exists(path) && !SamePath(path, this._dataManager.FilePath) && this.messageManagerLambda.MessageShow("M302", path) != "M302Yes")
            {
                return false;
            }
            // X_STATUS is written only when the dialog changed it, so an unchanged status leaves
            // the field untouched.
            if (this._dataManager["X_STATUS"].S != dialog_.Status)
            {
                this._dataManager["X_STATUS"].SS = dialog_.Status;
            }
            // The chosen folder may not exist yet. CreateDirectory does nothing when it already
            // exists.
            Directory.CreateDirectory(dialog_.DataDirectory);
            this._dataManager.Save(path);
            // Read-only data saved under a new name becomes writable, so later plain saves go
            // straight to the new path.
            this._dataManager.IsReadOnly = false;
            this.RecentAdd(path);
            return true;
        }

        /// <summary>
        /// 保存の前の確認（false なら保存しない）
        /// </summary>
        protected virtual bool BeforeSaveValidate()
        {
            return this._dataManager.IsDataAlive;
        }

        /// <summary>
        /// データファイルを読む（子画面は閉じる）。読めなければメッセージを出し、データなしにする。
        /// </summary>
        /// <returns>読めたか</returns>
        private bool DataLoad(string path_)
        {
            this.ChildFormCloseAll();
            try
            {
                // A file with the read-only attribute opens as read-only data, and IsSavable then
                // disables plain save for it.
                this._dataManager.Open(path_, (File.GetAttributes(path_) & FileAttributes.ReadOnly) != 0);
                // The product conversion runs before Modified is cleared, so its changes to older
                // data do not count as user edits.
                if (this.OpenConvert != null)
                {
                    this.OpenConvert(this._dataManager);
                }
                this._dataManager.Modified = false;
                this.RecentAdd(path_);
            }
            catch (Exception ex)
            {
                // A failure while opening or converting shows M306 with the path and the error
                // text. The data is then closed, which returns the window to the no-data state.
                this.messageManagerLambda.MessageShow("M306", path_ + Environment.NewLine + ex.Message);
                this._dataManager.Close();
            }
            // This runs on both success and failure so menus and tree show whatever state
            // resulted. The return value tells callers whether data ended up open.
            this.DataChanged();
            return this._dataManager.IsDataAlive;
        }

        /// <summary>
        /// 最近開いたデータを開き、基本情報を表示する
        /// </summary>
        private void RecentOpen(string path_)
        {
            // The checks run in order. A null path does nothing, a cancelled save prompt keeps the
            // current data, and the basic info form opens only if the load succeeded.
            if (path_ != null && this.ConfirmSave() && this.DataLoad(path_))
            {
                this.ShowKihonJohoTable();
            }
        }

        /// <summary>
        /// 最近開いたデータの先頭に加える
        /// </summary>
        private void RecentAdd(string path_)
        {
            List<string> recent = this.configManager.Setting.RecentFiles;
            // Any entry for the same file (full path, ignoring case) is removed, so the file moves
            // to the front instead of being listed twice.
            recent.RemoveAll(p => SamePath(p, path_));
            recent.Insert(0, Path.GetFullPath(path_));
            // The list is trimmed to RecentMax. With 10 entries, adding a new file makes 11, and
            // the oldest one at index 10 is dropped.
            if (recent.Count > RecentMax)
            {
                recent.RemoveRange(RecentMax, recent.Count - RecentMax);
            }
            this.configManager.Save();
            this.RecentShow();
        }

        /// <summary>
        /// データが替わった後：メニュー（帳票、最近開いたデータ）を作り直し、使用可否を決める
        /// </summary>
        private void DataChanged()
        {
            this.MenuReload();
            this.RecentShow();
            this.MenuEnableSet();
        }

        /// <summary>
        /// 同じファイルか
        /// </summary>
        private static bool SamePath(string a_, string b_)
        {
            // An empty path never matches, so callers can pass string.Empty to mean no data is
            // open. Relative paths are resolved before the case-insensitive comparison.
            return a_.Length > 0 && b_.Length > 0 && string.Equals(Path.GetFullPath(a_), Path.GetFullPath(b_), StringComparison.OrdinalIgnoreCase);
        }

        #endregion

        #region ファイル単位の処理

        /// <summary>
        /// 「データを開く」画面で選んだデータを開く
        /// </summary>
        /// <param name="form_">開く画面</param>
        /// <param name="title_">画面の表題</param>
        /// <param name="code_">処理のコード</param>
        /// <param name="dialog_">ステータス変更に使うダイアログ</param>
        /// <returns>データを開いたか</returns>
        protected bool FormOpenShowProc(FormOpenBase form_, string title_, string code_, DialogPropertyEdit dialog_)
        {
            if (!this.ConfirmSave())
            {
                return false;
            }
            form_.Text = title_;
            form_.MessageMan = this.messageManagerLambda;
            form_.PropertyDialog = dialog_;
            // The chosen file is loaded only after the dialog returns OK. The result is true only
            // if that load succeeded.
            return form_.ShowDialog(this) == DialogResult.OK && this.DataLoad(form_.SelectedFile);
        }

        /// <summary>
        /// バックアップ・リストア画面を表示する（開いているデータは先に保存を尋ねる）
        /// </summary>
        protected void FormBackUpShowProc(FormBackupBase form_, string title_)
        {
            if (!this.ConfirmSave())
            {
                return;
            }
            form_.Text = title_;
            form_.ShowDialog(this);
            // The recent list is redrawn after the dialog closes, whatever its result.
            this.RecentShow();
        }

        /// <summary>
        /// 選んだデータを削除する（FormDelete）、またはステータスを変える（FormStatusEdit）
        /// </summary>
        protected void DeleteStatusFormShowProc(FormSearch form_, DialogPropertyEdit dialog_)
        {
            form_.IsCheckUse = true;
            if (form_.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            List<string> files = form_.SelectedFiles;
            // This holds the open file's path, or an empty string without data, so SamePath below
            // never matches when nothing is open.
            string open = this._dataManager.IsDataAlive ? this._dataManager.FilePath : string.Empty;
            int count = 0;
            if (form_ is FormStatusEdit)
            {
                dialog_.IsStatusOnly = true;
                // The dialog shows one file's name, or a count such as "3件" when several are
                // chosen. The status it starts with is read from the first file only.
                dialog_.DataName = files.Count == 1 ? Path.GetFileNameWithoutExtension(files[0]) : files.Count + "件";
                dialog_.DataDirectory = Path.GetDirectoryName(files[0]);
                dialog_.Status = FendevioData.Read(files[0])["X_STATUS"];
                if (dialog_.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                foreach (string file in files)
                {
                    // Every chosen file gets the same status. The open one is changed in memory,
                    // and the others are rewritten on disk through DataFileEdit.
                    this.DataFileEdit(file, open, dm => dm["X_STATUS"].SS = dialog_.Status);
                    count++;
                }
                this.MenuEnableSet();
                this.messageManagerLambda.MessageShow("M305", new string[] { "ステータス変更", count.ToString() });
                return;
            }
            if (this.messageManagerLambda.MessageShow("M303", files.Count.ToString()) != "M303Yes")
            {
                return;
            }
            foreach (string file in files)
            {
                // The open file is never deleted. It is reported with M307, skipped and left out
                // of the count.
                if (SamePath(file, open))
                {
                    this.messageManagerLambda.MessageShow("M307", new string[] { "削除", file });
                    continue;
                }
                File.Delete(file);
                // Deleted files are also dropped from the recent list, which is saved once after
                // the loop.
                this.configManager.Setting.RecentFiles.RemoveAll(p => SamePath(p, file));
                count++;
            }
            this.configManager.Save();
            this.RecentShow();
            this.messageManagerLambda.MessageShow("M305", new string[] { "削除", count.ToString() });
        }

        /// <summary>
        /// 選んだデータの税理士基本情報（X_ZEIRISHI… の項目）を、入力した値にまとめて変える
        /// </summary>
        /// <param name="form_">データを選ぶ検索画面</param>
        /// <param name="columnSet_">一覧の列を製品が設定する処理</param>
        protected void ZeirishiIkkatuProc(FormSearch form_, InvokeDataListColumnSet columnSet_)
        {
            form_.Text = "税理士基本情報一括変更";
            form_.IsCheckUse = true;
            if (columnSet_ != null)
            {
                columnSet_(form_.DataList, true);
            }
            if (form_.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            using (DialogZeirishiEdit dialog = new DialogZeirishiEdit(this._dataManager))
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                string open = this._dataManager.IsDataAlive ? this._dataManager.FilePath : string.Empty;
                foreach (string file in form_.SelectedFiles)
                {
                    this.DataFileEdit(file, open, dm =>
                    {
                        // Fields is a two-dimensional table whose first column holds field names.
                        // Each named field is set from the dialog's value for that name, in every
                        // chosen file.
                        for (int i = 0; i < DialogZeirishiEdit.Fields.GetLength(0); i++)
                        {
                            dm[DialogZeirishiEdit.Fields[i, 0]].SS = dialog[DialogZeirishiEdit.Fields[i, 0]];
                        }
                    });
                }
            }
            // The open file may have been changed in memory, so every report form is redrawn and
            // Save enablement follows Modified.
            this.RedrawMDIChildren();
            this.messageManagerLambda.MessageShow("M305", new string[] { form_.Text, form_.SelectedFiles.Count.ToString() });
        }

        /// <summary>
        /// データファイルを書き換える（開いているデータなら画面のデータを書き換え、保存は利用者がする）
        /// </summary>
        private void DataFileEdit(string file_, string open_, Action<DataManager> edit_)
        {
            // The open file is edited through the live DataManager, so open forms see the change
            // and saving is left to the user. Any other file is read, edited and written by
            // FendevioData.Update.
            if (SamePath(file_, open_))
            {
                edit_(this._dataManager);
            }
            else
            {
                FendevioData.Update(file_, edit_);
            }
        }

        /// <summary>
        /// 元のデータを選び、その写しを製品の変換（繰越・修正申告・予定申告）で新しい申告データにして、名前を付けて保存する
        /// </summary>
        /// <param name="form_">元のデータを選ぶ画面</param>
        /// <param name="convert_">製品の変換（ConvertMain の Kurikoshi、Syusei、Yotei）</param>
        /// <param name="title_">処理の名前</param>
        /// <param name="code_">処理のコード</param>
        /// <param name="dialog_">保存するデータ名・保存先を尋ねるダイアログ</param>
        protected void FormKurikoshiShowProc(FormKurikoshi form_, DataConvertProc convert_, string title_, string code_, DialogPropertyEdit dialog_)
        {
            if (!this.ConfirmSave())
            {
                return;
            }
            form_.Text = title_;
            // The first selected file is loaded as the open data. If the selection is cancelled or
            // the load fails, nothing more happens.
            if (form_.ShowDialog(this) != DialogResult.OK || !this.DataLoad(form_.SelectedFiles[0]))
            {
                return;
            }
            string source = this._dataManager.FilePath;
            try
            {
                convert_(this._dataManager);
                // FilePath is cleared after the conversion, so the result is unsaved data that no
                // plain save can write over the source. The suggested name joins the source name
                // and the title, so ABC with データ繰越 gives ABC_データ繰越.
                this._dataManager.FilePath = string.Empty;
                this._dataManager.Modified = true;
                if (!this.DataSaveAs(dialog_, Path.GetFileNameWithoutExtension(source) + "_" + title_))
                {
                    this._dataManager.Close();
                }
            }
            catch (Exception ex)
            {
                // A failing conversion shows M306 with the process title and closes the data.
                this.messageManagerLambda.MessageShow("M306", title_ + Environment.NewLine + ex.Message);
                this._dataManager.Close();
            }
            this.DataChanged();
            if (this._dataManager.IsDataAlive)
            {
                this.ShowKihonJohoTable();
            }
        }

        /// <summary>
        /// 設定画面を表示し、変わった設定（色、ツールチップ、データフォルダ）を反映する
        /// </summary>
        protected void OptionFormShowProc(FormOptionSettingBase form_)
        {
            if (form_.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            // These apply the settings the options form may have changed: tooltips, the
            // calculation color of every report form, a redraw and the recent list.
            this.Toolbars.ToolbarSettings.ShowToolTips = this.configManager.Setting.IsTooltipShow
                ? Infragistics.Win.DefaultableBoolean.True : Infragistics.Win.DefaultableBoolean.False;
            foreach (FormMDIBase child in this.MdiChildren.OfType<FormMDIBase>())
            {
                child.CalcColor = this.configManager.Setting.ColorIndex;
            }
            this.RedrawMDIChildren();
            this.RecentShow();
        }

        /// <summary>
        /// 帳票メニューの設定で編集したメニュー表の空欄を、編集前の表（なければ列の型の既定値）で埋める
        /// </summary>
        protected void DefaultValueSetProc(DataTable editedMenu_, DataTable currentMenu_)
        {
            foreach (DataRow row in editedMenu_.Rows)
            {
                // Finds the pre-edit row with the same ID and KUBUN. FirstOrDefault gives null for
                // a row that was newly added.
                DataRow current = currentMenu_.Select("ID = '" + row["ID"] + "' AND KUBUN = '" + row["KUBUN"] + "'").FirstOrDefault();
                foreach (DataColumn column in editedMenu_.Columns)
                {
                    if (row[column] == DBNull.Value)
                    {
                        // A null cell takes the old row's value when that column exists and is not
                        // null there. Otherwise it gets an empty string for text columns or the
                        // type's default, such as 0 for int or false for bool.
                        row[column] = current != null && currentMenu_.Columns.Contains(column.ColumnName) && current[column.ColumnName] != DBNull.Value
                            ? current[column.ColumnName]
                            : column.DataType == typeof(string) ? (object)string.Empty : Activator.CreateInstance(column.DataType);
                    }
                }
            }
        }

        #endregion
    }
}
