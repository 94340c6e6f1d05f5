/*
 * Handles the main form's response when the user picks a tax form, opening either a modal edit
 * dialog or an MDI child window. ProcessSelect maps a form ID and a processing type to one dialog
 * and reports whether the user closed it with OK. TyouhyouShow and ShowKihonJohoTable turn a menu
 * key or the return type into an ID and category, and pass them to MakeMdiChild. MakeMdiChild
 * reactivates an already open child named "ID_category", or builds a new one, runs a check for
 * that ID against _dataManager, and shows a coded message instead of the window when the check
 * fails. The shared _dataManager both feeds the checks and is handed to every dialog and child it
 * creates.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;

using Hand.Fendevio.SchemaCheck;
using Hand.Fendevio.Lambda;

using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win;

namespace Hand.Fendevio.Hojin29

{
    /// <summary>
    /// メインフォームクラス。
    /// </summary>
    public partial class FormMain : FormMainBase
    {
        //*************************************************************************
        //メソッド
        //*************************************************************************
        #region 特別編集
        /// <summary>
        /// 共通のプロセスを実行します。（申告書・全体情報・大企業申告書・ひな形ファイル入力）
        /// </summary>
        /// <param name="ID_">選択を行う申告書のID</param>
        /// <param name="processType_">処理区分</param>
        /// <returns>編集作業の情報を更新したかどうか（「更新あり」はTrue、「更新なし」はFalse）</returns>
        private bool ProcessSelect(string ID_ ,string processType_)
        {
            // Stays false for an ID the switch does not list, and for any dialog closed with a
            // result other than OK, so the caller reads both as "no update".
            bool isChanged = false; // 返却値
            // Each case builds a dialog from the shared _dataManager and the ID itself, shows it
            // modally and disposes it through using. Passing the ID lets one dialog class serve
            // several IDs; for example, H06350 and H06370 both open Dialog_H06350.
            switch (ID_)
            {
                // K01000 and KYOTEI share the basic-information dialog; ShowKihonJohoTable below
                // picks between these two IDs by the return type code.
                case "K01000":
                case "KYOTEI":
                    using (Dialog_K01000 form1 = new Dialog_K01000(_dataManager,ID_))    // 確定申告書・基本情報
                    {
                        // Only DialogResult.OK counts as an update; Cancel or closing the window
                        // leaves isChanged false.
                        isChanged = form1.ShowDialog() == DialogResult.OK;
                    }
                    break;
                // processType_ must equal "処理選択" exactly to open the processing dialog; any other
                // value, null included, falls through to the edit dialog Dialog_H01010.
                case "H01011":
                    // 仕訳件数（外形・仕訳件数）
                    if (processType_ == "処理選択")
                    {
                        using (Dialog_H01010Syori form1 = new Dialog_H01010Syori(_dataManager, ID_))
                        {
                            isChanged = form1.ShowDialog() == DialogResult.OK;
                        }
                    }
                    else
                    {
                        using (Dialog_H01010 form1 = new Dialog_H01010(_dataManager, ID_))
                        {
                            isChanged = form1.ShowDialog() == DialogResult.OK;
                        }
                    }
                    break;
                // Uses the same dialog class as the edit path of H01011; here the ID passed in is
                // the only thing that tells the two calls apart.
                case "H01021":
                    // 仕訳件数（開始事業年度前）限定表示のため処理区分は使用しない
                    using (Dialog_H01010 form1 = new Dialog_H01010(_dataManager, ID_))
                    {
                        isChanged = form1.ShowDialog() == DialogResult.OK;
                    }
                    break;
                case "H03010":  //事業の状況_２
                    using (Dialog_H03010 dialog_H03010 = new Dialog_H03010(_dataManager, ID_))
                    {
                        isChanged = dialog_H03010.ShowDialog() == DialogResult.OK;
                    }
                    break;
                // The two IDs share Dialog_H04000 and differ only in the ID handed to its
                // constructor.
                case "H04000":
                case "H05010":
                    // 個別帰属（受取配当等）
                    using (Dialog_H04000 form1 = new Dialog_H04000(_dataManager, ID_))
                    {
                        isChanged = form1.ShowDialog() == DialogResult.OK;
                    }
                    break;
                case "H06350":
                case "H06370":
                    // 海外支店に係る所得の内訳書
                    using (Dialog_H06350 form1 = new Dialog_H06350(_dataManager, ID_))
                    {
                        isChanged = form1.ShowDialog() == DialogResult.OK;
                    }
                    break;
                // This ID opens Dialog_H06330, a class whose number differs from the case label,
                // not the Dialog_H06350 used just above.
                case "H06380":
                    // 海外支店に係る所得の内訳書
                    using (Dialog_H06330 form1 = new Dialog_H06330(_dataManager, ID_))
                    {
                        isChanged = form1.ShowDialog() == DialogResult.OK;
                    }
                    break;
                case "H06200":
                    // 被合併法人に係る事項
                    using (Dialog_H06200 form1 = new Dialog_H06200(_dataManager, ID_))
                    {
                        // Setting Owner makes the main form the owner window of this dialog; no
                        // other case in this switch sets it.
                        form1.Owner = this;
                        isChanged = form1.ShowDialog() == DialogResult.OK;
                    }
                    break;
                case "H06261":
                    // 特定同族会社の留保金額に係る株主等に関する事項
                    using (Dialog_H06261 form1 = new Dialog_H06261(_dataManager, ID_))
                    {
                        isChanged = form1.ShowDialog() == DialogResult.OK;
                    }
                    break;
                // Same split as H01011: an exact "処理選択" opens the processing dialog, and any other
                // value opens Dialog_H07010.
                case "H07010":
                    // 地方税（第六号様式）
                    if (processType_ == "処理選択")
                    {
                        using (Dialog_H07010Syori form1 = new Dialog_H07010Syori(_dataManager, ID_))
                        {
                            isChanged = form1.ShowDialog() == DialogResult.OK;
                        }
                    }
                    else
                    {
                        using (Dialog_H07010 form1 = new Dialog_H07010(_dataManager, ID_))
                        {
                            isChanged = form1.ShowDialog() == DialogResult.OK;
                        }
                    }
                    break;
                case "H07030":
                    // 地方税（修正申告）
                    using (Dialog_H07030 form1 = new Dialog_H07030(_dataManager, ID_))
                    {
                        isChanged = form1.ShowDialog() == DialogResult.OK;
                    }
                    break;
                case "H08000":
                    // 市内に支店等を有する法人の事業年度開始の日における資本金等の額
                    using (Dialog_H08000 form1 = new Dialog_H08000(_dataManager, ID_))
                    {
                        isChanged = form1.ShowDialog() == DialogResult.OK;
                    }
                    break;
                case "H11010":
                    // 納付・充当（充当）
                    using (Dialog_H11010 form1 = new Dialog_H11010(_dataManager, ID_))
                    {
                        isChanged = form1.ShowDialog() == DialogResult.OK;
                    }
                    break;
                case "H11012":
                    // 納付・充当（還付）
                    using (Dialog_H11012 form1 = new Dialog_H11012(_dataManager, ID_))
                    {
                        isChanged = form1.ShowDialog() == DialogResult.OK;
                    }
                    break;
                case "H14010":
                    // 欠損金（欠損金の控除額（過年度の控除額等））
                    using (Dialog_H14010 form1 = new Dialog_H14010(_dataManager, ID_))
                    {
                        isChanged = form1.ShowDialog() == DialogResult.OK;
                    }
                    break;
                // The lines between these labels hold only comments, so the three labels stack and
                // all three IDs run one body with Dialog_H16010.
                case "H16010":
                // Ａ・外国税額控除／一般型
                case "H16020":
                // Ｃ・外国税額控除／限度超過額，控除対象外国法人税額等及び調整後税額
                case "H16040":
                    // Ｂ・外国税額控除／分割型
                    using (Dialog_H16010 form1 = new Dialog_H16010(_dataManager, ID_))
                    {
                        isChanged = form1.ShowDialog() == DialogResult.OK;
                    }
                    break;
                case "H16060":
                    using (Dialog_H16060 form1 = new Dialog_H16060(_dataManager, ID_))
                    {
                        isChanged = form1.ShowDialog() == DialogResult.OK;
                    }
                    break;
                case "HKANPU":
                    // 寄附金の損金算入額の計算に関する明細書
                    using (Dialog_HKANPU form1 = new Dialog_HKANPU(_dataManager, ID_))
                    {
                        isChanged = form1.ShowDialog() == DialogResult.OK;
                    }
                    break;
                case "CKYOTU":
                    // 共通入力項目
                    using (Dialog_CKYOTU form1 = new Dialog_CKYOTU(_dataManager, ID_))
                    {
                        isChanged = form1.ShowDialog() == DialogResult.OK;
                    }
                    break;
                // Same processing/edit split as H01011, with both IDs sharing the C06000 dialog
                // classes.
                case "C06002":
                case "C06003":
                    // 都道府県計算書
                    if (processType_ == "処理選択")
                    {
                        using (Dialog_C06000Syori form1 = new Dialog_C06000Syori(_dataManager, ID_))
                        {
                            isChanged = form1.ShowDialog() == DialogResult.OK;
                        }
                    }
                    else
                    {
                        using (Dialog_C06000 form1 = new Dialog_C06000(_dataManager, ID_))
                        {
                            isChanged = form1.ShowDialog() == DialogResult.OK;
                        }
                    }
                    break;
                // In processing mode the dialog is chosen in three steps: a return type code of 3
                // goes straight to Dialog_C20000Syori; otherwise, if no row of table C200001 has
                // C28 or C29 above 12.1, Dialog_C06000Syori opens; otherwise the user chooses
                // through Dialog_C20000SyoriSelect.
                case "C20000":
                case "C20001":
                    // 市町村民税計算書(法人税割）
                    if (processType_ == "処理選択")
                    {
                        //税率区分によって不具合が発生しないように一方向にしか遷移させない
                        if (_dataManager["X_SHINKOKUKBNkubunCD"].I == 3)
                        {
                            using (Dialog_C20000Syori form1 = new Dialog_C20000Syori(_dataManager, ID_))
                            {
                                isChanged = form1.ShowDialog() == DialogResult.OK;
                            }
                        }
                        else
                        {
                            // Select returns the matching rows sorted by VIEWIDX, but only their
                            // count is used. Example: rows with C28 = 12.1 and C29 = 10 match
                            // nothing, so the length is 0 and the C06000 processing dialog opens;
                            // one row with C28 = 12.2 gives length 1 and shows the selection
                            // dialog.
                            if (_dataManager.T.Tables["C200001"].Select("(C28 > 12.1) OR (C29 > 12.1)", "VIEWIDX").Length <= 0)
                            {
                                using (Dialog_C06000Syori form1 = new Dialog_C06000Syori(_dataManager, ID_))
                                {
                                    isChanged = form1.ShowDialog() == DialogResult.OK;
                                }
                            }
                            else
                            {
                                // The selection result routes the edit: Yes opens
                                // Dialog_C20000Syori, No opens Dialog_C06000Syori, and any other
                                // result opens nothing and leaves isChanged false. The selection
                                // dialog is disposed only after the chosen edit dialog closes,
                                // because that dialog is nested in its using block.
                                using (Dialog_C20000SyoriSelect form1 = new Dialog_C20000SyoriSelect(_dataManager, ID_))
                                {
                                    DialogResult selectResult = form1.ShowDialog();
                                    if (selectResult == DialogResult.Yes)
                                    {
                                        //調整後基準税額を編集する
                                        using (Dialog_C20000Syori dialog_C20000 = new Dialog_C20000Syori(_dataManager, ID_))
                                        {
                                            isChanged = dialog_C20000.ShowDialog() == DialogResult.OK;
                                        }
                                    }
                                    else if (selectResult == DialogResult.No)
                                    {
                                        //法人税額を編集する
                                        using (Dialog_C06000Syori dialog_C06000 = new Dialog_C06000Syori(_dataManager, ID_))
                                        {
                                            isChanged = dialog_C06000.ShowDialog() == DialogResult.OK;
                                        }

                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Outside processing mode both IDs open the edit dialog Dialog_C06000,
                        // whatever the return type code.
                        using (Dialog_C06000 form1 = new Dialog_C06000(_dataManager, ID_))
                        {
                            isChanged = form1.ShowDialog() == DialogResult.OK;
                        }
                    }
                    break;
                // These two IDs have no processing/edit split, so processType_ is ignored and the
                // edit dialog always opens.
                case "C07001":  // 事業税計算書
                case "C20300":  // 市町村民税計算書(均等割）
                    using (Dialog_C06000 form1 = new Dialog_C06000(_dataManager, ID_))
                    {
                        isChanged = form1.ShowDialog() == DialogResult.OK;
                    }
                    break;
                case "C06900":  // 特別区民税・都民税申告書
                    using (Dialog_C06900 form1 = new Dialog_C06900(_dataManager, ID_))
                    {
                        isChanged = form1.ShowDialog() == DialogResult.OK;
                    }
                    break;
                // IDs not listed open nothing, and the method returns false.
                default:
                    break;
            }
            return isChanged;
        }

        /// <summary>
        /// 三税連動取込の帳票対象表示作成（項目設定）イベント処理
        /// </summary>
        /// <param name="dataList_">項目リストのユーザーコントロール</param>
        private void formZeirishiIkkatu_DataListColumnSet(UserControlDataList dataList_,bool checkUse_)
        {
            // Sets the HojinKubun column of the given list to in use; this is the only setting the
            // handler makes.
            dataList_.HojinKubun.IsUse = true;
        }

        /// <summary>
        /// アクティブなMDI子帳票を再印刷
        /// </summary>
        private void ActiveChildRedraw()
        {
            // The type test guards the cast: when there is no active child, or it is not a
            // FormMDIBase, nothing is redrawn.
            if(this.ActiveMdiChild is FormMDIBase)
            {
                FormMDIBase focused = (FormMDIBase) this.ActiveMdiChild;
                // Goes two levels up from the child. In standard WinForms an MDI child's Parent is
                // the MdiClient control, and that control's Parent is the container form, whose
                // RedrawMDIChildren then redraws all children.
                if (focused.Parent.Parent is FormMainBase)
                {
                    (focused.Parent.Parent as FormMainBase).RedrawMDIChildren();
                }
            }
        }
        /// <summary>
        /// 帳票上選択
        /// </summary>
        /// <param name="Key_">選択帳票ＩＤ</param>
        /// <param name="Text_">選択帳票名</param>
        public override void TyouhyouShow(string Key_, string Text_)
        {
            // Only keys that contain one of the six category markers are handled; any other key is
            // ignored without a message.
            if (Key_.IndexOf("_KIHON") >= 0 || Key_.IndexOf("_HOJIN") >= 0 || Key_.IndexOf("_TIHOU") >= 0 || Key_.IndexOf("_NOFU") >= 0 || Key_.IndexOf("_ITIRAN") >= 0
                || Key_.IndexOf("_DENSHI") >= 0)
            {
                // The key is split on '_' and only the first two parts are used: "H07010_TIHOU"
                // becomes MakeMdiChild("H07010", "TIHOU", Text_). Any part after a second
                // underscore is dropped.
                string[] SepStrings = Key_.Split('_');

                MakeMdiChild(SepStrings[0], SepStrings[1], Text_);
            }
        }
        /// <summary>
        /// 法人基本情報（個別入力）を表示
        /// </summary>
        protected override void ShowKihonJohoTable()
        {
            // A return type code of 27 picks the KYOTEI form and any other value picks K01000.
            // Both use the KIHON category, so they are tracked as separate children,
            // "K01000_KIHON" and "KYOTEI_KIHON".
            if (_dataManager["X_SHINKOKUKBNkubunCD"].I != 27)
            {
                MakeMdiChild("K01000","KIHON","基本情報");   // 帳票クラス名、単独の帳票か３税の帳票か、帳票の概要
            }
            else
            {
                MakeMdiChild("KYOTEI","KIHON","基本情報");   // 帳票クラス名、単独の帳票か３税の帳票か、帳票の概要
            }
        }

        /// <summary>
        /// 指定した法人税帳票IDのMDI子画面を作成する
        /// </summary>
        /// <param name="id_">法人税帳票をあらわすクラス名</param>
        /// <param name="kubun_">帳票があらわすカテゴリ。</param>
        /// <param name="text_">帳票の表題</param>
        protected override void MakeMdiChild(string id_, string kubun_, string text_)
        {
            // A null value here when the switch ends means no window is added; SettingMdi runs
            // only for a non-null instance.
            FormMDIBase childMDI = null;

            // 選択されていない帳票ならば，
            if (!this.IsMdiChildExistence(id_ + "_" + kubun_))
            {
                // The instance is built before the checks run; a failed check only drops the
                // reference by setting it to null, so the object is created even when it is never
                // shown.
                childMDI = this.GetMdiChildInstance(id_);

                // Most cases follow one pattern: a test on _dataManager, then on failure a message
                // with a code, an optional sub-code and the title, and childMDI = null. IDs not
                // listed here open without any check.
                switch (id_)
                {
                    // For K01000 and KYOTEI the title is replaced by 基本情報, whatever text the
                    // caller passed.
                    case "K01000":
                        text_ = "基本情報";
                        break;
                    case "KYOTEI":
                        text_ = "基本情報";
                        break;
                    // The cast assumes GetMdiChildInstance returns a Table_KZKIHO for this ID; the
                    // child then gets the form's own messageManagerLambda instance.
                    case "KZKIHO":
                        //国税連動申告書一括入力用 メッセージ処理をフォームで共有するため、ここでセットする
                        ((Table_KZKIHO)childMDI).MessageManagerLambda = this.messageManagerLambda;
                        break;
                    case "H06024":
                    case "H06025":
                        // H06024 and H06025 open only when at least one row of table H060231 has
                        // C44 = 1. If every row has C44 = 0, or the table has no rows, HOJIN084 is
                        // shown instead.
                        if (_dataManager.T.Tables["H060231"].Select("C44 = 1").Length <= 0)
                        {
                            //「被合併法人が...」下記、メッセージではない
                            this.messageManagerKobetu.MessageShow("HOJIN084", text_);
                            childMDI = null;
                        }
                        break;
                    case "HTEKIY":
                        // HTEKIY is refused when K01000_T_1_1_2 equals 1; the same value also
                        // refuses C06570 further down.
                        if (_dataManager["K01000_T_1_1_2"].I == 1)
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN052", text_);
                            childMDI = null;
                        }
                        break;
                    // C06002 and C06003 run the same prefecture check but pass different
                    // sub-codes, "01" and "02", so one message code covers both forms.
                    case "C06002":
                        if (!CalculateCJIGYO.IsExistPrefecture(_dataManager))
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN009", "01", text_);
                            childMDI = null;
                        }
                        break;
                    case "C06003":
                        // The checks run in order and the first failure wins, so HOJIN013 appears
                        // only when the prefecture check has already passed.
                        if (!CalculateCJIGYO.IsExistPrefecture(_dataManager))
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN009", "02", text_);
                            childMDI = null;
                        }
                        else if (!CalculateCKKISO.IsBunkatuHojinPrefecture(_dataManager))
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN013", "01", text_);
                            childMDI = null;
                        }
                        break;
                    case "C20230":
                        // City checks use message HOJIN010, while prefecture checks use HOJIN009,
                        // each with its own sub-code per form.
                        if (!CalculateCJIGYO.IsExistCity(_dataManager))
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN010", "06", text_);
                            childMDI = null;
                        }
                        break;
                    case "C06430": //みなし準備金
                        // The test is an exact string match with "無"; any other text, an empty
                        // string included, lets the child open.
                        if (_dataManager["CKKISO_T_5_1_1"].S == "無")
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN011");
                            childMDI = null;
                        }
                        break;
                    case "C06520":   // 付表ページへ
                        // C06520 through C06550 share the IsGaikeiHyojun check and differ only in
                        // the HOJIN012 sub-code, "01" to "08".
                        if (!CalculateCKYOTU.IsGaikeiHyojun(_dataManager))
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN012", "01", text_);
                            childMDI = null;
                        }
                        break;
                    case "C06522":   // 船舶積立金管理書
                        if (!CalculateCKYOTU.IsGaikeiHyojun(_dataManager))
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN012", "02", text_);
                            childMDI = null;
                        }
                        break;
                    case "C06523":   // 異常危険準備金
                        if (!CalculateCKYOTU.IsGaikeiHyojun(_dataManager))
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN012", "03", text_);
                            childMDI = null;
                        }
                        break;
                    case "C06524":   // 元受正味保有率
                        if (!CalculateCKYOTU.IsGaikeiHyojun(_dataManager))
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN012", "04", text_);
                            childMDI = null;
                        }
                        break;
                    case "C06530":   // 代理出資金の取戻損
                        if (!CalculateCKYOTU.IsGaikeiHyojun(_dataManager))
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN012", "05", text_);
                            childMDI = null;
                        }
                        break;
                    case "C06532":   // 特別配当損失保険料あるいは経験工事費損失保険料
                        if (!CalculateCKYOTU.IsGaikeiHyojun(_dataManager))
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN012", "06", text_);
                            childMDI = null;
                        }
                        break;
                    case "C06540":   // 決済保証準備金（決済保証業者）
                        if (!CalculateCKYOTU.IsGaikeiHyojun(_dataManager))
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN012", "07", text_);
                            childMDI = null;
                        }
                        break;
                    case "C06550":   // 決済保証準備金（登録金融商品取引業者）
                        if (!CalculateCKYOTU.IsGaikeiHyojun(_dataManager))
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN012", "08", text_);
                            childMDI = null;
                        }
                        break;
                    case "C06560": // 地震保険料の損金算入に関する明細書

                        // Worked cases: yy 30 with mm 3 fails both parts and moves on to the
                        // IsGaikeiHyojun check; yy 30 with mm 4 shows HOJIN077; yy 31 shows
                        // HOJIN077 for every month.
                        if ((_dataManager["X_JIGYONENDOFROMyy"].I == 30 && _dataManager["X_JIGYONENDOFROMmm"].I >= 4) || _dataManager["X_JIGYONENDOFROMyy"].I >= 31)
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN077", text_);
                            childMDI = null;
                        }
                        else if (!CalculateCKYOTU.IsGaikeiHyojun(_dataManager))
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN012", "09", text_);
                            childMDI = null;
                        }
                        break;
                    case "C06570": // 地震保険料の損金算入に関する明細書(平成30年4月1日以後)
                        // Three checks run in order: prefecture existence, then the period or the
                        // K01000_T_1_1_2 flag, then IsGaikeiHyojun. Example: yy 31, mm 3 and flag
                        // 0 pass the second check; yy 31 with mm 4 shows HOJIN078.
                        if (!CalculateCJIGYO.IsExistPrefecture(_dataManager))
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN009", "08", text_);
                            childMDI = null;
                        }
                        else if ((_dataManager["X_JIGYONENDOFROMyy"].I == 31 && _dataManager["X_JIGYONENDOFROMmm"].I >= 4) || _dataManager["X_JIGYONENDOFROMyy"].I >= 32 || _dataManager["K01000_T_1_1_2"].I == 1)
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN078", text_);
                            childMDI = null;
                        }
                        else if (!CalculateCKYOTU.IsGaikeiHyojun(_dataManager))
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN012", "10", text_);
                            childMDI = null;
                        }
                        break;
                    case "C06140":   // 個別付加税
                        // The message argument is the MEI of the main-menu row found by this ID
                        // and the category "TIHOU", wrapped in a one-element string array through
                        // ArrayList.Adapter and ToArray.
                        if (!CalculateC06000_1.IsSyotokuwariTyoka(_dataManager))
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN030", (string[])ArrayList.Adapter(new string[1] { this.mainMenuDataSet.MainMenu.FindByIDKUBUN(id_, "TIHOU").MEI }).ToArray(typeof(string)));
                            childMDI = null;
                        }
                        break;
                    case "C07001":
                        // Uses sub-code "01", the same as C06002, so both forms produce the same
                        // HOJIN009 message.
                        if (!CalculateCJIGYO.IsExistPrefecture(_dataManager))
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN009", "01", text_);
                            childMDI = null;
                        }
                        break;
                    case "C10000":
                        if (!CalculateCJIGYO.IsExistPrefecture(_dataManager))
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN009", "03", text_);
                            childMDI = null;
                        }
                        break;
                    case "C10001":
                        // C10000 and C10001 use sub-codes "03" and "04" of the same prefecture
                        // message.
                        if (!CalculateCJIGYO.IsExistPrefecture(_dataManager))
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN009", "04", text_);
                            childMDI = null;
                        }
                        break;
                    case "C20000":
                        if (!CalculateCJIGYO.IsExistCity(_dataManager))
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN010", "01", text_);
                            childMDI = null;
                        }
                        break;
                    case "C20001":
                        // As with C06003, the split-corporation check runs only after the city
                        // check passes, and it reports through HOJIN013 with sub-code "02".
                        if (!CalculateCJIGYO.IsExistCity(_dataManager))
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN010", "02", text_);
                            childMDI = null;
                        }
                        else if (!CalculateCKKISO.IsBunkatuHojinCity(_dataManager))
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN013", "02", text_);
                            childMDI = null;
                        }
                        break;
                    case "C22020":
                        if (!CalculateCJIGYO.IsExistCity(_dataManager))
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN010", "03", text_);
                            childMDI = null;
                        }
                        break;
                    case "C20300":   // 市町村民税計算書（均等割）
                        // Reuses sub-code "01" of HOJIN010, the same as C20000, so the message is
                        // the same for both IDs.
                        if (!CalculateCJIGYO.IsExistCity(_dataManager))
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN010", "01", text_);
                            childMDI = null;
                        }
                        break;
                    case "NFUKE1":   // [東京/名古屋/大阪] 都民税申告書（均等割額）／付加税
                        // The four NFUKE1–DORGNZ-style cases alternate between the prefecture and
                        // city checks, each with its own sub-code.
                        if (!CalculateCJIGYO.IsExistPrefecture(_dataManager))
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN009", "05", text_);
                            childMDI = null;
                        }
                        break;
                    case "NSICHO":   // [東京/名古屋/大阪] 他の市町村に納付する分の都民税申告書／付加税
                        if (!CalculateCJIGYO.IsExistCity(_dataManager))
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN010", "04", text_);
                            childMDI = null;
                        }
                        break;
                    case "LFUKEN":   // [東京/名古屋/大阪] 〜指定都道府県が納付者である場合／法人税均等割額」
                        if (!CalculateCJIGYO.IsExistPrefecture(_dataManager))
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN009", "06", text_);
                            childMDI = null;
                        }
                        break;
                    case "LSICHO":   // [東京/名古屋/大阪] 〜従来の府県が指定都市等に納付する……
                        if (!CalculateCJIGYO.IsExistCity(_dataManager))
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN010", "05", text_);
                            childMDI = null;
                        }
                        break;
                    case "DORGNZ":   // [東京/名古屋/大阪] 特別区・指定都市を置く市……
                        if (!CalculateCJIGYO.IsExistPrefecture(_dataManager))
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN009", "07", text_);
                            childMDI = null;
                        }
                        break;
                    // DCHECK opens the schema-check dialog modally from here. A null _schemaClass
                    // shows M126 with schemaCheckLoadErrorMessage instead. This case never clears
                    // childMDI, so the instance from GetMdiChildInstance still goes to SettingMdi.
                    case "DCHECK":  // 電子申告チェックあり表示
                        if (_schemaClass != null)
                        {
                            using (FormSchemaCheck form = new FormSchemaCheck(_schemaClass, _dataManager, _schemaIkkatsu))
                            {
                                form.IsgroupBoxVisible = true;  //グループボックスを表示する。
                                form.IsSizeChange = false;		// サイズ変更を機能無効にする
                                // The note lists three conditions and then appends the dialog's
                                // own DefaultMessageNote, read from the same instance before it is
                                // shown.
                                form.IsReMessageNote = "・「地方税」チェックは次の条件を満たしている場合にのみ選択可能です" + Environment.NewLine +
                                                       "　　①基本情報_「eLTAXを利用」にチェックが入っている" + Environment.NewLine +
                                                       "　　②地方税_「事業所情報」で全ての事業所について地方公共団体コードを選択している" + Environment.NewLine +
                                                       "　　③電子申告_「提出先公共団体」で公共団体の提出先名を選択している" + Environment.NewLine +
                                                       "・" + form.DefaultMessageNote;  //基本メッセージを末尾に付加する
                                // The dialog result is not read; nothing after this depends on how
                                // the dialog closes.
                                form.ShowDialog();
                            }
                        }
                        else
                        {
                            //スキームクラスのロード中にエラーが発生しました。
                            this.messageManagerLambda.MessageShow("M126", this.schemaCheckLoadErrorMessage);
                        }
                        break;



                }
                // ■MDI子画面設定■
                if (childMDI != null) SettingMdi(childMDI, id_, kubun_, text_);
            }
            else
            {
                // 既にMDI子画面が起動されていれば，そのMDI子画面を，Activateする
                ActivateMdi(id_ + "_" + kubun_);
            }
        }
        #endregion
    }
}
