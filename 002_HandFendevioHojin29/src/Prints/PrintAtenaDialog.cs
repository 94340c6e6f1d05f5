/*
 * Shows the taxpayer's address, corporate name and representative name, and prints them with the
 * ATENA layout in draft mode. The preview text is built from DataManager fields before the form
 * settings load. Both real printing and the test document build a new HandDocument through
 * CreateDocument, with the dialog's current printer settings.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// あて名印刷ダイアログ：申告の宛名（納税地・法人名・代表者名）をレイアウト ATENA で印刷する
    /// </summary>
    public class PrintAtenaDialog : HandPrintDialogBase
    {
        /// <summary>
        /// あて名のレイアウトID
        /// </summary>
        public const string LAYOUT_ID = "ATENA";

        private readonly Label labelAtena = new Label();

        public PrintAtenaDialog()
        {
            this.Text = "あて名印刷";
            this.PrintMode = PrintMode.draft;
            this.labelAtena.Dock = DockStyle.Fill;
            this.labelAtena.Padding = new Padding(16);
            this.labelAtena.Font = new Font(this.Font.FontFamily, 12f);
            // The preview label fills panel3 and uses a 12-point font from the dialog's own font
            // family.
            this.panel3.Controls.Add(this.labelAtena);
            this.buttonHelp.Click += new EventHandler(this.buttonHelp_Click);
            this.KeyDown += new KeyEventHandler(this.PrintAtenaDialog_KeyDown);
        }

        /// <summary>
        /// 印刷する宛名を表示する
        /// </summary>
        protected override void BeforeLoadFormSetting()
        {
            base.BeforeLoadFormSetting();
            // The preview shows the address, a blank line, the corporate name, and then the
            // representative name followed by "様".
            this.labelAtena.Text = this.DataManager["X_NOZEISHAADR"].S + "\r\n\r\n" + this.DataManager["X_NOZEISHANM"].S + "\r\n" + this.DataManager["X_DAIHYONM"].S + "　様";
        }

        protected override int OnPrintOut()
        {
            HandDocument doc = this.CreateDocument();
            doc.Print();
            // An aborted print job returns -1, and a completed one returns 0.
            return doc.IsAbort ? -1 : 0;
        }

        protected override PrintDocument OnGetTestDocument()
        {
            // Each call builds a new document, so a test print never reuses a document that has
            // already been printed.
            return this.CreateDocument();
        }

        private HandDocument CreateDocument()
        {
            HandDocument doc = new HandDocument();
            doc.PrintMode = PrintMode.draft;
            doc.DocumentName = this.Text;
            // The document takes the dialog's current printer settings, so choices made in the
            // dialog apply to it.
            doc.PrinterSettings = this.Printer.PrinterSettings;
            doc.DrawClassList.Add(new HojinDrawClass(LAYOUT_ID, PrintHojin.PRINTDATADLL, this.DataManager));
            return doc;
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            ShowHelp.ShowPDFHelp(106);
        }

        private void PrintAtenaDialog_KeyDown(object sender, KeyEventArgs e)
        {
            // F1 opens the same help as the help button.
            if (Keys.F1 == e.KeyCode)
            {
                buttonHelp_Click(sender, e);
            }
        }
    }
}
