/*
 * Drives pages two to four of the depreciation-data import wizard owned by FormGenkaImport. Page
 * two binds six check boxes to the owner's BeppyoSelectState and enables Next only while at least
 * one box is ticked. Page three shows and writes two options that apply to all six schedule-16
 * forms. Page four reads the same selection state back and reports which tables were filled, with
 * their detail-row counts. Pages two and four share one state object through
 * owner.BeppyoSelectStateManager, so the order of its six flags must match the check-box order on
 * page two and the report order on page four.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 減価償却データ連動で連動する別表（十六(一)(二)(四)(六)(七)(八)）。既定はすべて連動する。
    /// </summary>
    public class BeppyoSelectState
    {
        /// <summary>
        /// A new state selects all six schedules, so page two starts with every box ticked and Next
        /// enabled.
        /// </summary>
        public BeppyoSelectState()
        {
            this.Beppyo161Checked = this.Beppyo162Checked = this.Beppyo164Checked = true;
            this.Beppyo166Checked = this.Beppyo167Checked = this.Beppyo168Checked = true;
        }

        public bool Beppyo161Checked { get; set; }
        public bool Beppyo162Checked { get; set; }
        public bool Beppyo164Checked { get; set; }
        public bool Beppyo166Checked { get; set; }
        public bool Beppyo167Checked { get; set; }
        public bool Beppyo168Checked { get; set; }
    }

    /// <summary>
    /// 減価償却データ連動 ２ページ目：連動する帳票の指定。ひとつも選ばなければ次へ進めない。
    /// </summary>
    public class UserControlGenkaImport2 : UserControl
    {
        private readonly FormGenkaImport owner;
        private readonly CheckBox[] checkBoxes;

        public UserControlGenkaImport2(FormGenkaImport owner_)
        {
            this.owner = owner_;
            string[] captions = { "別表十六(一)　定額法", "別表十六(二)　定率法", "別表十六(四)　リース期間定額法",
                "別表十六(六)　繰延資産", "別表十六(七)　少額減価償却資産", "別表十六(八)　一括償却資産" };
            // Box i sits at y = 30 + 32·i, so the sixth box is at y = 190. The array index is the
            // link to the state flags: indexes 0 to 5 map to 161, 162, 164, 166, 167 and 168.
            this.checkBoxes = captions.Select((c, i) => new CheckBox { Text = c, AutoSize = true, Location = new Point(40, 30 + i * 32) }).ToArray();
            foreach (CheckBox box in this.checkBoxes)
            {
                // All six boxes share one handler, which rewrites the whole state from the boxes
                // rather than just the box that changed.
                box.CheckedChanged += this.checkBox_CheckedChanged;
            }
            this.Controls.AddRange(this.checkBoxes);
        }

        /// <summary>
        /// 選択状態を表示する
        /// </summary>
        public void Init()
        {
            BeppyoSelectState state = this.owner.BeppyoSelectStateManager;
            // The flags are copied before the loop because setting Checked fires
            // checkBox_CheckedChanged, which rewrites every state flag from boxes that are only
            // partly updated. The loop must read from this copy, not from the state.
            bool[] values = { state.Beppyo161Checked, state.Beppyo162Checked, state.Beppyo164Checked, state.Beppyo166Checked, state.Beppyo167Checked, state.Beppyo168Checked };
            for (int i = 0; i < values.Length; i++)
            {
                this.checkBoxes[i].Checked = values[i];
            }
            // Next is disabled when every flag is false, because at least one schedule must be
            // chosen.
            this.owner.NextButtonEnabled(values.Contains(true));
        }

        private void checkBox_CheckedChanged(object sender, System.EventArgs e)
        {
            BeppyoSelectState state = this.owner.BeppyoSelectStateManager;
            // The indexes must follow the caption order in the constructor. Swapping two captions
            // without swapping these lines would store each choice under the wrong schedule.
            state.Beppyo161Checked = this.checkBoxes[0].Checked;
            state.Beppyo162Checked = this.checkBoxes[1].Checked;
            state.Beppyo164Checked = this.checkBoxes[2].Checked;
            state.Beppyo166Checked = this.checkBoxes[3].Checked;
            state.Beppyo167Checked = this.checkBoxes[4].Checked;
            state.Beppyo168Checked = this.checkBoxes[5].Checked;
            // Unticking the last box disables Next at once, and ticking any box enables it again.
            this.owner.NextButtonEnabled(this.checkBoxes.Any(b => b.Checked));
        }
    }

    /// <summary>
    /// 減価償却データ連動 ３ページ目：連動方法（除却資産を含めるか、種類ごとの小計を入れるか）。
    /// SetConfig で別表十六の全帳票の設定に書き、設定ファイルに保存する。
    /// </summary>
    public class UserControlGenkaImport3 : UserControl
    {
        /// <summary>
        /// These are the six schedule-16 form IDs that share the options on this page. The first
        /// one also supplies the values shown by Init.
        /// </summary>
        private static readonly string[] FormIds = { "H16010", "H16020", "H16040", "H16060", "H16070", "H16080" };

        private readonly CheckBox checkBoxJyokyaku = new CheckBox { Text = "除却した資産を連動しない", AutoSize = true, Location = new Point(40, 30) };
        private readonly CheckBox checkBoxSum = new CheckBox { Text = "資産の種類ごとに小計を入れる", AutoSize = true, Location = new Point(40, 62) };

        public UserControlGenkaImport3(FormGenkaImport owner_)
        {
            this.Controls.Add(this.checkBoxJyokyaku);
            this.Controls.Add(this.checkBoxSum);
        }

        /// <summary>
        /// 保存した設定（別表十六(一)の設定）を表示する
        /// </summary>
        public void Init()
        {
            // The form H16010's stored item stands in for all six, because SetConfig writes the
            // same values to every form.
            H16SettingItem item = ConfigManager.GetInstance().Setting.HojinSetting.H16Setting[FormIds[0]];
            this.checkBoxJyokyaku.Checked = item.IsNotPrintJyokyaku;
            this.checkBoxSum.Checked = item.SumPrint == H16SettingItem.SumPrintType.Print;
        }

        /// <summary>
        /// 画面の設定を設定に書く（ファイルへは連動の画面を閉じた後で保存する）
        /// </summary>
        public void SetConfig()
        {
            // Both options are copied to every form ID. The sum option maps to SumPrintType.Print
            // when ticked and to NotPrint otherwise.
            foreach (string id in FormIds)
            {
                H16SettingItem item = ConfigManager.GetInstance().Setting.HojinSetting.H16Setting[id];
                item.IsNotPrintJyokyaku = this.checkBoxJyokyaku.Checked;
                item.SumPrint = this.checkBoxSum.Checked ? H16SettingItem.SumPrintType.Print : H16SettingItem.SumPrintType.NotPrint;
            }
        }
    }

    /// <summary>
    /// 減価償却データ連動 ４ページ目：結果（連動した帳票と明細の件数、またはエラー）
    /// </summary>
    public class UserControlGenkaImport4 : UserControl
    {
        private readonly FormGenkaImport owner;
        private readonly Label labelResult = new Label { AutoSize = true, Location = new Point(40, 30) };

        public UserControlGenkaImport4(FormGenkaImport owner_)
        {
            this.owner = owner_;
            this.Controls.Add(this.labelResult);
        }

        /// <summary>
        /// 結果を表示する
        /// </summary>
        public void Init()
        {
            // On error, only a message and the source file name are shown, and no counts are read.
            if (this.owner.IsImportError)
            {
                this.labelResult.Text = "減価償却データの連動中にエラーが発生しました。\r\n連動元ファイル：" + Path.GetFileName(this.owner.FilePath);
                return;
            }
            BeppyoSelectState state = this.owner.BeppyoSelectStateManager;
            // The report starts with a header, the file name and an empty line, which gives a
            // blank line before the per-schedule entries.
            List<string> lines = new List<string> { "減価償却データを連動しました。", "連動元ファイル：" + Path.GetFileName(this.owner.FilePath), "" };
            AddResult(lines, state.Beppyo161Checked, "別表十六(一)", "H160101");
            AddResult(lines, state.Beppyo162Checked, "別表十六(二)", "H160201");
            AddResult(lines, state.Beppyo164Checked, "別表十六(四)", "H160401");
            AddResult(lines, state.Beppyo166Checked, "別表十六(六)", "H160601");
            AddResult(lines, state.Beppyo167Checked, "別表十六(七)", "H160701");
            // Schedule 16(8) is listed by caption only, with no row count.
            if (state.Beppyo168Checked)
            {
                lines.Add("別表十六(八)");
            }
            this.labelResult.Text = string.Join("\r\n", lines.ToArray());
        }

        /// <summary>
        /// 連動した別表と、明細の件数（種類の欄が空でない行）を足す
        /// </summary>
        private void AddResult(List<string> lines_, bool checked_, string caption_, string table_)
        {
            if (checked_)
            {
                // Only rows whose C1 column is not empty are counted. For example, a table with
                // five rows, two of them blank in C1, reports 3 items.
                int count = this.owner.DataManager.T.Tables[table_].Select("C1 <> ''").Length;
                lines_.Add(string.Format("{0}　明細 {1} 件", caption_, count));
            }
        }
    }
}
