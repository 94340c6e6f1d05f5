/*
 * Extends the shared backup and restore screen with a corporation-category column. The constructor
 * turns on HojinKubun in both data list controls. ExtLogSet fills a log row's EXT1 from the data's
 * category field, and LogHeaderSet shows that column in the log grid right after KUBUN.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.FendevioCommon2;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// バックアップ・リストア画面
    /// （各アプリごとに、拡張修正する）
    /// </summary>
    public partial class FormBackup : FormBackupBase
    {
        /// <summary>
        ///  コンストラクタ
        /// </summary>
        /// <param name="dataManager_">データ管理クラス</param>
        /// <param name="messageManager_">メッセージ管理クラス</param>
        /// <param name="isBackup_">バックアップ画面か</param>
        public FormBackup(DataManager dataManager_, MessageManager messageManager_, bool isBackup_)
            : base(dataManager_, messageManager_, isBackup_)
        {
            // The managers are already passed to the base constructor and are assigned again here
            // once the controls exist.
            InitializeComponent();

            this.dataManager = dataManager_;
            base.MessageMan = messageManager_;

            try
            {
                // If either list lookup throws, the rest of this block is skipped and the form
                // opens without the category column enabled there.
                UserControlDataList dataList2 = GetDataListControl();
                dataList2.HojinKubun.IsUse = true;

                UserControlDataList dataListStep3 = GetDataListControlStep3();
                dataListStep3.HojinKubun.IsUse = true;
            }
            catch (Exception)
            {
                    
            }
        }

        private void FormBackup_Load(object sender, EventArgs e)
        {
        }


        protected override void ExtLogSet(BackupDB.LOGLSTRow row_, FendevioData fendevioData_)
        {
            // The pattern names the field X_HOJINKUBUN and maps its values 0, 1 and 2 to display
            // labels. The formatted text goes into EXT1, the column that LogHeaderSet reveals.
            row_.EXT1 = Utility.FieldFormatDecode(fendevioData_, "<X_HOJINKUBUN=0:普通,1:公益,2:協同組合>");
        }


        /// <summary>
        /// ログ一覧グリッドのヘッダ情報の設定
        /// </summary>
        protected override void LogHeaderSet(UltraGrid _grid)
        {
            base.LogHeaderSet(_grid);
            // Unhides EXT1 after the base layout has been applied, then captions it.
            _grid.DisplayLayout.Bands[0].Columns["EXT1"].Hidden = false;
            _grid.DisplayLayout.Bands[0].Columns["EXT1"].Header.Caption = "法人区分";
            // Places EXT1 one past KUBUN. For example, KUBUN at position 3 puts EXT1 at 4.
            _grid.DisplayLayout.Bands[0].Columns["EXT1"].Header.VisiblePosition = _grid.DisplayLayout.Bands[0].Columns["KUBUN"].Header.VisiblePosition + 1;
        }
    }
}
