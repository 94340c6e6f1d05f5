/*
 * A preview window built around PrintPreviewControl, with a toolbar for printing, page moves,
 * zoom, two optional buttons and closing. The page label and every page move use PageCount, which
 * comes from the document only when it is a HandDocument and is never less than 1. The option
 * buttons raise events carrying the ID property and redraw the preview when a handler returns
 * true. Printing asks for a printer, puts back a standard print controller, prints the same
 * document and then resets the page range, so Document must be set before the dialog is used.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Hand.Fendevio.FendevioCommon2;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio
{
    /// <summary>
    /// 印刷プレビュー：頁送り、拡大率、印刷（プリンタを選んで同じ文書を印刷）、処理選択ボタン（Option1）、印字設定ボタン（Option2）
    /// </summary>
    public class PrintPreviewDialog : Form
    {
        /// <summary> オプションボタンの処理。true を返すと頁を描き直す </summary>
        public delegate bool EventHandlerButtonClick(object sender, string id_);

        /// <summary> 処理選択ボタンが押された </summary>
        public event EventHandlerButtonClick Option1_Click;

        /// <summary> 印字設定ボタンが押された </summary>
        public event EventHandlerButtonClick Option2_Click;

        #region フィールド
        private readonly PrintPreviewControl preview;
        private readonly ToolStripLabel labelPage;
        private readonly ToolStripComboBox comboZoom;
        private readonly ToolStripButton buttonOption1;
        private readonly ToolStripButton buttonOption2;
        #endregion

        public PrintPreviewDialog()
        {
            this.Text = "印刷プレビュー";
            this.Size = new Size(900, 1000);
            this.StartPosition = FormStartPosition.CenterParent;
            // Lets the form see PageUp and PageDown in OnKeyDown even while the preview control
            // has the focus.
            this.KeyPreview = true;

            // Starts in fit-to-window mode, matching the first zoom entry selected below.
            this.preview = new PrintPreviewControl { Dock = DockStyle.Fill, AutoZoom = true };
            // Keeps the page label in step whenever the control's start page changes, not only
            // when it changes through the toolbar.
            this.preview.StartPageChanged += delegate { this.ShowPageNo(); };

            ToolStrip bar = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
            this.labelPage = new ToolStripLabel();
            this.comboZoom = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            this.comboZoom.Items.AddRange(new object[] { "全体", "50%", "75%", "100%", "150%", "200%" });
            // Selected before the handler is attached, so the handler does not run during
            // construction.
            this.comboZoom.SelectedIndex = 0;
            this.comboZoom.SelectedIndexChanged += this.comboZoom_SelectedIndexChanged;
            // Both option buttons stay hidden until Option1 or Option2 is set to true.
            this.buttonOption1 = new ToolStripButton("処理選択") { Visible = false };
            this.buttonOption1.Click += delegate { this.RunOption(this.Option1_Click); };
            this.buttonOption2 = new ToolStripButton("印字設定") { Visible = false };
            this.buttonOption2.Click += delegate { this.RunOption(this.Option2_Click); };
            bar.Items.AddRange(new ToolStripItem[]
            {
                new ToolStripButton("印刷", null, this.buttonPrint_Click),
                new ToolStripSeparator(),
                new ToolStripButton("|<", null, delegate { this.MovePage(int.MinValue); }),
                new ToolStripButton("<", null, delegate { this.MovePage(-1); }),
                this.labelPage,
                new ToolStripButton(">", null, delegate { this.MovePage(1); }),
                new ToolStripButton(">|", null, delegate { this.MovePage(int.MaxValue); }),
                new ToolStripSeparator(),
                this.comboZoom,
                this.buttonOption1,
                this.buttonOption2,
                new ToolStripButton("閉じる", null, delegate { this.Close(); }),
            });

            // The Fill-docked preview is added before the ToolStrip, which docks to the top, so
            // the bar takes the top edge and the preview fills the rest.
            this.Controls.Add(this.preview);
            this.Controls.Add(bar);
        }

        #region プロパティ
        public int RowIndex { get; set; }

        /// <summary> 帳票ID（オプションボタンの処理に渡す） </summary>
        public string ID { get; set; }

        public PrintDocument Document
        {
            get { return this.preview.Document; }
            set { this.preview.Document = value; }
        }

        public DataManager DataManager { get; set; }

        public MessageManager MessageMan { get; set; }

        /// <summary> 処理選択ボタンを表示する </summary>
        public bool Option1
        {
            get { return this.buttonOption1.Visible; }
            set { this.buttonOption1.Visible = value; }
        }

        /// <summary> 印字設定ボタンを表示する </summary>
        public bool Option2
        {
            get { return this.buttonOption2.Visible; }
            set { this.buttonOption2.Visible = value; }
        }
        #endregion

        /// <summary> 頁の数（描いた文書の頁） </summary>
        private int PageCount
        {
            get
            {
                HandDocument doc = this.Document as HandDocument;
                // A document that is not a HandDocument, or that reports zero pages, counts as one
                // page, so the label and the clamp in MovePage stay in range.
                return doc == null ? 1 : Math.Max(doc.PageCount, 1);
            }
        }

        #region イベント
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            this.ShowPageNo();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.PageDown:
                    this.MovePage(1);
                    break;
                case Keys.PageUp:
                    this.MovePage(-1);
                    break;
            }
            base.OnKeyDown(e);
        }

        /// <summary>
        /// 頁を移す（int.MinValue 先頭、int.MaxValue 最後）
        /// </summary>
        private void MovePage(int step_)
        {
            // The sum is done in long so the int.MinValue and int.MaxValue steps used for the
            // first and last page cannot overflow; with 5 pages and StartPage 2, int.MaxValue
            // clamps to 4 and int.MinValue to 0.
            long page = (long)this.preview.StartPage + step_;
            this.preview.StartPage = (int)Math.Max(0, Math.Min(this.PageCount - 1, page));
            this.ShowPageNo();
        }

        private void ShowPageNo()
        {
            // StartPage is zero-based and is shown one-based, so the first of five pages reads "1
            // / 5".
            this.labelPage.Text = string.Format("{0} / {1}", this.preview.StartPage + 1, this.PageCount);
        }

        private void comboZoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboZoom.SelectedIndex == 0)
            {
                this.preview.AutoZoom = true;
            }
            else
            {
                // The other entries are parsed after the percent sign is dropped: "150%" becomes
                // 150 and then a zoom of 1.5.
                this.preview.Zoom = int.Parse(this.comboZoom.Text.TrimEnd('%')) / 100.0;
            }
        }

        /// <summary>
        /// オプションボタンの処理を帳票IDで呼び、true なら頁を描き直す
        /// </summary>
        private void RunOption(EventHandlerButtonClick option_)
        {
            // With no subscriber nothing happens; with several subscribers, only the last
            // handler's return value decides the redraw.
            if (option_ != null && option_(this, this.ID))
            {
                // Makes the control regenerate its pages from the document, so changes made by the
                // handler appear.
                this.preview.InvalidatePreview();
            }
        }

        /// <summary>
        /// プリンタを選んで印刷
        /// </summary>
        private void buttonPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // AllowSomePages lets the user pick a page range, which is stored in the
                // document's PrinterSettings and reset in the finally block.
                using (PrintDialog dialog = new PrintDialog { Document = this.Document, AllowSomePages = true, UseEXDialog = true })
                {
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        // プレビューが入れ替えた PrintController をプリンタ向けに戻す
                        this.Document.PrintController = new StandardPrintController();
                        this.Document.Print();
                    }
                }
            }
            catch (Exception ex)
            {
                // Without a MessageManager the error goes back to the caller; with one, message
                // M64 shows the whole exception chain as its argument.
                if (this.MessageMan == null)
                {
                    throw;
                }
                this.MessageMan.MessageShow("M64", new LambdaException("", ex).GetExceptionDetailString());
            }
            finally
            {
                // 頁範囲はこの印刷だけ
                this.Document.PrinterSettings.PrintRange = PrintRange.AllPages;
            }
        }
        #endregion
    }
}
