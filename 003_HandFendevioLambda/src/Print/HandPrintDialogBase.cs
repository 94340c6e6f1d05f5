/*
 * Builds the base print dialog in code and defines PrinterChoice, which bundles the chosen printer
 * name, copy count and printable area in mm. Subclasses supply OnPrintOut and OnGetTestDocument.
 * The Print and Test Print buttons run those methods through Run, which shows a wait cursor and
 * reports exceptions through the DataManager's message handler when there is one. OnLoad fills the
 * printer list before the form appears. The position adjustment entered through buttonAdjust is
 * folded into every PrinterChoice that Printer returns.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Hand.Fendevio.FendevioCommon2;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolTip;

namespace Hand.Fendevio.Lambda.Print
{
    /// <summary>
    /// 選んだプリンタ（名前、設定、印刷可能範囲 mm）
    /// </summary>
    public class PrinterChoice
    {
        internal PrinterChoice(string printerName_, short copies_, PointF adjust_)
        {
            this.PrinterSettings = new PrinterSettings();
            // The name is set before DefaultPageSettings is read, so the printable area belongs to
            // the chosen printer.
            this.PrinterSettings.PrinterName = printerName_;
            this.PrinterSettings.Copies = copies_;
            RectangleF area = this.PrinterSettings.DefaultPageSettings.PrintableArea;
            // 1/100 インチ → mm。印字位置調整の分だけ原点をずらす
            this.PrintableRect = new RectangleF(area.X * 0.254f - adjust_.X, area.Y * 0.254f - adjust_.Y, area.Width * 0.254f, area.Height * 0.254f);
        }

        public string PrinterName
        {
            get { return this.PrinterSettings.PrinterName; }
        }

        public PrinterSettings PrinterSettings { get; private set; }

        public RectangleF PrintableRect { get; private set; }
    }

    /// <summary>
    /// 印刷ダイアログの基底：プリンタ選択、部数、タブ（印刷・ヘッダフッタ・用紙分類）、テスト印刷・印刷・ヘルプ・閉じる。
    /// 印刷は OnPrintOut（0 印刷した、-1 中止）、テスト印刷は OnGetTestDocument の文書を印刷する。
    /// </summary>
    public class HandPrintDialogBase : Form
    {
        #region コントロール
        protected UltraTabControl tabPrint;
        protected UltraTabPageControl tabPagePrint;
        protected UltraTabPageControl HeaderFooter;
        protected Panel panelPrinter;
        protected ComboBox comboBoxPrinters;
        protected Button buttonAdjust;
        protected UltraGroupBox groupBoxCopies;
        protected NumericUpDown numericCopies;
        protected Panel panel2;
        protected Panel panel3;
        protected Button buttonAllSelect;
        protected Button buttonHikaeSelect;
        protected Button buttonTeishutsuSelect;
        protected Button buttonTestPrint;
        protected Button buttonPrint;
        protected Button buttonHelp;
        protected Button buttonClose;
        protected UltraToolTipManager ultraToolTipManagerBase;
        #endregion

        /// <summary> 用紙分類タブ </summary>
        private UltraTabPageControl tabPagePaper;
        /// <summary> 印字位置調整（mm、右・下が正） </summary>
        private PointF adjust;

        public HandPrintDialogBase()
        {
            this.ultraToolTipManagerBase = new UltraToolTipManager();
            this.Font = new Font("メイリオ", 9.75f);
            this.Text = "印刷";
            this.ClientSize = new Size(640, 560);
            // KeyPreview lets the form see key presses before the focused control.
            this.KeyPreview = true;
            this.StartPosition = FormStartPosition.CenterParent;

            // プリンタと部数
            Panel panelTop = new Panel { Dock = DockStyle.Top, Height = 74 };
            // Sizes and positions are fixed pixel values; only the panels docked below resize with
            // the form.
            this.panelPrinter = new Panel { Location = new Point(0, 0), Size = new Size(439, 74) };
            this.comboBoxPrinters = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(110, 8), Size = new Size(312, 28) };
            this.buttonAdjust = new Button { Text = "印字位置調整", Location = new Point(110, 40), Size = new Size(311, 30) };
            this.buttonAdjust.Click += this.buttonAdjust_Click;
            this.panelPrinter.Controls.AddRange(new Control[] { new Label { Text = "プリンタ", Location = new Point(8, 12), AutoSize = true }, this.comboBoxPrinters, this.buttonAdjust });
            this.groupBoxCopies = new UltraGroupBox { Text = "部数", Location = new Point(445, 0), Size = new Size(150, 70) };
            this.numericCopies = new NumericUpDown { Minimum = 1, Maximum = 99, Value = 1, Location = new Point(12, 28), Width = 60 };
            this.groupBoxCopies.Controls.Add(this.numericCopies);
            panelTop.Controls.AddRange(new Control[] { this.panelPrinter, this.groupBoxCopies });

            // 帳票の選択（帳票一覧を持つダイアログが表示して使う）
            this.panel2 = new Panel { Dock = DockStyle.Fill };
            // These buttons start hidden, and this class attaches no Click handler to them.
            this.buttonAllSelect = new Button { Text = "全選択", Location = new Point(8, 8), Size = new Size(100, 30), Visible = false };
            this.buttonHikaeSelect = new Button { Text = "控用選択", Location = new Point(112, 8), Size = new Size(100, 30), Visible = false };
            this.buttonTeishutsuSelect = new Button { Text = "提出用選択", Location = new Point(216, 8), Size = new Size(100, 30), Visible = false };
            this.panel2.Controls.AddRange(new Control[] { this.buttonAllSelect, this.buttonHikaeSelect, this.buttonTeishutsuSelect });
            // panel3 is empty here and only reserves a 292-pixel band at the top of the print tab.
            this.panel3 = new Panel { Dock = DockStyle.Top, Height = 292 };

            // タブ
            this.tabPagePrint = new UltraTabPageControl();
            // Docking goes from the last-added control to the first, so panelTop docks first,
            // panel3 goes below it, and panel2 fills what is left.
            this.tabPagePrint.Controls.AddRange(new Control[] { this.panel2, this.panel3, panelTop });
            this.HeaderFooter = new UltraTabPageControl();
            this.tabPagePaper = new UltraTabPageControl();
            this.tabPrint = new UltraTabControl { Dock = DockStyle.Fill };
            this.tabPrint.Controls.AddRange(new Control[] { this.tabPagePrint, this.HeaderFooter, this.tabPagePaper });
            // Each tab is tied to its page by NewTab, and the order here is the tab order shown.
            this.tabPrint.Tabs.AddRange(new UltraTab[] { NewTab("印刷", this.tabPagePrint), NewTab("ヘッダ・フッタ", this.HeaderFooter), NewTab("用紙分類", this.tabPagePaper) });

            // ボタン
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 44, FlowDirection = FlowDirection.RightToLeft };
            // Its DialogResult closes the dialog as Cancel without any Click handler.
            this.buttonClose = new Button { Text = "閉じる", Size = new Size(100, 32), DialogResult = DialogResult.Cancel };
            this.buttonHelp = new Button { Text = "ヘルプ", Size = new Size(100, 32) };
            this.buttonPrint = new Button { Text = "印刷", Size = new Size(100, 32) };
            this.buttonTestPrint = new Button { Text = "テスト印刷", Size = new Size(100, 32) };
            this.buttonPrint.Click += this.buttonPrint_Click;
            this.buttonTestPrint.Click += this.buttonTestPrint_Click;
            // Right-to-left flow puts Close at the far right, then Help, Print and Test Print
            // going left.
            buttons.Controls.AddRange(new Control[] { this.buttonClose, this.buttonHelp, this.buttonPrint, this.buttonTestPrint });
            this.CancelButton = this.buttonClose;

            // buttons is added last, so it docks to the bottom first and the tab control fills the
            // rest.
            this.Controls.Add(this.tabPrint);
            this.Controls.Add(buttons);
        }

        #region プロパティ
        public PrintMode PrintMode { get; set; }

        public DataManager DataManager { get; set; }

        /// <summary> 選んだプリンタと部数 </summary>
        public PrinterChoice Printer
        {
            // A new PrinterChoice is built on every read from the combo text, copies and current
            // adjustment; the copy count fits in a short because the control stops at 99.
            get { return new PrinterChoice(this.comboBoxPrinters.Text, (short)this.numericCopies.Value, this.adjust); }
        }
        #endregion

        #region 仮想メソッド
        /// <summary>
        /// 表示前の設定：プリンタ一覧（既定のプリンタを選ぶ）
        /// </summary>
        protected virtual void BeforeLoadFormSetting()
        {
            // The list is refilled on every load, so printers added since the last opening appear.
            this.comboBoxPrinters.Items.Clear();
            foreach (string name in PrinterSettings.InstalledPrinters)
            {
                this.comboBoxPrinters.Items.Add(name);
            }
            // A new PrinterSettings carries the system default printer's name, which is then
            // chosen in the list.
            this.comboBoxPrinters.SelectedItem = new PrinterSettings().PrinterName;
        }

        /// <summary>
        /// 印刷。0 印刷した、-1 中止。基底には印刷する帳票がない
        /// </summary>
        protected virtual int OnPrintOut()
        {
            // The base class returns -1, so Print leaves the dialog open until a subclass
            // overrides it.
            return -1;
        }

        /// <summary>
        /// テスト印刷の文書。基底にはない（null）
        /// </summary>
        protected virtual PrintDocument OnGetTestDocument()
        {
            // Returning null makes Test Print do nothing.
            return null;
        }
        #endregion

        #region ツールチップ
        public void SetTooltip(Control control_, string text_, string title_)
        {
            // The tip's title is shown and the default tool tip image is used.
            this.ultraToolTipManagerBase.SetUltraToolTip(control_, new UltraToolTipInfo(text_, Infragistics.Win.ToolTipImage.Default, title_, Infragistics.Win.DefaultableBoolean.True));
        }

        public void SetTooltipEnable(bool show_)
        {
            // Turns every tool tip of this manager on or off at once.
            this.ultraToolTipManagerBase.Enabled = show_;
        }
        #endregion

        #region イベント
        protected override void OnLoad(EventArgs e)
        {
            // The printer list is filled before base.OnLoad raises Load, so Load handlers already
            // see it.
            this.BeforeLoadFormSetting();
            base.OnLoad(e);
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            this.Run(delegate
            {
                // Only a result of 0 closes the dialog with OK; any other value leaves it open.
                if (this.OnPrintOut() == 0)
                {
                    this.DialogResult = DialogResult.OK;
                }
            });
        }

        private void buttonTestPrint_Click(object sender, EventArgs e)
        {
            this.Run(delegate
            {
                // The test document is disposed once printing returns, and a null document prints
                // nothing.
                using (PrintDocument doc = this.OnGetTestDocument())
                {
                    if (doc != null)
                    {
                        doc.Print();
                    }
                }
            });
        }

        /// <summary>
        /// 印字位置調整：横・縦のずれ（mm）を入力
        /// </summary>
        private void buttonAdjust_Click(object sender, EventArgs e)
        {
            using (Form form = new Form { Text = "印字位置調整", FormBorderStyle = FormBorderStyle.FixedDialog, ClientSize = new Size(260, 120), StartPosition = FormStartPosition.CenterParent })
            {
                // Values run from -20 to 20 mm in 0.5 mm steps; the current adjustment must lie in
                // that range, which holds while it is only set from these controls.
                NumericUpDown x = new NumericUpDown { Minimum = -20, Maximum = 20, DecimalPlaces = 1, Increment = 0.5m, Value = (decimal)this.adjust.X, Location = new Point(120, 10) };
                NumericUpDown y = new NumericUpDown { Minimum = -20, Maximum = 20, DecimalPlaces = 1, Increment = 0.5m, Value = (decimal)this.adjust.Y, Location = new Point(120, 40) };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(160, 80) };
                form.Controls.AddRange(new Control[] { new Label { Text = "横 (mm)", Location = new Point(10, 12) }, x, new Label { Text = "縦 (mm)", Location = new Point(10, 42) }, y, ok });
                form.AcceptButton = ok;
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    // Only OK stores the new values; closing the small form any other way keeps
                    // the previous adjustment.
                    this.adjust = new PointF((float)x.Value, (float)y.Value);
                }
            }
        }

        /// <summary>
        /// 印刷処理を実行し、失敗はメッセージで知らせる
        /// </summary>
        private void Run(MethodInvoker action_)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                action_();
            }
            catch (Exception ex)
            {
                // Without a DataManager or its MessageMan the exception propagates to the button's
                // caller, and the finally block still resets the cursor.
                if (this.DataManager == null || this.DataManager.MessageMan == null)
                {
                    throw;
                }
                // The exception is wrapped with an empty message, and its detail string goes into
                // message M64.
                this.DataManager.MessageMan.MessageShow("M64", new LambdaException("", ex).GetExceptionDetailString());
            }
            finally
            {
                // The cursor is reset whether the action succeeded, was reported or threw.
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        private static UltraTab NewTab(string text_, UltraTabPageControl page_)
        {
            // Builds a tab that shows the given text and switches to the given page.
            UltraTab tab = new UltraTab();
            tab.Text = text_;
            tab.TabPage = page_;
            return tab;
        }
    }
}
