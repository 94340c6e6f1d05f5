namespace Hand.Fendevio.Hojin29
{
    partial class Dialog_TekiyoGakuMeisai
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBox_Jyoukou = new System.Windows.Forms.ComboBox();
            this.label_KubunBangou = new System.Windows.Forms.Label();
            this.comboBox_Tokubetusoti = new System.Windows.Forms.ComboBox();
            this.label_Dummy = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.label_Dummy);
            this.ultraGroupBox1.Controls.Add(this.comboBox_Tokubetusoti);
            this.ultraGroupBox1.Controls.Add(this.label1);
            this.ultraGroupBox1.Controls.Add(this.label_KubunBangou);
            this.ultraGroupBox1.Controls.Add(this.comboBox_Jyoukou);
            this.ultraGroupBox1.Controls.Add(this.label3);
            this.ultraGroupBox1.Controls.Add(this.label2);
            this.ultraGroupBox1.Size = new System.Drawing.Size(973, 233);
            this.ultraGroupBox1.TabIndex = 1;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(851, 10);
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(740, 10);
            this.buttonOK.Text = "選択";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonHelp
            // 
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(24, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(126, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "法人税関係特別措置";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(24, 98);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(139, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "租税特別措置法の条項";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(24, 173);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 20);
            this.label3.TabIndex = 4;
            this.label3.Text = "区分番号";
            // 
            // comboBox_Jyoukou
            // 
            this.comboBox_Jyoukou.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox_Jyoukou.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Jyoukou.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comboBox_Jyoukou.FormattingEnabled = true;
            this.comboBox_Jyoukou.Location = new System.Drawing.Point(28, 121);
            this.comboBox_Jyoukou.Name = "comboBox_Jyoukou";
            this.comboBox_Jyoukou.Size = new System.Drawing.Size(921, 26);
            this.comboBox_Jyoukou.TabIndex = 3;
            this.comboBox_Jyoukou.SelectedIndexChanged += new System.EventHandler(this.comboBox_Jyoukou_SelectedIndexChanged);
            // 
            // label_KubunBangou
            // 
            this.label_KubunBangou.AutoSize = true;
            this.label_KubunBangou.BackColor = System.Drawing.Color.Transparent;
            this.label_KubunBangou.Location = new System.Drawing.Point(38, 195);
            this.label_KubunBangou.Name = "label_KubunBangou";
            this.label_KubunBangou.Size = new System.Drawing.Size(0, 20);
            this.label_KubunBangou.TabIndex = 5;
            // 
            // comboBox_Tokubetusoti
            // 
            this.comboBox_Tokubetusoti.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox_Tokubetusoti.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Tokubetusoti.DropDownWidth = 576;
            this.comboBox_Tokubetusoti.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comboBox_Tokubetusoti.FormattingEnabled = true;
            this.comboBox_Tokubetusoti.Items.AddRange(new object[] {
            "",
            "中小企業者等の法人税率の特例",
            "試験研究を行った場合の法人税額の特別控除",
            "エネルギー環境負荷低減推進設備等を取得した場合の特別償却",
            "エネルギー環境負荷低減推進設備等を取得した場合の法人税額の特別控除",
            "中小企業者等が機械等を取得した場合の特別償却",
            "中小企業者等が機械等を取得した場合の法人税額の特別控除",
            "沖縄の観光地形成促進地域において工業用機械等を取得した場合の法人税額の特別控除",
            "沖縄の情報通信産業振興地域において工業用機械等を取得した場合の法人税額の特別控除",
            "沖縄の産業高度化・事業革新促進地域において工業用機械等を取得した場合の法人税額の特別控除",
            "沖縄の国際物流拠点産業集積地域において工業用機械等を取得した場合の法人税額の特別控除",
            "沖縄の経済金融活性化特別地区において工業用機械等を取得した場合の法人税額の特別控除",
            "沖縄の特定地域において工業用機械等を取得した場合の法人税額の特別控除",
            "国家戦略特別区域において機械等を取得した場合の特別償却",
            "国家戦略特別区域において機械等を取得した場合の法人税額の特別控除",
            "国際戦略総合特別区域において機械等を取得した場合の特別償却",
            "国際戦略総合特別区域において機械等を取得した場合の法人税額の特別控除",
            "地域経済牽引事業の促進区域内において特定事業用機械等を取得した場合の特別償却",
            "地域経済牽引事業の促進区域内において特定事業用機械等を取得した場合の法人税額の特別控除",
            "地方活力向上地域において特定建物等を取得した場合の特別償却",
            "地方活力向上地域において特定建物等を取得した場合の法人税額の特別控除",
            "特定の地域において雇用者の数が増加した場合の法人税額の特別控除",
            "認定地方公共団体の寄附活用事業に関連する寄附をした場合の法人税額の特別控除",
            "特定中小企業者等が経営改善設備を取得した場合の特別償却",
            "特定中小企業者等が経営改善設備を取得した場合の法人税額の特別控除",
            "中小企業者等が特定経営力向上設備等を取得した場合の特別償却",
            "中小企業者等が特定経営力向上設備等を取得した場合の法人税額の特別控除",
            "雇用者給与等支給額が増加した場合の法人税額の特別控除",
            "生産性向上設備等を取得した場合の特別償却",
            "生産性向上設備等を取得した場合の法人税額の特別控除",
            "公害防止用設備の特別償却",
            "船舶の特別償却",
            "自動車教習用貨物自動車の特別償却",
            "耐震基準適合建物等の特別償却",
            "被災代替資産等の特別償却",
            "関西文化学術研究都市の文化学術研究地区における文化学術研究施設の特別償却",
            "共同利用施設の特別償却",
            "特定地域における電気通信設備の特別償却（特定信頼性向上設備等の特別償却）",
            "特定地域における工業用機械等の特別償却",
            "沖縄の産業高度化・事業革新促進地域において工業用機械等を取得した場合の特別償却",
            "沖縄の国際物流拠点産業集積地域において工業用機械等を取得した場合の特別償却",
            "沖縄の経済金融活性化特別地区において工業用機械等を取得した場合の特別償却",
            "沖縄の離島地域における旅館業用建物等の特別償却",
            "特定地域における産業振興機械等の割増償却",
            "医療用機器の特別償却",
            "障害者を雇用する場合の機械等の割増償却",
            "次世代育成支援対策に係る基準適合認定を受けた場合の次世代育成支援対策資産の割増償却",
            "サービス付き高齢者向け賃貸住宅の割増償却",
            "事業再編計画の認定を受けた場合の事業再編促進機械等の割増償却",
            "特定都市再生建築物等の割増償却",
            "倉庫用建物等の割増償却",
            "特別償却不足額がある場合の償却限度額の計算の特例",
            "準備金方式による特別償却（特別償却準備金積立不足額）",
            "海外投資等損失準備金",
            "新事業開拓事業者投資損失準備金",
            "特定事業再編投資損失準備金",
            "金属鉱業等鉱害防止準備金",
            "特定災害防止準備金",
            "使用済燃料再処理準備金",
            "原子力発電施設解体準備金",
            "保険会社等の異常危険準備金",
            "原子力保険又は地震保険に係る異常危険準備金",
            "関西国際空港用地整備準備金",
            "中部国際空港整備準備金",
            "特定船舶に係る特別修繕準備金",
            "中小企業等の貸倒引当金の特例",
            "探鉱準備金又は海外探鉱準備金",
            "新鉱床探鉱費又は海外新鉱床探鉱費の特別控除",
            "対外船舶運航事業を営む法人の日本船舶による収入金額の課税の特例",
            "沖縄の情報通信産業特別地区における認定法人の所得の特別控除",
            "沖縄の国際物流拠点産業集積地域における認定法人の所得の特別控除",
            "沖縄の経済金融活性化特別地区における認定法人の所得の特別控除",
            "国家戦略特別区域における指定法人の課税の特例",
            "農業経営基盤強化準備金",
            "農用地等を取得した場合の課税の特例",
            "収用等に伴い代替資産を取得した場合等の課税の特例",
            "換地処分等に伴い資産を取得した場合の課税の特例",
            "収用換地等の場合の所得の特別控除",
            "特定土地区画整理事業等のために土地等を譲渡した場合の所得の特別控除",
            "特定住宅地造成事業等のために土地等を譲渡した場合の所得の特別控除",
            "農地保有の合理化のために農地等を譲渡した場合の所得の特別控除",
            "特定の長期所有土地等の所得の特別控除",
            "特定の資産の買換えの場合等の課税の特例",
            "特定の交換分合により土地等を取得した場合の課税の特例",
            "大規模な住宅地等造成事業の施行区域内にある土地等の造成のための交換等の場合等の課税の特例",
            "特定普通財産とその隣接する土地等の交換の場合の課税の特例",
            "平成二十一年及び平成二十二年に土地等の先行取得をした場合の課税の特例",
            "技術研究組合の所得の計算の特例",
            "特定の基金に対する負担金等の損金算入の特例",
            "認定特定非営利活動法人に対する寄附金の損金算入等の特例",
            "社会保険診療報酬の所得の計算の特例",
            "特定の医療法人の法人税率の特例",
            "農地所有適格法人の肉用牛の売却に係る所得の課税の特例",
            "転廃業助成金等に係る課税の特例",
            "中小企業者等の少額減価償却資産の取得価額の損金算入の特例",
            "特定株式投資信託の収益の分配に係る受取配当等の益金不算入の特例",
            "保険会社の受取配当等の益金不算入の特例",
            "特定目的会社に係る課税の特例",
            "投資法人に係る課税の特例",
            "特定目的信託に係る受託法人の課税の特例",
            "特定投資信託に係る受託法人の課税の特例"});
            this.comboBox_Tokubetusoti.Location = new System.Drawing.Point(28, 44);
            this.comboBox_Tokubetusoti.Name = "comboBox_Tokubetusoti";
            this.comboBox_Tokubetusoti.Size = new System.Drawing.Size(553, 26);
            this.comboBox_Tokubetusoti.TabIndex = 1;
            this.comboBox_Tokubetusoti.SelectedIndexChanged += new System.EventHandler(this.comboBox_Tokubetusoti_SelectedIndexChanged);
            // 
            // label_Dummy
            // 
            this.label_Dummy.AutoSize = true;
            this.label_Dummy.BackColor = System.Drawing.Color.Transparent;
            this.label_Dummy.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_Dummy.Location = new System.Drawing.Point(30, 48);
            this.label_Dummy.Name = "label_Dummy";
            this.label_Dummy.Size = new System.Drawing.Size(0, 18);
            this.label_Dummy.TabIndex = 6;
            this.label_Dummy.Visible = false;
            // 
            // Dialog_TekiyoGakuMeisai
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(973, 321);
            this.Name = "Dialog_TekiyoGakuMeisai";
            this.Text = "適用額明細書";
            this.Title = "措置法の条項及び区分番号検索";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Dialog_TekiyoGakuMeisai_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label_KubunBangou;
        private System.Windows.Forms.ComboBox comboBox_Jyoukou;
        private System.Windows.Forms.ComboBox comboBox_Tokubetusoti;
        private System.Windows.Forms.Label label_Dummy;
    }
}
