/*
 * Adjusts which form entries appear in the main form's toolbar and report tree, based on values
 * held in the data manager. SetMenuList lets the base class build a menu group first. Then, for
 * the corporate tax, local tax and electronic filing groups, it shows one of two alternative sets
 * of entries and hides the other. Each toolbar tool and its tree node are kept in step. LoadMenuEx
 * rebuilds only the groups whose flags are set, inside a single update batch on both controls.
 */
using System.Data;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.Misc;

using Hand.Fendevio.Lambda;
using Hand.Fendevio.SchemaCheck;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// メインフォーム
    /// </summary>
	public partial class FormMain : FormMainBase
	{
		#region メソッド

        /// <summary>
        /// メニューの表示設定
        /// </summary>
        /// <param name="kubun_">実行ボタンの区分</param>
        /// <param name="ParentKey_">親メニューキー</param>
        public override void SetMenuList(string kubun_, string ParentKey_)
        {
            // The base call runs first and outside the try, so the entries it adds exist before
            // their visibility is changed below, and an exception from it still reaches the
            // caller.
            base.SetMenuList(kubun_, ParentKey_);

            // Any exception inside this block, such as a key not found in Tools or Nodes, is
            // discarded and ends the remaining settings, leaving the entries already set as they
            // are.
            try
            {
                // When X_SHINKOKUKBNkubunCD equals 27, neither the corporate nor the local tax
                // rules run, and those groups keep the state the base call left.
                if (_dataManager["X_SHINKOKUKBNkubunCD"].I != 27)
                {
                    if (kubun_ == "HOJIN" && ParentKey_ == "法人税")
                    {
                        // H01011 and H01012 are shown when K01000_T_1_1_19 is 0, or when it is 1
                        // and either K01000_T_1_1_42 or K01000_T_1_1_43 is 1. Any other case, for
                        // example 2, or 1 with both flags 0, shows H01021 and H01022 instead.
                        if (_dataManager["K01000_T_1_1_19"].C == 0m || (_dataManager["K01000_T_1_1_19"].C == 1m && (_dataManager["K01000_T_1_1_42"].C == 1m || _dataManager["K01000_T_1_1_43"].C == 1m)))
                        {
                            // Each tool is set together with the tree node of the same key, so the
                            // toolbar and the tree show the same pair.
                            this.Toolbars.Tools["H01011_HOJIN"].SharedProps.Visible = true;
                            this.TreeTyohyo.Nodes["法人税"].Nodes["H01011_HOJIN"].Visible = true;
                            this.Toolbars.Tools["H01012_HOJIN"].SharedProps.Visible = true;
                            this.TreeTyohyo.Nodes["法人税"].Nodes["H01012_HOJIN"].Visible = true;
                            this.Toolbars.Tools["H01021_HOJIN"].SharedProps.Visible = false;
                            this.TreeTyohyo.Nodes["法人税"].Nodes["H01021_HOJIN"].Visible = false;
                            this.Toolbars.Tools["H01022_HOJIN"].SharedProps.Visible = false;
                            this.TreeTyohyo.Nodes["法人税"].Nodes["H01022_HOJIN"].Visible = false;
                        }
                        else
                        {
                            this.Toolbars.Tools["H01011_HOJIN"].SharedProps.Visible = false;
                            this.TreeTyohyo.Nodes["法人税"].Nodes["H01011_HOJIN"].Visible = false;
                            this.Toolbars.Tools["H01012_HOJIN"].SharedProps.Visible = false;
                            this.TreeTyohyo.Nodes["法人税"].Nodes["H01012_HOJIN"].Visible = false;
                            this.Toolbars.Tools["H01021_HOJIN"].SharedProps.Visible = true;
                            this.TreeTyohyo.Nodes["法人税"].Nodes["H01021_HOJIN"].Visible = true;
                            this.Toolbars.Tools["H01022_HOJIN"].SharedProps.Visible = true;
                            this.TreeTyohyo.Nodes["法人税"].Nodes["H01022_HOJIN"].Visible = true;
                        }
                    }

                    if (kubun_ == "TIHOU" && ParentKey_ == "地方税")
                    {
                        // C10000 is used when CKYOTU_T_3_1_2 is non-zero or K01000_T_1_1_40 is 1;
                        // otherwise C10001 takes its place.
                        if (_dataManager["CKYOTU_T_3_1_2"].C != 0m || _dataManager["K01000_T_1_1_40"].C == 1m)
                        {
                            this.Toolbars.Tools["C10000_TIHOU"].SharedProps.Visible = true;
                            this.TreeTyohyo.Nodes["地方税"].Nodes["C10000_TIHOU"].Visible = true;
                            this.Toolbars.Tools["C10001_TIHOU"].SharedProps.Visible = false;
                            this.TreeTyohyo.Nodes["地方税"].Nodes["C10001_TIHOU"].Visible = false;
                        }
                        else
                        {
                            this.Toolbars.Tools["C10000_TIHOU"].SharedProps.Visible = false;
                            this.TreeTyohyo.Nodes["地方税"].Nodes["C10000_TIHOU"].Visible = false;
                            this.Toolbars.Tools["C10001_TIHOU"].SharedProps.Visible = true;
                            this.TreeTyohyo.Nodes["地方税"].Nodes["C10001_TIHOU"].Visible = true;
                        }
                    }
                }

                //電子申告
                if (kubun_ == "DENSHI" && ParentKey_ == "電子申告")
                {
                    // The check tool is touched only when the MainMenu table has a row for this
                    // group with ID DCHECK; without that row the menu is left unchanged.
                    DataRow[] mainmenu = this._dataManager.T.Tables["MainMenu"].Select("KUBUN = '" + kubun_ + "' AND ID = 'DCHECK'");
                    if (mainmenu.Length > 0)
                    {
                        // The tool is enabled only while X_JUNBI is empty, and it is visible only
                        // when a non-empty schema file version is returned.
                        this.Toolbars.Tools["DCHECK_DENSHI"].SharedProps.Enabled = _dataManager["X_JUNBI"].S == "";
                        this.Toolbars.Tools["DCHECK_DENSHI"].SharedProps.Visible = SchemaUtility.GetSchemaFileVersion(_dataManager) != "";
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// メニューの再設定
        /// </summary>
        /// <param name="isHOJINChange_">法人税変更フラグ</param>
        /// <param name="isTIHOUChange_">地方税変更フラグ</param>
        /// <param name="isNOFUChange_">納付書変更フラグ</param>
        /// <param name="isITIRANChange_">一覧変更フラグ</param>
        public void LoadMenuEx(bool isHOJINChange_, bool isTIHOUChange_, bool isNOFUChange_, bool isITIRANChange_)
        {
            // BeginUpdate on both controls defers repainting while several groups are cleared and
            // rebuilt; the finally block makes sure the matching EndUpdate runs even when a
            // rebuild throws.
            this.Toolbars.BeginUpdate();
            this.TreeTyohyo.BeginUpdate();

            try
            {
                if (isHOJINChange_)
                {
                    // Each group is cleared and then rebuilt through the overridden SetMenuList,
                    // so the visibility rules above are applied again to the new entries.
                    this.MenuClear("HOJIN", "法人税");
                    this.SetMenuList("HOJIN", "法人税");
                }

                if (isTIHOUChange_)
                {
                    this.MenuClear("TIHOU", "地方税");
                    this.SetMenuList("TIHOU", "地方税");
                }

                // This override adds no rules for the payment slip and list groups, so for them
                // only the base rebuild takes effect.
                if (isNOFUChange_)
                {
                    this.MenuClear("NOFU", "納付書");
                    this.SetMenuList("NOFU", "納付書");
                }

                if (isITIRANChange_)
                {
                    this.MenuClear("ITIRAN", "一覧");
                    this.SetMenuList("ITIRAN", "一覧");
                }
            }
            finally
            {
                this.Toolbars.EndUpdate();
                this.TreeTyohyo.EndUpdate();
            }
        }
		#endregion
	}
}
