/*
 * Runs a four-step wizard that reads a depreciation data file into a second DataManager and copies
 * the chosen forms' cells and detail rows into the main DataManager. The constructor configures
 * the source manager, borrows the shared CurrentDirectory setting, and stacks four page controls
 * in panelCenter; assigning PageNo is what switches the visible page through SetPageControl. The
 * Next handler validates each step: on step 0 it checks the selected file, whether it is in use
 * and its version, and on step 2 it asks for confirmation and calls Execute. Execute runs
 * GenkaDataOpenProc inside a progress dialog, which opens the file, calls Make_H16010.GetData for
 * every checked form and then the matching per-form import method. Closing the form writes the
 * current directory back to its own setting, restores the borrowed value and clears the source
 * manager.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolTip;
using Hand.Fendevio.GenkaData24;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.FendevioCommon2;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// Members used here but not declared in this class, such as MessageMan, SetTooltip and
    /// ultraToolTipManagerBase, are inherited from the base class.
    /// </summary>
    public class FormGenkaImport : FormBase
    {
        #region メンバ変数
        /**********************
         * メンバ変数
         * ********************/
        private DataManager dataManager;
        /// <summary>
        /// Holds the opened source file, kept apart from dataManager; it is built in the
        /// constructor, opened in GenkaDataOpenProc and cleared when the form has closed.
        /// </summary>
        private DataManager genkaDataManager;
        /// <summary>
        /// Shows the HOJIN message codes, while the inherited MessageMan shows the M118 folder
        /// error.
        /// </summary>
        private MessageManager hojinMessageManager;
        /// <summary>
        /// The four wizard pages for steps 0 to 3; all share panelCenter, and only the one for the
        /// current step is visible.
        /// </summary>
        private UserControlGenkaImport1 userControlGenkaImport1;
        private UserControlGenkaImport2 userControlGenkaImport2;
        private UserControlGenkaImport3 userControlGenkaImport3;
        private UserControlGenkaImport4 userControlGenkaImport4;

        /// <summary>
        /// Current step, 0 to 3, changed only through PageNo so the visible page and buttons stay
        /// in step with it.
        /// </summary>
        private short _pageNo = 0;
        /// <summary>
        /// CurrentDirectory as it was before this form replaced it; FormClosed puts it back.
        /// </summary>
        private string currentDirectoryBack = "";

        /// <summary>
        /// Read by GenkaDataOpenProc, whose Beppyo16x checked flags decide which forms are
        /// generated and imported.
        /// </summary>
        private BeppyoSelectState beppyoSelectStateManager = new BeppyoSelectState();
        /// <summary>
        /// Set through FolderPath so that label1 always shows the same text.
        /// </summary>
        private string _folderPath = "";
        /// <summary>
        /// Source file used for the in-use check, the version messages, the progress text and the
        /// Open call.
        /// </summary>
        private string _filePath = "";
        /// <summary>
        /// Cleared before each import run and set when Execute returns false.
        /// </summary>
        private bool isImportError;	// インポート時にエラーが発生したか
        #endregion

        #region プロパティ
        /**********************
         * プロパティ
         * ********************/

        /// <summary>データマネージャへの参照</summary>
        public DataManager DataManager
        {
            get { return dataManager; }
            set { dataManager = value; }
        }

        /// <summary>減価償却データマネージャへの参照</summary>
        public DataManager GenkaDataManager
        {
            get { return genkaDataManager; }
            set { genkaDataManager = value; }
        }

        /// <summary>中身があるページ番号</summary>
        public short PageNo
        {
            get { return _pageNo; }
            // Values outside 0 to 3 are dropped without a refresh; for example Next on step 3
            // computes 4 and Back on step 0 computes -1, and both leave the page unchanged.
            set
            {
                if (value >= 0 && value <= 3)
                {
                    // Even assigning the current value re-runs SetPageControl, which calls Init on
                    // that page again.
                    _pageNo = value;
                    //ページの更新
                    SetPageControl(value);
                }
            }
        }

        /// <summary>連動するデータ一覧</summary>
        public BeppyoSelectState BeppyoSelectStateManager
        {
            get { return beppyoSelectStateManager; }
            set { beppyoSelectStateManager = value; }
        }

        /// <summary>作業フォルダパス</summary>
        public string FolderPath
        {
            get { return _folderPath; }
            set
            {
                _folderPath = value;
                // Keeps the folder label in step with the stored path.
                this.label1.Text = value;
            }
        }

        /// <summary>フルパス</summary>
        public string FilePath
        {
            get { return _filePath; }
            set { _filePath = value; }
        }

        /// <summary>
        /// Lets other code see whether the last import run failed.
        /// </summary>
        public bool IsImportError
        {
            get { return isImportError; }
            set { isImportError = value; }
        }
        #endregion

        #region コンストラクタ
        /**********************
         * コンストラクタ
         * ********************/
        public FormGenkaImport()
        {
            // Runs only InitializeComponent, leaving both managers and the four pages unset.
            InitializeComponent();
        }
        /// <summary>
        /// Takes the main data manager and two message managers, then builds everything the wizard
        /// needs before it is shown.
        /// </summary>
        public FormGenkaImport(DataManager dataManager_, MessageManager messageLambda_, MessageManager messageHojin_)
        {
            InitializeComponent();

            dataManager = dataManager_;
            MessageMan = messageLambda_;
            hojinMessageManager = messageHojin_;
            //減価償却はこのフォルダを開く
            genkaDataManager = new DataManager();
            genkaDataManager.StorageForLoad = new LambdaStorage();
            genkaDataManager.LoadDBType = DBType.SqlCe40;
            genkaDataManager.SaveDBType = DBType.SqlCe40;
            genkaDataManager.Ban = "六";
            genkaDataManager.Version = "1.0";
            genkaDataManager.DataSet = new GenkaData24.DB();
            genkaDataManager.InvokeEvent = false;
            // Borrows the shared CurrentDirectory setting for the depreciation folder while the
            // form is open; FormClosed saves whatever it has become and restores this saved value.
            currentDirectoryBack = ConfigManager.GetInstance().Setting.CurrentDirectory;
            ConfigManager.GetInstance().Setting.CurrentDirectory = ConfigManager.GetInstance().Setting.HojinSetting.GenkaDataCurrentDirectory;

            //ユーザコントロールの作成
            userControlGenkaImport1 = new UserControlGenkaImport1(this);
            userControlGenkaImport1.Dock = DockStyle.Fill;
            userControlGenkaImport1.Parent = panelCenter;
            userControlGenkaImport1.userControlDataList1.DoubleClickDataSelected += userControlDataList1_DoubleClickDataSelected;
            userControlGenkaImport1.RootDirectoryReset += RootDirectoryResetProc;
            userControlGenkaImport2 = new UserControlGenkaImport2(this);
            userControlGenkaImport2.Dock = DockStyle.Fill;
            userControlGenkaImport2.Parent = panelCenter;
            userControlGenkaImport3 = new UserControlGenkaImport3(this);
            userControlGenkaImport3.Dock = DockStyle.Fill;
            userControlGenkaImport3.Parent = panelCenter;
            userControlGenkaImport4 = new UserControlGenkaImport4(this);
            userControlGenkaImport4.Dock = DockStyle.Fill;
            userControlGenkaImport4.Parent = panelCenter;
            // 作業フォルダを既定に戻す処理が１ページ目を使うので、ページを作った後で設定を整える
            InitH16Setting();
            //ツールチップの設定
            SetTooltip(buttonCancel, "画面を閉じます", "キャンセル");
            // Tooltips for the four buttons, switched on or off by the global tooltip setting,
            // which also reaches the list on page 0.
            SetTooltip(buttonNext, "次のステップへ進みます", "次へ");
            SetTooltip(buttonBack, "１つ前のステップに戻ります", "戻る");
            SetTooltip(buttonHelp, "ヘルプを表示します", "ヘルプ");
            SetTooltipEnable(ConfigManager.GetInstance().Setting.IsTooltipShow);
            userControlGenkaImport1.userControlDataList1.ToolTipVisible = ConfigManager.GetInstance().Setting.IsTooltipShow;
            //------
            FolderPath = ConfigManager.GetInstance().Setting.HojinSetting.GenkaDataDirectory;
            // Setting Checked to a new value raises CheckedChanged, which passes the filter to
            // page 0 and writes it back to the configuration.
            checkBox1.Checked = ConfigManager.GetInstance().Setting.HojinSetting.IsMatchData;
            label2.Text = "読込対象連動バージョン :  ";
            // Shows one version when the readable minimum and maximum print the same, otherwise a
            // range; a minimum of 1.0 and maximum of 1.2 would show "1.0 - 1.2" after the label
            // text.
            if (GenkaUtility.ReadableVersionMin.ToString() == GenkaUtility.ReadableVersionMax.ToString())
            {
                label2.Text += GenkaUtility.ReadableVersionMin.ToString();
            }
            else
            {
                label2.Text += GenkaUtility.ReadableVersionMin.ToString() + " - " + GenkaUtility.ReadableVersionMax.ToString();
            }
            // An empty path, or a FolderCheck result carrying any of the listed flags, makes the
            // wizard fall back to the default work folder.
            FileSystemError ret = FSManager.FolderCheck(FolderPath);
            if (String.IsNullOrEmpty(FolderPath) || (ret & (FileSystemError.None | FileSystemError.Invalid | FileSystemError.NotFound | FileSystemError.Max)) != 0)
            {
                RootDirectoryResetProc();
            }

        }
        /// <summary>
        /// 移行補助資料の決定ボタン対応 [BugID:13985] add by 2012.10.10
        /// </summary>
        private void userControlDataList1_DoubleClickDataSelected(object sender)
        {
            // A double-click on the data list runs the same step-0 checks and page advance as the
            // Next button, and any exception is discarded.
            try
            {
                this.buttonNext_Click(this, new EventArgs());
            }
            catch
            {
                // 握りつぶし
            }
            finally
            {
            }
        }

        protected override void BeforeLoadFormSetting()
        {
            base.BeforeLoadFormSetting();
            // Applies a minimum size of 780 by 580 before the form size is adjusted.
            Utility.FormMinimumSizeChange(this, new Size(780, 580));
            Utility.FormSizeChange(this);
        }

        #endregion

        #region	イベント
        /**********************
         * イベント
         * ********************/
        private void FormGenkaImport_Load(object sender, EventArgs e)
        {
            try
            {
                // The first page is shown here, when the form loads, not in the constructor;
                // assigning 0 runs SetPageControl(0).
                PageNo = 0;
            }
            catch
            {
            }
            finally
            {
            }
        }
        #endregion

        #region メソッド
        /**********************
         * メソッド
         * ********************/

        /// <summary>
        /// ページ移動ボタンの制御
        /// </summary>
        /// <param name="pageNo_"></param>
        private void SetPageControl(short pageNo_)
        {
            // Everything is hidden first, so each case only has to reveal what its step needs.
            userControlGenkaImport1.Visible = userControlGenkaImport2.Visible = userControlGenkaImport3.Visible = userControlGenkaImport4.Visible = false;
            panel2.Visible = false;
            checkBox1.Visible = false;
            buttonNext.Visible = false;  //次のページへ
            buttonBack.Visible = false; //前のページへ
            label2.Visible = false;
            // Highlights the step label in the header that matches the page.
            this.StepLabelColorSet(pageNo_);
            switch (pageNo_)
            {
                // The folder panel, the match filter checkbox and the version label are used only
                // on step 0.
                case 0:
                    this.ultraLabelMessage.Text = "　連動データの指定";
                    panel2.Visible = true;
                    checkBox1.Visible = true;
                    buttonNext.Visible = true;
                    this.buttonNext.Enabled = true;  //次のページへ
                    label2.Visible = true;
                    userControlGenkaImport1.Visible = true;
                    // Init runs on every entry, so returning with Back re-initialises the page.
                    userControlGenkaImport1.Init();
                    userControlGenkaImport1.Focus();
                    break;

                // Next's text and tooltip are set back to plain Next here because step 2 changes
                // them to Execute, and Back from step 2 lands on this step.
                case 1:
                    this.ultraLabelMessage.Text = "　連動する帳票の指定";
                    buttonNext.Visible = true;
                    buttonBack.Visible = true;
                    UltraToolTipInfo ulti = this.ultraToolTipManagerBase.GetUltraToolTip(this.buttonNext);
                    this.buttonNext.Text = "次へ(&N)";
                    ulti.ToolTipTitle = "次へ";
                    ulti.ToolTipText = "次のステップへ進みます";
                    this.buttonNext.Enabled = true;  //次のページへ
                    userControlGenkaImport2.Visible = true;
                    userControlGenkaImport2.Init();
                    userControlGenkaImport2.Focus();
                    break;
                // On this step Next starts the import, so its text and tooltip change to Execute.
                case 2:
                    this.ultraLabelMessage.Text = "　連動方法の設定";
                    buttonNext.Visible = true;
                    buttonBack.Visible = true;
                    UltraToolTipInfo ulti2 = this.ultraToolTipManagerBase.GetUltraToolTip(this.buttonNext);
                    this.buttonNext.Text = "実行(&N)";
                    this.buttonNext.Enabled = true;  //次のページへ
                    ulti2.ToolTipTitle = "実行";
                    ulti2.ToolTipText = "実行します";
                    userControlGenkaImport3.Visible = true;
                    userControlGenkaImport3.Init();
                    userControlGenkaImport3.Focus();
                    break;
                // Next and Back stay hidden on the last step, so Cancel, relabelled to Exit,
                // Escape or closing the window are the only ways out.
                case 3:
                    this.ultraLabelMessage.Text = "　完了しました";
                    UltraToolTipInfo ulti3 = this.ultraToolTipManagerBase.GetUltraToolTip(this.buttonCancel);
                    this.buttonCancel.Text = "終了(&X)";
                    ulti3.ToolTipTitle = "終了";
                    ulti3.ToolTipText = "終了します";
                    userControlGenkaImport4.Visible = true;
                    userControlGenkaImport4.Init();
                    userControlGenkaImport4.Focus();
                    break;
            }
        }
        /// <summary>
        /// ステップの色設定
        /// </summary>
        /// <param name="pageNo_"></param>
        private void StepLabelColorSet(int pageNo_)
        {
            // Turns all four step labels grey and not bold, then colours and bolds the one for the
            // page; a value outside 0 to 3 leaves all four grey.
            try
            {
                Color offBackColor = Color.DimGray;
                Color offBackColor2 = Color.Silver;
                DefaultableBoolean offBold = DefaultableBoolean.False;
                Color onBackColor = Color.RoyalBlue;
                Color onBackColor2 = Color.MidnightBlue;
                DefaultableBoolean onBold = DefaultableBoolean.True;

                this.ultraLabel1.Appearance.BackColor = offBackColor;
                this.ultraLabel1.Appearance.BackColor2 = offBackColor2;
                this.ultraLabel1.Appearance.FontData.Bold = offBold;

                this.ultraLabel2.Appearance.BackColor = offBackColor;
                this.ultraLabel2.Appearance.BackColor2 = offBackColor2;
                this.ultraLabel2.Appearance.FontData.Bold = offBold;

                this.ultraLabel3.Appearance.BackColor = offBackColor;
                this.ultraLabel3.Appearance.BackColor2 = offBackColor2;
                this.ultraLabel3.Appearance.FontData.Bold = offBold;

                this.ultraLabel4.Appearance.BackColor = offBackColor;
                this.ultraLabel4.Appearance.BackColor2 = offBackColor2;
                this.ultraLabel4.Appearance.FontData.Bold = offBold;

                // The page number is matched as text, so 0 becomes "0".
                switch (pageNo_.ToString())
                {
                    case "0":
                        this.ultraLabel1.Appearance.BackColor = onBackColor;
                        this.ultraLabel1.Appearance.BackColor2 = onBackColor2;
                        this.ultraLabel1.Appearance.FontData.Bold = onBold;
                        break;
                    case "1":
                        this.ultraLabel2.Appearance.BackColor = onBackColor;
                        this.ultraLabel2.Appearance.BackColor2 = onBackColor2;
                        this.ultraLabel2.Appearance.FontData.Bold = onBold;
                        break;
                    case "2":
                        this.ultraLabel3.Appearance.BackColor = onBackColor;
                        this.ultraLabel3.Appearance.BackColor2 = onBackColor2;
                        this.ultraLabel3.Appearance.FontData.Bold = onBold;
                        break;
                    case "3":
                        this.ultraLabel4.Appearance.BackColor = onBackColor;
                        this.ultraLabel4.Appearance.BackColor2 = onBackColor2;
                        this.ultraLabel4.Appearance.FontData.Bold = onBold;
                        break;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 次へボタン制御
        /// </summary>
        /// <param name="enabled_"></param>
        public void NextButtonEnabled(bool enabled_)
        {
            // Public so other code can enable or disable Next; exceptions are discarded.
            try
            {
                this.buttonNext.Enabled = enabled_;
            }
            catch
            {
            }
            finally
            {
            }
        }

        /// <summary>
        /// 次へボタン押下イベント
        /// </summary>
        private void buttonNext_Click(object sender, EventArgs e)
        {
            // Set when a step fails or is declined, which stops the page advance at the end.
            bool errorFlag = false;
            try
            {
                switch (PageNo.ToString())
                {
                    // Step 0 needs a valid selection, a file not in use and a version inside the
                    // readable range.
                    case "0":
                        //ファイル選択画面でエラーがあるか
                        if (!userControlGenkaImport1.SetSelectFilePath())
                        {
                            // SetSelectFilePath returning false means no usable file is selected;
                            // the wizard stays on step 0.
                            hojinMessageManager.MessageShow("HOJIN050");
                            errorFlag = true;
                            break;
                        }

                        //選択しているファイルを使用中か
                        if (Utility.IsInUseFile(_filePath))
                        {
                            // 詳細メッセージが出ないため、出るように設定
                            bool tempShowStatus = this.hojinMessageManager.IsDetailMessageDisp;
                            // The earlier detail-display setting is put back right after the
                            // message, so other messages keep it.
                            this.hojinMessageManager.IsDetailMessageDisp = true;
                            //連動元データを使用中です。\r\n対象のソフトを終了してから再度実行してください。
                            hojinMessageManager.MessageShow("HOJIN064", System.IO.Path.GetFileName(_filePath));
                            this.hojinMessageManager.IsDetailMessageDisp = tempShowStatus;
                            this.Close();
                        }

                        //下限バージョンチェック
                        if (!GenkaUtility.IsReadable(this.userControlGenkaImport1.GetRendoVersion()))
                        {
                            // 詳細メッセージが出ないため、出るように設定
                            bool tempShowStatus = this.hojinMessageManager.IsDetailMessageDisp;
                            // When IsReadable fails, IsReadableMin decides the message: true picks
                            // HOJIN065 for a file too new, false picks HOJIN066 for a file too
                            // old.
                            this.hojinMessageManager.IsDetailMessageDisp = true;
                            if (GenkaUtility.IsReadableMin(this.userControlGenkaImport1.GetRendoVersion()))
                            {
                                //連動対象ファイルのバージョンは上限バージョンより新しいので、連動出来ません。\r\n\r\n連動対象ファイル：xxxxxxxx
                                hojinMessageManager.MessageShow("HOJIN065", System.IO.Path.GetFileName(_filePath));
                            }
                            else
                            {
                                //連動対象ファイルのバージョンは下限バージョンより古いので、連動出来ません。\r\n\r\n連動対象ファイル：xxxxxxxx
                                hojinMessageManager.MessageShow("HOJIN066", System.IO.Path.GetFileName(_filePath));
                            }
                            this.hojinMessageManager.IsDetailMessageDisp = tempShowStatus;
                            this.Close();
                        }
                        break;

                    // Step 1 has no check here and simply advances.
                    case "1":
                        break;

                    // Saves the settings from step 2 before asking, so they are kept even if the
                    // user declines; any answer other than HOJINOK keeps the wizard on step 2.
                    case "2":
                        userControlGenkaImport3.SetConfig();
                        //ファイル書換えてもよいですか？
                        if (hojinMessageManager.MessageShow("HOJIN049") != "HOJINOK")
                        {
                            errorFlag = true;
                            break;
                        }
                        // Cleared before the run so the flag reflects only this run.
                        this.isImportError = false;
                        //連動実行
                        if (this.Execute() == false)
                        {
                            this.isImportError = true;
                        }
                        break;

                    // Next is hidden on step 3; if reached, the advance to 4 is dropped by PageNo.
                    case "3":
                        break;
                }
                if (!errorFlag)
                {
                    // Any exception in the steps above is swallowed before this point, so the page
                    // stays where it was.
                    PageNo = (short)(PageNo + 1);
                }
            }
            catch
            {
            }
            finally
            {
            }
        }
        /// <summary>
        /// 戻るボタン押下イベント
        /// </summary>
        private void buttonBack_Click(object sender, EventArgs e)
        {
            try
            {
                // Leaving step 2 saves its settings first so they are kept when the user returns
                // to it.
                switch (PageNo.ToString())
                {
                    case "2":
                        userControlGenkaImport3.SetConfig();
                        break;
                }
                PageNo = (short)(PageNo - 1);
            }
            catch
            {
            }
            finally
            {
            }
        }
        /// <summary>
        /// キャンセルボタン押下イベント
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            //終了画面でのキャンセル
            Close();
        }
        /// <summary>
        /// 本画面を閉じた時
        /// </summary>
        private void FormGenkaImport_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing on step 2 also saves that page's settings, then the CurrentDirectory used
            // while open is stored as the depreciation directory and the borrowed value restored.
            try
            {
                switch (PageNo.ToString())
                {
                    case "2":
                        userControlGenkaImport3.SetConfig();
                        break;
                }
                ConfigManager.GetInstance().Setting.HojinSetting.GenkaDataCurrentDirectory = ConfigManager.GetInstance().Setting.CurrentDirectory;
                ConfigManager.GetInstance().Setting.CurrentDirectory = currentDirectoryBack;
            }
            catch
            {
            }
            finally
            {
                // Runs even if the settings steps fail, so the source data is released whenever
                // the form closes.
                genkaDataManager.Clear();
            }
        }
        /// <summary>
        /// 本画面を閉じる時
        /// </summary>
        private void FormGenkaImport_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves the page-0 list column layout before the form closes.
            userControlGenkaImport1.SaveColumnSetting();
        }

        /// <summary>
        /// ヘルプボタン押下イベント
        /// </summary>
        private void buttonHelp_Click(object sender, EventArgs e)
        {
            // Steps 0 to 2 each open their own help entry, and step 3 or any other value uses the
            // last one.
            switch (PageNo.ToString())
            {
                case "0":
                    ShowHelp.ShowPDFHelp(96);
                    break;
                case "1":
                    ShowHelp.ShowPDFHelp(97);
                    break;
                case "2":
                    ShowHelp.ShowPDFHelp(98);
                    break;
                default:
                    ShowHelp.ShowPDFHelp(99);
                    break;
			}
		}
        /// <summary>
        /// 事業年度・申告区分一致チェックボックスのチェック変更時
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Applies the filter to the page-0 list and stores it so the next session starts
                // the same way.
                userControlGenkaImport1.IsKessanFilter = checkBox1.Checked;
                ConfigManager.GetInstance().Setting.HojinSetting.IsMatchData = checkBox1.Checked;
            }
            catch
            {
            }
            finally
            {
            }
        }

        /// <summary>
        /// フォルダ参照
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog opens at the folder currently shown.
                this.folderBrowserDialog1.SelectedPath = FolderPath;
                if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        string f = this.folderBrowserDialog1.SelectedPath;
                        FileSystemError fsError = FSManager.FolderCheck(f);
                        // A folder for which FolderCheck reports any of the listed flags is
                        // refused with M118, and the old folder stays.
                        if ((fsError & (FileSystemError.None | FileSystemError.NotFound | FileSystemError.Max)) != 0)
                        {	// 存在しないフォルダか
                            this.MessageMan.MessageShow("M118");
                            return;
                        }
                        else if (f.Length > 180)
                        {										// 180文字オーバー
                            // Paths longer than 180 characters are also refused; 180 characters
                            // pass and 181 do not.
                            this.MessageMan.MessageShow("M118");
                            return;
                        }

                        // Only an accepted folder reaches this point; it updates the label, page
                        // 0's work directory and the saved setting together.
                        FolderPath = f;

                        // ユーザコントロールのファイルパス設定 [ID:21059]
                        this.userControlGenkaImport1.WorkDirectory = this.FolderPath;
                        //入力時設定保存
                        ConfigManager.GetInstance().Setting.HojinSetting.GenkaDataDirectory = FolderPath;
                    }
                    catch (Exception exp)
                    {
                        // Any exception during the check is reported with the same M118 message.
                        this.MessageMan.MessageShow("M118");
                        return;
                    }
                }
            }
            catch
            {
            }
            finally
            {
            }
        }

        /// <summary>
        /// フォルダ再設定
        /// </summary>
        private string RootDirectoryResetProc()
        {
            // Chooses a folder in three tries: the common work directory stored for KobetuHojin
            // and "六", then this program's WorkDirectory, then WorkDirectoryReset; a try is used
            // when the one before it fails FolderCheck.
            string beforeFolderPath = ConfigManager.GetInstance().Setting.WorkDirectory;
            string folderPath = "";
            try
            {
                //作業フォルダ
                folderPath = FendevioCommonConfigManager.GetInstance().Setting[ProductType.KobetuHojin, "六"].WorkDirectory;
                FileSystemError ret = FSManager.FolderCheck(folderPath);
                if (System.String.IsNullOrEmpty(folderPath) || (ret & (FileSystemError.None | FileSystemError.Invalid | FileSystemError.NotFound | FileSystemError.Max)) != 0)
                {
                    folderPath = ConfigManager.GetInstance().Setting.WorkDirectory;
                    ret = FSManager.FolderCheck(folderPath);
                    // Unlike the first check, an empty path is not tested here, only the
                    // FolderCheck flags.
                    if ((ret & (FileSystemError.None | FileSystemError.Invalid | FileSystemError.NotFound | FileSystemError.Max)) != 0)
                    {
                        folderPath = ConfigManager.GetInstance().Setting.WorkDirectoryReset();
                    }
                }
                // Updates the label, page 0's work directory and the saved depreciation folder
                // with the chosen path.
                FolderPath = folderPath;
                // ユーザコントロールのファイルパス設定 [ID:21059]
                this.userControlGenkaImport1.WorkDirectory = this.FolderPath;

                //入力時設定保存
                ConfigManager.GetInstance().Setting.HojinSetting.GenkaDataDirectory = folderPath;
            }
            finally
            {
                // Puts back the WorkDirectory read on entry, so the general setting ends as it
                // started even if a fallback call changed it; exceptions still reach the caller
                // afterwards.
                ConfigManager.GetInstance().Setting.WorkDirectory = beforeFolderPath;
            }
            return folderPath;
        }
        #endregion

        #region private メソッド
        /// <summary>
        /// H16設定イニシャライズ
        /// </summary>
        private void InitH16Setting()
        {
            try
            {
                // A missing depreciation folder makes the wizard fall back to the default work
                // folder.
                if (!System.IO.Directory.Exists(ConfigManager.GetInstance().Setting.HojinSetting.GenkaDataDirectory))
                {
                    //作成できなければ、デフォルトに切り替える。
                    RootDirectoryResetProc();
                }

                // Defaults are written only when no settings exist yet, so saved settings are
                // never overwritten; H16060 gets no IsSeveralPrint value, H16070 only SyuruiPrint,
                // and H16080 nothing.
                if (ConfigManager.GetInstance().Setting.HojinSetting.H16Setting.Settings.Count == 0)
                {
                    H16SettingItem item = ConfigManager.GetInstance().Setting.HojinSetting.H16Setting["H16010"];
                    item.PrintPattern = H16SettingItem.PrintPatternType.Yoko;
                    item.IsSeveralPrint = false;
                    item.IsNotPrintJyokyaku = false;
                    item.SumPrint = H16SettingItem.SumPrintType.Print;

                    item = ConfigManager.GetInstance().Setting.HojinSetting.H16Setting["H16020"];
                    item.PrintPattern = H16SettingItem.PrintPatternType.Yoko;
                    item.IsSeveralPrint = false;
                    item.IsNotPrintJyokyaku = false;
                    item.SumPrint = H16SettingItem.SumPrintType.Print;

                    item = ConfigManager.GetInstance().Setting.HojinSetting.H16Setting["H16040"];
                    item.PrintPattern = H16SettingItem.PrintPatternType.Yoko;
                    item.IsSeveralPrint = false;
                    item.IsNotPrintJyokyaku = false;
                    item.SumPrint = H16SettingItem.SumPrintType.Print;

                    item = ConfigManager.GetInstance().Setting.HojinSetting.H16Setting["H16060"];
                    item.PrintPattern = H16SettingItem.PrintPatternType.Yoko;
                    item.IsNotPrintJyokyaku = false;
                    item.SumPrint = H16SettingItem.SumPrintType.Print;

                    item = ConfigManager.GetInstance().Setting.HojinSetting.H16Setting["H16070"];
                    item.SyuruiPrint= H16SettingItem.SyuruiPrintType.All;
                }
            }
            catch
            {
            }
        }
        #endregion

		#region ファイル設定/実行

		/// <summary>
		/// 減価償却データを連動する
		/// </summary>
		public bool Execute()
		{
			// Returns true only when the dialog finished without cancel or error; errors are shown
			// as HOJIN051 with details, and other exception types are wrapped in LambdaException
			// first.
			bool ret = false;
			try
			{
				if (this.GenkaDataOpenProc() == false)
				{
					// A cancelled dialog returns here, before dataManager is marked modified.
					return ret;
				}
				ret = true;
			}
			catch (Hand.Fendevio.FendevioCommon2.LambdaException lex)
			{
				ret = false;
                this.hojinMessageManager.MessageShow("HOJIN051", lex.GetExceptionDetailString());
			}
			catch (Exception ex)
			{
				ret = false;
                Hand.Fendevio.FendevioCommon2.LambdaException lex = new Hand.Fendevio.FendevioCommon2.LambdaException("", ex);
                this.hojinMessageManager.MessageShow("HOJIN051", lex.GetExceptionDetailString());
			}
            // Reached after success or a caught error, so the main data counts as changed even
            // when an import stopped part way.
            this.dataManager.Modified = true;
			return ret;
		}

		/// <summary>
		/// 減価償却データを開く
		/// </summary>
		/// <remarks>Open+VisibleでShowDialogの処理と同じ</remarks>
		private bool GenkaDataOpenProc()
		{
			// The import runs inside the progress dialog; the worker records its outcome in the
			// dialog, and the result is read back after ShowDialog.
			try
			{
				using (DialogProgress1 _dialog = new DialogProgress1())
				{
					_dialog.Text = "減価償却データをインポートしています";
					_dialog.AutoProgress = 100;
					_dialog.SetNextStopPosition(80);
					// The worker never lets an exception escape: failures are stored in
					// Threadexception with an OK result, and thread aborts give Cancel.
					_dialog.Worker = (param0) =>
					{
                        try
						{
							string s = "データインポート中・・・" + Environment.NewLine + "　ファイル名：" + Path.GetFileName(FilePath);
							_dialog.SetFileName(s);
							_dialog.SetCopySize("");

							// The source manager is made writable for the generation and imports,
							// and its earlier read-only flag is put back at the end of the
							// successful path.
							bool oldReadOnly = genkaDataManager.IsReadOnly;

							genkaDataManager.Open(FilePath, false);
							genkaDataManager.IsReadOnly = false;

							ConfigManager cm = ConfigManager.GetInstance();
							// First pass: GetData builds the data of every checked form in the
							// source manager from its print setting; 16(6) is built twice, once
							// per type, from one setting.
							if (this.beppyoSelectStateManager.Beppyo161Checked == true)
							{
								Make_H16010.GetData(this.genkaDataManager, cm.Setting.HojinSetting.H16Setting["H16010"], H16TYPE.H16010);
							}
							if (this.beppyoSelectStateManager.Beppyo162Checked == true)
							{
								Make_H16010.GetData(this.genkaDataManager, cm.Setting.HojinSetting.H16Setting["H16020"], H16TYPE.H16020);
							}
							if (this.beppyoSelectStateManager.Beppyo164Checked == true)
							{
								Make_H16010.GetData(this.genkaDataManager, cm.Setting.HojinSetting.H16Setting["H16040"], H16TYPE.H16040);
							}
							if (this.beppyoSelectStateManager.Beppyo166Checked == true)
							{
								Make_H16010.GetData(this.genkaDataManager, cm.Setting.HojinSetting.H16Setting["H16060"], H16TYPE.H16060_1);
								Make_H16010.GetData(this.genkaDataManager, cm.Setting.HojinSetting.H16Setting["H16060"], H16TYPE.H16060_2);
							}
							if (this.beppyoSelectStateManager.Beppyo167Checked == true)
							{
								Make_H16010.GetData(this.genkaDataManager, cm.Setting.HojinSetting.H16Setting["H16070"], H16TYPE.H16070);
							}
							if (this.beppyoSelectStateManager.Beppyo168Checked == true)
							{
								Make_H16010.GetData(this.genkaDataManager, cm.Setting.HojinSetting.H16Setting["H16080"], H16TYPE.H16080);
							}
							//設定された帳票のデータを連動
							if (this.beppyoSelectStateManager.Beppyo161Checked == true)
							{
								this.H16010ImportProc();
							}
							if (this.beppyoSelectStateManager.Beppyo162Checked == true)
							{
								this.H16020ImportProc();
							}
							if (this.beppyoSelectStateManager.Beppyo164Checked == true)
							{
								this.H16040ImportProc();
							}
							if (this.beppyoSelectStateManager.Beppyo166Checked == true)
							{
								this.H16060ImportProc();
							}
							if (this.beppyoSelectStateManager.Beppyo167Checked == true)
							{
								this.H16070ImportProc();
							}
							if (this.beppyoSelectStateManager.Beppyo168Checked == true)
							{
								this.H16080ImportProc();
							}

							genkaDataManager.IsReadOnly = oldReadOnly;
							_dialog.SetPosition(100);
							_dialog.DialogResult = DialogResult.OK;
						}
						catch (LambdaException lex)
						{
							// An abort wrapped in LambdaException counts as a cancel, not an
							// error.
							if (lex.InnerException is ThreadAbortException)
							{
								_dialog.DialogResult = DialogResult.Cancel;
							}
							else
							{
								_dialog.Threadexception = lex;
								_dialog.DialogResult = DialogResult.OK;
							}
						}
						catch (ThreadAbortException ae)
						{
							_dialog.DialogResult = DialogResult.Cancel;
						}
						catch (Exception ex)
						{
							// Other exceptions are wrapped so the caller gets a LambdaException
							// with details.
							LambdaException lex = new LambdaException("", ex);
							_dialog.Threadexception = lex;
							_dialog.DialogResult = DialogResult.OK;
						}
					};
					// Cancel means nothing more is done and false is returned; otherwise any error
					// recorded by the worker is thrown to Execute.
					if (_dialog.ShowDialog() == DialogResult.Cancel)
					{
						return false;
					}
					if (_dialog.Threadexception != null)
					{
						throw _dialog.Threadexception;
					}
				}
				return true;
			}
			catch (Exception ex)
			{
				// Rethrows unchanged, keeping the original stack.
				throw;
			}
		}

		/// <summary>
		/// 別表16(1)の連動データを連動する
		/// </summary>
		private void H16010ImportProc()
		{
			// Replaces all 16(1) data in dataManager: the form's data is deleted, header and
			// summary cells are copied, the detail rows are rebuilt from the source in VIEWIDX
			// order, and blank rows are added.
			try
			{
				string id = "H16010";
				// The column loop runs from C1 to C70.
				int maxColumnSeq = 71;	// 通常のMax_ColumnSeq + 1

				List<string> formIdList = new List<string>();
				formIdList.Add(id);
				this.dataManager.DeleteFormIdDatas(formIdList);

				// Both cells are set to "1" whatever the source holds.
				this.dataManager[id + "_T_3_1_1"].SS = "1";
				this.dataManager[id + "_T_3_1_2"].SS = "1";

				// Header cells 3, 4, 5, 7, 8 and 9 are copied and marked Import; cell 6 is left
				// alone.
				this.dataManager[id + "_T_1_1_3"].SS = this.genkaDataManager[id + "_T_1_1_3"].S;
				this.dataManager[id + "_T_1_1_3"].A = FieldAttribute.Import;
				this.dataManager[id + "_T_1_1_4"].SS = this.genkaDataManager[id + "_T_1_1_4"].S;
				this.dataManager[id + "_T_1_1_4"].A = FieldAttribute.Import;
				this.dataManager[id + "_T_1_1_5"].SS = this.genkaDataManager[id + "_T_1_1_5"].S;
				this.dataManager[id + "_T_1_1_5"].A = FieldAttribute.Import;
				this.dataManager[id + "_T_1_1_7"].SS = this.genkaDataManager[id + "_T_1_1_7"].S;
				this.dataManager[id + "_T_1_1_7"].A = FieldAttribute.Import;
				this.dataManager[id + "_T_1_1_8"].SS = this.genkaDataManager[id + "_T_1_1_8"].S;
				this.dataManager[id + "_T_1_1_8"].A = FieldAttribute.Import;
				this.dataManager[id + "_T_1_1_9"].SS = this.genkaDataManager[id + "_T_1_1_9"].S;
				this.dataManager[id + "_T_1_1_9"].A = FieldAttribute.Import;
				// Summary cells 1 to 44 are copied and marked Import.
				for (int i = 1; i < 45; i++)
				{
					this.dataManager[id + "_T_2_1_" + i.ToString()].SS = this.genkaDataManager[id + "_T_2_1_" + i.ToString()].S;
					this.dataManager[id + "_T_2_1_" + i.ToString()].A = FieldAttribute.Import;
				}

				DataTable sdt = this.dataManager.T.Tables[id + "1"];
				// Select with an empty filter returns every row, sorted by VIEWIDX; the copies are
				// renumbered from 1, so source indexes 2, 5 and 9 become 1, 2 and 3.
				DataRow[] rc = this.genkaDataManager.T.Tables[id + "1"].Select("", "VIEWIDX");
				for (int r = 0; r < rc.Length; r++)
				{
					DataRow dr = sdt.NewRow();
					dr["VIEWIDX"] = (r + 1);
					for (int i = 1; i < maxColumnSeq; i++)
					{
						try
						{
							dr.BeginEdit();
							switch (i.ToString())
							{
								// The two text columns are passed through ConvertMultiLineData
								// before storing.
								case "2":
								case "3":
									dr["C" + i.ToString()] = Utility.ConvertMultiLineData(rc[r]["C" + i.ToString()].ToString(), 2, 14);
									dr["A_C" + i.ToString()] = FieldAttribute.Import;
									break;
								// C50 keeps only one of the three listed values; anything else is
								// stored as empty but still marked Import.
								case "50":
									dr["C50"] = "";
									dr["A_C50"] = FieldAttribute.Import;
									switch (rc[r]["C50"].ToString())
									{
										case "即時償却":
										case "特別償却":
										case "割増償却":
											dr["C50"] = rc[r]["C50"];
											break;
									}
									break;
								// Columns 4, 9, 18 and 70 are neither copied nor marked and keep
								// the table defaults.
								case "4":
								case "9":
								case "18":
								case "70":
									break;

								default:
									dr["C" + i.ToString()] = rc[r]["C" + i.ToString()];
									dr["A_C" + i.ToString()] = FieldAttribute.Import;
									break;
							}
						}
						catch (Exception e)
						{
							// A failed cell is skipped and the row continues, unless debug mode is
							// on, when the error propagates.
							if (ConfigManager.GetInstance().Setting.IsDebugMode)
							{
								throw;
							}
						}
						finally
						{
							dr.EndEdit();
						}
					}
					sdt.Rows.Add(dr);
				}

				//全部で10行になるように、明細行を足す。
				int count = (sdt.Rows.Count >= 10) ? 1 : 10 - sdt.Rows.Count;
				// Pads the table to 10 rows, or adds one blank row if it already has 10 or more; 3
				// imported rows get 7 blanks, 0 get 10, and 12 get 1, giving 13.
				for (int j = 0; j < count; j++)
				{
					DataRow dr = sdt.NewRow();
					// The new index follows the rows already added, so blanks continue the
					// sequence.
					dr["VIEWIDX"] = (sdt.Rows.Count + 1);
					for (int i = 1; i < maxColumnSeq; i++)
					{
						try
						{
							dr.BeginEdit();
							// Blank rows get only the Import attribute, on the same columns the
							// copy marks.
							if (i.ToString() != "4" &&
								i.ToString() != "9" &&
								i.ToString() != "18" &&
								i.ToString() != "70")
							{
								dr["A_C" + i.ToString()] = FieldAttribute.Import;
							}
						}
						catch (Exception e)
						{
							if (ConfigManager.GetInstance().Setting.IsDebugMode)
							{
								throw;
							}
						}
						finally
						{
							dr.EndEdit();
						}
					}
					sdt.Rows.Add(dr);
				}
			}
			catch
			{
				// Errors go up to the worker in GenkaDataOpenProc.
				throw;
			}
		}
		/// <summary>
		/// 別表16(2)の連動データを連動する
		/// </summary>
		private void H16020ImportProc()
		{
			// Same steps as 16(1), with 82 columns, summary cells 1 to 48 and C56 as the
			// restricted column.
			try
			{
				string id = "H16020";
				// The column loop runs from C1 to C82.
				int maxColumnSeq = 83;	// 通常のMax_ColumnSeq + 1

				List<string> formIdList = new List<string>();
				formIdList.Add(id);
				this.dataManager.DeleteFormIdDatas(formIdList);

				this.dataManager[id + "_T_3_1_1"].SS = "1";
				this.dataManager[id + "_T_3_1_2"].SS = "1";

				this.dataManager[id + "_T_1_1_3"].SS = this.genkaDataManager[id + "_T_1_1_3"].S;
				this.dataManager[id + "_T_1_1_3"].A = FieldAttribute.Import;
				this.dataManager[id + "_T_1_1_4"].SS = this.genkaDataManager[id + "_T_1_1_4"].S;
				this.dataManager[id + "_T_1_1_4"].A = FieldAttribute.Import;
				this.dataManager[id + "_T_1_1_5"].SS = this.genkaDataManager[id + "_T_1_1_5"].S;
				this.dataManager[id + "_T_1_1_5"].A = FieldAttribute.Import;
				this.dataManager[id + "_T_1_1_7"].SS = this.genkaDataManager[id + "_T_1_1_7"].S;
				this.dataManager[id + "_T_1_1_7"].A = FieldAttribute.Import;
				this.dataManager[id + "_T_1_1_8"].SS = this.genkaDataManager[id + "_T_1_1_8"].S;
				this.dataManager[id + "_T_1_1_8"].A = FieldAttribute.Import;
				this.dataManager[id + "_T_1_1_9"].SS = this.genkaDataManager[id + "_T_1_1_9"].S;
				this.dataManager[id + "_T_1_1_9"].A = FieldAttribute.Import;
				// Summary cells 1 to 48 are copied and marked Import.
				for (int i = 1; i < 49; i++)
				{
					this.dataManager[id + "_T_2_1_" + i.ToString()].SS = this.genkaDataManager[id + "_T_2_1_" + i.ToString()].S;
					this.dataManager[id + "_T_2_1_" + i.ToString()].A = FieldAttribute.Import;
				}

				DataTable sdt = this.dataManager.T.Tables[id + "1"];
				DataRow[] rc = this.genkaDataManager.T.Tables[id + "1"].Select("", "VIEWIDX");
				for (int r = 0; r < rc.Length; r++)
				{
					DataRow dr = sdt.NewRow();
					dr["VIEWIDX"] = (r + 1);
					for (int i = 1; i < maxColumnSeq; i++)
					{
						try
						{
							dr.BeginEdit();
							switch (i.ToString())
							{
								case "2":
								case "3":
									dr["C" + i.ToString()] = Utility.ConvertMultiLineData(rc[r]["C" + i.ToString()].ToString(), 2, 14);
									dr["A_C" + i.ToString()] = FieldAttribute.Import;
									break;
								// C56 keeps only one of the three listed values; anything else is
								// stored as empty.
								case "56":
									dr["C56"] = "";
									dr["A_C56"] = FieldAttribute.Import;
									switch (rc[r]["C56"].ToString())
									{
										case "即時償却":
										case "特別償却":
										case "割増償却":
											dr["C56"] = rc[r]["C56"];
											break;
									}
									break;
								// Columns 4, 9, 18 and 76 to 80 are neither copied nor marked.
								case "4":
								case "9":
								case "18":
								case "76":
								case "77":
								case "78":
								case "79":
								case "80":
									break;

								default:
									dr["C" + i.ToString()] = rc[r]["C" + i.ToString()];
									dr["A_C" + i.ToString()] = FieldAttribute.Import;
									break;
							}
						}
						catch (Exception e)
						{
							if (ConfigManager.GetInstance().Setting.IsDebugMode)
							{
								throw;
							}
						}
						finally
						{
							dr.EndEdit();
						}
					}
					sdt.Rows.Add(dr);
				}

				//全部で10行になるように、明細行を足す。
				int count = (sdt.Rows.Count >= 10) ? 1 : 10 - sdt.Rows.Count;
				// The same padding rule: 10 rows in total, or one extra blank once 10 are reached.
				for (int j = 0; j < count; j++)
				{
					DataRow dr = sdt.NewRow();
					dr["VIEWIDX"] = (sdt.Rows.Count + 1);
					for (int i = 1; i < maxColumnSeq; i++)
					{
						try
						{
							dr.BeginEdit();
							switch (i.ToString())
							{
								// Blank rows skip the same columns as the copy.
								case "4":
								case "9":
								case "18":
								case "76":
								case "77":
								case "78":
								case "79":
								case "80":
									break;

								default:
									dr["A_C" + i.ToString()] = FieldAttribute.Import;
									break;
							}
						}
						catch (Exception e)
						{
							if (ConfigManager.GetInstance().Setting.IsDebugMode)
							{
								throw;
							}
						}
						finally
						{
							dr.EndEdit();
						}
					}
					sdt.Rows.Add(dr);
				}
			}
			catch
			{
				throw;
			}
		}
		/// <summary>
		/// 別表16(4)の連動データを連動する
		/// </summary>
		private void H16040ImportProc()
		{
			// Same steps as 16(1), with 69 columns, different header cells and a different set of
			// skipped columns.
			try
			{
				string id = "H16040";
				// The column loop runs from C1 to C69.
				int maxColumnSeq = 70;	// 通常のMax_ColumnSeq + 1

				List<string> formIdList = new List<string>();
				formIdList.Add(id);
				this.dataManager.DeleteFormIdDatas(formIdList);

				this.dataManager[id + "_T_3_1_1"].SS = "1";
				this.dataManager[id + "_T_3_1_2"].SS = "1";

				// Header cells 2, 3, 4, 6, 7 and 8 are copied; cell 5 is left alone.
				this.dataManager[id + "_T_1_1_2"].SS = this.genkaDataManager[id + "_T_1_1_2"].S;
				this.dataManager[id + "_T_1_1_2"].A = FieldAttribute.Import;
				this.dataManager[id + "_T_1_1_3"].SS = this.genkaDataManager[id + "_T_1_1_3"].S;
				this.dataManager[id + "_T_1_1_3"].A = FieldAttribute.Import;
				this.dataManager[id + "_T_1_1_4"].SS = this.genkaDataManager[id + "_T_1_1_4"].S;
				this.dataManager[id + "_T_1_1_4"].A = FieldAttribute.Import;
				this.dataManager[id + "_T_1_1_6"].SS = this.genkaDataManager[id + "_T_1_1_6"].S;
				this.dataManager[id + "_T_1_1_6"].A = FieldAttribute.Import;
				this.dataManager[id + "_T_1_1_7"].SS = this.genkaDataManager[id + "_T_1_1_7"].S;
				this.dataManager[id + "_T_1_1_7"].A = FieldAttribute.Import;
				this.dataManager[id + "_T_1_1_8"].SS = this.genkaDataManager[id + "_T_1_1_8"].S;
				this.dataManager[id + "_T_1_1_8"].A = FieldAttribute.Import;
				// Summary cells 1 to 41 are copied and marked Import.
				for (int i = 1; i < 42; i++)
				{
					this.dataManager[id + "_T_2_1_" + i.ToString()].SS = this.genkaDataManager[id + "_T_2_1_" + i.ToString()].S;
					this.dataManager[id + "_T_2_1_" + i.ToString()].A = FieldAttribute.Import;
				}

				DataTable sdt = this.dataManager.T.Tables[id + "1"];
				DataRow[] rc = this.genkaDataManager.T.Tables[id + "1"].Select("", "VIEWIDX");
				for (int r = 0; r < rc.Length; r++)
				{
					DataRow dr = sdt.NewRow();
					dr["VIEWIDX"] = (r + 1);
					for (int i = 1; i < maxColumnSeq; i++)
					{
						try
						{
							dr.BeginEdit();
							switch (i.ToString())
							{
								case "2":
								case "3":
									dr["C" + i.ToString()] = Utility.ConvertMultiLineData(rc[r]["C" + i.ToString()].ToString(), 2, 14);
									dr["A_C" + i.ToString()] = FieldAttribute.Import;
									break;
								// C50 keeps only one of the three listed values; anything else is
								// stored as empty.
								case "50":
									dr["C50"] = "";
									dr["A_C50"] = FieldAttribute.Import;
									switch (rc[r]["C50"].ToString())
									{
										case "即時償却":
										case "特別償却":
										case "割増償却":
											dr["C50"] = rc[r]["C50"];
											break;
									}
									break;
								// Columns 4, 8, 17, 21 and 36 are neither copied nor marked.
								case "4":
								case "8":
								case "17":
								case "21":
								case "36":
									break;

								default:
									dr["C" + i.ToString()] = rc[r]["C" + i.ToString()];
									dr["A_C" + i.ToString()] = FieldAttribute.Import;
									break;
							}
						}
						catch (Exception e)
						{
							if (ConfigManager.GetInstance().Setting.IsDebugMode)
							{
								throw;
							}
						}
						finally
						{
							dr.EndEdit();
						}
					}
					sdt.Rows.Add(dr);
				}

				//全部で10行になるように、明細行を足す。
				int count = (sdt.Rows.Count >= 10) ? 1 : 10 - sdt.Rows.Count;
				// Padding follows the same 10-row rule.
				for (int j = 0; j < count; j++)
				{
					DataRow dr = sdt.NewRow();
					dr["VIEWIDX"] = (sdt.Rows.Count + 1);
					for (int i = 1; i < maxColumnSeq; i++)
					{
						try
						{
							dr.BeginEdit();
							switch (i.ToString())
							{
								case "4":
								case "8":
								case "17":
								case "21":
								case "36":
									break;

								default:
									dr["A_C" + i.ToString()] = FieldAttribute.Import;
									break;
							}
						}
						catch (Exception e)
						{
							if (ConfigManager.GetInstance().Setting.IsDebugMode)
							{
								throw;
							}
						}
						finally
						{
							dr.EndEdit();
						}
					}
					sdt.Rows.Add(dr);
				}
			}
			catch
			{
				throw;
			}
		}
		/// <summary>
		/// 別表16(6)の連動データを連動する
		/// </summary>
		private void H16060ImportProc()
		{
			// Copies 16(6), which has two detail tables; neither has a restricted or multi-line
			// column.
			try
			{
				string id = "H16060";
				// Table 1 covers C1 to C17 and table 2 C1 to C7.
				int maxColumn1Seq = 18;	// 通常のMax_ColumnSeq(table01) + 1
				int maxColumn2Seq = 8;	// 通常のMax_ColumnSeq(table02) + 1

				List<string> formIdList = new List<string>();
				formIdList.Add(id);
				this.dataManager.DeleteFormIdDatas(formIdList);

				this.dataManager[id + "_T_3_1_1"].SS = "1";
				this.dataManager[id + "_T_3_1_2"].SS = "1";

				// Header cells 1 to 9 and summary cells 1 to 5 are all copied and marked Import.
				for (int i = 1; i < 10; i++)
				{
					this.dataManager[id + "_T_1_1_" + i.ToString()].SS = this.genkaDataManager[id + "_T_1_1_" + i.ToString()].S;
					this.dataManager[id + "_T_1_1_" + i.ToString()].A = FieldAttribute.Import;
				}
				for (int i = 1; i < 6; i++)
				{
					this.dataManager[id + "_T_2_1_" + i.ToString()].SS = this.genkaDataManager[id + "_T_2_1_" + i.ToString()].S;
					this.dataManager[id + "_T_2_1_" + i.ToString()].A = FieldAttribute.Import;
				}

				//Table01
				DataTable sdt = this.dataManager.T.Tables[id + "1"];
				DataRow[] rc = this.genkaDataManager.T.Tables[id + "1"].Select("", "VIEWIDX");
				for (int r = 0; r < rc.Length; r++)
				{
					DataRow dr = sdt.NewRow();
					dr["VIEWIDX"] = (r + 1);
					for (int i = 1; i < maxColumn1Seq; i++)
					{
						try
						{
							dr.BeginEdit();
							switch (i.ToString())
							{
								// Column 16 of table 1 is neither copied nor marked.
								case "16":
									break;

								default:
									dr["C" + i.ToString()] = rc[r]["C" + i.ToString()];
									dr["A_C" + i.ToString()] = FieldAttribute.Import;
									break;
							}
						}
						catch (Exception e)
						{
							if (ConfigManager.GetInstance().Setting.IsDebugMode)
							{
								throw;
							}
						}
						finally
						{
							dr.EndEdit();
						}
					}
					sdt.Rows.Add(dr);
				}

				//全部で10行になるように、明細行を足す。
				{
					// Kept in its own block so the name count can be used again for table 2.
					int count = (sdt.Rows.Count >= 10) ? 1 : 10 - sdt.Rows.Count;
					for (int j = 0; j < count; j++)
					{
						DataRow dr = sdt.NewRow();
						dr["VIEWIDX"] = (sdt.Rows.Count + 1);
						for (int i = 1; i < maxColumn1Seq; i++)
						{
							try
							{
								dr.BeginEdit();
								switch (i.ToString())
								{
									case "16":
										break;

									default:
										dr["A_C" + i.ToString()] = FieldAttribute.Import;
										break;
								}
							}
							catch (Exception e)
							{
								if (ConfigManager.GetInstance().Setting.IsDebugMode)
								{
									throw;
								}
							}
							finally
							{
								dr.EndEdit();
							}
						}
						sdt.Rows.Add(dr);
					}
				}
				//Table02
				{
					// The same variables now point at the second table pair.
					sdt = this.dataManager.T.Tables[id + "2"];
					rc = this.genkaDataManager.T.Tables[id + "2"].Select("", "VIEWIDX");
					for (int r = 0; r < rc.Length; r++)
					{
						DataRow dr = sdt.NewRow();
						dr["VIEWIDX"] = (r + 1);
						for (int i = 1; i < maxColumn2Seq; i++)
						{
							try
							{
								dr.BeginEdit();
								// Every table-2 column is copied; a failed cell is skipped even in
								// debug mode, because this catch never rethrows.
								dr["C" + i.ToString()] = rc[r]["C" + i.ToString()];
								dr["A_C" + i.ToString()] = FieldAttribute.Import;
							}
							catch (Exception e)
							{
							}
							finally
							{
								dr.EndEdit();
							}
						}
						sdt.Rows.Add(dr);
					}
					//全部で10行になるように、明細行を足す。
					int count = (sdt.Rows.Count >= 10) ? 1 : 10 - sdt.Rows.Count;
					// Table 2 gets the same 10-row padding.
					for (int j = 0; j < count; j++)
					{
						DataRow dr = sdt.NewRow();
						dr["VIEWIDX"] = (sdt.Rows.Count + 1);
						for (int i = 1; i < maxColumn2Seq; i++)
						{
							try
							{
								dr.BeginEdit();
								dr["A_C" + i.ToString()] = FieldAttribute.Import;
							}
							catch (Exception e)
							{
							}
							finally
							{
								dr.EndEdit();
							}
						}
						sdt.Rows.Add(dr);
					}
				}

			}
			catch
			{
				throw;
			}
		}
		/// <summary>
		/// 別表16(7)の連動データを連動する
		/// </summary>
		private void H16070ImportProc()
		{
			// Copies 16(7) detail rows only; no header, summary or flag cells are written for this
			// form.
			try
			{
				string id = "H16070";
				// The column loop runs from C1 to C9.
				int maxColumnSeq = 10;  // 通常のMax_ColumnSeq + 1

				List<string> formIdList = new List<string>();
				formIdList.Add(id);
				this.dataManager.DeleteFormIdDatas(formIdList);

				DataTable sdt = this.dataManager.T.Tables[id + "1"];
				DataRow[] rc = this.genkaDataManager.T.Tables[id + "1"].Select("", "VIEWIDX");
				for (int r = 0; r < rc.Length; r++)
				{
					DataRow dr = sdt.NewRow();
					dr["VIEWIDX"] = (r + 1);
					for (int i = 1; i < maxColumnSeq; i++)
					{
						try
						{
							dr.BeginEdit();
							switch (i.ToString())
							{
								// Column 4 is neither copied nor marked.
								case "4":
									break;
								case "2":
								case "3":
									dr["C" + i.ToString()] = Utility.ConvertMultiLineData(rc[r]["C" + i.ToString()].ToString(), 2, 14);
									dr["A_C" + i.ToString()] = FieldAttribute.Import;
									break;
								// C9 gets no value and is marked Edit instead of Import.
								case "9":
									dr["A_C" + i.ToString()] = FieldAttribute.Edit;
									break;
								default:
									dr["C" + i.ToString()] = rc[r]["C" + i.ToString()];
									dr["A_C" + i.ToString()] = FieldAttribute.Import;
									break;
							}
						}
						catch (Exception e)
						{
							if (ConfigManager.GetInstance().Setting.IsDebugMode)
							{
								throw;
							}
						}
						finally
						{
							dr.EndEdit();
						}
					}
					sdt.Rows.Add(dr);
				}

				//全部で10行になるように、明細行を足す。
				int count = (sdt.Rows.Count >= 10) ? 1 : 10 - sdt.Rows.Count;
				for (int j = 0; j < count; j++)
				{
					DataRow dr = sdt.NewRow();
					dr["VIEWIDX"] = (sdt.Rows.Count + 1);
					for (int i = 1; i < maxColumnSeq; i++)
					{
						try
						{
							dr.BeginEdit();
							switch (i.ToString())
							{
								// Blank rows repeat the attribute pattern: C4 untouched, C9 Edit,
								// the rest Import.
								case "4":
									break;
								case "9":
									dr["A_C" + i.ToString()] = FieldAttribute.Edit;
									break;
								default:
									dr["A_C" + i.ToString()] = FieldAttribute.Import;
									break;
							}
						}
						catch (Exception e)
						{
							if (ConfigManager.GetInstance().Setting.IsDebugMode)
							{
								throw;
							}
						}
						finally
						{
							dr.EndEdit();
						}
					}
					sdt.Rows.Add(dr);
				}
			}
			catch
			{
				throw;
			}
		}
		/// <summary>
		/// 別表16(8)の連動データを連動する
		/// </summary>
		private void H16080ImportProc()
		{
			// Copies 16(8), which has no detail table; its values sit in named cells
			// id_T_1_row_col, with rows 1 to 5 as entries and row 6 as the total.
			string id = "H16080";
			List<string> formIdList = new List<string>();
			formIdList.Add(id);
			this.dataManager.DeleteFormIdDatas(formIdList);

			//明細格納セル名
			string cellName = "";
			//値設定
			for (int row = 1; row < 6; row++)
			{
				// Each cell gets an attribute by column; for example row 2, column 10 gives
				// "H16080_T_1_2_10", which is copied and marked UnEdit.
				for (int col = 1; col < 18; col++)
				{
					cellName = string.Format("{0}_T_1_{1}_{2}", id, row, col);
					switch (col.ToString())
					{
						// Columns 1 and 5 are not touched at all.
						case "1":
							// 連動しない
							continue;
						case "5":
							// 連動しない
							continue;
						// Column 17 only becomes editable; no value is copied.
						case "17":
							this.dataManager[cellName].A = FieldAttribute.Edit;
							continue;
						// Columns 10, 11, 13, 14 and 16 are copied but marked UnEdit.
						case "10":
						case "11":
						case "13":
						case "14":
						case "16":
							this.dataManager[cellName].A = FieldAttribute.UnEdit;
							this.dataManager[cellName].SS = this.genkaDataManager[cellName].S;
							continue;
						// Remaining columns are copied and marked Import.
						default:
							this.dataManager[cellName].A = FieldAttribute.Import;
							this.dataManager[cellName].SS = this.genkaDataManager[cellName].S;
							break;
					}
				}
			}
			// 計
			this.dataManager["H16080_T_1_6_1"].A = FieldAttribute.Import;
			// In the total row, cells 1 and 4 are Import, cells 2, 3, 5 and 6 UnEdit, and cell 7
			// is editable with no value copied.
			this.dataManager["H16080_T_1_6_1"].SS = this.genkaDataManager["H16080_T_1_6_1"].S;
			this.dataManager["H16080_T_1_6_2"].A = FieldAttribute.UnEdit;
			this.dataManager["H16080_T_1_6_2"].SS = this.genkaDataManager["H16080_T_1_6_2"].S;
			this.dataManager["H16080_T_1_6_3"].A = FieldAttribute.UnEdit;
			this.dataManager["H16080_T_1_6_3"].SS = this.genkaDataManager["H16080_T_1_6_3"].S;
			this.dataManager["H16080_T_1_6_4"].A = FieldAttribute.Import;
			this.dataManager["H16080_T_1_6_4"].SS = this.genkaDataManager["H16080_T_1_6_4"].S;
			this.dataManager["H16080_T_1_6_5"].A = FieldAttribute.UnEdit;
			this.dataManager["H16080_T_1_6_5"].SS = this.genkaDataManager["H16080_T_1_6_5"].S;
			this.dataManager["H16080_T_1_6_6"].A = FieldAttribute.UnEdit;
			this.dataManager["H16080_T_1_6_6"].SS = this.genkaDataManager["H16080_T_1_6_6"].S;
			this.dataManager["H16080_T_1_6_7"].A = FieldAttribute.Edit;
		}
		#endregion

		#region キーイベント

		/// <summary>
		/// フォームキーダウン時のイベント
		/// </summary>
		private void FormGenkaImport_KeyDown(object sender, KeyEventArgs e)
		{
			// Escape closes the form and F1 opens help for the current step.
			switch (e.KeyCode)
			{
				case Keys.Escape:
					this.Close();
					break;
				case Keys.F1:
					//F1キー
					buttonHelp_Click(sender, e);
					break;
				default:
					break;
			}
		}

		#endregion

        private void FormGenkaImport_Shown(object sender, EventArgs e)
        {
            // The splitter is placed once the form is visible, and skipped in the designer.
            if (!this.DesignMode)
            {
                this.userControlGenkaImport1.SetSplitterDistance();
            }
        }

        #region Windows フォーム デザイナで生成されたコード

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private System.Windows.Forms.PictureBox pictureBox4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabelMessage;
        private System.Windows.Forms.Panel panelCenter;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        protected Infragistics.Win.Misc.UltraButton buttonHelp;
        private Infragistics.Win.Misc.UltraButton buttonCancel;
        private Infragistics.Win.Misc.UltraButton buttonNext;
        private Infragistics.Win.Misc.UltraButton buttonBack;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Label label2;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the load, shown, closing, closed, key and button handlers;
        /// Cancel is also the form's cancel button.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormGenkaImport));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelMessage = new Infragistics.Win.Misc.UltraLabel();
            this.panelCenter = new System.Windows.Forms.Panel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.buttonHelp = new Infragistics.Win.Misc.UltraButton();
            this.buttonCancel = new Infragistics.Win.Misc.UltraButton();
            this.buttonNext = new Infragistics.Win.Misc.UltraButton();
            this.buttonBack = new Infragistics.Win.Misc.UltraButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "次へ.png");
            this.imageList1.Images.SetKeyName(1, "戻る.png");
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.ultraGroupBox2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(984, 54);
            this.panel1.TabIndex = 19;
            // 
            // ultraGroupBox2
            // 
            appearance1.BackColor = System.Drawing.Color.Gainsboro;
            appearance1.BackColor2 = System.Drawing.Color.WhiteSmoke;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.ultraGroupBox2.Appearance = appearance1;
            this.ultraGroupBox2.BorderStyle = ((Infragistics.Win.Misc.GroupBoxBorderStyle)(4));
            this.ultraGroupBox2.Controls.Add(this.pictureBox4);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel4);
            this.ultraGroupBox2.Controls.Add(this.pictureBox2);
            this.ultraGroupBox2.Controls.Add(this.pictureBox1);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox2.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(984, 54);
            this.ultraGroupBox2.TabIndex = 14;
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox4.ErrorImage = null;
            this.pictureBox4.Image = global::Hand.Fendevio.Hojin29.Properties.Resources.right;
            this.pictureBox4.InitialImage = global::Hand.Fendevio.Hojin29.Properties.Resources.right;
            this.pictureBox4.Location = new System.Drawing.Point(571, 11);
            this.pictureBox4.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(25, 31);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox4.TabIndex = 16;
            this.pictureBox4.TabStop = false;
            // 
            // ultraLabel4
            // 
            appearance2.BackColor = System.Drawing.Color.RoyalBlue;
            appearance2.BackColor2 = System.Drawing.Color.MidnightBlue;
            appearance2.BackGradientStyle = ((Infragistics.Win.GradientStyle)(23));
            appearance2.FontData.SizeInPoints = 10F;
            appearance2.ForeColor = System.Drawing.Color.White;
            appearance2.TextHAlignAsString = "Center";
            appearance2.TextVAlignAsString = "Middle";
            this.ultraLabel4.Appearance = appearance2;
            this.ultraLabel4.BackColorInternal = System.Drawing.Color.White;
            this.ultraLabel4.Location = new System.Drawing.Point(602, 7);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(150, 38);
            this.ultraLabel4.TabIndex = 15;
            this.ultraLabel4.Tag = "";
            this.ultraLabel4.Text = "完了";
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.ErrorImage = null;
            this.pictureBox2.Image = global::Hand.Fendevio.Hojin29.Properties.Resources.right;
            this.pictureBox2.InitialImage = global::Hand.Fendevio.Hojin29.Properties.Resources.right;
            this.pictureBox2.Location = new System.Drawing.Point(374, 11);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(25, 31);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox2.TabIndex = 13;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.ErrorImage = null;
            this.pictureBox1.Image = global::Hand.Fendevio.Hojin29.Properties.Resources.right;
            this.pictureBox1.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.InitialImage")));
            this.pictureBox1.Location = new System.Drawing.Point(177, 11);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(25, 31);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 12;
            this.pictureBox1.TabStop = false;
            // 
            // ultraLabel3
            // 
            appearance3.BackColor = System.Drawing.Color.DimGray;
            appearance3.BackColor2 = System.Drawing.Color.Silver;
            appearance3.BackGradientStyle = ((Infragistics.Win.GradientStyle)(23));
            appearance3.FontData.SizeInPoints = 10F;
            appearance3.ForeColor = System.Drawing.Color.White;
            appearance3.TextHAlignAsString = "Center";
            appearance3.TextVAlignAsString = "Middle";
            this.ultraLabel3.Appearance = appearance3;
            this.ultraLabel3.BackColorInternal = System.Drawing.Color.White;
            this.ultraLabel3.Location = new System.Drawing.Point(405, 7);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(150, 38);
            this.ultraLabel3.TabIndex = 11;
            this.ultraLabel3.Tag = "";
            this.ultraLabel3.Text = "連動方法の設定と実行";
            // 
            // ultraLabel1
            // 
            appearance4.BackColor = System.Drawing.Color.DimGray;
            appearance4.BackColor2 = System.Drawing.Color.Silver;
            appearance4.BackGradientStyle = ((Infragistics.Win.GradientStyle)(23));
            appearance4.FontData.SizeInPoints = 10F;
            appearance4.ForeColor = System.Drawing.Color.White;
            appearance4.ImageBackgroundStyle = ((Infragistics.Win.ImageBackgroundStyle)(2));
            appearance4.TextHAlignAsString = "Center";
            appearance4.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance4;
            this.ultraLabel1.BackColorInternal = System.Drawing.Color.White;
            this.ultraLabel1.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel1.Location = new System.Drawing.Point(12, 7);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(150, 38);
            this.ultraLabel1.TabIndex = 8;
            this.ultraLabel1.Text = "連動データの指定";
            // 
            // ultraLabel2
            // 
            appearance5.BackColor = System.Drawing.Color.DimGray;
            appearance5.BackColor2 = System.Drawing.Color.Silver;
            appearance5.BackGradientStyle = ((Infragistics.Win.GradientStyle)(23));
            appearance5.FontData.SizeInPoints = 10F;
            appearance5.ForeColor = System.Drawing.Color.White;
            appearance5.TextHAlignAsString = "Center";
            appearance5.TextVAlignAsString = "Middle";
            this.ultraLabel2.Appearance = appearance5;
            this.ultraLabel2.BackColorInternal = System.Drawing.Color.White;
            this.ultraLabel2.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel2.Location = new System.Drawing.Point(208, 7);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(150, 38);
            this.ultraLabel2.TabIndex = 9;
            this.ultraLabel2.Text = "連動する帳票の指定";
            // 
            // ultraLabelMessage
            // 
            appearance6.BackColor = System.Drawing.Color.RoyalBlue;
            appearance6.BackColor2 = System.Drawing.Color.MidnightBlue;
            appearance6.BackGradientStyle = ((Infragistics.Win.GradientStyle)(23));
            appearance6.FontData.BoldAsString = "False";
            appearance6.FontData.SizeInPoints = 14F;
            appearance6.ForeColor = System.Drawing.Color.White;
            appearance6.TextVAlignAsString = "Middle";
            this.ultraLabelMessage.Appearance = appearance6;
            this.ultraLabelMessage.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabelMessage.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ultraLabelMessage.Location = new System.Drawing.Point(0, 54);
            this.ultraLabelMessage.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.ultraLabelMessage.Name = "ultraLabelMessage";
            this.ultraLabelMessage.Size = new System.Drawing.Size(984, 40);
            this.ultraLabelMessage.TabIndex = 20;
            this.ultraLabelMessage.Text = "　連動データの指定";
            this.ultraLabelMessage.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            // 
            // panelCenter
            // 
            this.panelCenter.AutoScroll = true;
            this.panelCenter.BackColor = System.Drawing.Color.Transparent;
            this.panelCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCenter.Location = new System.Drawing.Point(0, 142);
            this.panelCenter.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panelCenter.Name = "panelCenter";
            this.panelCenter.Size = new System.Drawing.Size(984, 454);
            this.panelCenter.TabIndex = 21;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.BorderStyle = ((Infragistics.Win.Misc.GroupBoxBorderStyle)(4));
            this.ultraGroupBox1.Controls.Add(this.label2);
            this.ultraGroupBox1.Controls.Add(this.checkBox1);
            this.ultraGroupBox1.Controls.Add(this.buttonHelp);
            this.ultraGroupBox1.Controls.Add(this.buttonCancel);
            this.ultraGroupBox1.Controls.Add(this.buttonNext);
            this.ultraGroupBox1.Controls.Add(this.buttonBack);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 596);
            this.ultraGroupBox1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(984, 66);
            this.ultraGroupBox1.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(84, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(199, 20);
            this.label2.TabIndex = 5;
            this.label2.Text = "読込対象連動バージョン：　1.0";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.BackColor = System.Drawing.Color.Transparent;
            this.checkBox1.Location = new System.Drawing.Point(84, 9);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(327, 24);
            this.checkBox1.TabIndex = 4;
            this.checkBox1.Text = "事業年度・申告区分が一致するデータのみ表示する";
            this.checkBox1.UseVisualStyleBackColor = false;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // buttonHelp
            // 
            appearance7.ImageBackground = global::Hand.Fendevio.Hojin29.Properties.Resources.help2;
            this.buttonHelp.Appearance = appearance7;
            this.buttonHelp.ButtonStyle = ((Infragistics.Win.UIElementButtonStyle)(9));
            appearance8.ImageBackground = global::Hand.Fendevio.Hojin29.Properties.Resources.helpHot;
            this.buttonHelp.HotTrackAppearance = appearance8;
            this.buttonHelp.Location = new System.Drawing.Point(12, 15);
            this.buttonHelp.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.ShapeImage = global::Hand.Fendevio.Hojin29.Properties.Resources.help2;
            this.buttonHelp.ShowFocusRect = false;
            this.buttonHelp.ShowOutline = false;
            this.buttonHelp.Size = new System.Drawing.Size(37, 37);
            this.buttonHelp.TabIndex = 3;
            this.buttonHelp.UseAppStyling = false;
            this.buttonHelp.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.buttonHelp.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.buttonHelp.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(843, 20);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(105, 30);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonNext
            // 
            this.buttonNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance9.Image = "次へ.png";
            appearance9.ImageHAlign = Infragistics.Win.HAlign.Right;
            this.buttonNext.Appearance = appearance9;
            this.buttonNext.ImageList = this.imageList1;
            this.buttonNext.ImageSize = new System.Drawing.Size(24, 24);
            this.buttonNext.Location = new System.Drawing.Point(712, 20);
            this.buttonNext.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new System.Drawing.Size(105, 30);
            this.buttonNext.TabIndex = 0;
            this.buttonNext.Text = "次へ(&N)";
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // buttonBack
            // 
            this.buttonBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance10.Image = "戻る.png";
            this.buttonBack.Appearance = appearance10;
            this.buttonBack.ImageList = this.imageList1;
            this.buttonBack.ImageSize = new System.Drawing.Size(24, 24);
            this.buttonBack.Location = new System.Drawing.Point(601, 20);
            this.buttonBack.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Size = new System.Drawing.Size(105, 30);
            this.buttonBack.TabIndex = 2;
            this.buttonBack.Text = "戻る(&B)";
            this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.button1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 94);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(984, 48);
            this.panel2.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoEllipsis = true;
            this.label1.Location = new System.Drawing.Point(138, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(834, 40);
            this.label1.TabIndex = 1;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(21, 9);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(111, 30);
            this.button1.TabIndex = 0;
            this.button1.Text = "参照(&W)";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // folderBrowserDialog1
            // 
            this.folderBrowserDialog1.ShowNewFolderButton = false;
            // 
            // FormGenkaImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Controls.Add(this.panelCenter);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.ultraLabelMessage);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ultraGroupBox1);
            this.MinimumSize = new System.Drawing.Size(780, 580);
            this.Name = "FormGenkaImport";
            this.Text = "減価償却データの連動";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormGenkaImport_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormGenkaImport_FormClosed);
            this.Load += new System.EventHandler(this.FormGenkaImport_Load);
            this.Shown += new System.EventHandler(this.FormGenkaImport_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormGenkaImport_KeyDown);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
