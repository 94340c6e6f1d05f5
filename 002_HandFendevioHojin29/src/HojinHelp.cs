/*
 * Holds integer help IDs as compile-time constants grouped by screen or feature: the edit menu,
 * print-setting and process-select screens, data-import and cost-linkage buttons, and table-top
 * buttons. There are no methods and no state; the class is internal, so only its own assembly can
 * reference these values. Many names share one value: every print-setting constant is 40, every
 * process-select constant is 41, and a few table-top names repeat a number. A given ID therefore
 * cannot always be traced back to a single screen. In the table-top group the values mostly rise
 * in declaration order, but the block from 609 to 629 comes after the 630–636 block in the source.
 */
namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// ヘルプ定数クラス。各画面の編集メニュー、印刷設定、テーブルトップボタン等のヘルプID定数を管理します。<br/>
    /// </summary>
    internal class HojinHelp
    {

        #region ヘルプID定義
        #region 編集メニュー
        /// <summary>編集メニュー押下用</summary>
        public const int HP_MENU_EDIT = 128;
        #endregion

        #region 印刷設定ダイアログ
        /// <summary>
        /// The K01000 print-setting dialog uses 40, the same value as every constant in the
        /// print-condition region below. Editing this number changes only this name, and the
        /// screens that share 40 keep their value.
        /// </summary>
        public const int HP_K01000_PRINT_SETTING = 40;
        #endregion

        #region 印刷条件入力画面
        /// <summary>
        /// Eight print-condition screens share 40 with the K01000 dialog constant. C# rejects two
        /// case labels with the same constant value in one switch. A switch on the help ID can
        /// therefore hold only one case for these nine names and cannot tell the screens apart by
        /// ID alone.
        /// </summary>
        public const int HP_H01010_PRINT_SETTING = 40;
        public const int HP_H01020_PRINT_SETTING = 40;
        public const int HP_H07010_PRINT_SETTING = 40;
        public const int HP_HKANPU_PRINT_SETTING = 40;
        /// <summary>
        /// HP_C06000_PRINT_SETTING is 40, while HP_C06000_PROC_SELECT below is 41. The same screen
        /// code gets different IDs for its print-condition and process-select contexts.
        /// </summary>
        public const int HP_C06000_PRINT_SETTING = 40;
        public const int HP_C06520_PRINT_SETTING = 40;
        public const int HP_C06523_PRINT_SETTING = 40;
        /// <summary>
        /// Last of the 40-valued print-condition names. Adding a screen here with 40 keeps it in
        /// step with the rest of this group.
        /// </summary>
        public const int HP_C06900_PRINT_SETTING = 40;
        #endregion

        #region プロセス選択画面
        /// <summary>
        /// Nineteen process-select constants from here to HP_C20000_PROC_SELECT all equal 41. A
        /// process-select ID can be told apart from a print-setting ID (40), but not from another
        /// process-select screen's ID.
        /// </summary>
        public const int HP_H01010_PROC_SELECT = 41;
        public const int HP_H03010_PROC_SELECT = 41;
        public const int HP_H04000_PROC_SELECT = 41;
        public const int HP_H05010_PROC_SELECT = 41;
        public const int HP_H06350_PROC_SELECT = 41;
        public const int HP_H06200_PROC_SELECT = 41;
        public const int HP_H06261_PROC_SELECT = 41;
        public const int HP_H06170_PROC_SELECT = 41;
        public const int HP_H06330_PROC_SELECT = 41;
        /// <summary>
        /// H07010 also has HP_H07010_PRINT_SETTING at 40, so this screen is reached through two
        /// shared IDs depending on context.
        /// </summary>
        public const int HP_H07010_PROC_SELECT = 41;
        public const int HP_H07030_PROC_SELECT = 41;
        public const int HP_H08000_PROC_SELECT = 41;
        public const int HP_H11010_PROC_SELECT = 41;
        public const int HP_H11012_PROC_SELECT = 41;
        public const int HP_H14010_PROC_SELECT = 41;
        public const int HP_H16010_PROC_SELECT = 41;
        /// <summary>
        /// CKYOTU appears here at the shared 41. Its table-top constant HP_TABLE_CKYOTU is a
        /// separate, unique value, 492.
        /// </summary>
        public const int HP_CKYOTU_PROC_SELECT = 41;
        public const int HP_C06000_PROC_SELECT = 41;
        /// <summary>
        /// Last member of the 41 group. Its table-top counterpart HP_TABLE_C20000 is 579, well
        /// outside this small-number range.
        /// </summary>
        public const int HP_C20000_PROC_SELECT = 41;
        #endregion

        #region プロセスチェック画面
        /// <summary>
        /// 46 is used by no other constant in this class, so this process-check ID alone points to
        /// H05010.
        /// </summary>
        public const int HP_H05010_PROC_CHECK = 46;
        #endregion

        #region 天気画面
        /// <summary>
        /// 44 is likewise used by no other constant here. It sits between the shared 41 and the
        /// unique 46 and 47 used elsewhere.
        /// </summary>
        public const int HP_H04000_TENKI = 44;
        #endregion H04000

        #region 送付候補者
        #region ダイアログ画面
        /// <summary>
        /// 131 sits inside a nested region pair, dialog under the 送付候補者 region. It is the only
        /// constant in either region.
        /// </summary>
        public const int HP_DIALOG_NOFUSHODENSO = 131;
        #endregion
        #endregion # 送付候補者

        #region 財務情報登録
        /// <summary>財務情報登録画面用</summary>
        public const int HP_ZAIMU_IMPORT = 88;
        /// <summary>財務パターン作成画面用</summary>
        public const int HP_ZAIMU_PATTERN = 140;
        /// <summary>弥生会計データ連携ボタン押下用</summary>
        public const int HP_ZAIMU_MATCHING = 143;
        /// <summary>弥生会計データ取込画面用</summary>
        public const int HP_ZAIMU_CONVERT = 93;
        #endregion

        #region 給与支給要件入力（Hokan）
        /// <summary>すべてを一気に入力するボタン押下用</summary>
        public const int HP_HTEKIY_SEARCH = 47;
        #endregion

        #region 原価連動設定(HSAIEK)
        /// <summary>原価連動する1ボタン押下用</summary>
        public const int HP_GENKA_RENDO1 = 96;
        /// <summary>原価連動する2ボタン押下用</summary>
        public const int HP_GENKA_RENDO2 = 97;
        /// <summary>原価連動する3ボタン押下用</summary>
        public const int HP_GENKA_RENDO3 = 98;
        /// <summary>原価連動する4ボタン押下用</summary>
        public const int HP_GENKA_RENDO4 = 99;
        #endregion

        #region テーブルトップボタン
        #region 基本情報登録（HOJIN29）
        /// <summary>テーブルトップボタン押下用</summary>
        public const int HP_TABLE_KKIHON = 168;
        #endregion

        #region 資産活動情報登録（KZKIHO, KZDAIN, KZTMP1, KZTMP2）
        /// <summary>テーブルトップボタン押下用</summary>
        public const int HP_TABLE_KZKIHO = 173;
        /// <summary>テーブルトップボタン押下用</summary>
        public const int HP_TABLE_KZDAIN = 175;
        /// <summary>テーブルトップボタン押下用</summary>
        public const int HP_TABLE_KZTMP1 = 177;
        /// <summary>テーブルトップボタン押下用</summary>
        public const int HP_TABLE_KZTMP2 = 185;
        #endregion

        #region 給与支給要件入力（H01011, H01012）
        /// <summary>テーブルトップボタン押下用</summary>
        public const int HP_TABLE_H01011 = 193;
        /// <summary>テーブルトップボタン押下用</summary>
        public const int HP_TABLE_H01012 = 198;
        #endregion

        #region 基本情報計算（H01021, H01022）
        /// <summary>テーブルトップボタン押下用</summary>
        public const int HP_TABLE_H01021 = 202;
        /// <summary>テーブルトップボタン押下用</summary>
        public const int HP_TABLE_H01022 = 206;
        #endregion

        #region 健保等一覧表（H02000）
        /// <summary>テーブルトップボタン押下用</summary>
        public const int HP_TABLE_H02000 = 210;
        #endregion

        #region 財務情報（H03010）
        /// <summary>テーブルトップボタン押下用</summary>
        public const int HP_TABLE_H03010 = 215;
        #endregion

        #region 人員情報（H04000）
        /// <summary>
        /// The table-top IDs continue rising: H03010 is 215 and this is 219, a gap of 4. Gaps
        /// between neighbours vary, so the next ID cannot be derived from the previous one.
        /// </summary>
        public const int HP_TABLE_H04000 = 219;
        #endregion

        #region 法人関係（H05010, H05020）
        /// <summary>
        /// First of two IDs in this region. 227 follows 219 with a gap of 8, the same gap as
        /// between H06013 and H06020 (237 to 241 is 4, so gaps differ even within one run).
        /// </summary>
        public const int HP_TABLE_H05010 = 227;
        /// <summary>
        /// 232 is five above H05010's 227. The two names in one region still get separate values.
        /// </summary>
        public const int HP_TABLE_H05020 = 232;
        #endregion

        #region 標準報酬月額等決定通知書（H06013）
        /// <summary>
        /// 237 falls between H05020 (232) and the 決定状況マスタ group that starts at 241.
        /// </summary>
        public const int HP_TABLE_H06013 = 237;
        #endregion

        #region 決定状況マスタ
        /// <summary>テーブルトップボタン押下用</summary>
        public const int HP_TABLE_H06020 = 241;
        /// <summary>テーブルトップボタン押下用</summary>
        public const int HP_TABLE_H06023 = 244;
        /// <summary>テーブルトップボタン押下用</summary>
        public const int HP_TABLE_H06024 = 247;
        /// <summary>テーブルトップボタン押下用</summary>
        public const int HP_TABLE_H06025 = 249;
        #endregion

        #region CDパックマスタ転送（H06022）
        /// <summary>テーブルトップボタン押下用</summary>
        public const int HP_TABLE_H06022 = 254;
        #endregion

        #region 標準報酬月報データ作成（H06030）
        /// <summary>テーブルトップボタン押下用</summary>
        public const int HP_TABLE_H06030 = 256;
        #endregion

        #region 届書データ作成（H06031）
        /// <summary>テーブルトップボタン押下用</summary>
        public const int HP_TABLE_H06031 = 258;
        #endregion

        #region 所属選択届（H06040）
        /// <summary>テーブルトップボタン押下用</summary>
        public const int HP_TABLE_H06040 = 260;
        #endregion

        #region 所属選択届総括表（H06043）
        /// <summary>テーブルトップボタン押下用</summary>
        public const int HP_TABLE_H06043 = 264;
        #endregion

        #region 所属選択届所属一覧表（H06042）
        /// <summary>テーブルトップボタン押下用</summary>
        public const int HP_TABLE_H06042 = 266;
        #endregion

        #region メッセージ通知履歴（H06350）
        /// <summary>
        /// The message screens from here to H06390 take 269, 272, 275, 277, 280 and 282. The step
        /// alternates between 3 and 2 rather than being fixed.
        /// </summary>
        public const int HP_TABLE_H06350 = 269;
        #endregion

        #region メッセージ通知（H06370）
        /// <summary>
        /// 272. The region heading's code H06370 is greater than H06350 above, and its value is
        /// greater too.
        /// </summary>
        public const int HP_TABLE_H06370 = 272;
        #endregion

        #region メッセージ受信（H06510）
        /// <summary>
        /// H06510 gets 275 even though its code is higher than H06380 on the next constant (277).
        /// Values follow declaration order here, not code number.
        /// </summary>
        public const int HP_TABLE_H06510 = 275;
        #endregion

        #region 応援メッセージ（H06380）
        /// <summary>
        /// 277, two above H06510's 275.
        /// </summary>
        public const int HP_TABLE_H06380 = 277;
        #endregion

        #region 応援結果（H06340）
        /// <summary>
        /// H06340 has the lowest code in this run but 280. Its position in the file, not its code,
        /// decides where it falls.
        /// </summary>
        public const int HP_TABLE_H06340 = 280;
        #endregion

        #region メッセージ通知（決定）（H06390）
        /// <summary>
        /// 282 closes the message run. H06261 follows at 285.
        /// </summary>
        public const int HP_TABLE_H06390 = 282;
        #endregion

        #region 給要算出結果（H06261）
        /// <summary>テーブルトップボタン押下用</summary>
        public const int HP_TABLE_H06261 = 285;
        #endregion

        #region 給要算出結果総括（H06262）
        /// <summary>テーブルトップボタン押下用</summary>
        public const int HP_TABLE_H06262 = 289;
        #endregion

        #region 給与支給要件情報（H06170）
        /// <summary>データ参照合計ボタン押下用</summary>
        public const int HP_TABLE_H06170 = 290;
        #endregion

        #region 給要メッセージ（H06490）
        /// <summary>
        /// 293 sits between H06170 (290) and H06520 (296). The file keeps ascending values through
        /// these unrelated screens.
        /// </summary>
        public const int HP_TABLE_H06490 = 293;
        #endregion

        #region 決定メッセージ（H06520）
        /// <summary>
        /// H06520 is declared before H06500 and gets the lower number, 296 against 306.
        /// </summary>
        public const int HP_TABLE_H06520 = 296;
        #endregion

        #region 決定情報（H06200）
        /// <summary>データ参照合計ボタン押下用</summary>
        public const int HP_TABLE_H06200 = 299;
        #endregion

        #region 決定情報その他（H06201）
        /// <summary>テーブルトップボタン押下用</summary>
        public const int HP_TABLE_H06201 = 303;
        #endregion

        #region 決定メッセージ（H06500）
        /// <summary>
        /// 306, after H06201's 303. Moving this block would not change its value, because each
        /// constant is set explicitly.
        /// </summary>
        public const int HP_TABLE_H06500 = 306;
        #endregion

        #region 健保知識情報（H07010）
        /// <summary>
        /// 309. H07010 also holds the shared 40 and 41 IDs above; this is its unique table-top ID.
        /// </summary>
        public const int HP_TABLE_H07010 = 309;
        #endregion

        #region 健保知識情報結果総括（H07020）
        /// <summary>
        /// 312, three above H07010, for the summary screen of the same family.
        /// </summary>
        public const int HP_TABLE_H07020 = 312;
        #endregion

        #region 健保届書データ作成（H07030）
        /// <summary>テーブルトップボタン押下用</summary>
        public const int HP_TABLE_H07030 = 315;
        #endregion

        #region 福貧健保勤務報告（H08000）
        /// <summary>テーブルトップボタン押下用</summary>
        public const int HP_TABLE_H08000 = 318;
        #endregion

        #region 福貧健保勤務報告総括（H08020）
        /// <summary>
        /// 325 is seven above H08000's 318, a wider gap than the 3s around it.
        /// </summary>
        public const int HP_TABLE_H08020 = 325;
        #endregion

        #region 厚年個別専用照会（H10070）
        /// <summary>テーブルトップボタン押下用</summary>
        public const int HP_TABLE_H10070 = 328;
        #endregion

        #region 報酬月額決定情報（H11010）
        /// <summary>テーブルトップボタン押下用</summary>
        public const int HP_TABLE_H11010 = 331;
        #endregion

        #region 報酬月額データ一覧表（H11012）
        /// <summary>テーブルトップボタン押下用</summary>
        public const int HP_TABLE_H11012 = 334;
        #endregion

        #region 賞与決定情報（H11020）
        /// <summary>テーブルトップボタン押下用</summary>
        public const int HP_TABLE_H11020 = 338;
        #endregion

        #region 決定情報明細（H14020）
        /// <summary>テーブルトップボタン押下用</summary>
        public const int HP_TABLE_H14020 = 340;
        #endregion

        #region 決定情報明細訂正（H14040）
        /// <summary>テーブルトップボタン押下用</summary>
        public const int HP_TABLE_H14040 = 344;
        #endregion

        #region 決定情報明細訂正（畑原病理）（H15000）
        /// <summary>テーブルトップボタン押下用</summary>
        public const int HP_TABLE_H15000 = 348;
        #endregion

        #region 被扶養者届（H16010）
        /// <summary>
        /// The H16xxx dependant screens from here to H16100 take 350, 358, 368, 375, 379, 381, 383
        /// and 386. Gaps here range from 2 to 10.
        /// </summary>
        public const int HP_TABLE_H16010 = 350;
        #endregion

        #region 認定指標の管理（H16020）
        /// <summary>
        /// 358 is eight above H16010.
        /// </summary>
        public const int HP_TABLE_H16020 = 358;
        #endregion

        #region 異動の組合せを登録（H16040）
        /// <summary>
        /// 368, ten above H16020, the widest step in the H16 run.
        /// </summary>
        public const int HP_TABLE_H16040 = 368;

        #endregion

        #region 被扶養者届（チェック用）（H16060）
        /// <summary>
        /// 375. The region heading marks it as the checking variant of the dependant form at H16010
        /// (350); the two have different IDs.
        /// </summary>
        public const int HP_TABLE_H16060 = 375;
        #endregion

        #region 被扶養者発行一覧表（H16070）
        /// <summary>
        /// 379.
        /// </summary>
        public const int HP_TABLE_H16070 = 379;
        #endregion

        #region 被扶養者利用者の抽出（H16080）
        /// <summary>
        /// 381. This and H16090 below differ by 2, though their headings differ only in one word.
        /// </summary>
        public const int HP_TABLE_H16080 = 381;
        #endregion

        #region 被扶養者使用者の抽出（H16090）
        /// <summary>
        /// 383.
        /// </summary>
        public const int HP_TABLE_H16090 = 383;
        #endregion

        #region 被扶養者資格証取得届（H16100）
        /// <summary>
        /// 386, the last H16 value, followed by HKANPU at 389.
        /// </summary>
        public const int HP_TABLE_H16100 = 386;
        #endregion

        #region 受給資格者管理（HKANPU）
        /// <summary>
        /// HKANPU's table-top ID is 389. Its print-condition ID HP_HKANPU_PRINT_SETTING is the
        /// shared 40.
        /// </summary>
        public const int HP_TABLE_HKANPU = 389;
        #endregion

        #region 要件管理（HTEKIY）
        /// <summary>
        /// HTEKIY's table-top ID 392 is separate from HP_HTEKIY_SEARCH (47) for its bulk-input
        /// button. The screen has distinct IDs per control.
        /// </summary>
        public const int HP_TABLE_HTEKIY = 392;
        #endregion

        #region 保険者検索（HSAIEK）
        /// <summary>
        /// HSAIEK's table-top ID 396 is apart from its four cost-linkage button IDs, 96 through 99.
        /// </summary>
        public const int HP_TABLE_HSAIEK = 396;
        #endregion

        #region 健保等入力結果（HT0037）
        /// <summary>項目合計ボタン押下用</summary>
        public const int HP_TABLE_HT0037 = 400;
        #endregion

        #region 被保険者資格情報取得（HT0002）
        /// <summary>項目合計ボタン押下用</summary>
        public const int HP_TABLE_HT0002 = 404;
        #endregion

        #region 同時取得可能者一覧（HT0046）
        /// <summary>項目合計ボタン押下用</summary>
        public const int HP_TABLE_HT0046 = 407;
        #endregion

        #region 再取得対象者一覧（HT0038）
        /// <summary>項目合計ボタン押下用</summary>
        public const int HP_TABLE_HT0038 = 410;
        #endregion

        #region 転届予定対象者情報取得（HT0053）
        /// <summary>項目合計ボタン押下用</summary>
        public const int HP_TABLE_HT0053 = 413;
        #endregion

        #region 同時取得可能者一覧確認（HT0049）
        /// <summary>項目合計ボタン押下用</summary>
        public const int HP_TABLE_HT0049 = 416;
        #endregion

        #region 資格情報一括取得（HT0043）
        /// <summary>項目合計ボタン押下用</summary>
        public const int HP_TABLE_HT0043 = 419;
        #endregion

        #region 福貧健保再取得対象者一覧（HT0051）
        /// <summary>項目合計ボタン押下用</summary>
        public const int HP_TABLE_HT0051 = 422;
        #endregion

        #region 福貧健保再取得人員選別（HT0047）
        /// <summary>項目合計ボタン押下用</summary>
        public const int HP_TABLE_HT0047 = 425;
        #endregion

        #region 健康保険被保険者資格取得届（作成対象者が1人の場合）（HT0006）
        /// <summary>項目合計ボタン押下用</summary>
        public const int HP_TABLE_HT0006 = 430;
        #endregion

        #region 資格取得対象者選別一覧表印刷（HT0048）
        /// <summary>項目合計ボタン押下用</summary>
        public const int HP_TABLE_HT0048 = 433;
        #endregion

        #region 転届予定対象者情報作成（HT0052）
        /// <summary>項目合計ボタン押下用</summary>
        public const int HP_TABLE_HT0052 = 436;
        #endregion

        #region 転届予定対象者情報確認（HT0007）
        /// <summary>項目合計ボタン押下用</summary>
        public const int HP_TABLE_HT0007 = 440;
        #endregion

        #region 処理条件設定（本人記号番号申告，本人記号番号印刷，本人記号番号照会．CD連携印刷）（HT0015）
        /// <summary>テーブルトップボタン押下用</summary>
        public const int HP_TABLE_HT0015 = 443;
        #endregion

        #region 都道府県一括訂正（HT0044）
        /// <summary>項目合計ボタン押下用</summary>
        public const int HP_TABLE_HT0044 = 445;
        #endregion

        #region 現行漢字一括訂正（HT0050）
        /// <summary>項目合計ボタン押下用</summary>
        public const int HP_TABLE_HT0050 = 448;
        #endregion

        #region 履歴漢字一括訂正（HT0018）
        /// <summary>項目合計ボタン押下用</summary>
        public const int HP_TABLE_HT0018 = 450;
        #endregion

        #region 本人記号番号申告一覧（HT0045）
        /// <summary>項目合計ボタン押下用</summary>
        public const int HP_TABLE_HT0045 = 454;
        #endregion

        #region 転届予定者一括指定（HT0019）
        /// <summary>項目合計ボタン押下用</summary>
        public const int HP_TABLE_HT0019 = 458;
        #endregion

        #region 外字桁落し出力（HT0023）
        /// <summary>項目合計ボタン押下用</summary>
        public const int HP_TABLE_HT0023 = 460;
        #endregion

        #region 外字チェック（HT0024）
        /// <summary>項目合計ボタン押下用</summary>
        public const int HP_TABLE_HT0024 = 462;
        #endregion

        #region 外字登録・変換（HT0026）
        /// <summary>項目合計ボタン押下用</summary>
        public const int HP_TABLE_HT0026 = 465;
        #endregion

        #region 漢字字形包摂（HT0027）
        /// <summary>項目合計ボタン押下用</summary>
        public const int HP_TABLE_HT0027 = 467;
        #endregion

        #region 本人記号番号印刷一覧表（HT0040）
        /// <summary>項目合計ボタン押下用</summary>
        public const int HP_TABLE_HT0040 = 470;
        #endregion

        #region 電子証明書更新情報一括登録（HT0030）
        /// <summary>項目合計ボタン押下用</summary>
        public const int HP_TABLE_HT0030 = 473;
        #endregion

        #region 事業所情報整合性確認（HT0041）
        /// <summary>項目合計ボタン押下用</summary>
        public const int HP_TABLE_HT0041 = 476;
        #endregion

        #region e-Taxデータ文字一括修正（HT0054）
        /// <summary>項目合計ボタン押下用</summary>
        public const int HP_TABLE_HT0054 = 479;
        #endregion

        #region 日本年金機構届書データ作成（HT0032）
        /// <summary>テーブルトップボタン押下用</summary>
        public const int HP_TABLE_HT0032 = 481;
        #endregion

        #region 所得税手続き汎用データ一括チェック（HT0033）
        /// <summary>テーブルトップボタン押下用</summary>
        public const int HP_TABLE_HT0033 = 485;
        #endregion

        #region 年話記録契約始末（HT0034）
        /// <summary>テーブルトップボタン押下用</summary>
        public const int HP_TABLE_HT0034 = 488;

        #endregion
        #endregion

        #region 共通
        #region 事業所情報登録(C06000)
        /// <summary>
        /// The region names C06000, but the constant is named CKYOTU. Code reaches it through this
        /// name, and the heading does not name any constant.
        /// </summary>
        public const int HP_TABLE_CKYOTU = 492;
        #endregion

        #region 事業所情報登録(C06230)
        /// <summary>
        /// The region heading says C06230, but the constant is CJIGYO at 497. HP_TABLE_C06230
        /// further down is 517, so a heading code alone does not identify one ID; use the constant
        /// name.
        /// </summary>
        public const int HP_TABLE_CJIGYO = 497;
        #endregion

        #region 届出書関連情報(C06002)
        /// <summary>
        /// 501, four above CJIGYO.
        /// </summary>
        public const int HP_TABLE_C06002 = 501;
        #endregion

        #region 事業所情報登録（届出書関連情報）(C06003)
        /// <summary>
        /// 515 is fourteen above C06002's 501, the largest step in the common section.
        /// </summary>
        public const int HP_TABLE_C06003 = 515;
        #endregion

        #region 振込先情報登録(C06230)
        /// <summary>
        /// 517, two above C06003.
        /// </summary>
        public const int HP_TABLE_C06230 = 517;
        #endregion

        #region 雇用(C06430)
        /// <summary>
        /// 519, two above C06230.
        /// </summary>
        public const int HP_TABLE_C06430 = 519;
        #endregion

        #region 問合せ先(C06500)
        /// <summary>
        /// 523, four above C06430.
        /// </summary>
        public const int HP_TABLE_C06500 = 523;
        #endregion

        #region 年次有給率計算（C06510）
        /// <summary>
        /// The heading's code is C06510, but the constant is named CIRYOU. Its value, 527,
        /// continues the ascending run.
        /// </summary>
        public const int HP_TABLE_CIRYOU = 527;
        #endregion

        #region 週所定労働時間/年間指定休日カレンダー(C06520)
        /// <summary>
        /// C06520 also has a print-condition ID (40). 530 is its table-top ID.
        /// </summary>
        public const int HP_TABLE_C06520 = 530;
        #endregion

        #region 年間指定休日カレンダー(C06522)
        /// <summary>
        /// 534, four above C06520.
        /// </summary>
        public const int HP_TABLE_C06522 = 534;
        #endregion

        #region 週所定労働時間(C06523)
        /// <summary>
        /// 537. C06523 also holds the shared 40 print-condition ID.
        /// </summary>
        public const int HP_TABLE_C06523 = 537;
        #endregion

        #region 休日(C06524)
        /// <summary>
        /// 541.
        /// </summary>
        public const int HP_TABLE_C06524 = 541;
        #endregion

        #region 労働者名簿の作成(C06530)
        /// <summary>
        /// 544.
        /// </summary>
        public const int HP_TABLE_C06530 = 544;
        #endregion

        #region 労働者名簿データの作成
        /// <summary>
        /// The heading carries no screen code; the constant name supplies C06532 and the value 547.
        /// </summary>
        public const int HP_TABLE_C06532 = 547;
        #endregion

        #region 賃金台帳の作成(C06540)
        /// <summary>
        /// 549, two above C06532.
        /// </summary>
        public const int HP_TABLE_C06540 = 549;
        #endregion

        #region 電子媒体作成(C06550)
        /// <summary>
        /// 552.
        /// </summary>
        public const int HP_TABLE_C06550 = 552;
        #endregion

        #region app.csvの作成(C06560)
        /// <summary>
        /// 555, the table-top ID for the screen that creates app.csv, per its heading.
        /// </summary>
        public const int HP_TABLE_C06560 = 555;
        #endregion

        #region 雇用保険被保険者資格得喪確認通知書の作成（C06570）
        /// <summary>
        /// 559, four above C06560.
        /// </summary>
        public const int HP_TABLE_C06570 = 559;
        #endregion

        #region 給与試算(C06900)
        /// <summary>
        /// 562. C06900 also has HP_C06900_PRINT_SETTING at 40.
        /// </summary>
        public const int HP_TABLE_C06900 = 562;
        #endregion

        #region 事業所情報一覧表(C06100)
        /// <summary>
        /// 565, three above C06900, though C06100 has a lower screen code.
        /// </summary>
        public const int HP_TABLE_C06100 = 565;
        #endregion

        #region 事業所管内一覧表(C06110)
        /// <summary>
        /// 568.
        /// </summary>
        public const int HP_TABLE_C06110 = 568;
        #endregion

        #region 雇用保険新規加入事業所一覧表(C06140)
        /// <summary>
        /// 571, last of the common run before the C10000 group.
        /// </summary>
        public const int HP_TABLE_C06140 = 571;
        #endregion

        #region 雇用届書等作成(C10000)
        /// <summary>テーブルトップボタン押下用</summary>
        public const int HP_TABLE_C10001 = 573;
        /// <summary>テーブルトップボタン押下用</summary>
        public const int HP_TABLE_C10002 = 573;
        /// <summary>
        /// C10001 and C10002 above share 573, while C10000 itself is 576. Three names map to only
        /// two values, so a switch can list 573 once.
        /// </summary>
        public const int HP_TABLE_C10000 = 576;
        #endregion

        #region 労働保険料算定情報(C20000)
        /// <summary>
        /// 579 opens the labour-insurance group. Its process-select counterpart is the shared 41.
        /// </summary>
        public const int HP_TABLE_C20000 = 579;
        /// <summary>
        /// 585, six above C20000.
        /// </summary>
        public const int HP_TABLE_C20001 = 585;
        /// <summary>
        /// 587, two above C20001. The next group, C22020 and C22021, shares 589.
        /// </summary>
        public const int HP_TABLE_C20230 = 587;
        #endregion

        #region 特別な取扱い(C22020)
        /// <summary>テーブルトップボタン押下用</summary>
        public const int HP_TABLE_C22020 = 589;
        /// <summary>テーブルトップボタン押下用</summary>
        public const int HP_TABLE_C22021 = 589;
        #endregion
        #endregion

        #region 厚年
        /// <summary>給付基礎臨時改定確認（HNKYOTU）テーブルトップボタン押下用</summary>
        public const int HP_TABLE_KYOTEI = 592;
        #endregion

        #region 厚年
        /// <summary>被保険者情報（H18000）テーブルトップボタン押下用</summary>
        public const int HP_TABLE_H18000 = 596;
        #endregion

        #region 社会保険事務所の変更（C07001）
        /// <summary>項目合計ボタン押下用</summary>
        public const int HP_TABLE_C07001 = 598;
        #endregion

        #region 労働保険更新組合提出用作成（C20300）
        /// <summary>テーブルトップボタン押下用</summary>
        public const int HP_TABLE_C20300 = 604;
        #endregion

        #region フォルダ差分チェック（DCHUKI）
        /// <summary>テーブルトップボタン押下用</summary>
        public const int HP_TABLE_DKIHON = 630;
        #endregion

        #region フォルダ差分チェック（DORGNZ）
        /// <summary>テーブルトップボタン押下用</summary>
        public const int HP_TABLE_DORGNZ = 632;
        #endregion

        #region フォルダ差分チェック（DSOUFU）
        /// <summary>テーブルトップボタン押下用</summary>
        public const int HP_TABLE_DSOUFU = 634;
        #endregion

        #region フォルダ差分チェック（DBSHYO, DPLSYO, DSIHON, DCHUKI）
        /// <summary>テーブルトップボタン押下用</summary>
        public const int HP_TABLE_DBSHYO = 636;
        /// <summary>テーブルトップボタン押下用</summary>
        public const int HP_TABLE_DPLSYO = 636;
        /// <summary>テーブルトップボタン押下用</summary>
        public const int HP_TABLE_DSIHON = 636;
        /// <summary>テーブルトップボタン押下用</summary>
        public const int HP_TABLE_DCHUKI = 636;
        #endregion

        #region 法人番号桁落し確認
        /// <summary>テーブルトップボタン押下用</summary>
        public const int HP_TABLE_NKYOTU = 609;
        #endregion

        #region フォルダ総ウイルスチェック（NFUKE1）
        /// <summary>テーブルトップボタン押下用</summary>
        public const int HP_TABLE_NFUKE1 = 611;
        #endregion

        #region フォルダ総ウイルスチェック（NSICHO）
        /// <summary>テーブルトップボタン押下用</summary>
        public const int HP_TABLE_NSICHO = 614;
        #endregion

        #region 暗号データ確認ツール（LITRAN）
        /// <summary>テーブルトップボタン押下用</summary>
        public const int HP_TABLE_LITRAN = 616;
        #endregion

        #region ウイルスチェック確認ツール（LFUKEN）
        /// <summary>テーブルトップボタン押下用</summary>
        public const int HP_TABLE_LFUKEN = 622;
        #endregion

        #region ウイルスチェック確認ツール（LSICHO）
        /// <summary>テーブルトップボタン押下用</summary>
        public const int HP_TABLE_LSICHO = 627;
        #endregion

        #region ウイルスチェック確認ツール（LKURIC）
        /// <summary>テーブルトップボタン押下用</summary>
        public const int HP_TABLE_LKURIC = 629;
        #endregion
        #endregion
    }
}
