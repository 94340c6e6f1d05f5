/*
 * Lets the user pick data files from a folder by filtering on corporate name, fiscal year and
 * status, and returns the choice in SelectedFiles. Search reads every data file in DataDirectory,
 * keeps those matching all non-empty conditions and hands them to the embedded
 * UserControlDataList. IsCheckUse decides the mode: with it the checked rows are returned, and
 * without it the current row is returned and a double-click confirms. The subclasses only change
 * the title, the OK caption or the mode. FrameLayout supplies the OK/Cancel row and the two-column
 * field tables shared by the frame dialogs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.FendevioCommon2;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// データの検索・選択（法人名、事業年度、ステータスで絞り込み、チェックした（または選んだ）データを返す）
    /// </summary>
    public class FormSearch : Form
    {
        #region フィールド

        private readonly TextBox textName = new TextBox { Width = 160 };
        private readonly TextBox textYear = new TextBox { Width = 40 };
        private readonly ComboBox comboStatus = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 100 };
        /// <summary>
        /// Shows the results; its check column and select-all buttons follow IsCheckUse when the
        /// form loads.
        /// </summary>
        private readonly UserControlDataList dataList = new UserControlDataList();

        /// <summary>
        /// OK ボタン
        /// </summary>
        protected readonly Button buttonOK;

        #endregion

        public FormSearch()
        {
            this.Text = "データの検索";
            this.ClientSize = new Size(760, 480);
            // Defaults to the configured data folder as it is when the form is built; callers may
            // replace it before showing the form.
            this.DataDirectory = ConfigManager.GetInstance().Setting.CurrentDirectory;
            // Defaults to multi-select; FormKurikoshi and its subclasses switch to a single row.
            this.IsCheckUse = true;
            // Starts empty, so a form closed with Cancel reports no files.
            this.SelectedFiles = new List<string>();

            // The leading empty item lets the status condition be left blank, which Search treats
            // as any status.
            this.comboStatus.Items.Add(string.Empty);
            this.comboStatus.Items.AddRange(Enum.GetNames(typeof(DataStatusType)));
            FlowLayoutPanel conditions = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
            conditions.Controls.Add(new Label { Text = "法人名", AutoSize = true, Margin = new Padding(3, 8, 3, 3) });
            conditions.Controls.Add(this.textName);
            conditions.Controls.Add(new Label { Text = "事業年度（年）", AutoSize = true, Margin = new Padding(3, 8, 3, 3) });
            conditions.Controls.Add(this.textYear);
            conditions.Controls.Add(new Label { Text = "ステータス", AutoSize = true, Margin = new Padding(3, 8, 3, 3) });
            conditions.Controls.Add(this.comboStatus);
            // The search button reruns Search with whatever conditions are currently in the boxes.
            conditions.Controls.Add(UserControlDataList.MakeButton("検索", (s, e) => this.Search()));

            this.dataList.Dock = DockStyle.Fill;
            this.dataList.IsUseButtonPanel = true;
            // A double-click confirms only in single-row mode. The list raises this event only for
            // rows of this system's data.
            this.dataList.DataDoubleClick += (s, e) =>
            {
                if (this.IsCheckUse == false)
                {
                    this.buttonOK.PerformClick();
                }
            };
            // The Fill list is added before the top condition bar and the bottom button row, so it
            // takes the space left between them.
            this.Controls.Add(this.dataList);
            this.Controls.Add(conditions);
            this.buttonOK = FrameLayout.AddOkCancel(this, "OK");
            this.buttonOK.Click += this.buttonOK_Click;
        }

        #region プロパティ

        /// <summary>
        /// 検索するフォルダ
        /// </summary>
        public string DataDirectory { get; set; }

        /// <summary>
        /// チェックで複数選ぶか（false ならカーソル行の１件）
        /// </summary>
        public bool IsCheckUse { get; set; }

        /// <summary>
        /// 検索結果の一覧
        /// </summary>
        public UserControlDataList DataList
        {
            get { return this.dataList; }
        }

        /// <summary>
        /// 選ばれたデータファイル（OK で閉じたとき）
        /// </summary>
        public List<string> SelectedFiles { get; private set; }

        /// <summary>
        /// 検索条件に合ったデータファイル
        /// </summary>
        public List<string> FoundFiles
        {
            // Read from the grid's view, so rows hidden by the list's system filter are left out.
            get { return this.dataList.View.Cast<DataRowView>().Select(r => (string)r["PATH"]).ToList(); }
        }

        #endregion

        #region メソッド

        protected override void OnLoad(EventArgs e)
        {
            // Applied here rather than in the constructor, so an IsCheckUse set by a subclass or
            // caller after construction takes effect. This also overrides the IsUseButtonPanel
            // value set in the constructor.
            this.dataList.Check.IsUse = this.IsCheckUse;
            this.dataList.IsUseButtonPanel = this.IsCheckUse;
            // The list is filled once on load with the conditions still empty, which means every
            // data file in the folder.
            this.Search();
            base.OnLoad(e);
        }

        /// <summary>
        /// 条件に合うデータを一覧する（空の条件は問わない）
        /// </summary>
        public void Search()
        {
            // Name matches by substring after trimming, year by exact text against
            // X_JIGYONENDOFROMyy, and status by exact name; each empty condition is ignored.
            // Example: name 商事 with year and status blank keeps every file whose X_NOZEISHANM
            // contains 商事.
            string name = this.textName.Text.Trim();
            string year = this.textYear.Text.Trim();
            string status = this.comboStatus.Text;
            this.dataList.SetData(FendevioData.ReadFolder(this.DataDirectory).Where(d =>
                (name.Length == 0 || d["X_NOZEISHANM"].Contains(name))
                && (year.Length == 0 || d["X_JIGYONENDOFROMyy"] == year)
                && (status.Length == 0 || d["X_STATUS"] == status)));
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            string selected = this.dataList.SelectedFile;
            // Check mode returns the checked, visible rows in view order. Single mode returns the
            // current row, or nothing when there is no current row or it belongs to another
            // system.
            this.SelectedFiles = this.IsCheckUse ? this.dataList.CheckedFiles
                : selected == null ? new List<string>() : new List<string> { selected };
            if (this.SelectedFiles.Count == 0)
            {
                // With no file chosen, the message keyed M304 is shown and the dialog stays open.
                new MessageManager().MessageShow("M304");
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        #endregion
    }

    /// <summary>
    /// 削除するデータを選ぶ
    /// </summary>
    public class FormDelete : FormSearch
    {
        public FormDelete()
        {
            this.Text = "データの削除";
            // Only the caption changes; acting on the chosen files is left to whoever reads
            // SelectedFiles.
            this.buttonOK.Text = "削除";
        }
    }

    /// <summary>
    /// ステータスを変更するデータを選ぶ
    /// </summary>
    public class FormStatusEdit : FormSearch
    {
        public FormStatusEdit()
        {
            this.Text = "ステータス変更";
        }
    }

    /// <summary>
    /// 繰越元のデータ（前年度の申告データ）を１件選ぶ
    /// </summary>
    public class FormKurikoshi : FormSearch
    {
        public FormKurikoshi()
        {
            this.Text = "データ繰越";
            // Single-row mode: OK or a double-click returns the current row only. FormSyusei and
            // FormYotei inherit this mode.
            this.IsCheckUse = false;
        }
    }

    /// <summary>
    /// 修正申告の元になるデータを１件選ぶ
    /// </summary>
    public class FormSyusei : FormKurikoshi
    {
        public FormSyusei()
        {
            this.Text = "修正申告データ作成";
        }
    }

    /// <summary>
    /// 予定申告の元になるデータを１件選ぶ
    /// </summary>
    public class FormYotei : FormKurikoshi
    {
        public FormYotei()
        {
            this.Text = "予定申告データ作成";
        }
    }

    /// <summary>
    /// フレームのダイアログの共通部品
    /// </summary>
    internal static class FrameLayout
    {
        /// <summary>
        /// 下に OK・キャンセルのボタンを置き、OK ボタンを返す（OK の処理は呼出し元）
        /// </summary>
        internal static Button AddOkCancel(Form form_, string okText_)
        {
            // The RightToLeft flow puts the first-added cancel button at the right edge, with OK
            // to its left.
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            // Cancel carries its own DialogResult and closes a modal dialog without a handler. OK
            // has none, so the caller's click handler must set DialogResult to close.
            Button cancel = new Button { Text = "キャンセル", DialogResult = DialogResult.Cancel };
            Button ok = new Button { Text = okText_ };
            panel.Controls.Add(cancel);
            panel.Controls.Add(ok);
            form_.Controls.Add(panel);
            // Enter clicks OK and Escape clicks cancel.
            form_.AcceptButton = ok;
            form_.CancelButton = cancel;
            form_.StartPosition = FormStartPosition.CenterParent;
            return ok;
        }

        /// <summary>
        /// 見出しと入力欄の２列の表を上に置く
        /// </summary>
        internal static TableLayoutPanel AddFieldTable(Form form_)
        {
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Top, ColumnCount = 2, AutoSize = true };
            // The caption column sizes to its labels, and the input column takes all remaining
            // width.
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            form_.Controls.Add(table);
            return table;
        }

        /// <summary>
        /// 表に見出しと入力欄の１行を加える
        /// </summary>
        internal static void AddField(TableLayoutPanel table_, string caption_, Control control_)
        {
            control_.Dock = DockStyle.Fill;
            // The label goes first, then the control. The table fills cells left to right, so with
            // two columns each call makes one row.
            table_.Controls.Add(new Label { Text = caption_, AutoSize = true, Anchor = AnchorStyles.Left });
            table_.Controls.Add(control_);
        }
    }
}
