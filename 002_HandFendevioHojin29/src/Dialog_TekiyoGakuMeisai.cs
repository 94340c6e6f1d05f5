/*
 * Lets the user pick a special measure and then one of its clauses, from a list read out of an
 * embedded XML resource, and shows the matching category number. Choosing copies that list row's
 * fields into the HTEKIY1 row whose VIEWIDX equals the view index given by the caller. The
 * constructor loads the list before InitControl, which fixes or narrows the measure list for that
 * view. Changing the measure rebuilds the clause list, changing the clause looks up the category,
 * and EnabledControl re-checks the select button after each step.
 */
using Infragistics.Win;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    public partial class Dialog_TekiyoGakuMeisai : FormDialogBaseHojin
    {
        /// <summary>
        /// Screen index from the caller. It picks the HTEKIY1 row to write and drives the per-view
        /// branches in InitControl and ExecuteTenki.
        /// </summary>
        int ViewIndex;
        /// <summary>
        /// Starts as an empty typed table, so lookups return no rows until LoadList replaces it.
        /// </summary>
        TekiyoGakuMeisai.SOTIHOUDataTable SotihouTable = new TekiyoGakuMeisai.SOTIHOUDataTable();

        public Dialog_TekiyoGakuMeisai()
        {
            InitializeComponent();
        }

        protected override void BeforeLoadFormSetting()
        {
            base.BeforeLoadFormSetting();

            Utility.FormSizeChange(this, new Size(989, 359));      // フォームサイズ変更
        }

        /// <summary>
        /// Chains to the parameterless constructor so the designer controls exist before they are
        /// filled.
        /// </summary>
        public Dialog_TekiyoGakuMeisai(DataManager dataManager_, int viewIndex_) : this()
        {
            // Title holds the designer's search caption, so the window shows that rather than the
            // designer Text.
            this.Text = this.Title;

            dataManager = dataManager_;
            ViewIndex = viewIndex_;

            // Must run before InitControl. Setting the measure Text there selects an item, which
            // raises comboBox_Tokubetusoti_SelectedIndexChanged and builds the clause list from
            // SotihouTable.
            LoadList();        // 検索一覧リスト読込
            InitControl();     // 各コンボリストの初期化
            // No clause is selected yet, so the select button starts disabled.
            EnabledControl();

            this.SetTooltip(this.buttonHelp, "ヘルプを表示します", "ヘルプ");
            this.SetTooltipEnable(ConfigManager.GetInstance().Setting.IsTooltipShow);
        }
        /// <summary>
        /// selectedIndexChangedイベント
        /// 特別措置の選択が変更された際、画面内容をリセット
        /// </summary>
        private void comboBox_Tokubetusoti_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 画面内容をリセット 条項と区分
            this.comboBox_Jyoukou.Text = "";
            this.label_KubunBangou.Text = "";

            // Clearing the clause and category first keeps an old clause from showing against the
            // new measure.
            this.MakeJyoukouList();     // 条項リスト作成

            EnabledControl();
        }
        private void comboBox_Jyoukou_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Matches both measure (LIST) and clause (JYOUKOU) text. Only the first match's
                // KUBUN is shown, and a blank clause or no match leaves the label empty.
                TekiyoGakuMeisai.SOTIHOURow[] rows = (TekiyoGakuMeisai.SOTIHOURow[])SotihouTable.Select("LIST = '" + comboBox_Tokubetusoti.Text + "' AND JYOUKOU = '" + comboBox_Jyoukou.Text + "'");

                label_KubunBangou.Text = (rows.Length > 0) ? rows[0].KUBUN : "";

                // Re-checks the select button now that a clause may be set.
                EnabledControl();
            }
            catch
            { }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // ExecuteTenki returns at once when the data is read-only.
            ExecuteTenki();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        public void LoadList()
        {
            // If the resource is missing or unreadable, SotihouTable stays the empty table. Every
            // later lookup then finds nothing and selecting copies nothing.
            try
            {
                // 一覧の読み込み
                Assembly myAssembly = Assembly.GetExecutingAssembly();
                // The resource is read under this manifest name and must fit the typed
                // TekiyoGakuMeisai dataset, whose SOTIHOU table is kept.
                Stream myStream = myAssembly.GetManifestResourceStream("Hand.Fendevio.Hojin29.SotihouList.xml");
                StreamReader myStreamReader = new StreamReader(myStream, Encoding.GetEncoding("UTF-8"));

                TekiyoGakuMeisai dtSotihou = new TekiyoGakuMeisai();
                dtSotihou.ReadXml(myStreamReader);
                SotihouTable = (TekiyoGakuMeisai.SOTIHOUDataTable)dtSotihou.Tables["SOTIHOU"];
            }
            catch
            { }
        }
        /// <summary>
        /// 転記実行
        /// </summary>
        public void ExecuteTenki()
        {
            if (dataManager.IsReadOnly)
                return;

            // Data events are held off while the columns are set. Because the catch falls through,
            // they are turned back on even when the copy throws.
            dataManager.InvokeEvent = false;

            try
            {
                TekiyoGakuMeisai.SOTIHOURow[] rows = (TekiyoGakuMeisai.SOTIHOURow[])SotihouTable.Select("LIST = '" + comboBox_Tokubetusoti.Text + "' AND JYOUKOU = '" + comboBox_Jyoukou.Text + "'");

                // VIEWIDX is compared as text. For example, view 9 gives the filter VIEWIDX = '9'.
                DataRow[] row01 = dataManager.T.Tables["HTEKIY1"].Select("VIEWIDX = '" + this.ViewIndex.ToString() + "'");

                // Both lookups must hit. With several matches, only the first of each is used.
                if (rows.Length > 0 && row01.Length > 0)
                {
                    // 転記
                    row01[0].BeginEdit();

                    // Columns C1 to C6, C8 and C9 take the list row's values, and C7 is left as it
                    // was.
                    row01[0]["C1"] = rows[0].GAITOU1;
                    row01[0]["C2"] = rows[0].GAITOU2;
                    row01[0]["C3"] = rows[0].GAITOUKOU;
                    row01[0]["C4"] = rows[0].GAITOUGOU;
                    row01[0]["C5"] = rows[0].SAIBUN;
                    row01[0]["C6"] = rows[0].KUBUN;
                    row01[0]["C8"] = rows[0].SANKOU;
                    row01[0]["C9"] = rows[0].KYUJYOUKOU;
                    // 転記
                    switch (this.ViewIndex)
                    {
                        // Only views 9 and 28 also set the C3 attribute column to AllowSave. Other
                        // views leave it unchanged.
                        case 9:
                        case 28:
                            // 選択式入力事項なし
                            row01[0]["A_C3"] = FieldAttribute.AllowSave;
                            break;
                        default:
                            break;
                    }

                    // Commits the edits begun on this row.
                    row01[0].EndEdit();
                }
            }
            catch (Exception)
            {
            }

            // Reached both after a successful copy and after a caught exception.
            dataManager.InvokeEvent = true;
        }
        /// <summary>
        /// 条項リストを作る
        /// </summary>
        private void MakeJyoukouList()
        {
            try
            {
                // Every row for the chosen measure adds its JYOUKOU, in table order.
                TekiyoGakuMeisai.SOTIHOURow[] rows = (TekiyoGakuMeisai.SOTIHOURow[])SotihouTable.Select("LIST = '" + comboBox_Tokubetusoti.Text + "'");

                this.comboBox_Jyoukou.Items.Clear();
                // The leading blank entry lets the clause be unset, which keeps the select button
                // disabled.
                this.comboBox_Jyoukou.Items.Add("");
                for (int i = 0; i < rows.Length; i++)
                {
                    this.comboBox_Jyoukou.Items.Add(rows[i].JYOUKOU);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 画面表示によって表示を切り替える
        /// </summary>
        private void InitControl()
        {
            try
            {
                // Views 9, 11, 15, 16 and 28 preselect one measure. Views 13 and 22 replace the
                // list with a blank plus a fixed subset, and any other view keeps the full
                // designer list.
                switch (ViewIndex.ToString())
                {
                    case "9":
                        comboBox_Tokubetusoti.Text = "特別償却不足額がある場合の償却限度額の計算の特例";
                        break;
                    case "11":
                        comboBox_Tokubetusoti.Text = "新鉱床探鉱費又は海外新鉱床探鉱費の特別控除";
                        break;
                    case "13":
                        // Clearing the items drops any selection, so the measure stays unset until
                        // the user picks one.
                        comboBox_Tokubetusoti.Items.Clear();
                        comboBox_Tokubetusoti.Items.Add("");
                        comboBox_Tokubetusoti.Items.Add("沖縄の情報通信産業特別地区における認定法人の所得の特別控除");
                        comboBox_Tokubetusoti.Items.Add("沖縄の国際物流拠点産業集積地域における認定法人の所得の特別控除");
                        comboBox_Tokubetusoti.Items.Add("沖縄の経済金融活性化特別地区における認定法人の所得の特別控除");
                        break;
                    case "15":
                    case "16":
                        comboBox_Tokubetusoti.Text = "認定特定非営利活動法人に対する寄附金の損金算入等の特例";
                        break;
                    case "22":
                        comboBox_Tokubetusoti.Items.Clear();
                        comboBox_Tokubetusoti.Items.Add("");
                        comboBox_Tokubetusoti.Items.Add("特定目的会社に係る課税の特例");
                        comboBox_Tokubetusoti.Items.Add("投資法人に係る課税の特例");
                        comboBox_Tokubetusoti.Items.Add("特定目的信託に係る受託法人の課税の特例");
                        comboBox_Tokubetusoti.Items.Add("特定投資信託に係る受託法人の課税の特例");
                        break;
                    case "28":
                        comboBox_Tokubetusoti.Text = "生産性向上設備等を取得した場合の法人税額の特別控除";
                        break;
                    default:
                        break;
                }

                // Views whose measure is fixed hide the combo and show its text on label_Dummy at
                // nearly the same spot, so the user cannot change it. The hidden combo's selection
                // still drives the clause lookups.
                switch (ViewIndex.ToString())
                {
                    case "9":
                    case "11":
                    case "15":
                    case "16":
                    case "28":
                        //一つしかないのでコンボリストは非表示にし、ラベルの初期化
                        comboBox_Tokubetusoti.Visible = false;

                        label_Dummy.Text = comboBox_Tokubetusoti.Text;
                        label_Dummy.Visible = true;
                        break;
                    default:
                        break;

                }
            }
            catch
            { }
        }
        # region EnableControl

        private void EnabledControl()
        {
            try
            {
                // Both combos carry a blank entry, and choosing it counts as empty here.
                buttonOK.Enabled = (comboBox_Tokubetusoti.Text != string.Empty && comboBox_Jyoukou.Text != string.Empty);

            }
            catch
            {
            }
        }
        #endregion

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            // Opens the PDF help for this dialog.
            ShowHelp.ShowPDFHelp(47);
        }

        private void Dialog_TekiyoGakuMeisai_KeyDown(object sender, KeyEventArgs e)
        {
            //
            // ＨＥＬＰボタン ファンクションキー
            //
            if (Keys.F1 == e.KeyCode)
            {
                // F1 reuses the help button handler.
                buttonHelp_Click(sender, e);
            }
        }
    }
}
