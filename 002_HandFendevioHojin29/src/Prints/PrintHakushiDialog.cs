/*
 * Blank-paper print dialog that lists the visible main-menu forms and prints the checked ones in
 * draft mode as one HandDocument. BeforeLoadFormSetting fills the list. OnPrintOut and
 * OnGetTestDocument both build the document through CreateDocument, which loads each checked
 * form's PrintClass and gathers its draw classes. Forms that have no draw classes after loading
 * first get every row of their table selected.
 */
using System;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 白紙印刷ダイアログ：メニューに表示している帳票から選んだものを、枠・文字・データとも白紙に印刷する
    /// </summary>
    public class PrintHakushiDialog : HandPrintDialogBase
    {
        /// <summary>
        /// 帳票の一覧（表示は帳票名、値は帳票ID）
        /// </summary>
        private readonly CheckedListBox listForms = new CheckedListBox();

        public PrintHakushiDialog()
        {
            this.Text = "白紙印刷";
            this.PrintMode = PrintMode.draft;
            this.listForms.Dock = DockStyle.Fill;
            this.listForms.CheckOnClick = true;
            // Each item is a KeyValuePair of form ID and menu name. Showing Value displays the
            // name, while Key stays available for loading the form.
            this.listForms.DisplayMember = "Value";
            this.panel3.Controls.Add(this.listForms);
            this.buttonAllSelect.Visible = true;
            this.buttonAllSelect.Click += new EventHandler(this.buttonAllSelect_Click);
            this.buttonHelp.Click += new EventHandler(this.buttonHelp_Click);
            this.KeyDown += new KeyEventHandler(this.PrintHakushiDialog_KeyDown);
        }

        /// <summary>
        /// 一覧：メニューの表示している帳票（メニューの順）
        /// </summary>
        protected override void BeforeLoadFormSetting()
        {
            base.BeforeLoadFormSetting();
            // The list is cleared first so that reloading the settings does not add the menu forms
            // twice.
            this.listForms.Items.Clear();
            foreach (DataRow row in this.DataManager.T.Tables["MainMenu"].Rows)
            {
                if (Convert.ToBoolean(row["VISIBLE"]))
                {
                    this.listForms.Items.Add(new System.Collections.Generic.KeyValuePair<string, string>(row["ID"].ToString(), row["MEI"].ToString()));
                }
            }
        }

        /// <summary>
        /// 選んだ帳票を印刷する。0 印刷した、-1 中止（選んでいない・頁がない）
        /// </summary>
        protected override int OnPrintOut()
        {
            HandDocument doc = this.CreateDocument(false);
            // An empty document means nothing was checked or nothing could be loaded, so printing
            // is skipped and -1 is returned.
            if (doc.DrawClassList.Count == 0)
            {
                return -1;
            }
            doc.Print();
            // A run that is aborted during printing also returns -1.
            return doc.IsAbort ? -1 : 0;
        }

        /// <summary>
        /// テスト印刷：選んだ最初の帳票（最初の描画クラス）
        /// </summary>
        protected override PrintDocument OnGetTestDocument()
        {
            HandDocument doc = this.CreateDocument(true);
            // Returns null when no draw class was gathered.
            return doc.DrawClassList.Count == 0 ? null : doc;
        }

        /// <summary>
        /// 選んだ帳票の文書。帳票のない画面は除く。行ごとに印刷する帳票（描画クラスを選択で作るもの）は全部の行
        /// </summary>
        private HandDocument CreateDocument(bool test_)
        {
            HandDocument doc = new HandDocument();
            doc.PrintMode = PrintMode.draft;
            doc.DocumentName = test_ ? "テスト印刷・" + this.Text : this.Text;
            doc.PrinterSettings = this.Printer.PrinterSettings;
            foreach (System.Collections.Generic.KeyValuePair<string, string> item in this.listForms.CheckedItems)
            {
                PrintClass pc;
                try
                {
                    // A FormatException from the load skips that ID instead of failing the whole
                    // document.
                    pc = PrintHojin.Load(item.Key, this.DataManager);
                }
                catch (FormatException)
                {
                    continue;
                }
                if (pc.DrawClasses.Count == 0)
                {
                    // The rows come from C200001 when the ID starts with C2, and from C060001
                    // otherwise. An all-true array with one flag per table row makes
                    // SetSelectedItems cover every row.
                    DataTable table = this.DataManager.T.Tables[item.Key.StartsWith("C2") ? "C200001" : "C060001"];
                    bool[] all = new bool[table.Rows.Count];
                    for (int i = 0; i < all.Length; i++)
                    {
                        all[i] = true;
                    }
                    pc.SetSelectedItems(all);
                }
                if (test_ && pc.DrawClasses.Count > 0)
                {
                    // Test printing takes only the first draw class of the first checked form that
                    // has any, then stops the loop.
                    doc.DrawClassList.Add(pc.DrawClasses[0]);
                    break;
                }
                // Draw classes are appended in checked-list order, which follows the menu order
                // set in BeforeLoadFormSetting.
                doc.DrawClassList.AddRange(pc.DrawClasses);
            }
            return doc;
        }

        private void buttonAllSelect_Click(object sender, EventArgs e)
        {
            // Checks every listed item; nothing here unchecks them again.
            for (int i = 0; i < this.listForms.Items.Count; i++)
            {
                this.listForms.SetItemChecked(i, true);
            }
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            ShowHelp.ShowPDFHelp(106);
        }

        private void PrintHakushiDialog_KeyDown(object sender, KeyEventArgs e)
        {
            // F1 opens the same help as the Help button.
            if (Keys.F1 == e.KeyCode)
            {
                buttonHelp_Click(sender, e);
            }
        }
    }
}
