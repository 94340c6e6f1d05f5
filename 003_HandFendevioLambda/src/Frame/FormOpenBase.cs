/*
 * Base form for opening a data file: a folder tree on the left drives a data list, and both the
 * open button and a double-click store the list's selected file in SelectedFile and close with OK.
 * On load the configured data folder is created if needed and becomes the tree's root. The search
 * and option toolbar buttons call delegates that a subclass assigns, while print preview hands a
 * DATLST table built from the list to the subclass's DataListPreview. A status button, visible
 * only when IsStatusEditable is true, rewrites a file's X_STATUS through a dialog and reloads the
 * list. MessageMan is used whenever nothing is selected.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 「データを開く」画面：データフォルダのツリー、データ一覧、検索・オプション・一覧印刷のツールバー
    /// </summary>
    public abstract class FormOpenBase : FormBase
    {
        #region フィールド

        /// <summary>
        /// データ一覧
        /// </summary>
        protected UserControlDataList userControlDataList1 = new UserControlDataList();

        /// <summary>
        /// フォルダのツリー
        /// </summary>
        protected UserControlFolderTree userControlFolderTree = new UserControlFolderTree();

        /// <summary>
        /// ツールバー（検索、オプション、印刷プレビュー、ヘルプ）
        /// </summary>
        protected UltraToolbarsManager ultraToolbarsManager1 = new UltraToolbarsManager();

        /// <summary>
        /// Placed beside the open button; its visibility is decided in OnLoad from
        /// IsStatusEditable.
        /// </summary>
        private readonly Button buttonStatus = new Button { Text = "ステータス変更", AutoSize = true };

        #endregion

        protected FormOpenBase()
        {
            this.Text = "データを開く";
            this.ClientSize = new Size(984, 665);
            // Lets the form receive key events before the focused control does.
            this.KeyPreview = true;

            this.userControlDataList1.Dock = DockStyle.Fill;
            this.userControlDataList1.DataDoubleClick += (s, e) => this.OpenSelected();
            this.userControlFolderTree.Dock = DockStyle.Left;
            this.userControlFolderTree.Width = 220;
            // Selecting a folder in the tree sets the list's directory, so the list follows the
            // tree.
            this.userControlFolderTree.FolderSelected += (s, e) => this.userControlDataList1.CurrentDirectory = this.userControlFolderTree.SelectedFolder;
            // Docking is laid out from the last-added control backwards, so the tree added after
            // the list takes its width first and the list fills the rest.
            this.Controls.Add(this.userControlDataList1);
            this.Controls.Add(this.userControlFolderTree);

            Button ok = FrameLayout.AddOkCancel(this, "開く");
            ok.Click += (s, e) => this.OpenSelected();
            // The status button goes into the same container as the open button.
            ok.Parent.Controls.Add(this.buttonStatus);
            this.buttonStatus.Click += (s, e) => this.StatusEdit();

            this.ultraToolbarsManager1.DockWithinContainer = this;
            // Each tool is registered in Tools and then placed on the bar by key; the key is also
            // the caption and the value toolbars_ToolClick switches on, so renaming one needs the
            // other changed too.
            UltraToolbar bar = this.ultraToolbarsManager1.Toolbars.AddToolbar("OpenToolBar");
            foreach (string key in new string[] { "検索", "オプション", "印刷プレビュー", "ヘルプ" })
            {
                ButtonTool tool = new ButtonTool(key);
                tool.SharedProps.Caption = key;
                this.ultraToolbarsManager1.Tools.Add(tool);
                bar.Tools.AddTool(key);
            }
            this.ultraToolbarsManager1.ToolClick += this.toolbars_ToolClick;
        }

        #region プロパティ

        /// <summary>
        /// 一覧からステータスを変更できるか
        /// </summary>
        public bool IsStatusEditable { get; set; }

        /// <summary>
        /// 検索フォームを表示する処理（製品が設定する）
        /// </summary>
        protected InvokeSearchFormShow SearchFormShow { get; set; }

        /// <summary>
        /// オプション設定フォームを表示する処理（製品が設定する）
        /// </summary>
        protected InvokeOptionFormShow OptionFormShow { get; set; }

        /// <summary>
        /// ステータス変更に使うダイアログ
        /// </summary>
        public DialogPropertyEdit PropertyDialog { get; set; }

        /// <summary>
        /// 開くデータファイル（OK で閉じたとき）
        /// </summary>
        public string SelectedFile { get; private set; }

        #endregion

        #region メソッド

        protected override void OnLoad(EventArgs e)
        {
            // Read here so a value set after construction takes effect.
            this.buttonStatus.Visible = this.IsStatusEditable;
            this.ShowFolder();
            base.OnLoad(e);
        }

        /// <summary>
        /// 設定のデータフォルダをツリーと一覧に出す
        /// </summary>
        private void ShowFolder()
        {
            string folder = ConfigManager.GetInstance().Setting.CurrentDirectory;
            // CreateDirectory does nothing when the folder exists, so SetRoot gets an existing
            // folder even on first use.
            Directory.CreateDirectory(folder);
            this.userControlFolderTree.SetRoot(folder);
        }

        /// <summary>
        /// 検索フォームを表示し、条件に合ったデータだけを一覧する
        /// </summary>
        protected void SearchFormShowProc(FormSearch form_)
        {
            // The search starts in the folder the list shows; on OK the list shows only FoundFiles
            // instead of the folder contents.
            form_.DataDirectory = this.userControlDataList1.CurrentDirectory;
            form_.IsCheckUse = false;
            if (form_.ShowDialog(this) == DialogResult.OK)
            {
                this.userControlDataList1.SetFiles(form_.FoundFiles);
            }
        }

        /// <summary>
        /// オプション設定フォームを表示し、データフォルダの変更を一覧に反映する
        /// </summary>
        protected void OptionFormShowProc(FormOptionSettingBase form_)
        {
            if (form_.ShowDialog(this) == DialogResult.OK)
            {
                // ShowFolder reads CurrentDirectory from the configuration again, so a folder
                // changed there appears in both the tree and the list.
                this.ShowFolder();
            }
        }

        /// <summary>
        /// データ一覧を印刷プレビューする（表 DATLST を持つデータセットを受け取る）
        /// </summary>
        protected abstract void DataListPreview(DataSet _dataSet);

        private void toolbars_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "検索":
                    // Both delegates are null unless a subclass assigns them, and a null delegate
                    // makes its button do nothing.
                    if (this.SearchFormShow != null)
                    {
                        this.SearchFormShow();
                    }
                    break;
                case "オプション":
                    if (this.OptionFormShow != null)
                    {
                        this.OptionFormShow();
                    }
                    break;
                case "印刷プレビュー":
                    DataSet ds = new DataSet();
                    // The list's View becomes a table named DATLST, the table name DataListPreview
                    // is given.
                    ds.Tables.Add(this.userControlDataList1.View.ToTable("DATLST"));
                    // The list's current folder is stored in the SelectDirectory setting before
                    // the preview runs.
                    ConfigManager.GetInstance().Setting.SelectDirectory = this.userControlDataList1.CurrentDirectory;
                    this.DataListPreview(ds);
                    break;
            }
        }

        private void OpenSelected()
        {
            // Assigned even when null, so a failed attempt clears any earlier value.
            this.SelectedFile = this.userControlDataList1.SelectedFile;
            if (this.SelectedFile == null)
            {
                // With no selection, M304 is shown and the form stays open.
                this.MessageMan.MessageShow("M304");
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// カーソル行のデータのステータスを変える
        /// </summary>
        private void StatusEdit()
        {
            string path = this.userControlDataList1.SelectedFile;
            if (path == null)
            {
                this.MessageMan.MessageShow("M304");
                return;
            }
            // Uses PropertyDialog when one is assigned; otherwise a new dialog is created on each
            // call.
            DialogPropertyEdit dialog = this.PropertyDialog ?? new DialogPropertyEdit();
            FendevioData data = FendevioData.Read(path);
            dialog.IsStatusOnly = true;
            dialog.DataName = data.FileName;
            dialog.DataDirectory = Path.GetDirectoryName(path);
            // The dialog starts from the file's current X_STATUS, read from disk just above.
            dialog.Status = data["X_STATUS"];
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                // Only X_STATUS is written back to the file, then the list reloads so the new
                // status appears; cancelling leaves the file untouched.
                FendevioData.Update(path, dm => dm["X_STATUS"].SS = dialog.Status);
                this.userControlDataList1.Reload();
            }
        }

        #endregion
    }
}
