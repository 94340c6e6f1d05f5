/*
 * Turns a form ID into a PrintClass through the static Load overloads, then shows or prints it
 * through Windows Forms dialogs. An instance is built around either a DataManager, whose
 * MessageMan it adopts, or a bare DataSet plus message manager. The private Load uses the DataSet
 * overload whenever DataSetManager is set, and that overload only knows DATLST and LOGLST. Preview
 * maps group IDs, marks which records to print, wraps the draw classes in a draft HandDocument and
 * shows a PrintPreviewDialog that receives this instance's option-button states and click
 * handlers. Static members hold shared header strings, the print DLL name and CreateTempDataTable,
 * which lays a filtered table out into pages.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using Hand.Fendevio.FendevioCommon2;
using System.Data;

namespace Hand.Fendevio.Hojin29
{
    class PrintHojin
    {
		/// <summary>
		/// Wraps the static isActived field, so the flag is shared by every instance rather than
		/// held per object; it starts false.
		/// </summary>
		public static bool IsActived
		{
			get { return PrintHojin.isActived; }
			set { PrintHojin.isActived = value; }
		}

		#region Constructor
		/// <summary>
		/// Leaves dataManager, datasetManager and messageMan null, so DataManager or DataSetManager
		/// and MessageMan need assigning before a print method runs; every catch block except
		/// Kobetsu's calls MessageMan.MessageShow.
		/// </summary>
		public PrintHojin()
        {
		}
        #endregion

        /// <summary> DataManagerクラスインスタンス </summary>
        private DataManager dataManager;

		/// <summary> 更新対象のデータセット </summary>
		private DataSet datasetManager;

		/// <summary> DataManagerクラスインスタンス </summary>
		public DataManager DataManager
        {
            set { dataManager = value; }
            get { return dataManager; }
        }

		/// <summary> 更新対象のデータセット </summary>
		public DataSet DataSetManager
		{
			// A non-null value here makes the private Load take the DataSet overload even if
			// DataManager is also set.
			set { datasetManager = value; }
			get { return datasetManager; }
		}

		/// <summary>
		/// MessageManager取得クラス
		/// </summary>
		public FendevioCommon2.MessageManager MessageMan
		{
			set { messageMan = value; }
			get { return messageMan; }
		}

		/// <summary> 個別選択印刷ボタンの有効状態 </summary>
		public bool ProcessSelectButtonEnabled
		{
			// Read at each Preview call and copied to the dialog's Option1, so a change takes
			// effect on the next preview.
			set { processSelectButtonEnabled = value; }
			get { return processSelectButtonEnabled; }
		}

		/// <summary> 印刷設定ボタンの有効状態 </summary>
		public bool PrintSettingButtonEnabled
		{
			// Copied to the dialog's Option2 on each Preview call.
			set { printSettingButtonEnabled = value; }
			get { return printSettingButtonEnabled; }
		}

		#region private フィールド

		/// <summary>メッセージ取得クラス</summary>
		private FendevioCommon2.MessageManager messageMan;

		private bool processSelectButtonEnabled;

		private bool printSettingButtonEnabled;

		#endregion

		#region コンストラクタ
        /// <summary>
        /// Reads MessageMan from the given DataManager, so a null argument throws
        /// NullReferenceException here.
        /// </summary>
        public PrintHojin(DataManager dataManager_)
		{
			this.dataManager = dataManager_;
			this.MessageMan = dataManager_.MessageMan;
        }

		/// <summary>
		/// データ取り込み後の印刷専用コンストラクタ
		/// </summary>
		/// <param name="datasetManager_"></param>
		/// <param name="messageManager_"></param>
		public PrintHojin(DataSet datasetManager_, FendevioCommon2.MessageManager messageManager_)
		{
			// Leaves dataManager null, so Load resolves only DATLST and LOGLST (as long as
			// datasetManager_ is non-null), and the dialogs receive a null DataManager.
			this.datasetManager = datasetManager_;
			this.MessageMan = messageManager_;
		}
        #endregion

        #region private メソッド

        /// <summary>
		/// 帳票IDから帳票クラスのロード
        /// </summary>
        /// <param name="id_">帳票ＩＤ</param>
        /// <returns>帳票プリントクラス</returns>
		private PrintClass Load(string id_)
        {
			// DataSetManager takes priority when both sources are set. Either overload throws
			// FormatException for an ID it does not list.
			if (this.DataSetManager != null)
				return Load(id_, this.DataSetManager);
			else
				return Load(id_, this.DataManager);
			
        }
        #endregion

        /// <summary>
        /// Passes -1 as the row index, so a DZAIMU request falls through to DCHUKI and
        /// SetSelectedItems receives -1.
        /// </summary>
        public void Preview(string id_)
        {
            this.Preview(id_, -1);
        }

		/// <summary>
		/// Handlers added to these events are attached to each new preview dialog; a null event
		/// adds no handler.
		/// </summary>
		public event PrintPreviewDialog.EventHandlerButtonClick Option1_Click;
		public event PrintPreviewDialog.EventHandlerButtonClick Option2_Click;


        public void Preview(string id_, int rowIndex_)
        {
            try
            {
                PrintClass printClass;

				// DZAIMU stands for a group of statements picked by row index, e.g. rowIndex_ 2
				// gives DCRSYO; any other value, including -1, gives DCHUKI. The rewritten id_ is
				// then used for loading and as the dialog ID.
				if (id_.Equals("DZAIMU"))
				{
					switch (rowIndex_)
					{
						case 0: id_ = "DBSHYO"; break;
						case 1: id_ = "DPLSYO"; break;
						case 2: id_ = "DCRSYO"; break;
						case 3: id_ = "DSIHON"; break;
						default: id_ = "DCHUKI"; break;
					}
				}
                
				// Throws FormatException for an unlisted ID, which the catch below reports as
				// message M64.
				printClass = Load(id_);

				// ★注意★ "NFUKE1", "NSICHO" は特殊な対応が必要

				//↓ 以下、費用内訳書の場合の対応 ↓
				if (id_ == "NFUKE1" || id_ == "NSICHO")
				{
					// NSICHO takes its record count from table C200001, NFUKE1 from C060001, both
					// read from dataManager.T.
					string tableName = id_.Equals("NSICHO") ? "C200001" : "C060001";
					int reccnt = PrintUtility.RecordCount(dataManager.T.Tables[tableName], "");

					// One flag per counted record plus one, all true, so every record prints
					// regardless of rowIndex_; e.g. 3 records give 4 flags.
					bool[] selected = new bool[reccnt + 1];
					for (int i = 0; i < selected.Length; i++) { selected[i] = true; }
					printClass.SetSelectedItems(selected); 
				}
				else
				{
					// Other forms get the row index itself, which is -1 when called through the
					// one-argument overload.
					printClass.SetSelectedItems(rowIndex_);
				}
				//↑ 以上、費用内訳書の場合の対応 ↑

                HandDocument printDocument;
                printDocument = new HandDocument();
                // Preview always uses draft mode; the document takes its name and draw classes
                // from the loaded print class.
                printDocument.PrintMode = PrintMode.draft;
                printDocument.DocumentName = printClass.DocumentName;
                printDocument.DrawClassList.AddRange(printClass.DrawClasses);

				// The dialog is modal and is disposed when ShowDialog returns, dropping the
				// handlers attached below with it.
				using (PrintPreviewDialog dialog_ = new PrintPreviewDialog())
				{
					dialog_.RowIndex = rowIndex_;
					switch (id_)
					{
						// H06013 is shown under the ID H06012, matching Load, which builds
						// PrintH06012 with "H06012" for it.
						case "H06013":
							dialog_.ID = "H06012";
							break;
						default:
							dialog_.ID = id_;
							break;
					}

					dialog_.Document = printDocument;
					dialog_.DataManager = dataManager;
					dialog_.MessageMan = MessageMan;

					dialog_.Option1 = this.processSelectButtonEnabled;
					dialog_.Option1_Click += this.Option1_Click;
					dialog_.Option2 = this.printSettingButtonEnabled;
					dialog_.Option2_Click += this.Option2_Click;

					dialog_.ShowDialog();
				}
            }
			catch (Exception ex)
            {
				// Any failure from loading, record selection or the dialog is shown as message M64
				// with the exception detail and is not rethrown.
				MessageMan.MessageShow("M64", new LambdaException("",ex).GetExceptionDetailString());
			}
        }

		/// <summary>
		/// 帳票IDを指定して個別印刷
		/// </summary>
		/// <param name="id_">帳票ＩＤ</param>
		public void Kobetsu(string id_)
		{
			// Only FormatException is caught here; other exceptions reach the caller. Unlike
			// Preview, this skips the DZAIMU mapping and SetSelectedItems, and leaves PrintMode
			// and DocumentName at HandDocument's defaults.
			try
			{
				HandDocument printDocument = new HandDocument();
				PrintClass printClass = Load(id_);
				printDocument.DrawClassList.AddRange(printClass.DrawClasses);

				using (System.Windows.Forms.PrintDialog dialog_ = new System.Windows.Forms.PrintDialog())
				{
					dialog_.Document = printDocument;
					// Prints only when the user confirms with OK; cancelling does nothing.
					if (dialog_.ShowDialog() == DialogResult.OK)
					{
						dialog_.Document.Print();
					}
				}
			}
			catch (FormatException)
			{
				MessageBox.Show("指定された帳票IDは不正です！", "個別印刷", MessageBoxButtons.OK, MessageBoxIcon.Question);
			}
		}

		/// <summary>
		/// OCR印刷
		/// </summary>
		public void OCR()
		{
			try
			{
				// The OCR dialog receives only the DataManager, which is null for an instance
				// built from a DataSet.
				using (PrintOCRDialog dialog_ = new PrintOCRDialog())
				{
					dialog_.DataManager = dataManager;
					dialog_.ShowDialog();
				}
			}
			catch (Exception ex)
			{
				MessageMan.MessageShow("M64", new LambdaException("", ex).GetExceptionDetailString());
			}
		}

		/// <summary>
		/// 白紙印刷
		/// </summary>
		public void Hakushi()
		{
			try
			{
				// Same pattern as OCR: the blank-form dialog gets the DataManager, and failures
				// become message M64.
				using (PrintHakushiDialog dialog_ = new PrintHakushiDialog())
				{
					dialog_.DataManager = dataManager;
					dialog_.ShowDialog();
				}
			}
			catch (Exception ex)
			{
				MessageMan.MessageShow("M64", new LambdaException("", ex).GetExceptionDetailString());
			}
		}

		/// <summary>
		/// 宛名印刷
		/// </summary>
		public void Atena()
		{
			try
			{
				// Same pattern again, for the address-printing dialog.
				using (PrintAtenaDialog dialog_ = new PrintAtenaDialog())
				{
					dialog_.DataManager = dataManager;
					dialog_.ShowDialog();
				}
			}
			catch (Exception ex)
			{
				MessageMan.MessageShow("M64", new LambdaException("", ex).GetExceptionDetailString());
			}
		}


        /// <summary>
		/// 帳票IDから帳票クラスのロード
        /// </summary>
        /// <param name="id_">帳票ＩＤ</param>
        /// <returns>帳票プリントクラス</returns>
		public static PrintClass Load(string id_, DataManager dm_)
        {
            // Several IDs share one class, and some cases pass a fixed ID instead of id_. For
            // example, H03010 and H03013 both build PrintH03010 with "H03013", so the form drawn
            // depends on that literal rather than on the requested ID. Unlisted IDs reach the
            // default and throw FormatException.
            switch (id_)
            {
                //適用額明細書
                case "K01000":
                case "KYOTEI":
                    return new PrintK01000(id_, dm_);
					

                //電子申告（治療）
                case "KZDAIS":
                case "KZDAIN":
					// KZDAIS and KZDAIN both build the KZDAIN form.
					return new PrintKZDAIN("KZDAIN", dm_);

                //個人情報1・2
                case "KZTMP1":
                case "KZTMP2":
                    return new PrintKZTMP1(id_, dm_);

                //一括　法人税申告書　明細書　各別表毎全社シート
                case "H01011":
                    return new PrintH01011(id_, dm_);    //別表一　内国法人の所得額及び納付すべき法人税額の計算

                //一括　法人税申告書　明細書　各別表毎個社シート
                case "H01012":
                    return new PrintH01012(id_, dm_);    //別表一　内国法人の所得額及び納付すべき法人税額の計算

                //一括　法人税申告書　明細書　全別表連結シート
                case "H01021":
                    return new PrintH01021(id_, dm_);

                //一括　法人税申告書　明細書　全別表個社シート
                case "H01022":
                    return new PrintH01022(id_, dm_);

                case "H02000":
                    return new PrintH02000(id_, dm_);   //別表一　次葉

				case "H03010":
				case "H03013":
					return new PrintH03010("H03013", dm_); //延納／分割額の内訳書

                case "H04000":
                    return new PrintH04000(id_, dm_);   //別表二
                case "H05010":
                    return new PrintH05010(id_, dm_);   //別表三（一）二
                case "H05020":
                    return new PrintH05020(id_, dm_);   //別表三（二）
				case "H06012":
					return new PrintH06012(id_, dm_);   //１項減免法人税額及び２項減免法人税額の計算
				case "H06013":
					// H06013 is built as H06012, the same ID Preview gives its dialog.
					return new PrintH06012("H06012", dm_);
                case "H06020":
                    return new PrintH06020(id_, dm_);   //所得税額の控除明細
                case "H06023":
                    return new PrintH06023(id_, dm_);   //保険差益等の特別勘定の金額の計算等に関する明細書

                case "H06024":
                    return new PrintH06024(id_, dm_);   //特別勘定損金算入限度額

                case "H06025":
                    return new PrintH06025(id_, dm_);   //特別勘定取崩額

                case "H06022":
                    return new PrintH06022(id_, dm_);   //国外関連者間で行った取引の調整額


                case "H06030":
					// H06030 is built with "H06032", so both IDs produce the same PrintH06030
					// form.
					return new PrintH06030("H06032", dm_);  //同族会社の留保金額に関する明細書（一）
				case "H06032":
					return new PrintH06030(id_, dm_);  //同族会社の留保金額に関する明細書（一）
                case "H06031":
                    return new PrintH06031(id_, dm_);   //同族会社の留保金額に関する明細書（二）

                case "H06040":
                    return new PrintH06040(id_, dm_);   //法人税等（税金）の納付状況の明細書
                case "H06043":
                    return new PrintH06043(id_, dm_);   //所得税額の控除不足額が生じた場合等の課税の特例に関する明細書
                case "H06042":
                    return new PrintH06042(id_, dm_);

                case "H06350":
                    return new PrintH06350(id_, dm_);   //減価償却資産の償却額の計算に関する明細書

                case "H06370":
                    return new PrintH06370(id_, dm_);   //増加試験研究費の税額控除額の計算に関する明細書

                case "H06510":
                    return new PrintH06510(id_, dm_);   //教育訓練費の明細書

                case "H06380":
                    return new PrintH06380(id_, dm_);   //雇用者給与等支給額が増加した場合の法人税額の特別控除に関する明細書

                case "H06340":
                    return new PrintH06340(id_, dm_);   //給与等に係る税額控除額の計算

                case "H06390":
                    return new PrintH06390(id_, dm_);   //公益社団法人又は公益財団法人等に対して寄附金を支出した場合の法人税額の特別控除額の計算に関する明細書

                case "H06190":
                    return new PrintH06190(id_, dm_);   //欠損金又は災害損失金の損金算入に関する明細書

                case "H06261":
                    return new PrintH06261(id_, dm_);   //収益事業の売上及び収益一覧表

                case "H06262":
                    return new PrintH06262(id_, dm_);   //収益事業の所得金額計算書

                case "H06170":
                    return new PrintH06170(id_, dm_);   //寄附金の損金算入に関する明細書

                case "H06490":
                    return new PrintH06490(id_, dm_);   //交際費等の損金算入に関する明細書

                case "H06520":
                    return new PrintH06520(id_, dm_);   //貸倒引当金の計上額に関する明細書

				case "H06200":
					return new PrintH06200(id_, dm_);   //租税公課の納付状況等に関する明細書
				case "H06201":
					return new PrintH06201(id_, dm_);   //留保金額の計算に関する明細書

                case "H06500":
                    return new PrintH06500(id_, dm_);	//評価換え等により増加した簿価資産の少額償却

				case "H07010":
					return new PrintH07010(id_, dm_);	//受取配当等の益金不算入額の明細書（控除対象配当等の額があ る場合）
				case "H07020":
					return new PrintH07020(id_, dm_);	//受取配当等の益金不算入額の明細書（控除対象配当等の額が ない場合）
				case "H07030":
					return new PrintH07030(id_, dm_);	//相殺表
                case "H08000":
                    return new PrintH08000(id_, dm_);	//外国人管理支配会社等の保有株式等の明細書

                case "H08020":
                    return new PrintH08020(id_, dm_);	//外国関係会社の課税対象金額及び受領した剰余金の配当等の額等に係る益金不算入額の計算に関する明細書

                case "H10070":
                    return new PrintH10070(id_, dm_);	//特定同族会社の留保控除額の計算に関する明細書（同族会社以外の法人用）

                case "H11010":
                    return new PrintH11010(id_, dm_);	//土地の選択課税に関する明細書

                case "H11012":
                    return new PrintH11012(id_, dm_);	//土地譲渡益に対する税額の計算表

                case "H11020":
                    return new PrintH11020(id_, dm_);	//有価証券の譲渡益の課税の特例に関する明細書

                case "H14020":
                    return new PrintH14020(id_, dm_);	//四面法一部分解申告書

                case "H14040":
                    return new PrintH14040(id_, dm_);	//申告還付金受取場所指定書

                case "H15000":
                    return new PrintH15000(id_, dm_);	//更正の請求書（嘆願書）

                case "H16010":
                    return new PrintH16010(id_, dm_);	//消費税及地方消費税の確定申告書（一般用）第二表

                case "H16020":
                    return new PrintH16020(id_, dm_);	//事業別収入金額等の内訳書（消費税）

                case "H16040":
                    return new PrintH16040(id_, dm_);	//消費税及地方消費税の確定申告書（一般用）次葉

                case "H16060":
                    return new PrintH16060(id_, dm_);	//付帯税の計算書

                case "H16070":
                    return new PrintH16070(id_, dm_);	//消費税額の計算書

                case "H16080":
                    return new PrintH16080(id_, dm_);	//免税事業者からの課税仕入れに関する経過措置の適用を受ける課税売上割合

                case "H16090":
                    return new PrintH16090(id_, dm_);	//課税売上割合・控除対象仕入税額等の計算表　一括比例配分方式用（平成23年4月1日以後終了課税期間分）

                case "H16100":
                    return new PrintH16100(id_, dm_);	//課税売上割合・控除対象仕入税額等の計算表　個別対応方式用（平成23年4月1日以後終了課税期間分）

				case "H18000":
				case "H18001":
					// H18000 and H18001 both build the H18001 form.
					return new PrintH18000("H18001", dm_);//法人事業概況説明書
                case "HKANPU":
                    return new PrintHKANPU(id_, dm_);
				case "HTEKIY":
					return new PrintHTEKIY(id_, dm_);
				case "HSAIEK":
					return new PrintHSAIEK(id_, dm_);

                case "HT0037":
                case "HT0002":
                case "HT0046":
                case "HT0038":
                case "HT0053":
                case "HT0049":
                case "HT0043":
                case "HT0051":
                case "HT0047":
                case "HT0006":
                case "HT0048":
                case "HT0052":
                case "HT0007": 
                case "HT0015":
                case "HT0044": 
                case "HT0050":
                case "HT0018":
                case "HT0045":	
                case "HT0019":
                case "HT0023":
                case "HT0024":
                case "HT0026":
                case "HT0027":
                case "HT0040":
                case "HT0030":
				case "HT0041":
				case "HT0054":
                case "HT0032":
                case "HT0033":

                case "HT0034":

                    // Every HT-prefixed ID listed above shares PrintTokubetsu and passes its own
                    // ID through.
                    return new PrintTokubetsu(id_, dm_);

                case "CKYOTU":
                    return new PrintCKYOTU(id_, dm_);   //共通売上金額調書

                case "CJIGYO":
                    return new PrintCJIGYO(id_, dm_);   //事業別売上金額等の内訳書
				case "C06002":
				case "C06005":
				case "C06006":
					return new PrimaryFormPrint(id_, dm_);   //法人税確定申告等の感想のご記入に当たって
				case "C06003":
					return new SummaryPagePrint(id_, dm_);   //お尋ね
                case "C06230":
                    return new TaxItemPrint(id_, dm_);   //収益事業の事業種目
                case "C06430":
                    return new ScheduleDetailPrint(id_, dm_);   //寄附金の明細書
                case "C06500":
                    return new ConditionalPrint(id_, dm_);   //交際費等の明細書
                case "C06520":
                    return new SubtotalPrint(id_, dm_);   //貸倒引当金に関する明細書
                case "C06522":
                    return new DetailTotalPrint(id_, dm_);   //個別貸倒引当金の設定額及び繰入額の明細書
                case "C06523":
                    return new CrossCheckPrint(id_, dm_);   //同　次葉
                case "C06524":
                    return new TableSchedulePrint(id_, dm_);   //貸倒引当金の損金算入額の計算書
                case "C06530":
                    return new LedgerPrint06530(id_, dm_);   //流動資産に属する金銭債権の明細書
                case "C06532":
                    return new LedgerPrint06532(id_, dm_);   //貸倒実績額の明細書
                case "C06540":
                    return new LedgerPrint06540(id_, dm_);   //基金等の積立額の計算書
                case "C06550":
                    return new LedgerPrint06550(id_, dm_);   //融資保険法に規定する割合増融資率等の計算の基礎となった割賦販売があった月の合計額の明細書 
                case "C06560":
                    return new LedgerPrint06560(id_, dm_);   //協同組合等及び特定の協同組合等の貸付金利息に関する明細書
                case "C06570":
                    return new PrintC06570(id_, dm_);   //協同組合等及び特定の協同組合等の貸倒引当金の税務計算書
                case "C06900":
                    return new LedgerPrint06900(id_, dm_);   //法人税額の計算書（銀行等保有株式取得機構及び一定の株式保有会社用）
                case "C06100":
                    return new LedgerPrint06100(id_, dm_);   //特別控除税額に関する明細書
                case "C06110":
                    return new LedgerPrint06110(id_, dm_);   //特別控除税額の計算に関する明細書（租税特別措置法第68条の15第2項第2号の規定の適用を受ける法人用）
                case "C06140":
                    return new PrintC06140(id_, dm_);   //所得税額の控除額の計算
                case "C10000":
                case "C10001":
                case "C10002":
                    // The class depends on the data value K01000_T_1_1_40. When it is 0,
                    // PrintAttachedDetails is built under the requested ID; otherwise
                    // PrintAttachedDetailsB is always built as C10002, whichever of the three IDs
                    // was asked for.
                    if (dm_["K01000_T_1_1_40"].I == 0)
                    {
                        return new PrintAttachedDetails(id_, dm_);   //適用額の計算書
                    }
                    else
                    {
                        return new PrintAttachedDetailsB("C10002", dm_);			//適用額の計算書（偶数頁）

                    }

                case "C20000":
				case "C20002":
					return new PrintC20000(id_, dm_);   //未処分金額の計算書

                case "C20001":
                    return new PrintC20001(id_, dm_);   //未処分金額の計算書　次葉

                case "C20230":
                    return new PrintC20230(id_, dm_);   //利益又は積立金の処分の方法

                case "C22020":
                case "C22021":
                    return new PrintC22020(id_, dm_);   //資金収支計算書
                case "CIRYOU":
                    return new PrintCIRYOU(id_, dm_);    //減価償却システム機器リース加減算

                case "C07001":
                case "C07002":
                    // C07001 is built as C07002.
                    return new PrintC07000("C07002", dm_);  //都道府県民税申告書（事業所用）

				//設立第一期の場合 所得等の金額に関する届出書及び所得等の金額に関する計算書
				case "C20300":
					return new PrintC20300(id_, dm_);

                case "NFUKE1":		//勘定科目内訳明細書 付属明細表１
                case "NSICHO":		//勘定科目内訳明細書 付属明細表２
					// For these two IDs, Preview also marks every record of C060001 or C200001 as
					// selected.
					return new PrintNNOUFU(id_, dm_);

                case "LITRAN":		//総勘定元帳  印刷用データ
                    return new PrintLITRAN(id_, dm_);

                case "LFUKEN":		//総勘定元帳  基本情報
                    return new PrintLFUKEN(id_, dm_);

                case "LSICHO":		//総勘定元帳 補助科目情報
                    return new PrintLSICHO(id_, dm_);

                case "LKURIC":		//総勘定元帳  繰越残高
					return new PrintLKURIC(id_, dm_);

                case "DKIHON":
                    return new PrintDKIHON(id_, dm_);

                case "DORGNZ":
					return new PrintDORGNZ(id_, dm_);

                case "DSOUFU":
					return new PrintDSOUFU(id_, dm_);

                case "DBSHYO":
                case "DPLSYO":
                case "DCRSYO":
                case "DSIHON":
					// These four IDs are the targets of Preview's DZAIMU mapping and share
					// PrintDZAIMU.
					return new PrintDZAIMU(id_, dm_);

                case "DCHUKI":
					return new PrintDCHUKI(id_, dm_);

                default:
                    throw new FormatException(string.Format("（帳票ID：{0}）該当する帳票はありません！", id_));
            }

        }

        #region 印刷帳票共通のオーバーライド関数
        /// <summary>
		/// 帳票共通項目の印刷文字列設定
        /// </summary>
        /// <param name="outrec_">出力しようとしてるレコード</param>
        public static void PrintKyotsu(
			ref OutRecClass outrec_)
        {
            // For PRINT_T_1_1_1 to PRINT_T_1_1_3, replaces Text[0] with the matching static
            // string; any other field is left untouched.
            switch (((object)outrec_.FieldName).ToString())
            {
                case "PRINT_T_1_1_1":
                    outrec_.Text[0] = PrintHojin.PRINT_T_1_1_1;
                    break;

				case "PRINT_T_1_1_2":
					outrec_.Text[0] = PrintHojin.PRINT_T_1_1_2;
					break;

				case "PRINT_T_1_1_3":
					outrec_.Text[0] = PrintHojin.PRINT_T_1_1_3;
					break;

                default:
                    break;
            }

        }

        /// <summary> 印刷DLLファイル名 </summary>
		public static string PRINTDATADLL = "HojinPrn29.dll";
		
		private static bool isActived = false;

		/// <summary>
		/// These strings are public and not readonly, so reassigning one changes the output of
		/// every later PrintKyotsu call.
		/// </summary>
		public static string PRINT_T_1_1_1 = "平成十九・四・一以後終了事業年度分";		
		public static string PRINT_T_1_1_2 = "平成十九・四・一以後終了事業年度又は連結事業年度分";
		public static string PRINT_T_1_1_3 = "平成十九・六・一以後終了事業年度又は連結事業年度分";
		#endregion

        #region 印刷帳票のオーバーライド関数
        /// <summary>
		/// 帳票IDから帳票クラスのロード
        /// </summary>
        /// <param name="id_">帳票ＩＤ</param>
        /// <returns>帳票プリントクラス</returns>
		public static PrintClass Load(string id_, DataSet ds_)
        {
			// Knows only DATLST and LOGLST; any other ID throws a FormatException with no message,
			// which Kobetsu reports as an invalid ID.
			switch (id_)
			{
				case "DATLST":
					return new PrintDATLST(id_, ds_);
				case "LOGLST":
					return new PrintLOGLST(id_, ds_);
				default:
					throw new FormatException();
            }
        }


		/// <summary>
		/// 一時使用テーブルの作成（フィルタ、入力なしの空行）
		/// </summary>
		/// <param name="Table_"></param>
		/// <param name="filter_"></param>
        /// <param name="row_"></param>
        /// <param name="isGokei_"></param>
        /// <returns></returns>
        public static DataTable CreateTempDataTable(DataTable Table_, string filter_, int row_, int rowJiyo_, bool isGokei_)
		{
			// temp gets only the schema, through Clone of a Copy; its rows come from
			// Table_.Select, sorted by VIEWIDX.
			System.Data.DataTable table = Table_.Copy();
			System.Data.DataTable temp = table.Clone();
			try{
				int rowCount = PrintUtility.RecordCount(Table_, filter_);
				System.Data.DataRow[] rows = Table_.Select(filter_, "VIEWIDX");
				int i = 0;
				//全レコード数が印刷最大値以下の場合印刷最大数までレコードを追加
				for (i = 0; i < (rowCount <= row_ ? rowCount: row_ - 1); i++)
				{
					temp.ImportRow((System.Data.DataRow)rows[i]);
					// Renumbers VIEWIDX to the new row count plus one, so imported rows run 2, 3,
					// 4 and so on in sort order.
					temp.Rows[temp.Rows.Count - 1]["VIEWIDX"] = temp.Rows.Count + 1;
				}
				if (rowCount <= row_)
				{
					//最大印刷数まで空行を追加
					for (int j = temp.Rows.Count; j < row_; j++)
					{
						temp.Rows.Add(PrintUtility.GetRowEmpty(temp));
					}
				}
				else
				{
					//全レコード数が印刷最大値以上
					temp.Rows.Add(PrintUtility.GetKei(temp, "VIEWIDX" + " > " + 1, -1));//合計行を最初に追加する。２ページ以降で表示
					// Per-page subtotals are turned off only when a grand total is requested and
					// the records fit in the first page plus one continuation page, less their
					// total slots. E.g. row_ 5 and rowJiyo_ 4 give a limit of 4+3 = 7 records.
					bool isJiyoGokei = isGokei_&&(rowCount <= (row_-1)+(rowJiyo_-1))?false:true;
					for (i = row_ - 1; i < rowCount; i++)
					{
						// Each continuation page holds rowJiyo_ rows, and a subtotal fills its
						// last slot. E.g. with row_ 5, rowJiyo_ 4 and 12 records, subtotals land
						// at rows 9 and 13, and the loop ends with 15 rows.
						if (isJiyoGokei && (temp.Rows.Count - row_) % rowJiyo_ == rowJiyo_ - 1)
						{
							temp.Rows.Add(PrintUtility.GetKei(temp, "VIEWIDX" + " > " + (temp.Rows.Count - (rowJiyo_ - 1)), -1));
						}
						temp.ImportRow((System.Data.DataRow)rows[i]);
						temp.Rows[temp.Rows.Count - 1]["VIEWIDX"] = temp.Rows.Count + 1;
					}
					if (isJiyoGokei)
					{
						//次ページ目があり、余剰行のみで自由小計になる場合
						int reduce = isGokei_?2:1;
						// Pads the last page with blank rows up to its subtotal slot. With the
						// 15-row example and no grand total, reduce is 1, so one blank row is
						// added and the subtotal becomes row 17. With a grand total, reduce is 2,
						// which leaves a slot for it.
						for (int j = (temp.Rows.Count - row_) % rowJiyo_; j < rowJiyo_ - reduce; j++)
						{
							temp.Rows.Add(PrintUtility.GetRowEmpty(temp));
						}
						temp.Rows.Add(PrintUtility.GetKei(temp, "VIEWIDX" + " > " + (temp.Rows.Count - (rowJiyo_ - reduce)), -1));//自由小計
					}
					if (isGokei_)
					{
						//次ページ目があり、余剰行の数が（次ページ目の自由小計+合計）以下
                        //空行を自由小計〜合計まで追加
                        for (int j = (temp.Rows.Count - row_) % rowJiyo_; j < rowJiyo_ - 1; j++)
						{
							temp.Rows.Add(PrintUtility.GetRowEmpty(temp));
						}

						temp.Rows.Add(PrintUtility.GetKei(temp, "VIEWIDX" + " > " + row_, -2));
						temp.Rows[row_ - 1].BeginEdit();
						foreach (System.Data.DataColumn col in Table_.Columns)
						{
							// Only columns whose names start with 'C' are copied from the grand
							// total into the first page's last row; that row's VIEWIDX is then set
							// to -2.
							if (col.ColumnName[0] == 'C')
							{
								temp.Rows[row_ - 1][col.ColumnName] = temp.Rows[temp.Rows.Count - 1][col.ColumnName];
							}
						}
						temp.Rows[row_ - 1]["VIEWIDX"] = -2;
						temp.Rows[row_ - 1].EndEdit();
					}
				}

				return temp;
			}finally{
				temp.Dispose();
				table.Clear();
				table.Dispose();
			}
		}

		#endregion

    }
}
