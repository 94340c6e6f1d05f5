/*
 * Sets up the main form when it loads: reads the default menu and the field list from embedded
 * resources, loads the shared transfer table once, gives the data manager its edition, version, a
 * new dataset and calculators, and builds the prefecture choice list. It also assigns
 * OpenConvertProc to OpenConvert, loads the e-filing check schema while tolerating failure, and
 * lets the data integration manager extend the toolbars. OpenConvertProc and GenkaDataImport
 * follow the same order: change events are switched off while data is rewritten, one full
 * calculation runs, and events are switched back on in a finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Hand.Fendevio.Athena.DenshiMaster2;
using Hand.Fendevio.FendevioCommon2;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.DataIntegration;
using Hand.Fendevio.SchemaCheck;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// メインフォーム：起動時の準備（既定のメニュー、申告データの表・計算・帳票の項目、開いたデータの変換、電子申告チェック）
    /// </summary>
    public partial class FormMain : FormMainBase
    {
        #region フィールド

        private System.ComponentModel.IContainer components = null;

        /// <summary>電子申告チェック結果の一覧（下のペイン）</summary>
        private UCSchemaError ucSchemaError;

        /// <summary>電子申告チェックのスキーマ（読めなければ null）</summary>
        private SchemaClass _schemaClass;

        /// <summary>電子申告チェックの結果を受ける処理</summary>
        private SchemaIkkatsuProcess _schemaIkkatsu;

        /// <summary>スキーマを読めなかったときのエラー</summary>
        private string schemaCheckLoadErrorMessage = "";

        /// <summary>会計データ連動</summary>
        private DataIntegrationManager dataIntegrationManager;

        #region 製品のメッセージ（messageManagerKobetu の HOJINnnn）

        private MessageSetting messageSetting1;
        private MessageSetting messageSetting2;
        private MessageSetting messageSetting3;
        private MessageSetting messageSetting4;
        private MessageSetting messageSetting5;
        private MessageSetting messageSetting6;
        private MessageSetting messageSetting7;
        private MessageSetting messageSetting8;
        private MessageSetting messageSetting9;
        private MessageSetting messageSetting10;
        private MessageSetting messageSetting11;
        private MessageSetting messageSetting12;
        private MessageSetting messageSetting13;
        private MessageSetting messageSetting14;
        private MessageSetting messageSetting15;
        private MessageSetting messageSetting16;
        private MessageSetting messageSetting17;
        private MessageSetting messageSetting18;
        private MessageSetting messageSetting19;
        private MessageSetting messageSetting20;
        private MessageSetting messageSetting21;
        private MessageSetting messageSetting22;
        private MessageSetting messageSetting23;
        private MessageSetting messageSetting24;
        private MessageSetting messageSetting25;
        private MessageSetting messageSetting26;
        private MessageSetting messageSetting27;
        private MessageSetting messageSetting28;
        private MessageSetting messageSetting29;
        private MessageSetting messageSetting30;
        private MessageSetting messageSetting31;
        private MessageSetting messageSetting32;
        private MessageSetting messageSetting33;
        private MessageSetting messageSetting34;
        private MessageSetting messageSetting35;
        private MessageSetting messageSetting36;
        private MessageSetting messageSetting37;
        private MessageSetting messageSetting38;
        private MessageSetting messageSetting39;
        private MessageSetting messageSetting40;
        private MessageSetting messageSetting41;
        private MessageSetting messageSetting42;
        private MessageSetting messageSetting43;
        private MessageSetting messageSetting44;
        private MessageSetting messageSetting45;
        private MessageSetting messageSetting46;
        private MessageSetting messageSetting47;
        private MessageSetting messageSetting48;
        private MessageSetting messageSetting49;
        private MessageSetting messageSetting50;
        private MessageSetting messageSetting51;
        private MessageSetting messageSetting52;
        private MessageSetting messageSetting53;
        private MessageSetting messageSetting54;
        private MessageSetting messageSetting55;
        private MessageSetting messageSetting56;
        private MessageSetting messageSetting57;
        private MessageSetting messageSetting58;
        private MessageSetting messageSetting59;
        private MessageSetting messageSetting60;
        private MessageSetting messageSetting61;
        private MessageSetting messageSetting62;
        private MessageSetting messageSetting63;
        private MessageSetting messageSetting64;
        private MessageSetting messageSetting65;
        private MessageSetting messageSetting66;
        private MessageSetting messageSetting67;
        private MessageSetting messageSetting68;
        private MessageSetting messageSetting69;
        private MessageSetting messageSetting70;
        private MessageSetting messageSetting71;
        private MessageSetting messageSetting72;
        private MessageSetting messageSetting73;
        private MessageSetting messageSetting74;
        private MessageSetting messageSetting75;
        private MessageSetting messageSetting76;
        private MessageSetting messageSetting77;
        private MessageSetting messageSetting78;
        private MessageSetting messageSetting79;
        private MessageSetting messageSetting80;
        private MessageSetting messageSetting81;
        private MessageSetting messageSetting82;

        private MessageButton messageButton1;
        private MessageButton messageButton2;
        private MessageButton messageButton3;
        private MessageButton messageButton4;
        private MessageButton messageButton5;
        private MessageButton messageButton6;
        private MessageButton messageButton7;
        private MessageButton messageButton8;
        private MessageButton messageButton9;
        private MessageButton messageButton10;
        private MessageButton messageButton11;
        private MessageButton messageButton12;
        private MessageButton messageButton13;
        private MessageButton messageButton14;
        private MessageButton messageButton15;
        private MessageButton messageButton16;
        private MessageButton messageButton17;
        private MessageButton messageButton18;
        private MessageButton messageButton19;
        private MessageButton messageButton20;
        private MessageButton messageButton21;
        private MessageButton messageButton22;
        private MessageButton messageButton23;
        private MessageButton messageButton24;
        private MessageButton messageButton25;
        private MessageButton messageButton26;
        private MessageButton messageButton27;
        private MessageButton messageButton28;
        private MessageButton messageButton29;
        private MessageButton messageButton30;
        private MessageButton messageButton31;
        private MessageButton messageButton32;
        private MessageButton messageButton33;

        #endregion

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormMain()
        {
            // Text is set after InitializeComponent, so any title set there is replaced by the
            // product name.
            InitializeComponent();
            this.Text = Program.PRODUCTNAME;
            // 基本のツールの処理は FormMain の処理の中で最初に呼ぶ
            this.Toolbars.ToolClick += this.ultraToolbarsManager1_ToolClick;
        }

        #endregion

        #region イベント

        /// <summary>
        /// 起動時：申告データの表・計算・帳票の項目と既定のメニューを用意する（この後で基本がメニューを作る）
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            ShowHelp.ManualFileName = Program.HELP_FILENAME;
            // 既定のメニュー（新規作成のデータに写す）
            using (StreamReader reader = new StreamReader(GetResourceStream("MenuData.xml"), Encoding.UTF8))
            {
                // The using disposes the reader and, with it, the resource stream; if the resource
                // is absent, GetResourceStream returns null, the StreamReader constructor throws,
                // and Load ends here.
                this.mainMenuDataSet.ReadXml(reader);
            }
            // 転記の既定の表（新規作成で使う。一度だけ読む）
            if (TenkiManager.TenkiItems.Count == 0)
            {
                // TenkiManager is reached through the type, so its list is shared; the Count test
                // skips reloading once the list has items, and a load that leaves it empty runs
                // again next time.
                TenkiManager.Load(this._dataManager);
            }

            // Edition and version come from Program constants, and a new empty DB dataset replaces
            // any earlier one before the calculators and the field list are attached.
            this._dataManager.Edition = Program.CHRISTIAN_ERA;
            this._dataManager.Version = Program.VERSION;
            this._dataManager.DataSet = new DB();
            CalculateMain.SetCalculators(this._dataManager);
            using (Stream stream = GetResourceStream("FormFields.xml"))
            {
                // This field list is the one DebugDataCreateForm lists and filters by Calc to find
                // input fields.
                this._dataManager.FieldList = FormFieldList.Load(stream);
            }
            // 事業所の都道府県の選択リスト（CJIGYO の C3/C21：1〜47、東京都の特別区 48 と特別区以外 49）
            Dictionary<string, string> prefectures = new Dictionary<string, string>();
            for (int i = 1; i <= 47; i++)
            {
                // The key is unpadded while the lookup code has two digits: i = 5 gives key "5"
                // and the name for "05". A new MasterFileLibrary is created for each of the 47
                // lookups.
                prefectures.Add(i.ToString(), new MasterFileLibrary().GetCityName(i.ToString("00")));
            }
            prefectures.Add("48", "東京都（特別区）");
            prefectures.Add("49", "東京都（特別区以外）");
            // The dictionary ends with 49 entries, keys "1" to "49", stored under the list key
            // CJIGYO_D_1_C21.
            this._dataManager.ListItems["CJIGYO_D_1_C21"] = prefectures;
            // 開いたデータ（繰越・修正・予定の元のデータも）を当年度版に合わせて再計算する
            this.OpenConvert = this.OpenConvertProc;

            // 電子申告チェック
            try
            {
                this._schemaClass = SchemaClass.Load();
            }
            catch (Exception ex)
            {
                // Every exception is caught so that the result handler and data integration below
                // are still set up; _schemaClass then stays null.
                this.schemaCheckLoadErrorMessage = ex.Message;
            }
            // The result handler is attached even when the schema could not be loaded.
            this._schemaIkkatsu = this.AfterExecuteProcess;

            // 会計データ連動（対象の製品だけメニューが加わる）
            this.dataIntegrationManager = new DataIntegrationManager(ProductType.KobetuHojin, this.configManager.Setting.IsDebugMode, this.messageManagerLambda);
            this.dataIntegrationManager.LoadAssembly();
            this.dataIntegrationManager.ToolbarVersionup(this.Toolbars);
        }

        /// <summary>
        /// 表示後：メイン画面を前面に出す（スプラッシュ画面の上に）
        /// </summary>
        private void FormMain_Shown(object sender, EventArgs e)
        {
            this.Activate();
        }

        #endregion

        #region メソッド

        /// <summary>
        /// データを開いた後：読込み前の値の設定、当年度版への版合わせ、全計算
        /// </summary>
        private void OpenConvertProc(DataManager D_)
        {
            // With events off, no value written by the three steps starts its own recalculation;
            // the finally block turns events back on even when a step throws, and it sets true
            // rather than restoring the earlier value.
            D_.InvokeEvent = false;
            try
            {
                BeforeLoad.SetValue(D_);
                ConvertOpen.MatchingVersion(D_);
                // The full calculation runs last, so it works on values that are already preset
                // and version-matched.
                CalculateMain.AllExecute(D_, EventArgs.Empty);
            }
            finally
            {
                D_.InvokeEvent = true;
            }
        }

        /// <summary>
        /// 減価償却データインポート・連動の画面を開き、終わったら帳票を描き直す
        /// </summary>
        protected void GenkaDataImport()
        {
            // 連動の間は変更イベント（リアルタイム計算）を止め、終わってから全計算を１回する
            this._dataManager.InvokeEvent = false;
            try
            {
                // ShowDialog with this form as owner blocks until the import screen closes, and
                // the using then disposes it.
                using (FormGenkaImport form = new FormGenkaImport(this._dataManager, this.messageManagerLambda, this.messageManagerKobetu))
                {
                    form.ShowDialog(this);
                }
                // 連動の画面の設定（画面を開いている間だけ替えたデータの保存フォルダは戻してある）を保存する
                this.configManager.Save();
                // Events are still off here, so this single full calculation replaces the
                // per-change recalculation skipped during the import.
                CalculateMain.AllExecute(this._dataManager, EventArgs.Empty);
            }
            finally
            {
                this._dataManager.InvokeEvent = true;
            }
            // Redraw and the menu update sit outside the try: if the dialog, the save or the
            // calculation throws, events are still restored but these two steps are skipped.
            this.RedrawMDIChildren();
            this.MenuEnableSet();
        }

        /// <summary>
        /// 埋め込みリソース（Hand.Fendevio.Hojin29.名前）
        /// </summary>
        private static Stream GetResourceStream(string name_)
        {
            // For name_ "MenuData.xml" this asks for Hand.Fendevio.Hojin29.MenuData.xml;
            // GetManifestResourceStream returns null when no resource has that name.
            return typeof(FormMain).Assembly.GetManifestResourceStream("Hand.Fendevio.Hojin29." + name_);
        }

        #endregion
    }
}
