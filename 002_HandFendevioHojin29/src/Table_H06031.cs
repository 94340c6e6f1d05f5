/*
 * A list form for the H060311 table whose button refills that table from CJIGYO1. DBReDraw readies
 * the rows and binds them in VIEWIDX order. button1_Click clears columns C1 to C3, copies each
 * CJIGYO1 row into them in VIEWIDX order, refreshes the editor cell and forces a recalculation,
 * with data events switched off during the copy.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.FendevioCommon2;
using Hand.Fendevio.Lambda.Controls;

namespace Hand.Fendevio.Hojin29
{
    public partial class Table_H06031 : FormMDIBase
    {
        /// <summary>
        /// デザイナ用コンストラクタです
        /// </summary>
        public Table_H06031()
        {
            InitializeComponent();
        }
        public Table_H06031(DataManager dataManager_) :base()
        {
            InitializeComponent();
            this.D = dataManager_;
        }

        public override void DBReDraw()
        {
            this.D.CreateInitDBRows("H060311", this.rowList1.DesignRowCount);

            // An empty filter with sort "VIEWIDX" returns every row of the table, ordered for
            // display.
            this.rowList1.meisai.DataRows = this.D.T.Tables["H060311"].Select("","VIEWIDX");
        }
        /// <summary>
        /// データ受入ボタンが押下された際のイベント処理を行います。
        /// </summary>
        /// <param name="sender">イベント送信元オブジェクト</param>
        /// <param name="e">イベントデータを格納しています</param>
        private void button1_Click(object sender, EventArgs e)
        {
            // Read-only data: no dialog is shown and nothing changes.
            if (this.D.IsReadOnly)
            {
                return;
            }

            // The matching Activated call at the end runs whether the user confirms or cancels.
            this.FormMDIBase_Deactivate(this, new EventArgs());

            string wSelect = this.MessageMan.MessageShow("HOJIN018");
            if (wSelect == "HOJIN018OK")
            {            
                this.D.InvokeEvent = false;
                try
                {
                    // Every row is cleared first, so rows past the CJIGYO1 count do not keep old
                    // values.
                    foreach (DataRow r in this.D.T.Tables["H060311"].Rows)
                    {
                        r["C1"] = "";
                        r["C2"] = "";
                        r["C3"] = 0;
                    }
                    {
                        int wOrg = 0;
                        DataRow[] wRows = this.D.T.Tables["CJIGYO1"].Select("", "VIEWIDX");
                        foreach (DataRow r in wRows)
                        {
                            // 存在チェック
                            if (this.D.T.Tables["H060311"].Rows.Count <= wOrg)
                            {
                                // With 25 rows and wOrg = 25, this asks for 26 rows before
                                // Rows[25] is written.
                                this.D.CreateInitDBRows("H060311", wOrg + 1);
                            }
                            // Row wOrg takes C1, C6 and C7 from the source row, in that order,
                            // into C1, C2 and C3.
                            this.D.T.Tables["H060311"].Rows[wOrg]["C1"] = r["C1"].ToString();
                            this.D.T.Tables["H060311"].Rows[wOrg]["C2"] = r["C6"].ToString();
                            this.D.T.Tables["H060311"].Rows[wOrg]["C3"] = Convert.ToDecimal(r["C7"]);
                            wOrg++;
                        }
                        
                        (this.rowList1.meisai.Editor as laTextBox).RefreshCell();

                        // SettingMdi names the form "H06031_HOJIN", so the first six characters are
                        // the form id "H06031" of its calculator.
                        this.D.ForcedInvokeCalculate(this.Name.Substring(0, 6));
                    }
                
                }
                catch (Exception ex)
                {
                    // Rows copied before the failure stay written.
                    MessageManager.SimpleMessageShow(this.Text, "データ受入を完了できませんでした", ex.Message, null, MessageIconType.Error);
                }
                finally
                {
                    // Runs on success and failure alike, so events come back on and the data is
                    // marked modified either way.
                    this.D.InvokeEvent = true;
                    this.D.Modified = true;
                }
            }

            this.FormMDIBase_Activated(this, new EventArgs());
        }
        private void Table_H06031_KeyDown(object sender, KeyEventArgs e)
        {           
            if (Keys.F1 == e.KeyCode)
            {
                ShowHelp.ShowPDFHelp(258);
            }
        }

        private void Table_H06031_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
    }
}
