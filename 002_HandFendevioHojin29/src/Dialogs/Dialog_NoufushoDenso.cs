/*
 * Builds a payment-slip transmission CSV from two detail tables and first lists the same slips
 * with their amounts. Load and WriteFile both read rows through GetRows, so the preview and the
 * file hold the same rows in the same VIEWIDX order. The create button writes the whole file in
 * one call, reports the outcome, and closes the dialog only after a successful write. Amount feeds
 * the preview, the last field of each detail line and the trailer total.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Hand.Fendevio.FendevioCommon2;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 納付書伝送ファイルの作成。申告の都道府県（C060001：納付書 NFUKE1）と市町村（C200001：納付書 NSICHO）の
    /// 納付書1枚を1行にして、設定の出力フォルダ（ConfigSetting.OutputDirectory）に書く。
    /// <code>
    /// 形式：Shift_JIS、CSV（文字項目は "" で囲む）、行末 CRLF
    /// H,"法人名",事業年度自(yy.mm.dd),事業年度至(yy.mm.dd),"申告区分"
    /// D,区分(1 都道府県 / 2 市町村),番号(VIEWIDX),"コード","名称",納付額1(C37),納付額2(C42),合計
    /// T,件数,合計
    /// </code>
    /// 都道府県はコード C1・名称 C2、市町村はコード C3（都道府県）・名称 C1。納付額は行の差引税額
    /// （CalculateCSYKEI が納付・還付に分けて集計する C37・C42、負は還付）。
    /// </summary>
    public class Dialog_NoufushoDenso : FormDialogBaseHojin
    {
        #region フィールド

        /// <summary>
        /// Preview of the slips, one entry per row, in the order the file writes them.
        /// </summary>
        private readonly ListBox listSlips = new ListBox();

        /// <summary>
        /// Shows FilePath; its text is set once, at Load.
        /// </summary>
        private readonly Label labelFolder = new Label();

        #endregion

        public Dialog_NoufushoDenso(DataManager dataManager_, string formName_)
            : base(dataManager_, formName_)
        {
            this.Text = "納付書伝送ファイル作成";
            this.Title = "納付書伝送ファイル作成";
            this.ClientSize = new Size(560, 400);
            // The list is added before the label below; docking is laid out starting from the last
            // added control, so the top label takes its strip first and the filling list gets the
            // rest.
            this.labelFolder.Dock = DockStyle.Top;
            this.labelFolder.Height = 28;
            this.listSlips.Dock = DockStyle.Fill;
            this.ultraGroupBox1.Controls.Add(this.listSlips);
            this.ultraGroupBox1.Controls.Add(this.labelFolder);
            this.buttonOK.Text = "作成";
            // None keeps the click from closing the dialog by itself; buttonOK_Click sets OK only
            // after the file is written.
            this.buttonOK.DialogResult = DialogResult.None;
            this.buttonOK.Location = new Point(336, 10);
            this.buttonCancel.Location = new Point(448, 10);
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.buttonHelp.Click += new EventHandler(this.buttonHelp_Click);
            this.Load += new EventHandler(this.Dialog_NoufushoDenso_Load);
            this.KeyDown += new KeyEventHandler(this.Dialog_NoufushoDenso_KeyDown);
        }

        /// <summary>
        /// 書き込むファイル（出力フォルダのデータ名_noufu.csv）
        /// </summary>
        public string FilePath
        {
            get
            {
                // A null data path counts as empty, so unsaved data falls back to the name
                // noufusho; for a data file abc.xyz the result is abc_noufu.csv in the output
                // folder.
                string name = Path.GetFileNameWithoutExtension(this.dataManager.FilePath ?? string.Empty);
                return Path.Combine(ConfigManager.GetInstance().Setting.OutputDirectory, (name.Length > 0 ? name : "noufusho") + "_noufu.csv");
            }
        }

        #region イベント

        /// <summary>
        /// 画面初期化：出力先と納付書の一覧
        /// </summary>
        private void Dialog_NoufushoDenso_Load(object sender, EventArgs e)
        {
            this.labelFolder.Text = "出力先：" + this.FilePath;
            foreach (DataRow row in this.GetRows("C060001"))
            {
                // The #,0 format adds group separators and drops decimals, so 1234567 shows as
                // 1,234,567; the name is C2 for prefectures but C1 for municipalities, matching
                // the name argument WriteFile passes to Detail.
                this.listSlips.Items.Add(string.Format("都道府県　{0}　{1:#,0}", row["C2"], Amount(row)));
            }
            foreach (DataRow row in this.GetRows("C200001"))
            {
                this.listSlips.Items.Add(string.Format("市町村　　{0}　{1:#,0}", row["C1"], Amount(row)));
            }
        }

        /// <summary>
        /// ファイルを書いて閉じる。書けなければ知らせて開いたまま
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Only IO and access errors are caught below; any other exception leaves this
                // handler.
                this.WriteFile();
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                MessageManager.SimpleMessageShow(this.Text, "納付書伝送ファイルを作成できませんでした", ex.Message, this.FilePath, MessageIconType.Error);
                // Returning leaves DialogResult at None, so the dialog stays open for another try.
                return;
            }
            MessageManager.SimpleMessageShow(this.Text, "納付書伝送ファイルを作成しました", this.FilePath, null, MessageIconType.Information);
            this.DialogResult = DialogResult.OK;
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            ShowHelp.ShowPDFHelp(HojinHelp.HP_DIALOG_NOFUSHODENSO);
        }

        private void Dialog_NoufushoDenso_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keys.F1 == e.KeyCode)
            {
                buttonHelp_Click(sender, e);
            }
        }

        #endregion

        #region ファイル

        /// <summary>
        /// 伝送ファイルを書く（形式はクラスの説明）
        /// </summary>
        private void WriteFile()
        {
            DataManager D = this.dataManager;
            List<string> lines = new List<string>();
            // The header quotes the name and the reporting kind but not the two period dates.
            lines.Add(string.Join(",", "H", Quote(D["X_NOZEISHANM"].S),
                Date(D["X_JIGYONENDOFROMyy"].I, D["X_JIGYONENDOFROMmm"].I, D["X_JIGYONENDOFROMdd"].I),
                Date(D["X_JIGYONENDOTOyy"].I, D["X_JIGYONENDOTOmm"].I, D["X_JIGYONENDOTOdd"].I),
                Quote(Kubun(D["K01000_T_1_1_2"].I))));
            // total adds Amount for every detail line, so the trailer equals the sum of the last
            // field of all D lines.
            decimal total = 0;
            foreach (DataRow row in this.GetRows("C060001"))
            {
                lines.Add(Detail("1", row, row["C1"], row["C2"]));
                total += Amount(row);
            }
            foreach (DataRow row in this.GetRows("C200001"))
            {
                lines.Add(Detail("2", row, row["C3"], row["C1"]));
                total += Amount(row);
            }
            // At this point lines holds the header plus the detail lines, so Count - 1 is the
            // number of D lines: a header and three slips give T,3,total. Amounts are written with
            // no decimals.
            lines.Add(string.Join(",", "T", (lines.Count - 1).ToString(), total.ToString("0")));
            // 行末はどの環境でも CRLF
            File.WriteAllText(this.FilePath, string.Join("\r\n", lines) + "\r\n", Encoding.GetEncoding("Shift_JIS"));
        }

        /// <summary>
        /// 納付書のある行（名称のある行、VIEWIDX 順）
        /// </summary>
        private DataRow[] GetRows(string table_)
        {
            DataTable table = this.dataManager.T.Tables[table_];
            // A missing table yields no rows, so that section is left out and the trailer still
            // balances; the filter keeps only rows whose C1 is not empty.
            return table == null ? new DataRow[0] : table.Select("C1 <> ''", "VIEWIDX");
        }

        private static string Detail(string kubun_, DataRow row_, object code_, object name_)
        {
            // The field order follows the D line of the class summary; code_ and name_ come from
            // the caller because the two tables keep them in different columns.
            return string.Join(",", "D", kubun_, Convert.ToString(row_["VIEWIDX"]), Quote(Convert.ToString(code_)), Quote(Convert.ToString(name_)),
                Utility.ToDecimal(row_["C37"]).ToString("0"), Utility.ToDecimal(row_["C42"]).ToString("0"), Amount(row_).ToString("0"));
        }

        /// <summary>
        /// 納付書1枚の合計（C37 + C42）
        /// </summary>
        private static decimal Amount(DataRow row_)
        {
            // Example: C37 12000 and C42 -3000 give 9000.
            return Utility.ToDecimal(row_["C37"]) + Utility.ToDecimal(row_["C42"]);
        }

        private static string Quote(string text_)
        {
            // Embedded quotes are doubled, so ab"c becomes "ab""c".
            return "\"" + text_.Replace("\"", "\"\"") + "\"";
        }

        private static string Date(int yy_, int mm_, int dd_)
        {
            // Each part is padded to at least two digits, so 5, 4, 1 gives 05.04.01; a part over
            // 99 keeps all of its digits.
            return string.Format("{0:00}.{1:00}.{2:00}", yy_, mm_, dd_);
        }

        /// <summary>
        /// 申告区分（K01000_T_1_1_2：1 中間、2 修正、3 予定、それ以外 確定。HojinDrawClass と同じ）
        /// </summary>
        private static string Kubun(int kubun_)
        {
            switch (kubun_)
            {
                case 1:
                    return "中間";
                case 2:
                    return "修正";
                case 3:
                    return "予定";
                // Any other value, 0 included, falls through to this last label.
                default:
                    return "確定";
            }
        }

        #endregion
    }
}
