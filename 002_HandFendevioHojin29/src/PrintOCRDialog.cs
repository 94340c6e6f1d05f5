/*
 * Prints a corporate tax form for OCR from DataManager values, either a separate-table return or
 * one page of the applicable-amount statement (適用額明細書). When the form is shown, the code picks the
 * form ID from data flags, fills the page list and loads the OCR print settings for that ID. The
 * radio handlers call EnabledControl, which keeps the ID and the enabled controls consistent.
 * OnPrintOut saves the OCR settings, loads draw classes through PrintHojin, and prints them
 * through a HandDocument that uses the base dialog's printer.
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
    /// OCR印刷ダイアログです。
    /// </summary>
    public class PrintOCRDialog : HandPrintDialogBase
	{
		private System.ComponentModel.IContainer components;

		private Infragistics.Win.Misc.UltraGroupBox groupBoxFormID;
		private Infragistics.Win.Misc.UltraGroupBox groupBoxTarget;
		private System.Windows.Forms.RadioButton radioButtonAll;
		private System.Windows.Forms.RadioButton radioButtonZimusho;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private InjiSetteiOCR injiSetteiOCR1;
		private System.Windows.Forms.RadioButton radioButton1;
		private System.Windows.Forms.RadioButton radioButton2;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.Label label1;

        /// <summary>
        /// Form ID "H01011" or "H01021". It is null until the Shown handler sets it, and both
        /// printing methods read it.
        /// </summary>
        private String ID;
        /// <summary>
        /// Remembers which return the Shown handler chose, so EnabledControl can restore the
        /// matching ID when the user switches back from the applicable-amount option.
        /// </summary>
        private bool IsH01010 = false;

		/// <summary>
		/// デザイナで使用するコンストラクタです。
		/// </summary>
		public PrintOCRDialog()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

            // プロパティのセット

            this.PrintMode = Hand.Fendevio.Lambda.Print.PrintMode.Technical3;

            //用紙分類タブを使用不可設定
            this.tabPrint.Tabs[2].Visible = false;

            injiSetteiOCR1.IsInjiSettei = false;


            //プロポーネット対応

            this.SetTooltip(this.buttonAdjust, "印字位置調整を行います\r\n印刷した時に印字位置がずれてしまう場合にご使用ください", "印字位置調整");
            this.SetTooltip(this.comboBoxPrinters, "使用するプリンタを選択してください", "使用するプリンタ");
            this.SetTooltip(this.buttonHelp, "ヘルプを表示します", "ヘルプ");
            this.SetTooltipEnable(ConfigManager.GetInstance().Setting.IsTooltipShow);
        }

        #region オーバーライド


        protected override void BeforeLoadFormSetting()
        {
            base.BeforeLoadFormSetting();

            Utility.FormMinimumSizeChange(this, new System.Drawing.Size(690, 570));
            Utility.FormSizeChange(this, new System.Drawing.Size(780, 580));

        }

		#endregion

		private void PrintOCRDialog_Shown(object sender, System.EventArgs e)
		{
			// Example: T_1_1_19 = 0 gives H01011, and so does 1 with flag 42 or 43 set to 1. A
			// value of 1 with both flags at 0, or any other value such as 2, gives H01021.
			if ( this.DataManager["K01000_T_1_1_19"].C == 0 ||
				(this.DataManager["K01000_T_1_1_19"].C == 1 && (this.DataManager["K01000_T_1_1_42"].C == 1 || this.DataManager["K01000_T_1_1_43"].C == 1) )) //別表1(1)
			{
				this.ID = "H01011";
				this.radioButton1.Text = "別表一（一）普通法人等の申告書";
				this.IsH01010 = true;
			}
			else
			{
				this.ID = "H01021";
				this.radioButton1.Text = "別表一（二）公益法人等の申告書";
				this.IsH01010 = false;
			}

			// ID is already set above, so if this fires EnabledControl, the ID stays the same.
			this.radioButton1.Checked = true;

			// 適用額の選択肢を作成する
			int page = PrintHTEKIY.GetMaxPage( this.DataManager );
			// Offers pages 1 to page. For example, page = 3 lists "1", "2", "3".
			this.comboBox1.Items.Clear();
			for( int i=0; i<page; i++ ){
				this.comboBox1.Items.Add( (i+1).ToString() );
			}
			// Needs at least one item. With an empty list, setting index 0 throws
			// ArgumentOutOfRangeException.
			this.comboBox1.SelectedIndex = 0;
			this.comboBox1.Enabled = false;	// 別表です

			// 中間申告だったら適用額は選択できない
			if( this.DataManager["X_SHINKOKUKBNkubunCD"].I == 2 ){
				this.radioButton2.Enabled = false;
				this.radioButton1.Checked = true;
			}


            // Runs after ID is chosen because the settings are loaded for that form ID.
            this.injiSetteiOCR1.LoadSettings(base.DataManager, this.ID);

		}

        private void radioButton1_CheckedChanged(object sender, System.EventArgs e)
        {
            this.EnabledControl();
        }

        private void radioButton2_CheckedChanged(object sender, System.EventArgs e)
        {
            this.EnabledControl();
        }

        private void radioButton3_CheckedChanged(object sender, System.EventArgs e)
        {
            this.EnabledControl();
        }

        /// <summary>
        /// A change between the two grouped radio buttons raises both CheckedChanged events, so
        /// this runs twice. It reads only the current state, so the result is the same. Choosing
        /// the applicable amount leaves ID alone, forces "全部印刷" and enables the page list. Any
        /// exception is swallowed.
        /// </summary>
        private void EnabledControl()
        {
            try
            {
                if (radioButton1.Checked)
                {
                    this.radioButtonZimusho.Enabled = true;
                    this.comboBox1.Enabled = false;

                    this.ID = (this.IsH01010) ? "H01011" : "H01021";
                }
                else  // 適用額
                {
                    this.radioButtonZimusho.Enabled = false;
                    this.radioButtonAll.Checked = true;
                    this.comboBox1.Enabled = true;
                }
            }
            catch
            {
            }
        }
        
        /// <summary>
        /// 印刷処理コーデャージ！
        /// </summary>
        /// <returns></returns>
        protected override int OnPrintOut()
        {
            // When this is set, the form "HTEKIY" is loaded instead of ID.
            bool IsTekiyou = this.radioButton2.Checked;     //適用額かどうかのフラグ

            //OCR印字の値を保存
            this.injiSetteiOCR1.SaveSettings(base.DataManager, true);

            HandDocument doc = new HandDocument();
            doc.PrintMode = Hand.Fendevio.Lambda.Print.PrintMode.Technical3;
            PrintClass pc = PrintHojin.Load(IsTekiyou ? "HTEKIY" : this.ID, base.DataManager);

            foreach (DrawClass dc in pc.DrawClasses)
            {
                dc.Margin = new System.Drawing.PointF(0, 0);
                dc.TargetFlags = 0x0008;
                // True when "税務署印字項目を除く" is chosen. The applicable-amount option always clears it
                // by forcing "全部印刷".
                dc.IsZeimu = this.radioButtonZimusho.Checked;
                doc.DrawClassList.Add(dc);
            }
            doc.DocumentName = pc.DocumentName + "（OCR印刷）";
            doc.PrinterSettings.PrinterName = base.Printer.PrinterName;
            doc.PrinterSettings = base.Printer.PrinterSettings;
            doc.PrintableRect = base.Printer.PrintableRect;

            //適用額明細書のみ
            if (IsTekiyou)
            {
                // Prints a single page: choosing "2" gives FromPage = ToPage = 2 with
                // PrintRange.SomePages.
                doc.PrinterSettings.FromPage = Int32.Parse(this.comboBox1.Text);
                doc.PrinterSettings.ToPage = Int32.Parse(this.comboBox1.Text);
                doc.PrinterSettings.PrintRange = PrintRange.SomePages;
            }

            doc.Print();
            // Returns 0 when printing completed and -1 when the document reports an abort.
            if (doc.IsAbort == false)
                return 0;
            else
                return -1;
        }


        /// <summary>
        /// テスト印刷用ドキュメントを作る！
        /// </summary>
        /// <returns></returns>
        protected override PrintDocument OnGetTestDocument()
        {
            // Builds the test document from the first draw class of ID only, even when the
            // applicable amount is selected. The document and the draw class get the same name.
            HandDocument doc = new HandDocument();

            try
            {
                doc.PrintMode = Hand.Fendevio.Lambda.Print.PrintMode.Technical3;

                doc.PrinterSettings.PrinterName = base.Printer.PrinterName;
                doc.PrinterSettings = base.Printer.PrinterSettings;
                doc.PrintableRect = base.Printer.PrintableRect;

                //テスト印刷は1頁目だけ！
                PrintClass pc = PrintHojin.Load(this.ID, base.DataManager);
                ((DrawClass)pc.DrawClasses[0]).DocumentName = doc.DocumentName =　"テスト印刷・" + this.radioButton1.Text;

                doc.DrawClassList.Add((DrawClass)pc.DrawClasses[0]);
            }
            catch (Exception) 
            {
                // Rethrows the exception unchanged to the caller.
                throw;
            }

            return doc;
        }



		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        private void PrintOCRDialog_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (System.Windows.Forms.Keys.F1 == e.KeyCode)
            {
                // F1 opens the same PDF help page as the help button.
                ShowHelp.ShowPDFHelp(106);
            }
        }

        private void buttonHelp_Click_1(object sender, System.EventArgs e)
        {
            ShowHelp.ShowPDFHelp(106);
        }

		private void buttonClose_Click(object sender, EventArgs e)
		{
			// Closing also saves the OCR settings, so changes made without printing are kept.
			this.injiSetteiOCR1.SaveSettings( base.DataManager, true );
		}

        private void ultraTabPageControl1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Besides layout, this adds the "印字設定" tab that hosts the OCR settings control. It also
        /// wires the Shown, KeyDown, close, help and radio handlers that drive the flow above.
        /// </summary>
        private void InitializeComponent()
        {
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo4 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("入力のある全ての帳票を選択します", Infragistics.Win.ToolTipImage.Default, "全選択", Infragistics.Win.DefaultableBoolean.True);
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo5 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("ヘルプを表示します", Infragistics.Win.ToolTipImage.Default, "ヘルプ", Infragistics.Win.DefaultableBoolean.True);
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("入力のある控用の帳票を選択します", Infragistics.Win.ToolTipImage.Default, "控用選択", Infragistics.Win.DefaultableBoolean.True);
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo2 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("入力のある提出用の帳票を選択します", Infragistics.Win.ToolTipImage.Default, "提出用選択", Infragistics.Win.DefaultableBoolean.True);
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo3 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("使用するプリンタを選択してください", Infragistics.Win.ToolTipImage.Default, "使用するプリンタ", Infragistics.Win.DefaultableBoolean.True);
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo9 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("印字位置調整を行います\r\n印刷した時に印字位置がずれてしまう場合にご使用ください", Infragistics.Win.ToolTipImage.Default, "印字位置調整", Infragistics.Win.DefaultableBoolean.True);
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.injiSetteiOCR1 = new Hand.Fendevio.Hojin29.InjiSetteiOCR();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.groupBoxTarget = new Infragistics.Win.Misc.UltraGroupBox();
			this.radioButtonZimusho = new System.Windows.Forms.RadioButton();
			this.radioButtonAll = new System.Windows.Forms.RadioButton();
			this.groupBoxFormID = new Infragistics.Win.Misc.UltraGroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			((System.ComponentModel.ISupportInitialize)(this.tabPrint)).BeginInit();
			this.tabPrint.SuspendLayout();
			this.tabPagePrint.SuspendLayout();
			this.panel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupBoxCopies)).BeginInit();
			this.panelPrinter.SuspendLayout();
			this.panel2.SuspendLayout();
			this.ultraTabPageControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupBoxTarget)).BeginInit();
			this.groupBoxTarget.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupBoxFormID)).BeginInit();
			this.groupBoxFormID.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabPrint
			// 
			this.tabPrint.Controls.Add(this.ultraTabPageControl1);
			this.tabPrint.TabPadding = new System.Drawing.Size(15, 1);
			// 
			// tabPrint.TabPageMargins
			// 
			this.tabPrint.TabPageMargins.ForceSerialization = true;
			appearance11.BackColor = System.Drawing.Color.Navy;
			appearance11.FontData.BoldAsString = "True";
			appearance11.ForeColor = System.Drawing.Color.White;
			ultraTab1.ActiveAppearance = appearance11;
			ultraTab1.TabPage = this.ultraTabPageControl1;
			ultraTab1.Text = "印字設定";
			this.tabPrint.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1});
			this.tabPrint.Controls.SetChildIndex(this.ultraTabPageControl1, 0);
			this.tabPrint.Controls.SetChildIndex(this.tabPagePrint, 0);
			// 
			// tabPagePrint
			// 
			this.tabPagePrint.Location = new System.Drawing.Point(161, 1);
			this.tabPagePrint.Size = new System.Drawing.Size(602, 491);
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.groupBoxTarget);
			this.panel3.Controls.Add(this.groupBoxFormID);
			this.panel3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.panel3.Size = new System.Drawing.Size(598, 292);
			// 
			// buttonClose
			// 
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// buttonAllSelect
			// 
			ultraToolTipInfo4.Enabled = Infragistics.Win.DefaultableBoolean.True;
			ultraToolTipInfo4.ToolTipText = "入力のある全ての帳票を選択します";
			ultraToolTipInfo4.ToolTipTitle = "全選択";
			this.ultraToolTipManagerBase.SetUltraToolTip(this.buttonAllSelect, ultraToolTipInfo4);
			// 
			// buttonHelp
			// 
			ultraToolTipInfo5.Enabled = Infragistics.Win.DefaultableBoolean.True;
			ultraToolTipInfo5.ToolTipText = "ヘルプを表示します";
			ultraToolTipInfo5.ToolTipTitle = "ヘルプ";
			this.ultraToolTipManagerBase.SetUltraToolTip(this.buttonHelp, ultraToolTipInfo5);
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click_1);
			// 
			// groupBoxCopies
			// 
			this.groupBoxCopies.Location = new System.Drawing.Point(445, 0);
			this.groupBoxCopies.Visible = false;
			// 
			// HeaderFooter
			// 
			this.HeaderFooter.Size = new System.Drawing.Size(602, 491);
			// 
			// buttonHikaeSelect
			// 
			ultraToolTipInfo1.Enabled = Infragistics.Win.DefaultableBoolean.True;
			ultraToolTipInfo1.ToolTipText = "入力のある控用の帳票を選択します";
			ultraToolTipInfo1.ToolTipTitle = "控用選択";
			this.ultraToolTipManagerBase.SetUltraToolTip(this.buttonHikaeSelect, ultraToolTipInfo1);
			// 
			// buttonTeishutsuSelect
			// 
			ultraToolTipInfo2.Enabled = Infragistics.Win.DefaultableBoolean.True;
			ultraToolTipInfo2.ToolTipText = "入力のある提出用の帳票を選択します";
			ultraToolTipInfo2.ToolTipTitle = "提出用選択";
			this.ultraToolTipManagerBase.SetUltraToolTip(this.buttonTeishutsuSelect, ultraToolTipInfo2);
			// 
			// panelPrinter
			// 
			// 
			// panelPrinter.ClientArea
			// 
			this.panelPrinter.Size = new System.Drawing.Size(439, 74);
			// 
			// panel2
			// 
			this.panel2.Size = new System.Drawing.Size(598, 195);
			// 
			// comboBoxPrinters
			// 
			this.comboBoxPrinters.Size = new System.Drawing.Size(312, 28);
			ultraToolTipInfo3.Enabled = Infragistics.Win.DefaultableBoolean.True;
			ultraToolTipInfo3.ToolTipText = "使用するプリンタを選択してください";
			ultraToolTipInfo3.ToolTipTitle = "使用するプリンタ";
			this.ultraToolTipManagerBase.SetUltraToolTip(this.comboBoxPrinters, ultraToolTipInfo3);
			// 
			// buttonAdjust
			// 
			this.buttonAdjust.Size = new System.Drawing.Size(311, 30);
			ultraToolTipInfo9.Enabled = Infragistics.Win.DefaultableBoolean.True;
			ultraToolTipInfo9.ToolTipText = "印字位置調整を行います\r\n印刷した時に印字位置がずれてしまう場合にご使用ください";
			ultraToolTipInfo9.ToolTipTitle = "印字位置調整";
			this.ultraToolTipManagerBase.SetUltraToolTip(this.buttonAdjust, ultraToolTipInfo9);
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.AutoScroll = true;
			this.ultraTabPageControl1.Controls.Add(this.injiSetteiOCR1);
			this.ultraTabPageControl1.Controls.Add(this.ultraLabel1);
			this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraTabPageControl1.Size = new System.Drawing.Size(602, 491);
			this.ultraTabPageControl1.Paint += new System.Windows.Forms.PaintEventHandler(this.ultraTabPageControl1_Paint);
			// 
			// injiSetteiOCR1
			// 
			this.injiSetteiOCR1.BackColor = System.Drawing.Color.Transparent;
			this.injiSetteiOCR1.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.injiSetteiOCR1.Location = new System.Drawing.Point(2, 42);
			this.injiSetteiOCR1.Margin = new System.Windows.Forms.Padding(5, 8, 5, 8);
			this.injiSetteiOCR1.Name = "injiSetteiOCR1";
			this.injiSetteiOCR1.Size = new System.Drawing.Size(459, 475);
			this.injiSetteiOCR1.TabIndex = 3;
			// 
			// ultraLabel1
			// 
			appearance3.BackColor = System.Drawing.Color.Navy;
			appearance3.BackColor2 = System.Drawing.Color.White;
			appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance3.FontData.BoldAsString = "True";
			appearance3.ForeColor = System.Drawing.Color.White;
			appearance3.TextVAlignAsString = "Middle";
			this.ultraLabel1.Appearance = appearance3;
			this.ultraLabel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.ultraLabel1.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ultraLabel1.Location = new System.Drawing.Point(0, 0);
			this.ultraLabel1.Margin = new System.Windows.Forms.Padding(4);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Padding = new System.Drawing.Size(4, 0);
			this.ultraLabel1.Size = new System.Drawing.Size(585, 40);
			this.ultraLabel1.TabIndex = 2;
			this.ultraLabel1.Text = "印字設定を選択します";
			this.ultraLabel1.UseAppStyling = false;
			// 
			// groupBoxTarget
			// 
			this.groupBoxTarget.Controls.Add(this.radioButtonZimusho);
			this.groupBoxTarget.Controls.Add(this.radioButtonAll);
			this.groupBoxTarget.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBoxTarget.Location = new System.Drawing.Point(0, 188);
			this.groupBoxTarget.Name = "groupBoxTarget";
			this.groupBoxTarget.Size = new System.Drawing.Size(598, 84);
			this.groupBoxTarget.TabIndex = 3;
			this.groupBoxTarget.Text = "印刷対象";
			this.groupBoxTarget.UseAppStyling = false;
			// 
			// radioButtonZimusho
			// 
			this.radioButtonZimusho.AutoSize = true;
			this.radioButtonZimusho.Location = new System.Drawing.Point(237, 38);
			this.radioButtonZimusho.Name = "radioButtonZimusho";
			this.radioButtonZimusho.Size = new System.Drawing.Size(157, 24);
			this.radioButtonZimusho.TabIndex = 1;
			this.radioButtonZimusho.Text = "税務署印字項目を除く";
			this.radioButtonZimusho.UseVisualStyleBackColor = true;
			// 
			// radioButtonAll
			// 
			this.radioButtonAll.AutoSize = true;
			this.radioButtonAll.Checked = true;
			this.radioButtonAll.Location = new System.Drawing.Point(10, 38);
			this.radioButtonAll.Name = "radioButtonAll";
			this.radioButtonAll.Size = new System.Drawing.Size(79, 24);
			this.radioButtonAll.TabIndex = 0;
			this.radioButtonAll.TabStop = true;
			this.radioButtonAll.Text = "全部印刷";
			this.radioButtonAll.UseVisualStyleBackColor = true;
			// 
			// groupBoxFormID
			// 
			this.groupBoxFormID.Controls.Add(this.label1);
			this.groupBoxFormID.Controls.Add(this.comboBox1);
			this.groupBoxFormID.Controls.Add(this.radioButton2);
			this.groupBoxFormID.Controls.Add(this.radioButton1);
			this.groupBoxFormID.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBoxFormID.Location = new System.Drawing.Point(0, 0);
			this.groupBoxFormID.Name = "groupBoxFormID";
			this.groupBoxFormID.Size = new System.Drawing.Size(598, 188);
			this.groupBoxFormID.TabIndex = 2;
			this.groupBoxFormID.Text = "印刷帳票";
			this.groupBoxFormID.UseAppStyling = false;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(197, 121);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(35, 20);
			this.label1.TabIndex = 3;
			this.label1.Text = "枚目";
			// 
			// comboBox1
			// 
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.FormattingEnabled = true;
			this.comboBox1.Location = new System.Drawing.Point(130, 118);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(53, 28);
			this.comboBox1.TabIndex = 3;
			// 
			// radioButton2
			// 
			this.radioButton2.AutoSize = true;
			this.radioButton2.Location = new System.Drawing.Point(10, 119);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(105, 24);
			this.radioButton2.TabIndex = 2;
			this.radioButton2.TabStop = true;
			this.radioButton2.Text = "適用額明細書";
			this.radioButton2.UseVisualStyleBackColor = true;
			this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
			// 
			// radioButton1
			// 
			this.radioButton1.AutoSize = true;
			this.radioButton1.Checked = true;
			this.radioButton1.Location = new System.Drawing.Point(10, 49);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(222, 24);
			this.radioButton1.TabIndex = 0;
			this.radioButton1.TabStop = true;
			this.radioButton1.Text = "別表一（一）普通法人等の申告書";
			this.radioButton1.UseVisualStyleBackColor = true;
			this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
			// 
			// PrintOCRDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(764, 543);
			this.Cursor = System.Windows.Forms.Cursors.Default;
			this.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
			this.MinimumSize = new System.Drawing.Size(690, 571);
			this.Name = "PrintOCRDialog";
			this.Text = "OCR印刷";
			this.Shown += new System.EventHandler(this.PrintOCRDialog_Shown);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PrintOCRDialog_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.tabPrint)).EndInit();
			this.tabPrint.ResumeLayout(false);
			this.tabPagePrint.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupBoxCopies)).EndInit();
			this.panelPrinter.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ultraTabPageControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupBoxTarget)).EndInit();
			this.groupBoxTarget.ResumeLayout(false);
			this.groupBoxTarget.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupBoxFormID)).EndInit();
			this.groupBoxFormID.ResumeLayout(false);
			this.groupBoxFormID.PerformLayout();
			this.ResumeLayout(false);

        }
    }
}
