/*
 * Collects data rows for a form ID from the data manager's table set, and finishes a recalculation
 * and schema-check pass on the main form. GetSeqRows picks tables either from a fixed list for IDs
 * that share tables or by a name match, and returns each table's rows sorted by VIEWIDX.
 * AfterExecuteProcess can recalculate everything with event dispatch switched off and redraw the
 * open child windows. It then shows the schema-check errors and a result message.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinDock;

using Hand.Fendevio.Lambda;
using Hand.Fendevio.SchemaCheck;

namespace Hand.Fendevio.Hojin29
{
    public partial class FormMain : FormMainBase
    {
        /// <summary>
        /// Returns a map from table name to that table's rows ordered by VIEWIDX; listed tables
        /// that are absent are skipped, so the map can be empty.
        /// </summary>
        private Dictionary<string, DataRow[]> GetSeqRows(string ID_)
        {
            Dictionary<string, DataRow[]> rt = new Dictionary<string, DataRow[]>();
            List<string> keyList = new List<string>(); //同じマスタでもシーケンス数より表示件数が上回ってRDB側のテーブルが追加される場合があるのでテーブル数の比較をあきらめる

            switch(ID_){ //同じマスタを複数のテーブルで保持しているときはここに指定
            case "H06013": //雑控除
                keyList.Add("H060101");
                keyList.Add("H060102");
                keyList.Add("H060103");
                break;
            case "H06025": //明細3
                keyList.Add("H060231");
                break;
			case "H06390": //明細61 93
				keyList.Add("H060901");
				break;
            case "C06002":
            case "C07001":
                keyList.Add("C060001");
                break;
            case "C06430":
                keyList.Add("C060001");
                break;
            case "C20300":
                keyList.Add("C200001");
                break;
            }

            // For the listed IDs only the named tables are used; for example, "H06013" yields up
            // to three entries, keyed H060101, H060102 and H060103.
            if(keyList.Count > 0) { //特殊なのは
                foreach(string key in keyList) {
                    if(_dataManager.T.Tables.IndexOf( key ) >= 0) {
                        // An empty filter selects every row, and the sort string orders them by
                        // VIEWIDX ascending.
                        rt.Add(key, _dataManager.T.Tables[key].Select("", "VIEWIDX"));
                    }
                }
            }else{ //ほとんどはこっちだけで動作
                foreach(DataTable table in _dataManager.T.Tables) {
                    // This is a substring test, so ID "H0601" would match a table named "H060101"
                    // as well as "H06010".
                    if(table.TableName.Contains(ID_)) {
                        rt.Add(table.TableName, table.Select("", "VIEWIDX"));
                    }
                }
            }

            return rt;
        }

        /// <summary>
        /// Wraps the single row in a map keyed by its own table name; ID_ is not read.
        /// </summary>
        private Dictionary<string, DataRow> GetDatas(string ID_, DataRow row_)
        {
            Dictionary<string, DataRow> rt = new Dictionary<string, DataRow>();
            try
            {
                rt.Add(row_.Table.TableName, row_);
            }
            catch (Exception e)
            {
                throw e;
            }
            return rt;
        }

        #region 年度更新

        private void AfterExecuteProcess(bool isReCalc_, SchemaErrorClass[] errorList_)
        {
            if (isReCalc_)
            {
                // Events stay off while AllExecute runs, so computed values do not fire handlers,
                // and are turned back on afterwards.
                _dataManager.InvokeEvent = false;
                CalculateMain.AllExecute(_dataManager, new EventArgs());
                _dataManager.InvokeEvent = true;

                // 開いている全帳票の再描画を行う
                RedrawMDIChildren();
            }

            // スキーマチェック結果を表示する
            ucSchemaError.SetErrorList(errorList_);

            // An empty error list closes the pane and shows M129; otherwise the pane is forced
            // open and M131 is shown.
            if ( errorList_.Length <= 0)
            {
                // エラーがないのでスキーマチェックパネルを閉じる
                UtilityDockMan.SchemaCheckPaneForceOpenClose(this.ultraDockManager1, false);

                this.messageManagerLambda.MessageShow("M129");
            }
            else
            {
                // エラー一覧を表示する
                UtilityDockMan.SchemaCheckPaneForceOpenClose(this.ultraDockManager1, true);

                // サイズ変更に対応する為一度変化させる
                Size size = UtilityDockMan.GetSchemaCheckDockAreaPane(ultraDockManager1).Size;
                // Growing the pane by one pixel and then restoring it makes the docked area lay
                // out its new content.
                size.Height = size.Height + 1;
                UtilityDockMan.GetSchemaCheckDockAreaPane(ultraDockManager1).Size = size;

                size.Height = size.Height - 1;
                UtilityDockMan.GetSchemaCheckDockAreaPane(ultraDockManager1).Size = size;

                this.messageManagerLambda.MessageShow("M131");
            }
        }
        #endregion

        /// <summary>
        /// Designer components are disposed only on explicit disposal, before the base form
        /// releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
