using System.Drawing;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// デバッグ画面：集計値（CSYKEI・CKKISO・CKYOTU）の一覧と、いくつかの様式（H06030・C06900・C06230・H06340・H07010）の値をタブごとに表示する
    /// </summary>
    public partial class FormDebug
    {
        #region フィールド

        private DataManager _dataManager;
        private System.ComponentModel.IContainer components = null;
        private TabControl tabControl1;
        private DataGridView Grid_H05020;
        private DataGridView Grid_CKYOTU;
        private DataGridView dataGridView1;
        private Label Lable_H06030_T_2_8_1, Lable_H06030_T_2_9_2, Lable_H06030_T_2_9_6, Lable_H06030_T_2_10_1, Lable_H06030_T_2_10_2;
        private Label Lable_H06030_T_2_10_3, Lable_H06030_T_2_11_1, Lable_H06030_T_2_8_2, Lable_H06030_T_2_9_10, Lable_H06030_T_2_9_14;
        private Label Lable_H06030_T_2_10_4, Lable_H06030_T_2_10_5, Lable_H06030_T_2_10_6, Lable_H06030_T_2_11_2, Lable_H06030_T_2_8_3;
        private Label Lable_H06030_T_2_9_18, Lable_H06030_T_2_9_22, Lable_H06030_T_2_10_7, Lable_H06030_T_2_10_8, Lable_H06030_T_2_10_9;
        private Label Lable_H06030_T_2_11_3, Lable_H06030_T_2_8_4, Lable_H06030_T_2_9_26, Lable_H06030_T_2_9_30, Lable_H06030_T_2_10_10;
        private Label Lable_H06030_T_2_10_11, Lable_H06030_T_2_10_12, Lable_H06030_T_2_11_4, Lable_H06030_T_2_8_5, Lable_H06030_T_2_9_34;
        private Label Lable_H06030_T_2_9_38, Lable_H06030_T_2_10_13, Lable_H06030_T_2_10_14, Lable_H06030_T_2_10_15, Lable_H06030_T_2_11_5;
        private Label Lable_H06030_T_2_8_6, Lable_H06030_T_2_9_42, Lable_H06030_T_2_9_46, Lable_H06030_T_2_10_16, Lable_H06030_T_2_10_17;
        private Label Lable_H06030_T_2_10_18, Lable_H06030_T_2_11_6;
        private Label Label_C06900_T_1_9_1, Label_C06900_T_1_10_1, Label_C06900_T_1_5_1, Label_C06900_T_1_6_2, Label_C06900_T_1_6_6;
        private Label Label_C06900_T_1_7_1, Label_C06900_T_1_9_2, Label_C06900_T_1_10_2, Label_C06900_T_1_5_2, Label_C06900_T_1_6_10;
        private Label Label_C06900_T_1_6_14, Label_C06900_T_1_7_2, Label_C06900_T_1_9_3, Label_C06900_T_1_10_3, Label_C06900_T_1_5_3;
        private Label Label_C06900_T_1_6_18, Label_C06900_T_1_6_22, Label_C06900_T_1_7_3, Label_C06900_T_1_9_4, Label_C06900_T_1_10_4;
        private Label Label_C06900_T_1_5_4, Label_C06900_T_1_6_26, Label_C06900_T_1_6_30, Label_C06900_T_1_7_4, Label_C06900_T_1_9_5;
        private Label Label_C06900_T_1_10_5, Label_C06900_T_1_5_5, Label_C06900_T_1_6_34, Label_C06900_T_1_6_38, Label_C06900_T_1_7_5;
        private Label Label_C06900_T_1_9_6, Label_C06900_T_1_10_6, Label_C06900_T_1_5_6, Label_C06900_T_1_6_42, Label_C06900_T_1_6_46;
        private Label Label_C06900_T_1_7_6, Label_C06900_T_1_9_7, Label_C06900_T_1_10_7, Label_C06900_T_1_5_7, Label_C06900_T_1_6_50;
        private Label Label_C06900_T_1_6_54, Label_C06900_T_1_7_7, Label_C06900_T_1_9_8, Label_C06900_T_1_10_8, Label_C06900_T_1_5_8;
        private Label Label_C06900_T_1_6_58, Label_C06900_T_1_6_62, Label_C06900_T_1_7_8, Label_C06900_T_1_9_9, Label_C06900_T_1_10_9;
        private Label Label_C06900_T_1_5_9, Label_C06900_T_1_6_66, Label_C06900_T_1_6_70, Label_C06900_T_1_7_9;
        private Label label_H06340_T_1_5_1, label_H06340_T_1_6_2, label_H06340_T_1_6_6, label_H06340_T_1_7_1, label_H06340_T_1_8_2;
        private Label label_H06340_T_1_5_2, label_H06340_T_1_6_10, label_H06340_T_1_6_14, label_H06340_T_1_7_2, label_H06340_T_1_8_4;
        private Label label_H06340_T_1_5_3, label_H06340_T_1_6_18, label_H06340_T_1_6_22, label_H06340_T_1_7_3, label_H06340_T_1_8_6;
        private Label label_H06340_T_1_5_4, label_H06340_T_1_6_26, label_H06340_T_1_6_30, label_H06340_T_1_7_4, label_H06340_T_1_8_8;
        private Label label_H06340_T_1_5_5, label_H06340_T_1_6_34, label_H06340_T_1_6_38, label_H06340_T_1_7_5, label_H06340_T_1_8_10;
        private Label label_H06340_T_1_5_6, label_H06340_T_1_6_42, label_H06340_T_1_6_46, label_H06340_T_1_7_6, label_H06340_T_1_8_12;
        private Label label_H06340_T_1_5_7;
        private Label label_H06340_T_2_5_1, label_H06340_T_2_6_2, label_H06340_T_2_6_6, label_H06340_T_2_7_1, label_H06340_T_2_8_2;
        private Label label_H06340_T_2_5_2, label_H06340_T_2_6_10, label_H06340_T_2_6_14, label_H06340_T_2_7_2, label_H06340_T_2_8_4;
        private Label label_H06340_T_2_5_3, label_H06340_T_2_6_18, label_H06340_T_2_6_22, label_H06340_T_2_7_3, label_H06340_T_2_8_6;
        private Label label_H06340_T_2_5_4, label_H06340_T_2_6_26, label_H06340_T_2_6_30, label_H06340_T_2_7_4, label_H06340_T_2_8_8;
        private Label label_H06340_T_2_5_5, label_H06340_T_2_6_34, label_H06340_T_2_6_38, label_H06340_T_2_7_5, label_H06340_T_2_8_10;
        private Label label_H06340_T_2_5_6, label_H06340_T_2_6_42, label_H06340_T_2_6_46, label_H06340_T_2_7_6, label_H06340_T_2_8_12;
        private Label label_H06340_T_2_5_7;
        private Label Lable_H07000_T_1_9_1, Lable_H07000_T_1_10_1, Lable_H07000_T_1_5_1, Lable_H07000_T_1_6_2, Lable_H07000_T_1_6_6;
        private Label Lable_H07000_T_1_7_1, Lable_H07000_T_1_9_3, Lable_H07000_T_1_10_3, Lable_H07000_T_1_5_2, Lable_H07000_T_1_6_10;
        private Label Lable_H07000_T_1_6_14, Lable_H07000_T_1_7_3, Lable_H07000_T_1_9_5, Lable_H07000_T_1_10_5, Lable_H07000_T_1_5_3;
        private Label Lable_H07000_T_1_6_18, Lable_H07000_T_1_6_22, Lable_H07000_T_1_7_5, Lable_H07000_T_1_9_7, Lable_H07000_T_1_10_7;
        private Label Lable_H07000_T_1_5_4, Lable_H07000_T_1_6_26, Lable_H07000_T_1_6_30, Lable_H07000_T_1_7_7, Lable_H07000_T_1_9_9;
        private Label Lable_H07000_T_1_10_9, Lable_H07000_T_1_5_5, Lable_H07000_T_1_6_34, Lable_H07000_T_1_6_38, Lable_H07000_T_1_7_9;
        private Label Lable_H07000_T_1_9_11, Lable_H07000_T_1_10_11, Lable_H07000_T_1_5_6, Lable_H07000_T_1_6_42, Lable_H07000_T_1_6_46;
        private Label Lable_H07000_T_1_7_11, Lable_H07000_T_1_9_13, Lable_H07000_T_1_10_13, Lable_H07000_T_1_5_7, Lable_H07000_T_1_6_50;
        private Label Lable_H07000_T_1_6_54, Lable_H07000_T_1_7_13, Lable_H07000_T_1_9_15, Lable_H07000_T_1_10_15, Lable_H07000_T_1_5_8;
        private Label Lable_H07000_T_1_6_58, Lable_H07000_T_1_6_62, Lable_H07000_T_1_7_15, Lable_H07000_T_1_9_17, Lable_H07000_T_1_10_17;
        private Label Lable_H07000_T_1_5_9, Lable_H07000_T_1_6_66, Lable_H07000_T_1_6_70, Lable_H07000_T_1_7_17;

        #endregion

        public FormDebug(DataManager dataManager_)
        {
            this._dataManager = dataManager_;
            InitializeComponent();
        }

        #region 画面の作成

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new TabControl();
            this.tabControl1.Dock = DockStyle.Fill;
            this.Grid_H05020 = this.AddGrid("住民税・事業税の集計（CSYKEI）", "記号", "内容", "金額");
            this.Grid_CKYOTU = this.AddGrid("地方税の共通項目（CKYOTU・CKKISO）", "記号", "内容", "値");
            this.dataGridView1 = this.AddGrid("C06230 繰越控除", "繰越年度", "事業年度", "控除対象還付法人税額", "既に控除を受けた額");
            this.dataGridView1.ColumnHeadersVisible = false;
            this.dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView1.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.CellPainting += new DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);

            TableLayoutPanel tableH06030 = this.AddLabelPage("H06030", 7);
            this.Lable_H06030_T_2_8_1 = AddLabel(tableH06030, "T_2_8_1");
            this.Lable_H06030_T_2_9_2 = AddLabel(tableH06030, "T_2_9_2");
            this.Lable_H06030_T_2_9_6 = AddLabel(tableH06030, "T_2_9_6");
            this.Lable_H06030_T_2_10_1 = AddLabel(tableH06030, "T_2_10_1");
            this.Lable_H06030_T_2_10_2 = AddLabel(tableH06030, "T_2_10_2");
            this.Lable_H06030_T_2_10_3 = AddLabel(tableH06030, "T_2_10_3");
            this.Lable_H06030_T_2_11_1 = AddLabel(tableH06030, "T_2_11_1");
            this.Lable_H06030_T_2_8_2 = AddLabel(tableH06030, "T_2_8_2");
            this.Lable_H06030_T_2_9_10 = AddLabel(tableH06030, "T_2_9_10");
            this.Lable_H06030_T_2_9_14 = AddLabel(tableH06030, "T_2_9_14");
            this.Lable_H06030_T_2_10_4 = AddLabel(tableH06030, "T_2_10_4");
            this.Lable_H06030_T_2_10_5 = AddLabel(tableH06030, "T_2_10_5");
            this.Lable_H06030_T_2_10_6 = AddLabel(tableH06030, "T_2_10_6");
            this.Lable_H06030_T_2_11_2 = AddLabel(tableH06030, "T_2_11_2");
            this.Lable_H06030_T_2_8_3 = AddLabel(tableH06030, "T_2_8_3");
            this.Lable_H06030_T_2_9_18 = AddLabel(tableH06030, "T_2_9_18");
            this.Lable_H06030_T_2_9_22 = AddLabel(tableH06030, "T_2_9_22");
            this.Lable_H06030_T_2_10_7 = AddLabel(tableH06030, "T_2_10_7");
            this.Lable_H06030_T_2_10_8 = AddLabel(tableH06030, "T_2_10_8");
            this.Lable_H06030_T_2_10_9 = AddLabel(tableH06030, "T_2_10_9");
            this.Lable_H06030_T_2_11_3 = AddLabel(tableH06030, "T_2_11_3");
            this.Lable_H06030_T_2_8_4 = AddLabel(tableH06030, "T_2_8_4");
            this.Lable_H06030_T_2_9_26 = AddLabel(tableH06030, "T_2_9_26");
            this.Lable_H06030_T_2_9_30 = AddLabel(tableH06030, "T_2_9_30");
            this.Lable_H06030_T_2_10_10 = AddLabel(tableH06030, "T_2_10_10");
            this.Lable_H06030_T_2_10_11 = AddLabel(tableH06030, "T_2_10_11");
            this.Lable_H06030_T_2_10_12 = AddLabel(tableH06030, "T_2_10_12");
            this.Lable_H06030_T_2_11_4 = AddLabel(tableH06030, "T_2_11_4");
            this.Lable_H06030_T_2_8_5 = AddLabel(tableH06030, "T_2_8_5");
            this.Lable_H06030_T_2_9_34 = AddLabel(tableH06030, "T_2_9_34");
            this.Lable_H06030_T_2_9_38 = AddLabel(tableH06030, "T_2_9_38");
            this.Lable_H06030_T_2_10_13 = AddLabel(tableH06030, "T_2_10_13");
            this.Lable_H06030_T_2_10_14 = AddLabel(tableH06030, "T_2_10_14");
            this.Lable_H06030_T_2_10_15 = AddLabel(tableH06030, "T_2_10_15");
            this.Lable_H06030_T_2_11_5 = AddLabel(tableH06030, "T_2_11_5");
            this.Lable_H06030_T_2_8_6 = AddLabel(tableH06030, "T_2_8_6");
            this.Lable_H06030_T_2_9_42 = AddLabel(tableH06030, "T_2_9_42");
            this.Lable_H06030_T_2_9_46 = AddLabel(tableH06030, "T_2_9_46");
            this.Lable_H06030_T_2_10_16 = AddLabel(tableH06030, "T_2_10_16");
            this.Lable_H06030_T_2_10_17 = AddLabel(tableH06030, "T_2_10_17");
            this.Lable_H06030_T_2_10_18 = AddLabel(tableH06030, "T_2_10_18");
            this.Lable_H06030_T_2_11_6 = AddLabel(tableH06030, "T_2_11_6");

            TableLayoutPanel tableC06900 = this.AddLabelPage("C06900", 6);
            this.Label_C06900_T_1_9_1 = AddLabel(tableC06900, "T_1_9_1");
            this.Label_C06900_T_1_10_1 = AddLabel(tableC06900, "T_1_10_1");
            this.Label_C06900_T_1_5_1 = AddLabel(tableC06900, "T_1_5_1");
            this.Label_C06900_T_1_6_2 = AddLabel(tableC06900, "T_1_6_2");
            this.Label_C06900_T_1_6_6 = AddLabel(tableC06900, "T_1_6_6");
            this.Label_C06900_T_1_7_1 = AddLabel(tableC06900, "T_1_7_1");
            this.Label_C06900_T_1_9_2 = AddLabel(tableC06900, "T_1_9_2");
            this.Label_C06900_T_1_10_2 = AddLabel(tableC06900, "T_1_10_2");
            this.Label_C06900_T_1_5_2 = AddLabel(tableC06900, "T_1_5_2");
            this.Label_C06900_T_1_6_10 = AddLabel(tableC06900, "T_1_6_10");
            this.Label_C06900_T_1_6_14 = AddLabel(tableC06900, "T_1_6_14");
            this.Label_C06900_T_1_7_2 = AddLabel(tableC06900, "T_1_7_2");
            this.Label_C06900_T_1_9_3 = AddLabel(tableC06900, "T_1_9_3");
            this.Label_C06900_T_1_10_3 = AddLabel(tableC06900, "T_1_10_3");
            this.Label_C06900_T_1_5_3 = AddLabel(tableC06900, "T_1_5_3");
            this.Label_C06900_T_1_6_18 = AddLabel(tableC06900, "T_1_6_18");
            this.Label_C06900_T_1_6_22 = AddLabel(tableC06900, "T_1_6_22");
            this.Label_C06900_T_1_7_3 = AddLabel(tableC06900, "T_1_7_3");
            this.Label_C06900_T_1_9_4 = AddLabel(tableC06900, "T_1_9_4");
            this.Label_C06900_T_1_10_4 = AddLabel(tableC06900, "T_1_10_4");
            this.Label_C06900_T_1_5_4 = AddLabel(tableC06900, "T_1_5_4");
            this.Label_C06900_T_1_6_26 = AddLabel(tableC06900, "T_1_6_26");
            this.Label_C06900_T_1_6_30 = AddLabel(tableC06900, "T_1_6_30");
            this.Label_C06900_T_1_7_4 = AddLabel(tableC06900, "T_1_7_4");
            this.Label_C06900_T_1_9_5 = AddLabel(tableC06900, "T_1_9_5");
            this.Label_C06900_T_1_10_5 = AddLabel(tableC06900, "T_1_10_5");
            this.Label_C06900_T_1_5_5 = AddLabel(tableC06900, "T_1_5_5");
            this.Label_C06900_T_1_6_34 = AddLabel(tableC06900, "T_1_6_34");
            this.Label_C06900_T_1_6_38 = AddLabel(tableC06900, "T_1_6_38");
            this.Label_C06900_T_1_7_5 = AddLabel(tableC06900, "T_1_7_5");
            this.Label_C06900_T_1_9_6 = AddLabel(tableC06900, "T_1_9_6");
            this.Label_C06900_T_1_10_6 = AddLabel(tableC06900, "T_1_10_6");
            this.Label_C06900_T_1_5_6 = AddLabel(tableC06900, "T_1_5_6");
            this.Label_C06900_T_1_6_42 = AddLabel(tableC06900, "T_1_6_42");
            this.Label_C06900_T_1_6_46 = AddLabel(tableC06900, "T_1_6_46");
            this.Label_C06900_T_1_7_6 = AddLabel(tableC06900, "T_1_7_6");
            this.Label_C06900_T_1_9_7 = AddLabel(tableC06900, "T_1_9_7");
            this.Label_C06900_T_1_10_7 = AddLabel(tableC06900, "T_1_10_7");
            this.Label_C06900_T_1_5_7 = AddLabel(tableC06900, "T_1_5_7");
            this.Label_C06900_T_1_6_50 = AddLabel(tableC06900, "T_1_6_50");
            this.Label_C06900_T_1_6_54 = AddLabel(tableC06900, "T_1_6_54");
            this.Label_C06900_T_1_7_7 = AddLabel(tableC06900, "T_1_7_7");
            this.Label_C06900_T_1_9_8 = AddLabel(tableC06900, "T_1_9_8");
            this.Label_C06900_T_1_10_8 = AddLabel(tableC06900, "T_1_10_8");
            this.Label_C06900_T_1_5_8 = AddLabel(tableC06900, "T_1_5_8");
            this.Label_C06900_T_1_6_58 = AddLabel(tableC06900, "T_1_6_58");
            this.Label_C06900_T_1_6_62 = AddLabel(tableC06900, "T_1_6_62");
            this.Label_C06900_T_1_7_8 = AddLabel(tableC06900, "T_1_7_8");
            this.Label_C06900_T_1_9_9 = AddLabel(tableC06900, "T_1_9_9");
            this.Label_C06900_T_1_10_9 = AddLabel(tableC06900, "T_1_10_9");
            this.Label_C06900_T_1_5_9 = AddLabel(tableC06900, "T_1_5_9");
            this.Label_C06900_T_1_6_66 = AddLabel(tableC06900, "T_1_6_66");
            this.Label_C06900_T_1_6_70 = AddLabel(tableC06900, "T_1_6_70");
            this.Label_C06900_T_1_7_9 = AddLabel(tableC06900, "T_1_7_9");

            TableLayoutPanel tableH06340_1 = this.AddLabelPage("H06340 (1)", 5);
            this.label_H06340_T_1_5_1 = AddLabel(tableH06340_1, "T_1_5_1");
            this.label_H06340_T_1_6_2 = AddLabel(tableH06340_1, "T_1_6_2");
            this.label_H06340_T_1_6_6 = AddLabel(tableH06340_1, "T_1_6_6");
            this.label_H06340_T_1_7_1 = AddLabel(tableH06340_1, "T_1_7_1");
            this.label_H06340_T_1_8_2 = AddLabel(tableH06340_1, "T_1_8_2");
            this.label_H06340_T_1_5_2 = AddLabel(tableH06340_1, "T_1_5_2");
            this.label_H06340_T_1_6_10 = AddLabel(tableH06340_1, "T_1_6_10");
            this.label_H06340_T_1_6_14 = AddLabel(tableH06340_1, "T_1_6_14");
            this.label_H06340_T_1_7_2 = AddLabel(tableH06340_1, "T_1_7_2");
            this.label_H06340_T_1_8_4 = AddLabel(tableH06340_1, "T_1_8_4");
            this.label_H06340_T_1_5_3 = AddLabel(tableH06340_1, "T_1_5_3");
            this.label_H06340_T_1_6_18 = AddLabel(tableH06340_1, "T_1_6_18");
            this.label_H06340_T_1_6_22 = AddLabel(tableH06340_1, "T_1_6_22");
            this.label_H06340_T_1_7_3 = AddLabel(tableH06340_1, "T_1_7_3");
            this.label_H06340_T_1_8_6 = AddLabel(tableH06340_1, "T_1_8_6");
            this.label_H06340_T_1_5_4 = AddLabel(tableH06340_1, "T_1_5_4");
            this.label_H06340_T_1_6_26 = AddLabel(tableH06340_1, "T_1_6_26");
            this.label_H06340_T_1_6_30 = AddLabel(tableH06340_1, "T_1_6_30");
            this.label_H06340_T_1_7_4 = AddLabel(tableH06340_1, "T_1_7_4");
            this.label_H06340_T_1_8_8 = AddLabel(tableH06340_1, "T_1_8_8");
            this.label_H06340_T_1_5_5 = AddLabel(tableH06340_1, "T_1_5_5");
            this.label_H06340_T_1_6_34 = AddLabel(tableH06340_1, "T_1_6_34");
            this.label_H06340_T_1_6_38 = AddLabel(tableH06340_1, "T_1_6_38");
            this.label_H06340_T_1_7_5 = AddLabel(tableH06340_1, "T_1_7_5");
            this.label_H06340_T_1_8_10 = AddLabel(tableH06340_1, "T_1_8_10");
            this.label_H06340_T_1_5_6 = AddLabel(tableH06340_1, "T_1_5_6");
            this.label_H06340_T_1_6_42 = AddLabel(tableH06340_1, "T_1_6_42");
            this.label_H06340_T_1_6_46 = AddLabel(tableH06340_1, "T_1_6_46");
            this.label_H06340_T_1_7_6 = AddLabel(tableH06340_1, "T_1_7_6");
            this.label_H06340_T_1_8_12 = AddLabel(tableH06340_1, "T_1_8_12");
            this.label_H06340_T_1_5_7 = AddLabel(tableH06340_1, "T_1_5_7");

            TableLayoutPanel tableH06340_2 = this.AddLabelPage("H06340 (2)", 5);
            this.label_H06340_T_2_5_1 = AddLabel(tableH06340_2, "T_2_5_1");
            this.label_H06340_T_2_6_2 = AddLabel(tableH06340_2, "T_2_6_2");
            this.label_H06340_T_2_6_6 = AddLabel(tableH06340_2, "T_2_6_6");
            this.label_H06340_T_2_7_1 = AddLabel(tableH06340_2, "T_2_7_1");
            this.label_H06340_T_2_8_2 = AddLabel(tableH06340_2, "T_2_8_2");
            this.label_H06340_T_2_5_2 = AddLabel(tableH06340_2, "T_2_5_2");
            this.label_H06340_T_2_6_10 = AddLabel(tableH06340_2, "T_2_6_10");
            this.label_H06340_T_2_6_14 = AddLabel(tableH06340_2, "T_2_6_14");
            this.label_H06340_T_2_7_2 = AddLabel(tableH06340_2, "T_2_7_2");
            this.label_H06340_T_2_8_4 = AddLabel(tableH06340_2, "T_2_8_4");
            this.label_H06340_T_2_5_3 = AddLabel(tableH06340_2, "T_2_5_3");
            this.label_H06340_T_2_6_18 = AddLabel(tableH06340_2, "T_2_6_18");
            this.label_H06340_T_2_6_22 = AddLabel(tableH06340_2, "T_2_6_22");
            this.label_H06340_T_2_7_3 = AddLabel(tableH06340_2, "T_2_7_3");
            this.label_H06340_T_2_8_6 = AddLabel(tableH06340_2, "T_2_8_6");
            this.label_H06340_T_2_5_4 = AddLabel(tableH06340_2, "T_2_5_4");
            this.label_H06340_T_2_6_26 = AddLabel(tableH06340_2, "T_2_6_26");
            this.label_H06340_T_2_6_30 = AddLabel(tableH06340_2, "T_2_6_30");
            this.label_H06340_T_2_7_4 = AddLabel(tableH06340_2, "T_2_7_4");
            this.label_H06340_T_2_8_8 = AddLabel(tableH06340_2, "T_2_8_8");
            this.label_H06340_T_2_5_5 = AddLabel(tableH06340_2, "T_2_5_5");
            this.label_H06340_T_2_6_34 = AddLabel(tableH06340_2, "T_2_6_34");
            this.label_H06340_T_2_6_38 = AddLabel(tableH06340_2, "T_2_6_38");
            this.label_H06340_T_2_7_5 = AddLabel(tableH06340_2, "T_2_7_5");
            this.label_H06340_T_2_8_10 = AddLabel(tableH06340_2, "T_2_8_10");
            this.label_H06340_T_2_5_6 = AddLabel(tableH06340_2, "T_2_5_6");
            this.label_H06340_T_2_6_42 = AddLabel(tableH06340_2, "T_2_6_42");
            this.label_H06340_T_2_6_46 = AddLabel(tableH06340_2, "T_2_6_46");
            this.label_H06340_T_2_7_6 = AddLabel(tableH06340_2, "T_2_7_6");
            this.label_H06340_T_2_8_12 = AddLabel(tableH06340_2, "T_2_8_12");
            this.label_H06340_T_2_5_7 = AddLabel(tableH06340_2, "T_2_5_7");

            TableLayoutPanel tableH07010 = this.AddLabelPage("H07010", 6);
            this.Lable_H07000_T_1_9_1 = AddLabel(tableH07010, "T_1_9_1");
            this.Lable_H07000_T_1_10_1 = AddLabel(tableH07010, "T_1_10_1");
            this.Lable_H07000_T_1_5_1 = AddLabel(tableH07010, "T_1_5_1");
            this.Lable_H07000_T_1_6_2 = AddLabel(tableH07010, "T_1_6_2");
            this.Lable_H07000_T_1_6_6 = AddLabel(tableH07010, "T_1_6_6");
            this.Lable_H07000_T_1_7_1 = AddLabel(tableH07010, "T_1_7_1");
            this.Lable_H07000_T_1_9_3 = AddLabel(tableH07010, "T_1_9_3");
            this.Lable_H07000_T_1_10_3 = AddLabel(tableH07010, "T_1_10_3");
            this.Lable_H07000_T_1_5_2 = AddLabel(tableH07010, "T_1_5_2");
            this.Lable_H07000_T_1_6_10 = AddLabel(tableH07010, "T_1_6_10");
            this.Lable_H07000_T_1_6_14 = AddLabel(tableH07010, "T_1_6_14");
            this.Lable_H07000_T_1_7_3 = AddLabel(tableH07010, "T_1_7_3");
            this.Lable_H07000_T_1_9_5 = AddLabel(tableH07010, "T_1_9_5");
            this.Lable_H07000_T_1_10_5 = AddLabel(tableH07010, "T_1_10_5");
            this.Lable_H07000_T_1_5_3 = AddLabel(tableH07010, "T_1_5_3");
            this.Lable_H07000_T_1_6_18 = AddLabel(tableH07010, "T_1_6_18");
            this.Lable_H07000_T_1_6_22 = AddLabel(tableH07010, "T_1_6_22");
            this.Lable_H07000_T_1_7_5 = AddLabel(tableH07010, "T_1_7_5");
            this.Lable_H07000_T_1_9_7 = AddLabel(tableH07010, "T_1_9_7");
            this.Lable_H07000_T_1_10_7 = AddLabel(tableH07010, "T_1_10_7");
            this.Lable_H07000_T_1_5_4 = AddLabel(tableH07010, "T_1_5_4");
            this.Lable_H07000_T_1_6_26 = AddLabel(tableH07010, "T_1_6_26");
            this.Lable_H07000_T_1_6_30 = AddLabel(tableH07010, "T_1_6_30");
            this.Lable_H07000_T_1_7_7 = AddLabel(tableH07010, "T_1_7_7");
            this.Lable_H07000_T_1_9_9 = AddLabel(tableH07010, "T_1_9_9");
            this.Lable_H07000_T_1_10_9 = AddLabel(tableH07010, "T_1_10_9");
            this.Lable_H07000_T_1_5_5 = AddLabel(tableH07010, "T_1_5_5");
            this.Lable_H07000_T_1_6_34 = AddLabel(tableH07010, "T_1_6_34");
            this.Lable_H07000_T_1_6_38 = AddLabel(tableH07010, "T_1_6_38");
            this.Lable_H07000_T_1_7_9 = AddLabel(tableH07010, "T_1_7_9");
            this.Lable_H07000_T_1_9_11 = AddLabel(tableH07010, "T_1_9_11");
            this.Lable_H07000_T_1_10_11 = AddLabel(tableH07010, "T_1_10_11");
            this.Lable_H07000_T_1_5_6 = AddLabel(tableH07010, "T_1_5_6");
            this.Lable_H07000_T_1_6_42 = AddLabel(tableH07010, "T_1_6_42");
            this.Lable_H07000_T_1_6_46 = AddLabel(tableH07010, "T_1_6_46");
            this.Lable_H07000_T_1_7_11 = AddLabel(tableH07010, "T_1_7_11");
            this.Lable_H07000_T_1_9_13 = AddLabel(tableH07010, "T_1_9_13");
            this.Lable_H07000_T_1_10_13 = AddLabel(tableH07010, "T_1_10_13");
            this.Lable_H07000_T_1_5_7 = AddLabel(tableH07010, "T_1_5_7");
            this.Lable_H07000_T_1_6_50 = AddLabel(tableH07010, "T_1_6_50");
            this.Lable_H07000_T_1_6_54 = AddLabel(tableH07010, "T_1_6_54");
            this.Lable_H07000_T_1_7_13 = AddLabel(tableH07010, "T_1_7_13");
            this.Lable_H07000_T_1_9_15 = AddLabel(tableH07010, "T_1_9_15");
            this.Lable_H07000_T_1_10_15 = AddLabel(tableH07010, "T_1_10_15");
            this.Lable_H07000_T_1_5_8 = AddLabel(tableH07010, "T_1_5_8");
            this.Lable_H07000_T_1_6_58 = AddLabel(tableH07010, "T_1_6_58");
            this.Lable_H07000_T_1_6_62 = AddLabel(tableH07010, "T_1_6_62");
            this.Lable_H07000_T_1_7_15 = AddLabel(tableH07010, "T_1_7_15");
            this.Lable_H07000_T_1_9_17 = AddLabel(tableH07010, "T_1_9_17");
            this.Lable_H07000_T_1_10_17 = AddLabel(tableH07010, "T_1_10_17");
            this.Lable_H07000_T_1_5_9 = AddLabel(tableH07010, "T_1_5_9");
            this.Lable_H07000_T_1_6_66 = AddLabel(tableH07010, "T_1_6_66");
            this.Lable_H07000_T_1_6_70 = AddLabel(tableH07010, "T_1_6_70");
            this.Lable_H07000_T_1_7_17 = AddLabel(tableH07010, "T_1_7_17");

            this.Controls.Add(this.tabControl1);
            this.ClientSize = new Size(960, 600);
            this.Name = "FormDebug";
            this.Text = "デバッグ画面";
            this.Load += new System.EventHandler(this.FormDebug_Load);
        }

        /// <summary>
        /// 読取専用のグリッドを載せたタブを足す
        /// </summary>
        private DataGridView AddGrid(string caption_, params string[] headers_)
        {
            DataGridView grid = new DataGridView();
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.RowHeadersVisible = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            foreach (string header in headers_)
            {
                grid.Columns.Add(header, header);
            }
            TabPage page = new TabPage(caption_);
            page.Controls.Add(grid);
            this.tabControl1.TabPages.Add(page);
            return grid;
        }

        /// <summary>
        /// 項目名と値の組を１行に pairs_ 組ずつ並べる表を載せたタブを足す
        /// </summary>
        private TableLayoutPanel AddLabelPage(string caption_, int pairs_)
        {
            TableLayoutPanel table = new TableLayoutPanel();
            table.Dock = DockStyle.Fill;
            table.AutoScroll = true;
            table.ColumnCount = pairs_ * 2;
            table.GrowStyle = TableLayoutPanelGrowStyle.AddRows;
            TabPage page = new TabPage(caption_);
            page.Controls.Add(table);
            this.tabControl1.TabPages.Add(page);
            return table;
        }

        /// <summary>
        /// 項目名の見出しと値のラベルを表に足し、値のラベルを返す
        /// </summary>
        private static Label AddLabel(TableLayoutPanel table_, string caption_)
        {
            Label value = new Label();
            value.AutoSize = true;
            value.BorderStyle = BorderStyle.FixedSingle;
            value.MinimumSize = new Size(100, 20);
            value.TextAlign = ContentAlignment.MiddleRight;
            table_.Controls.Add(new Label { Text = caption_, AutoSize = true, MinimumSize = new Size(0, 20) });
            table_.Controls.Add(value);
            return value;
        }

        #endregion

        /// <summary>
        /// 表示時に全タブの値を描く
        /// </summary>
        private void FormDebug_Load(object sender, System.EventArgs e)
        {
            this.ReDrawH05020();
            this.ReDrawCKYOTU();
            this.ReDrawH06030();
            this.ReDrawC06900();
            this.PrepareC06230();
            this.ReDrawC06230();
            this.ReDrawH06340();
            this.ReDrawH07010();
        }
    }
}
