/*
 * Edits the program's shared settings object from ConfigManager in a dialog split into category
 * pages. Each AddPage call builds a hidden page of stacked controls and adds a tree node with the
 * same key, and selecting a node shows only the matching page. OnLoad copies the current setting
 * values into the controls. The OK handler checks the data folder, writes every control back into
 * the same setting object, saves it and closes with DialogResult.OK. A failed folder check leaves
 * both the settings and the dialog untouched.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Hand.Fendevio.FendevioCommon2;
using Hand.Fendevio.Lambda.Controls;
using Infragistics.Win.UltraWinTree;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// プログラムの設定（ConfigManager の Setting）。左の分類ツリーで選んだページを編集し、OK で保存する。
    /// </summary>
    public class FormOptionSettingBase : FormBase
    {
        #region フィールド

        /// <summary>
        /// 設定の分類のツリー
        /// </summary>
        protected UltraTree ultraTree1 = new UltraTree();

        /// <summary>
        /// Page panels keyed by tree node key; the AfterSelect handler walks this dictionary to
        /// decide which page is visible.
        /// </summary>
        private readonly Dictionary<string, Panel> pages = new Dictionary<string, Panel>();
        private readonly CheckBox checkRealTime = new CheckBox { Text = "入力のたびに再計算する", AutoSize = true };
        private readonly TextBox textDataFolder = new TextBox { Width = 420 };
        private readonly TextBox textOutputFolder = new TextBox { Width = 420 };
        private readonly CheckBox checkTooltip = new CheckBox { Text = "ツールチップを表示する", AutoSize = true };
        private readonly ComboBox comboColor = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };

        #endregion

        public FormOptionSettingBase()
        {
            this.Text = "設定";
            this.ClientSize = new Size(720, 420);
            this.StartPosition = FormStartPosition.CenterParent;
            // The color list holds the LaColorIndex names, so OnLoad selects by the stored value's
            // ToString and the OK handler parses the chosen text back with Enum.Parse.
            this.comboColor.Items.AddRange(Enum.GetNames(typeof(LaColorIndex)));

            // Pages are added before the tree. As Fill controls added first, they dock into the
            // space left after the left-hand tree and the bottom button row.
            this.AddPage("計算", this.checkRealTime);
            this.AddPage("フォルダ", new Label { Text = "データフォルダ", AutoSize = true }, this.textDataFolder,
                new Label { Text = "納付書ファイルなどの出力フォルダ", AutoSize = true }, this.textOutputFolder);
            this.AddPage("表示", this.checkTooltip, new Label { Text = "計算項目の色", AutoSize = true }, this.comboColor);

            this.ultraTree1.Dock = DockStyle.Left;
            this.ultraTree1.Width = 180;
            // Shows the page whose key equals the active node's key and hides all others; with no
            // active node every page is hidden.
            this.ultraTree1.AfterSelect += (s, e) =>
            {
                foreach (KeyValuePair<string, Panel> page in this.pages)
                {
                    page.Value.Visible = this.ultraTree1.ActiveNode != null && page.Key == this.ultraTree1.ActiveNode.Key;
                }
            };
            this.Controls.Add(this.ultraTree1);
            // Cancel closes the dialog by itself, but OK only runs buttonOK_Click, which sets
            // DialogResult once validation passes.
            Button ok = FrameLayout.AddOkCancel(this, "OK");
            ok.Click += this.buttonOK_Click;
        }

        #region プロパティ

        /// <summary>
        /// 旧レイアウトの設定項目を出すか（外観のみ）
        /// </summary>
        public bool IsUseOldFendevio { get; set; }

        #endregion

        #region メソッド

        /// <summary>
        /// 分類のページ（上から並べたコントロール）とツリーのノードを加える
        /// </summary>
        private void AddPage(string key_, params Control[] controls_)
        {
            // Pages start hidden and all fill the same area, so only the one made visible by the
            // tree selection shows. The key must be new, because Dictionary.Add throws on a
            // duplicate.
            FlowLayoutPanel page = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Visible = false, Padding = new Padding(8) };
            page.Controls.AddRange(controls_);
            this.pages.Add(key_, page);
            this.Controls.Add(page);
            this.ultraTree1.Nodes.Add(key_, key_);
        }

        protected override void OnLoad(EventArgs e)
        {
            // Values are read at load rather than in the constructor, so they reflect the setting
            // as it is when the dialog is shown.
            ConfigSetting setting = ConfigManager.GetInstance().Setting;
            this.checkRealTime.Checked = setting.IsRealTimeCalc;
            this.textDataFolder.Text = setting.CurrentDirectory;
            this.textOutputFolder.Text = setting.OutputDirectory;
            this.checkTooltip.Checked = setting.IsTooltipShow;
            this.comboColor.SelectedItem = setting.ColorIndex.ToString();
            // Makes the first node, 計算, the active one.
            this.ultraTree1.ActiveNode = this.ultraTree1.Nodes[0];
            base.OnLoad(e);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // データフォルダは存在するフォルダで、パスが180文字以内（使えなければ保存しない）
            if (FSManager.FolderCheck(this.textDataFolder.Text) != FileSystemError.None || this.textDataFolder.Text.Length > 180)
            {
                // The message keyed M118 is shown and the handler returns before touching the
                // setting, so nothing is saved and the dialog stays open. Example: a 181-character
                // path to an existing folder is refused.
                new MessageManager().MessageShow("M118");
                return;
            }
            // Writes into the shared Setting object and then persists it. Only the data folder is
            // validated; the output folder is stored as typed.
            ConfigSetting setting = ConfigManager.GetInstance().Setting;
            setting.IsRealTimeCalc = this.checkRealTime.Checked;
            setting.CurrentDirectory = this.textDataFolder.Text;
            setting.OutputDirectory = this.textOutputFolder.Text;
            setting.IsTooltipShow = this.checkTooltip.Checked;
            setting.ColorIndex = (LaColorIndex)Enum.Parse(typeof(LaColorIndex), this.comboColor.Text);
            ConfigManager.GetInstance().Save();
            // Applies the new tooltip choice to this form straight away through SetTooltipEnable.
            this.SetTooltipEnable(setting.IsTooltipShow);
            this.DialogResult = DialogResult.OK;
        }

        #endregion
    }
}
