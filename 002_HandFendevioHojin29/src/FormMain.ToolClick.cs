/*
 * Handles every click on the main form's toolbar by running the base handler and then switching on
 * the tool key, which opens the matching dialog or action. The actions include creating or opening
 * data, backup and restore, deleting records or changing their status, the three conversion runs,
 * XBRL import, printing and preview, menu editing, payment-slip output, debug screens, system
 * information and help. Most cases work on the shared `_dataManager`; some also use the
 * `ConfigManager` singleton or the static `PrintHojin.IsActived` guard. After the menu editor
 * applies its changes, `RebuildingMenuSort` renumbers the menu order. The two preview callbacks
 * send preview buttons back to `ProcessSelect`. `BeforeSaveValidate` sets an eLTAX flag before
 * saving, and it can move the user to a field and return false, which stops the save.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Athena.DenshiMaster2;
using Hand.Fendevio.FendevioCommon2;

namespace Hand.Fendevio.Hojin29
{
    public partial class FormMain : FormMainBase
    {
        /// <summary>
        /// The base handler always runs first, and then the switch acts on `e.Tool.Key`. A key that
        /// is not listed reaches `default` and returns. Any key handled here will also have gone
        /// through the base handler. The cursor reset in the outer `finally` runs on every path,
        /// including the early `return`s inside the cases and any exceptions.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            // The wait cursor is set before the `try`, so the `finally` at the end of the method
            // always puts back `Cursors.Default`, whichever case ran and however it exited.
            this.Cursor = Cursors.WaitCursor;

            try
            {
                // The base class sees the click before this switch does. So a key that both levels
                // handle runs the base behaviour first and then the behaviour here.
                base.ultraToolbarsManager1_ToolClick(sender, e);

                switch (e.Tool.Key)
                {
                    case "新規作成":
                        {
                            // The data in `_dataManager` is reset to its default tables first. The
                            // basic information table is then shown on top of that fresh data.
                            TenkiManager.SetDefaultTable(_dataManager);
                            ShowKihonJohoTable();
                        }
                        break;
                    case "開く":
                        {
                            using (FormOpen form_open = new FormOpen())
                            using (DialogPropertyEdit dialog_property_edit = new DialogPropertyEdit())
                            {
                                // The basic information table is shown only when
                                // `FormOpenShowProc` reports success. Both dialogs are disposed by
                                // the `using` blocks whatever the result.
                                if (FormOpenShowProc(form_open, "データを開く", "02", dialog_property_edit))
                                {
                                    ShowKihonJohoTable();
                                }
                            }
                        }
                        break;
                    case "バックアップ":
                        {
                            // Backup and restore build the same three forms. They differ only in
                            // the third `FormBackup` argument (`true` here, `false` for restore)
                            // and in the title passed to `FormBackUpShowProc`.
                            using (FormBackup form = new FormBackup(_dataManager, messageManagerLambda, true))
                            using (FormSearch search_form = new FormSearch())
                            using (FormBackupLog backup_log_form = new FormBackupLog())
                            {
                                // The search and log forms belong to this `using` block and are
                                // disposed when `FormBackUpShowProc` returns. `FormBackup` only
                                // holds them through these two properties for the length of that
                                // call.
                                form.SearchForm = search_form;
                                form.BackupLogForm = backup_log_form;

                                FormBackUpShowProc(form, "バックアップ");
                            }
                        }
                        break;
                    case "リストア":
                        {
                            using (FormBackup form = new FormBackup(_dataManager, messageManagerLambda, false))
                            using (FormSearch search_form = new FormSearch())
                            using (FormBackupLog backup_log_form = new FormBackupLog())
                            {
                                form.SearchForm = search_form;
                                form.BackupLogForm = backup_log_form;

                                FormBackUpShowProc(form, "リストア");
                            }
                        }
                        break;
                    case "削除":
                        {
                            using (FormDelete form_open = new FormDelete())
                            using (DialogPropertyEdit dialog_property_edit = new DialogPropertyEdit())
                            {
                                // Deletion and status change share `DeleteStatusFormShowProc`. The
                                // only difference is which form type is passed in alongside the
                                // property dialog.
                                DeleteStatusFormShowProc(form_open, dialog_property_edit);
                            }
                        }
                        break;
                    case "ステータス変更":
                        {
                            using (FormStatusEdit form_open = new FormStatusEdit())
                            using (DialogPropertyEdit dialog_property_edit = new DialogPropertyEdit())
                            {
                                DeleteStatusFormShowProc(form_open, dialog_property_edit);
                            }
                        }
                        break;
                    case "税理士基本情報一括変更":
                        {
                            using (FormSearch form = new FormSearch())
                            {
                                // The search form is disposed as soon as `ZeirishiIkkatuProc`
                                // returns. It receives `formZeirishiIkkatu_DataListColumnSet`
                                // unchanged.
                                ZeirishiIkkatuProc(form, formZeirishiIkkatu_DataListColumnSet);
                            }
                        }
                        break;
                    case "データ繰越B":
                        {
                            using (FormKurikoshi form = new FormKurikoshi())
                            using (DialogPropertyEdit dialog_property_edit = new DialogPropertyEdit())
                            {
                                // 計算モードを一時的にリアルタイムにする
                                bool cal_mode = ConfigManager.GetInstance().Setting.IsRealTimeCalc;
                                // The setting was saved in `cal_mode` just above, then forced to
                                // true and written with `Save()` before the conversion. The
                                // `finally` restores it and saves again, so the stored setting
                                // goes back even if the conversion throws. For example, a user
                                // with `IsRealTimeCalc` false has true saved during the run and
                                // false saved afterwards.
                                try
                                {
                                    ConfigManager.GetInstance().Setting.IsRealTimeCalc = true;
                                    ConfigManager.GetInstance().Save();
                                    // `ConvertMain.Kurikoshi` chooses which conversion
                                    // `FormKurikoshiShowProc` runs. The title and `"04-1"` are
                                    // passed with it. The two cases below use the same call with
                                    // `Syusei` and `Yotei`.
                                    FormKurikoshiShowProc(form, ConvertMain.Kurikoshi,
                                        "データ繰越", "04-1", dialog_property_edit);
                                }
                                finally
                                {
                                    ConfigManager.GetInstance().Setting.IsRealTimeCalc = cal_mode;
                                    ConfigManager.GetInstance().Save();
                                }
                            }
                        }
                        break;
                    case "修正申告データ作成":
                        {
                            using (FormSyusei form = new FormSyusei())
                            using (DialogPropertyEdit dialog_property_edit = new DialogPropertyEdit())
                            {
                                // 計算モードを一時的にリアルタイムにする
                                bool cal_mode = ConfigManager.GetInstance().Setting.IsRealTimeCalc;
                                // This follows the same save, force, restore and save-again
                                // pattern as the carry-over case, so the real-time setting is
                                // always restored after the correction-return conversion.
                                try
                                {
                                    ConfigManager.GetInstance().Setting.IsRealTimeCalc = true;
                                    ConfigManager.GetInstance().Save();
                                    FormKurikoshiShowProc(form, ConvertMain.Syusei,
                                        "修正申告データ作成", "04-3", dialog_property_edit);
                                }
                                finally
                                {
                                    ConfigManager.GetInstance().Setting.IsRealTimeCalc = cal_mode;
                                    ConfigManager.GetInstance().Save();
                                }
                            }
                        }
                        break;
                    case "予定申告データ作成B":
                        {
                            using (FormYotei form = new FormYotei())
                            using (DialogPropertyEdit dialog_property_edit = new DialogPropertyEdit())
                            {
                                // 計算モードを一時的にリアルタイムにする
                                bool cal_mode = ConfigManager.GetInstance().Setting.IsRealTimeCalc;
                                // The scheduled-return conversion uses the same pattern. Only the
                                // form type, the `ConvertMain` member, the title and the id string
                                // differ.
                                try
                                {
                                    ConfigManager.GetInstance().Setting.IsRealTimeCalc = true;
                                    ConfigManager.GetInstance().Save();
                                    FormKurikoshiShowProc(form, ConvertMain.Yotei,
                                        "予定申告データ作成", "04-4", dialog_property_edit);
                                }
                                finally
                                {
                                    ConfigManager.GetInstance().Setting.IsRealTimeCalc = cal_mode;
                                    ConfigManager.GetInstance().Save();
                                }
                            }
                        }
                        break;
                    case "テキストファイルの出力":
                        {
                            // 表示中の財務諸表を非表示にする
                            ChildFormClose("DZAIMU_DENSHI");

                            // フラグ初期化
                            _dataManager[DZAIMU.T_999_999_999.FIELD_NAME].SS = string.Empty;

                            // XBRL読み込み
                            using (FormXBRLImport form = new FormXBRLImport(_dataManager, messageManagerLambda, messageManagerKobetu))
                            {
                                // The flag field was cleared just before this modal dialog. It is
                                // read again once the dialog closes, and only the value "1" brings
                                // the financial statements back. It is cleared once more
                                // afterwards so the next import starts from empty.
                                form.ShowDialog();
                            }

                            // フラグが1の場合財務諸表を再表示
                            if (_dataManager[DZAIMU.T_999_999_999.FIELD_NAME].S == "1")
                            {
                                // The statements are reopened with the same ID "DZAIMU" and kind
                                // "DENSHI" that made up the child name "DZAIMU_DENSHI" closed
                                // before the import.
                                MakeMdiChild("DZAIMU", "DENSHI", "財務諸表");
                            }

                            // フラグ初期化
                            _dataManager[DZAIMU.T_999_999_999.FIELD_NAME].SS = string.Empty;
                        }
                        break;
                    case "白紙印刷":
                    case "OCR印刷":
                    case "あて名印刷":
                    case "印刷プレビュー":
                        {
                            // `PrintHojin.IsActived` is a static guard. If a print action is
                            // already running, the click returns at once (the outer `finally`
                            // still resets the cursor). The `finally` below sets it back to false,
                            // so an exception cannot leave printing blocked.
                            if (PrintHojin.IsActived) return;
                            PrintHojin.IsActived = true;
                            try
                            {
                                // A new `PrintHojin` is built on `_dataManager` for each click.
                                // The inner switch on the same key picks which of its methods
                                // runs.
                                PrintHojin ph = new PrintHojin(_dataManager);

                                switch (e.Tool.Key)
                                {
                                    #region 白紙印刷
                                    case "白紙印刷":
                                        ph.Hakushi();
                                        break;
                                    #endregion
                                    #region "OCR印刷"
                                    case "OCR印刷":
                                        ph.OCR();
                                        break;
                                    #endregion
                                    #region "あて名印刷"
                                    case "あて名印刷":
                                        ph.Atena();
                                        break;
                                    #endregion
                                    #region "印刷プレビュー"
                                    case "印刷プレビュー":
                                        {
                                            // "[H06024]配当割額等につき控除を受ける金額の計算書(01)"]
                                            string[] actived_mdi_name = this.ActiveMdiChild.Name.Split('_');

                                            // ビューインデックス
                                            int view_idx = -1;
                                            // The active child's name is split on '_' and its
                                            // first part is treated as the form ID. For example,
                                            // "H06024_…" gives "H06024", and that child's
                                            // `ViewIdx` is read. For any ID not listed, `view_idx`
                                            // stays -1 and `Preview` is called with -1. This case
                                            // needs an active MDI child.
                                            switch (actived_mdi_name[0])
                                            {
                                                case "H06024":
                                                    {
                                                        // Each case casts with `as` to the `Table_` type
                                                        // that matches the ID prefix. It relies on a child
                                                        // with that prefix really being that type.
                                                        view_idx = (this.ActiveMdiChild as Table_H06024).ViewIdx;
                                                    }
                                                    break;
                                                case "H06025":
                                                    {
                                                        view_idx = (this.ActiveMdiChild as Table_H06025).ViewIdx;
                                                    }
                                                    break;
                                                case "C06002":
                                                    {
                                                        view_idx = (this.ActiveMdiChild as Table_C06002).ViewIdx;
                                                    }
                                                    break;
                                                case "C06570":
                                                    {
                                                        view_idx = (this.ActiveMdiChild as Table_C06570).ViewIdx;
                                                    }
                                                    break;
                                                case "C06140":
                                                    {
                                                        view_idx = (this.ActiveMdiChild as Table_C06140).ViewIdx;
                                                    }
                                                    break;
                                                case "C20000":
                                                    {
                                                        view_idx = (this.ActiveMdiChild as Table_C20000).ViewIdx;
                                                    }
                                                    break;
                                                case "C07001":
                                                    {
                                                        view_idx = (this.ActiveMdiChild as Table_C07001).ViewIdx;
                                                    }
                                                    break;
                                                case "C20300":
                                                    {
                                                        view_idx = (this.ActiveMdiChild as Table_C20300).ViewIdx;
                                                    }
                                                    break;
                                                case "DZAIMU":
                                                    {
                                                        view_idx = (this.ActiveMdiChild as Table_DZAIMU).ViewIdx;
                                                    }
                                                    break;
                                            }
                                            // The preview's two option buttons are wired to
                                            // handlers that call `ProcessSelect` with "処理選択" and
                                            // "印字設定". Whether each button is enabled comes from
                                            // `GetProcessSelectToolEnable` for the active child's
                                            // full name, not just its ID.
                                            ph.Option1_Click +=
                                                new PrintPreviewDialog.EventHandlerButtonClick(PreviewDialogOption1Click);
                                            // 一連の処理選択ボタンを表示するか
                                            ph.ProcessSelectButtonEnabled =
                                                GetProcessSelectToolEnable("処理選択", this.ActiveMdiChild.Name);
                                            ph.Option2_Click +=
                                                new PrintPreviewDialog.EventHandlerButtonClick(PreviewDialogOption2Click);
                                            // 印字設定を表示するか
                                            ph.PrintSettingButtonEnabled =
                                                GetProcessSelectToolEnable("印字設定", this.ActiveMdiChild.Name);

                                            // `Preview` receives only the bare form ID and the
                                            // view index found above.
                                            ph.Preview(actived_mdi_name[0], view_idx);
                                        }
                                        break;
                                    #endregion
                                }
                            }
                            finally
                            {
                                PrintHojin.IsActived = false;
                            }
                        }
                        break;
                    case "帳票メニューの設定":
                        {
                            FormMDIBase active_form = (FormMDIBase)this.ActiveMdiChild;
                            // The editor is built on the full `_dataManager.T` dataset and given
                            // the read-only flag. Its result is applied only when it returns OK
                            // and the data is not read-only.
                            using (FormMenuEdit form = new FormMenuEdit(_dataManager.T))
                            {
                                form.IsReadOnly = _dataManager.IsReadOnly;
                                form.MessageMan = messageManagerKobetu;
                                if (form.ShowDialog() == DialogResult.OK)
                                {
                                    if (!_dataManager.IsReadOnly)
                                    {
                                        // デフォルト行のセット
                                        DefaultValueSetProc(form.dataSet.Tables["MainMenu"], _dataManager.T.Tables["MainMenu"]);

                                        // `DefaultValueSetProc` first fills default rows from the
                                        // current table into the edited one. The old table is kept
                                        // in a variable before it is replaced, so that
                                        // `GetDeleteFormList` can compare the menu before and
                                        // after the edit.
                                        DataTable delete_before_mainmenu = _dataManager.T.Tables["MainMenu"];

                                        // `Remove` must come before `Add`, because a `DataSet`
                                        // cannot hold two tables named "MainMenu". A `Copy()` is
                                        // added because a `DataTable` can belong to only one
                                        // `DataSet`, and the editor's table still belongs to
                                        // `form.dataSet`.
                                        _dataManager.T.Tables.Remove("MainMenu");
                                        _dataManager.T.Tables.Add(form.dataSet.Tables["MainMenu"].Copy());

                                        // メニュー情報の再ロード
                                        // もう一度メニュー情報を読み込む
                                        LoadMenuEx(form.IsHOJINChange, form.IsTIHOUChange, form.IsNOFUChange, form.IsITIRANChange);

                                        // `LoadMenuEx` has already reloaded the menus with the
                                        // four change flags. `SORT` is then renumbered only for
                                        // the HOJIN and TIHOU groups, and only when their flag is
                                        // set.
                                        if (form.IsHOJINChange)
                                        {
                                            RebuildingMenuSort("HOJIN");
                                        }
                                        if (form.IsTIHOUChange)
                                        {
                                            RebuildingMenuSort("TIHOU");
                                        }

                                        // 設定メニューで表示しないにした帳票を削除
                                        List<string> dlform = new List<string>();
                                        //削除する帳票を取得する
                                        MenuUtility.GetDeleteFormList(_dataManager, delete_before_mainmenu, dlform);
                                        //表示行をクローズ
                                        foreach (Form f in this.MdiChildren)
                                        {
                                            // Each open child's name is split into ID and KUBUN
                                            // and looked up in the new MainMenu. A child whose row
                                            // has `VISIBLE` false is closed. The empty `catch`
                                            // covers only the row access and the `bool` cast. A
                                            // child with no matching row, or with a non-bool
                                            // `VISIBLE`, is left open.
                                            string[] str_ = f.Name.Split('_');
                                            DataRow[] vrow = _dataManager.T.Tables["MainMenu"].Select(
                                                "ID = '" + str_[0] + "' AND KUBUN = '" + str_[1] + "'");
                                            try
                                            {
                                                if (!((bool)vrow[0]["VISIBLE"]))
                                                {
                                                    f.Close();
                                                }
                                            }
                                            catch
                                            {
                                            }
                                        }

                                        // Before deletion, some IDs in `dlform` are swapped for
                                        // the ID that the deletion step should act on. For
                                        // example, `["H06350"]` becomes `["H06310"]`. When the
                                        // list is empty, nothing in this block runs.
                                        if (dlform.Count > 0)
                                        {
                                            //専用別表
                                            //H06350->H06310
                                            if (dlform.Contains("H06350"))
                                            {
                                                dlform.Remove("H06350");
                                                dlform.Add("H06310");
                                            }
                                            //専用別表
                                            //H06370->H06320
                                            if (dlform.Contains("H06370"))
                                            {
                                                dlform.Remove("H06370");
                                                dlform.Add("H06320");
                                            }
                                            //専用別表
                                            //H06380->H06330
                                            if (dlform.Contains("H06380"))
                                            {
                                                dlform.Remove("H06380");
                                                dlform.Add("H06330");
                                            }
                                            //専用別表
                                            //H06390->H06090
                                            if (dlform.Contains("H06390"))
                                            {
                                                dlform.Remove("H06390");
                                                dlform.Add("H06090");
                                            }
                                            //専用別表
                                            //H06261は次の２つの行の要素を含む。
                                            // CORG_KONKI_2　	（税額控除等の計算）
                                            // CORG_ATENA		（宛名入力）
                                            //どちらかを削除しても一方を削除すると親フォームごと削除されてしまう。よって、削除させない。
                                            if (dlform.Contains("H06261"))
                                            {
                                                // H06261 is replaced by H06260, and H06262 is also
                                                // dropped if it is present. For example, `["H06261",
                                                // "H06262"]` becomes `["H06260"]`. If H06262 is
                                                // listed without H06261, it is left as it is.
                                                dlform.Remove("H06261");

                                                if (dlform.Contains("H06262"))
                                                {
                                                    dlform.Remove("H06262");
                                                }

                                                dlform.Add("H06260");
                                            }
                                            //削除予定が支店共通（基本情報）の場合は、支店毎の名称情報も削除する。
                                            if (dlform.Contains("C06100"))
                                            {
                                                // When C06100 is being deleted, the C06110 entries
                                                // for "1" and "2" are removed through
                                                // `DeleteFormIdDatasNonDB`. C06100 itself stays in
                                                // the list for `DeleteFormIdDatas`.
                                                _dataManager.DeleteFormIdDatasNonDB("C06110", "1");
                                                _dataManager.DeleteFormIdDatasNonDB("C06110", "2");
                                            }
                                            //削除予定が支店共通（営業所の名称）の場合は支店毎の名称情報も削除する。
                                            if (dlform.Contains("C06110"))
                                            {
                                                // For C06110, the entries for "3" and "4" are
                                                // removed in the same way. C06110 is then taken off
                                                // the list, so `DeleteFormIdDatas` does not also
                                                // handle it. If both C06100 and C06110 are listed,
                                                // all four entries are removed.
                                                _dataManager.DeleteFormIdDatasNonDB("C06110", "3");
                                                _dataManager.DeleteFormIdDatasNonDB("C06110", "4");
                                                dlform.Remove("C06110");
                                            }

                                            // Whatever IDs remain after the swaps above are
                                            // deleted in one call.
                                            _dataManager.DeleteFormIdDatas(dlform);
                                        }

                                        // メニューが押されたときのメニューのチェックを復元する。
                                        bool menu_enalbe = false;
                                        // The process-select menu item is recomputed for whichever
                                        // child is active once the other children have been
                                        // closed. With no active child it is disabled.
                                        if (this.ActiveMdiChild != null)
                                        {
                                            menu_enalbe = GetProcessSelectToolEnable("処理選択", this.ActiveMdiChild.Name);
                                        }
                                        MenuEnableSetSub("処理選択", menu_enalbe);

                                        //計算クラスによる再計算
                                        _dataManager.InvokeEvent = false;
                                        // `InvokeEvent` is switched off around the full
                                        // recalculation and switched back on in `finally`, so it
                                        // is restored even if `AllExecute` throws.
                                        try
                                        {
                                            CalculateMain.AllExecute(_dataManager, new EventArgs());
                                        }
                                        finally
                                        {
                                            _dataManager.InvokeEvent = true;
                                        }

                                        // The data is marked as modified only after the menu
                                        // change and recalculation have finished. The active child
                                        // is then redrawn to show the results.
                                        _dataManager.Modified = true;
                                        ActiveChildRedraw();
                                    }
                                }
                            }
                        }
                        break;
                    case "納付書伝送ファイル作成":
                        {
                            // If `IsExistPrefecture` returns false, only message HOJIN009 is shown
                            // and no dialog opens.
                            if (!CalculateCJIGYO.IsExistPrefecture(_dataManager))
                            {
                                messageManagerKobetu.MessageShow("HOJIN009");
                            }
                            else
                            {
                                using (DialogSelectFolder form = new DialogSelectFolder())
                                using (FolderBrowserDialog FGB = new FolderBrowserDialog())
                                {
                                    // The folder browser starts at the saved output directory. On
                                    // OK the chosen path is stored in `configManager.Setting`
                                    // before the transmission dialog opens. This case does not
                                    // call `Save()`.
                                    FGB.SelectedPath = configManager.Setting.OutputDirectory;
                                    if (FGB.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                    {
                                        configManager.Setting.OutputDirectory = FGB.SelectedPath;
                                        using (Dialog_NoufushoDenso dialog = new Dialog_NoufushoDenso(_dataManager, ""))
                                        {
                                            dialog.ShowDialog();
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    case "処理選択":
                    case "印字設定":
                        {
                            // This needs an active MDI child, and uses only the ID part of its
                            // name. When `ProcessSelect` returns false, the method returns without
                            // redrawing.
                            string active_form_name = this.ActiveMdiChild.Name.Split('_')[0];
                            bool ret = ProcessSelect(active_form_name, e.Tool.Key);
                            if (!ret)
                            {
                                return;
                            }
                            ActiveChildRedraw();
                        }
                        break;
                    case "設定":
                        {
                            using (FormOptionSetting form = new FormOptionSetting())
                            {
                                OptionFormShowProc(form);
                            }
                        }
                        break;
                    case "デバッグ画面":
                        {
                            // The debug form is shown modeless and is not put in a `using` block,
                            // so it stays open after this handler returns.
                            FormDebug f = new FormDebug(_dataManager);
                            f.Show();
                        }
                        break;
                    case "別表六(十七)(H06170)":
                        {
                            // The tool key itself is passed as the third argument.
                            this.MakeMdiChildDebug("H06170", "DEBUG", e.Tool.Key);
                        }
                        break;
                    case "RowDataMonitor":
                        {
                            // The row monitor opens only for an active child that is a
                            // `FormMDIBase`. Any other case returns quietly.
                            if (this.ActiveMdiChild == null) return;
                            if (!(this.ActiveMdiChild is FormMDIBase)) return;

                            using (RowDebugForm debug_form = new RowDebugForm(this.ActiveMdiChild as FormMDIBase))
                            {
                                debug_form.ShowDialog();
                            }
                        }
                        break;
                    case "ＤＢデータ作成":
                        {
                            using (DebugDataCreateForm debug_form = new DebugDataCreateForm(_dataManager))
                            {
                                debug_form.ShowDialog();
                                // Every MDI child is redrawn after the data-creation dialog
                                // closes, so they show whatever it wrote into `_dataManager`.
                                RedrawMDIChildren();
                            }
                        }
                        break;
                    case "減価償却データインポート":
                    case "減価償却データ連動":
                        {
                            // Both depreciation keys run the same import routine.
                            GenkaDataImport();
                        }
                        break;
                    case "バージョン情報":
                        {
                            using (FormVersionInfo form = new FormVersionInfo())
                            {
                                form.DM = _dataManager;
                                // The version dialog is given `_dataManager` through `DM` before
                                // it is shown.
                                form.ShowDialog();
                            }
                        }
                        break;
                    case "SystemInfo": // システム情報
                        {
                            //バージョン情報
                            string str = "Hojin29.exe," + FormVersionInfo.ProgramVersion + Environment.NewLine;
                            // Each line has the form "name,value" and ends with `NewLine`. A blank
                            // line separates the module group, the OS group, the processor group
                            // and the screen group.
                            str += "Lambda2.dll," + FormVersionInfo.LambdaDLLVersion + Environment.NewLine;
                            str += "Print.dll," + FormVersionInfo.PrintDLLVersion + Environment.NewLine;
                            str += "DenshiMaster2.dll," + FormVersionInfo.DenshiMasterDLLVersion + Environment.NewLine;
                            str += "FendevioCommon2.dll," + FormVersionInfo.FendevioCommonDLLVersion + Environment.NewLine;
                            str += "Master.xml," + MasterFileLibrary.GetMasterFileVersion() + Environment.NewLine;
                            str += Environment.NewLine;
                            str += "Windows," + System.Environment.OSVersion.VersionString + Environment.NewLine;
                            str += ".Net Framework," + System.Environment.Version.ToString() + Environment.NewLine;
                            str += Environment.NewLine;
                            try
                            {
                                // One name line and one clock-speed line are added for each
                                // `Win32_Processor` instance that WMI returns. Only
                                // `NotImplementedException` is caught, so any other WMI failure
                                // leaves this case through the outer `finally`.
                                System.Management.ManagementClass managementClass =
                                new System.Management.ManagementClass("Win32_Processor");
                                System.Management.ManagementObjectCollection moc = managementClass.GetInstances();
                                foreach (System.Management.ManagementObject mo in moc)
                                {
                                    str += "Processor Name," + mo["Name"].ToString() + Environment.NewLine;
                                    str += "Processor ClockSpeed," + mo["MaxClockSpeed"].ToString() + Environment.NewLine;
                                }
                            }
                            catch (NotImplementedException)
                            {
                                // Mono には WMI がない：プロセッサの行なしで表示する
                            }
                            str += Environment.NewLine;
                            // The resolution comes from the primary screen's bounds, written as
                            // width×height. The DPI value is the horizontal DPI of this window's
                            // handle.
                            str += "Resolution," + System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width.ToString() + "×"
                                + System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height.ToString()
                                + Environment.NewLine;
                            str += "DPI," + Graphics.FromHwnd(this.Handle).DpiX.ToString();

                            // The clipboard copy replaces every `NewLine` with "&br;", so it
                            // becomes one line. For example, "A,1\r\nB,2" becomes "A,1&br;B,2".
                            // The message box still shows `str` with real line breaks.
                            string clpstr = str.Replace(Environment.NewLine, "&br;");

                            //クリップボードに文字列設定
                            System.Windows.Forms.Clipboard.SetText(clpstr);

                            MessageManager.SimpleMessageShow("システム情報", "システム情報", str, "",
                                MessageIconType.Information);
                        }
                        break;
                    case "目次":
                        {
                            int id = 0;

                            // The help topic id passed here is always 0.
                            ShowHelp.ShowPDFHelp(id);
                        }
                        break;
                    default:
                        // Keys not listed here were handled, if at all, by the base handler that
                        // already ran.
                        return;
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// KUBUNごとのソートを再構築し直す
        /// </summary>
        // ユーザ定義フォームのソートは一番大きな値のままになっているので、振り直す必要がある
        private void RebuildingMenuSort(string kubun_)
        {
            // 表示しているメニューのソートを振り直す
            DataRow[] rows = _dataManager.T.Tables["MainMenu"].Select(
                                "KUBUN = '" + kubun_ + "' AND VISIBLE = 'true' AND LEVEL = 1", "SORT");

            // The visible level-1 rows of the group are taken in their current `SORT` order and
            // renumbered from 1. For example, visible sorts 3, 7 and 9 become 1, 2 and 3, and
            // `new_sort` ends at 4.
            int new_sort = 1;
            foreach (DataRow row in rows)
            {
                row["SORT"] = new_sort;
                new_sort++;
            }

            // 非表示にしているメニューのソート
            rows = _dataManager.T.Tables["MainMenu"].Select(
                                "KUBUN = '" + kubun_ + "' AND VISIBLE = 'false' AND LEVEL = 1", "SORT");
            
            {
                // Each hidden row takes `SORT` from the default menu row with the same ID and
                // KUBUN in `mainMenuDataSet`. A hidden row with no default match keeps its current
                // value.
                DataRow[] defalut_rows = this.mainMenuDataSet.Tables["MainMenu"].Select();
                foreach (DataRow row in rows)
                {
                    foreach (DataRow defalut_row in defalut_rows)
                    {
                        if (row["ID"].ToString() == defalut_row["ID"].ToString() &&
                            row["KUBUN"].ToString() == defalut_row["KUBUN"].ToString())
                        {
                            row["SORT"] = defalut_row["SORT"];
                            break;
                        }
                    }
                }
            }

            // もう一度並べ直す
            rows = _dataManager.T.Tables["MainMenu"].Select(
                                "KUBUN = '" + kubun_ + "' AND VISIBLE = 'false' AND LEVEL = 1", "SORT");

            // The hidden rows are selected again, ordered by those default values, and numbered on
            // from where the visible rows stopped. With `new_sort` at 4, two hidden rows get 4 and
            // 5, so hidden rows always sort after visible ones.
            foreach (DataRow row in rows)
            {
                row["SORT"] = new_sort;
                new_sort++;
            }
        }

        /// <summary>
        /// This is the preview dialog's first option-button handler. It returns `ProcessSelect`'s
        /// result for the form ID passed by the preview.
        /// </summary>
        private bool PreviewDialogOption1Click(object sender, string id_)
        {
            return ProcessSelect(id_, "処理選択");
        }

        /// <summary>
        /// This is the second option-button handler, sent to `ProcessSelect` with the print-setting
        /// key.
        /// </summary>
        private bool PreviewDialogOption2Click(object sender, string id_)
        {
            return ProcessSelect(id_, "印字設定");
        }

        /// <summary>
        /// Returning false stops the save, and that happens only after the user is moved to a
        /// field. When T_1_1_40 is not 1, the eLTAX flag is set to 0 and the tax-office check is
        /// skipped. Otherwise a bank code below 0 sets the flag to 1. Any other code asks HOJIN017:
        /// Yes jumps to field D_1_C22 and blocks the save, while any other answer sets the flag to
        /// 0.
        /// </summary>
        protected override bool BeforeSaveValidate()
        {
            bool ret = true;
            try
            {
                // 還付申告　かつ　提供に同意する　場合
                if (_dataManager[K01000.T_1_1_40.FIELD_NAME].C != 1)
                {
                    _dataManager[X.FIELD_eLTAX_NAME].I = 0;
                }
                else
                {
                    // 公金振込の取扱金融機関を推測する
                    int bank_code = Table_CJIGYO_0.LocalPublicGroupCodeCheck(_dataManager, messageManagerKobetu);
                    if (bank_code < 0) // 無い場合
                    {
                        _dataManager[X.FIELD_eLTAX_NAME].I = 1;
                    }
                    else // 有る場合
                    {
                        // 地方公共団体等を設定しますか？
                        string msg = messageManagerKobetu.MessageShow("HOJIN017");
                        if (msg == "HOJIN017Yes") // はい
                        {
                            base.ChildFormChange("CJIGYO_TIHOU", "CJIGYO_TIHOU");
                            var find_frm = base.SearchChildForm("CJIGYO_TIHOU");
                            find_frm.MoveFieldNo(CJIGYO.D_1_C22.FIELD_NAME, bank_code);
                            ret = false;
                        }
                        else // いいえ、キャンセル
                        {
                            _dataManager[X.FIELD_eLTAX_NAME].I = 0;
                        }
                    }

                    #region "HOJIN068[提出先税務署チェックエラー]"
                    // The tax-office check runs only while the save is still allowed and the data
                    // is writable. It looks for rows with an empty C401 in C060001 or an empty
                    // C402 in C200001.
                    if (ret && !_dataManager.IsReadOnly)
                    {
                        DataRow[] rows_C06000 = _dataManager.T.Tables["C060001"].Select("C401 = ''", "VIEWIDX");
                        DataRow[] rows_C20000 = _dataManager.T.Tables["C200001"].Select("C402 = ''", "VIEWIDX");
                        if ((rows_C06000.Length > 0) || (rows_C20000.Length > 0))
                        {
                            string msg = messageManagerKobetu.MessageShow("HOJIN068");
                            if (msg == "HOJIN068Yes") // はい
                            {
                                // Only the first empty row is visited, and the C060001 rows take
                                // priority. `VIEWIDX` is reduced by 1 for `MoveFieldNo`, so a row
                                // with `VIEWIDX` 3 is reached at index 2. If the answer is not
                                // Yes, `ret` stays true.
                                if (rows_C06000.Length > 0)
                                {
                                    foreach (DataRow row in rows_C06000)
                                    {
                                        base.ChildFormChange("DORGNZ_DENSHI", "DORGNZ_DENSHI");
                                        var find_frm = base.SearchChildForm("DORGNZ_DENSHI");
                                        find_frm.MoveFieldNo("C06000_D_1_C401", Convert.ToInt32(row["VIEWIDX"]) - 1);
                                        ret = false;
                                        break;
                                    }
                                }
                                else
                                {
                                    foreach (DataRow row in rows_C20000)
                                    {
                                        base.ChildFormChange("DORGNZ_DENSHI", "DORGNZ_DENSHI");
                                        var find_frm = base.SearchChildForm("DORGNZ_DENSHI");
                                        find_frm.MoveFieldNo("C20000_D_1_C402", Convert.ToInt32(row["VIEWIDX"]) - 1);
                                        ret = false;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    #endregion
                }

                #region "HOJIN071[加算税の割合エラー]"
                // The surcharge check runs only if nothing above blocked the save, and only when
                // the return code is not 27. Any C200001 row with C28 or C29 above 12.1 shows
                // HOJIN071, but `ret` is left unchanged.
                if (ret)
                {
                    if (_dataManager[X.FIELD_SHINKOKUKBNkubunCD_NAME].I != 27) // 更正
                    {
                        DataRow[] rows_C20000 = _dataManager.T.Tables["C200001"].Select(
                                                                      "(C28 > 12.1) OR (C29 > 12.1)", "VIEWIDX");
                        if (rows_C20000.Length > 0)
                        {
                            // 「加算税の割合が税額の12%を超えるものがあります。」を表示するのみ
                            // 保存自体は続けられる
                            messageManagerKobetu.MessageShow("HOJIN071");
                        }
                    }
                }
                #endregion
            }
            catch
            {
            }
            // The empty `catch` means an exception simply returns `ret` as it stood. For example,
            // an exception before any check changed it still lets the save go ahead.
            return ret;
        }
    }
}
