/*
 * Sets up the Hojin29 open screen on top of FormOpenBase. The constructor hides the delete-check
 * column of the base data list, shows its HojinKubun column, and stores two callbacks in base
 * members; each callback builds a fresh search or option form and hands it to a base helper. On
 * load, the first system filter item is selected. Help opens from either the toolbar key "ヘルプ" or
 * F1. DataListPreview is overridden to print the data set through PrintHojin.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Hand.Fendevio.FendevioCommon2;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 魔法陣の「開く」画面を表すフォームクラスです。
    /// </summary>
    public class FormOpen : FormOpenBase
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The two delegates are only stored in SearchFormShow and OptionFormShow. This form never
        /// invokes them itself.
        /// </summary>
        public FormOpen()
        {
            // この呼び出しはデザイナーで必要です。
            InitializeComponent();

            // 削除チェック表示はしない
            base.userControlDataList1.Check.IsUse = false;
            // 法人区分を表示する。
            base.userControlDataList1.HojinKubun.IsUse = true;

            // フォームショウコールバック
            base.SearchFormShow = new InvokeSearchFormShow(SearchFormShowProcCall);
            base.OptionFormShow = new InvokeOptionFormShow(OptionFormShowProcCall);
        }
        /// <summary>
        /// フォームがロードされたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormOpen_Load(object sender, EventArgs e)
        {
            // If FilterItems is empty or Select throws, the exception is swallowed and the form
            // still loads with the filter left unchanged.
            try
            {
                // その他以外のシステムで絞り込む
                base.userControlDataList1.SystemFilter.Select(base.userControlDataList1.SystemFilter.FilterItems[0]);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 検索フォームを表示する
        /// </summary>
        private void SearchFormShowProcCall()
        {
            // The using block disposes the search form once SearchFormShowProc returns, so each
            // request gets a new FormSearch instance.
            using (FormSearch frmSearch = new FormSearch())
            {
                SearchFormShowProc(frmSearch);
            }
        }
        /// <summary>
        /// オプション設定フォームを表示する。
        /// </summary>
        private void OptionFormShowProcCall()
        {
            // The option form is likewise created per call and disposed after OptionFormShowProc
            // returns.
            using (FormOptionSetting frmOpSetting = new FormOptionSetting())
            {
                OptionFormShowProc(frmOpSetting);
            }
        }
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // Only the "ヘルプ" key is handled; every other tool key falls to default and does
            // nothing.
            switch (e.Tool.Key)
            {
                case "ヘルプ":
                    // This passes the same help number, 57, as the F1 handler, so both routes open
                    // the same PDF.
                    ShowHelp.ShowPDFHelp(57);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// データ一覧をプレビューを行う。
        /// </summary>
        /// <param name="_dataSet"></param>
        protected override void DataListPreview(DataSet _dataSet)
        {
            try
            {
                // The printer is given the data set to preview together with the base class's
                // MessageMan.
                PrintHojin hojin29prn = new PrintHojin(_dataSet, base.MessageMan);
                hojin29prn.Preview("DATLST");
            }
            catch (Exception Err)
            {
                // The caught exception is passed to LambdaException, and the dialog shows that
                // wrapper's Message and detail string. A preview failure is therefore reported
                // here and not rethrown.
                LambdaException nexLmdEx = new LambdaException("プレビューエラー" + System.Environment.NewLine + "データ一覧プレビューでエラーが発生しました", Err);
                MessageManager.SimpleMessageShow("プレビューエラー", nexLmdEx.Message,
                    nexLmdEx.GetExceptionDetailString(),"FormOpen－DataListPreview", MessageIconType.Error);
            }
        }

        private void FormOpen_KeyDown(object sender, KeyEventArgs e)
        {
            // Every key other than F1 is ignored.
            if (Keys.F1 == e.KeyCode)
            {
                //ヘルプ
                Lambda.ShowHelp.ShowPDFHelp(57);
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent here never assigns components, so it stays null and only
            // base.Dispose does any cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.MenuSettings.ForceSerialization = true;
            this.ultraToolbarsManager1.ToolbarSettings.ShowToolTips = Infragistics.Win.DefaultableBoolean.True;
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // userControlDataList1
            // 
            this.userControlDataList1.CurrentDirectory = "";
            this.userControlDataList1.IsUseButtonPanel = false;
            this.userControlDataList1.Margin = new System.Windows.Forms.Padding(3, 9, 3, 9);
            this.userControlDataList1.Size = new System.Drawing.Size(756, 602);
            // 
            // userControlFolderTree
            // 
            this.userControlFolderTree.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
            this.userControlFolderTree.Size = new System.Drawing.Size(223, 568);
            // 
            // FormOpen
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(984, 665);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.IsStatusEditable = true;
            this.Margin = new System.Windows.Forms.Padding(3, 12, 3, 12);
            this.Name = "FormOpen";
            this.Load += new System.EventHandler(this.FormOpen_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormOpen_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
