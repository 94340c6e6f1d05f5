/*
 * Copies values looked up by string key in _dataManager into the debug form's controls, formatting
 * each one as text or as a number. ReDrawCKYOTU rebuilds Grid_CKYOTU one row per key. ReDrawC06900
 * sets nine groups of labels. PrepareC06230 lays out twelve rows of dataGridView1 with a two-row
 * heading, and it must run before ReDrawC06230, which fills grid rows 2 to 10 with nine
 * carry-forward rows. dataGridView1_CellPainting removes some border lines so that the heading
 * cells read as merged blocks.
 */
using System;
using System.Windows.Forms;

using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    public partial class FormDebug : FormBase
    {

        #region 法人調べ得登録データ画面 再描画 (private void ReDrawCKYOTU())
        /// <summary>
        /// 法人調べ得登録データ画面を描き直す
        /// </summary>
        private void
        ReDrawCKYOTU()
        {
            // The catch is empty, so if a lookup or format throws, the rebuild stops at that
            // point. Rows added before the failure stay in the grid, later rows are missing, and
            // no error is shown.
            try
            {
                // Clearing first makes each call a full rebuild; without it, repeated redraws
                // would append duplicate rows. Each row has three cells: a letter tag (blank for
                // the first four rows), a caption and the formatted value.
                this.Grid_CKYOTU.Rows.Clear();
                this.Grid_CKYOTU.Rows.Add("","事業税課税区分",_dataManager["CKYOTU_T_6_1_1"].S);
                this.Grid_CKYOTU.Rows.Add("","翌期の中間申告の要否(事業税)", _dataManager["CKYOTU_T_6_1_2"].S);
                this.Grid_CKYOTU.Rows.Add("","翌期の中間申告の要否(住民税)", _dataManager["CKYOTU_T_6_1_3"].S);
                // "#,0" inserts group separators and shows no decimals, so a value of 1234567
                // appears as "1,234,567" and any fraction is rounded away.
                this.Grid_CKYOTU.Rows.Add("","法人税の当期の確定税額", _dataManager["CKYOTU_T_6_1_4"].C.ToString("#,0"));

                // From here on the keys switch to the CKKISO_ prefix, and each row gets a tag from
                // A upward.
                this.Grid_CKYOTU.Rows.Add("A","住民税・分割基準合計", _dataManager["CKKISO_T_1_1_1"].C.ToString("#,0"));
                this.Grid_CKYOTU.Rows.Add("B","事業税・従業者数等合計", _dataManager["CKKISO_T_1_1_2"].C.ToString("#,0"));
                this.Grid_CKYOTU.Rows.Add("C","事業税・事業所数等合計", _dataManager["CKKISO_T_1_1_3"].C.ToString("#,0"));
                this.Grid_CKYOTU.Rows.Add("D","分割条件(県民税)", _dataManager["CKKISO_T_1_1_4"].S);
                this.Grid_CKYOTU.Rows.Add("E","分割条件(事業税・従業者数等)", _dataManager["CKKISO_T_1_1_5"].S);
                this.Grid_CKYOTU.Rows.Add("F","分割条件(事業税・事業所数等)", _dataManager["CKKISO_T_1_1_6"].S);
                this.Grid_CKYOTU.Rows.Add("G","分割条件(市民税)", _dataManager["CKKISO_T_1_1_7"].S);
                this.Grid_CKYOTU.Rows.Add("H","都道府県の一致・不一致", _dataManager["CKKISO_T_1_1_8"].S);
                this.Grid_CKYOTU.Rows.Add("I","住民税一単位当たり課税標準額端数処理桁数", _dataManager["CKKISO_T_2_1_1"].C.ToString("#,0"));
                // "#,0.0000000000000" always prints thirteen decimal places, so 0.5 appears as
                // "0.5000000000000". This keeps very small per-unit amounts visible where "#,0"
                // would show 0.
                this.Grid_CKYOTU.Rows.Add("J","住民税一単位当たり課税標準額", _dataManager["CKKISO_T_2_1_2"].C.ToString("#,0.0000000000000"));
                this.Grid_CKYOTU.Rows.Add("K","所得金額総額", _dataManager["CKKISO_T_3_1_1"].C.ToString("#,0"));
                this.Grid_CKYOTU.Rows.Add("L","年400万円以下端数処理前", _dataManager["CKKISO_T_3_1_2"].C.ToString("#,0"));
                this.Grid_CKYOTU.Rows.Add("M","年400万円以下端数処理後", _dataManager["CKKISO_T_3_1_3"].C.ToString("#,0"));
                this.Grid_CKYOTU.Rows.Add("N","年800万円以下端数処理前", _dataManager["CKKISO_T_3_1_4"].C.ToString("#,0"));
                this.Grid_CKYOTU.Rows.Add("O","年800万円以下端数処理後", _dataManager["CKKISO_T_3_1_5"].C.ToString("#,0"));
                this.Grid_CKYOTU.Rows.Add("P","年800万円超端数処理含む", _dataManager["CKKISO_T_3_1_6"].C.ToString("#,0"));
                this.Grid_CKYOTU.Rows.Add("Q","軽減税率不適用法人課税標準", _dataManager["CKKISO_T_3_1_7"].C.ToString("#,0"));
                this.Grid_CKYOTU.Rows.Add("R","付加価値額総額", _dataManager["CKKISO_T_3_1_8"].C.ToString("#,0"));
                this.Grid_CKYOTU.Rows.Add("S","資本等の金額総額", _dataManager["CKKISO_T_3_1_9"].C.ToString("#,0"));
                this.Grid_CKYOTU.Rows.Add("T","事業税(従業者数等)一単位当たり課税標準額端数処理桁数", _dataManager["CKKISO_T_3_1_10"].C.ToString("#,0"));
                this.Grid_CKYOTU.Rows.Add("U","事業税(事業所数等)一単位当たり課税標準額端数処理桁数", _dataManager["CKKISO_T_3_1_11"].C.ToString("#,0"));
                this.Grid_CKYOTU.Rows.Add("V","年400万円以下１単位当たりの課税標準(従業者等)", _dataManager["CKKISO_T_4_1_1"].C.ToString("#,0.0000000000000"));
                this.Grid_CKYOTU.Rows.Add("W","年400万円以下１単位当たりの課税標準(事業所等)", _dataManager["CKKISO_T_4_1_2"].C.ToString("#,0.0000000000000"));
                this.Grid_CKYOTU.Rows.Add("X","年800万円以下１単位当たりの課税標準(従業者等)", _dataManager["CKKISO_T_4_1_3"].C.ToString("#,0.0000000000000"));
                this.Grid_CKYOTU.Rows.Add("Y","年800万円以下１単位当たりの課税標準(事業所等)", _dataManager["CKKISO_T_4_1_4"].C.ToString("#,0.0000000000000"));
                this.Grid_CKYOTU.Rows.Add("Z","年800万円超１単位当たりの課税標準(従業者等)", _dataManager["CKKISO_T_4_1_5"].C.ToString("#,0.0000000000000"));
                // After Z the tags continue as doubled letters, AA to HH. They are only display
                // text and play no part in the lookup.
                this.Grid_CKYOTU.Rows.Add("AA","年800万円超１単位当たりの課税標準(事業所等)", _dataManager["CKKISO_T_4_1_6"].C.ToString("#,0.0000000000000"));
                this.Grid_CKYOTU.Rows.Add("BB","軽減税率不適用１単位当たりの課税標準(従業者等)", _dataManager["CKKISO_T_4_1_7"].C.ToString("#,0.0000000000000"));
                this.Grid_CKYOTU.Rows.Add("CC","軽減税率不適用１単位当たりの課税標準(事業所等)", _dataManager["CKKISO_T_4_1_8"].C.ToString("#,0.0000000000000"));
                this.Grid_CKYOTU.Rows.Add("DD","付加価値額１単位当たりの課税標準(従業者等)", _dataManager["CKKISO_T_4_1_9"].C.ToString("#,0.0000000000000"));
                this.Grid_CKYOTU.Rows.Add("EE","付加価値額１単位当たりの課税標準(事業所等)", _dataManager["CKKISO_T_4_1_10"].C.ToString("#,0.0000000000000"));
                this.Grid_CKYOTU.Rows.Add("FF","資本等の金額１単位当たりの課税標準(従業者等)", _dataManager["CKKISO_T_4_1_11"].C.ToString("#,0.0000000000000"));
                this.Grid_CKYOTU.Rows.Add("GG","資本等の金額１単位当たりの課税標準(事業所等)", _dataManager["CKKISO_T_4_1_12"].C.ToString("#,0.0000000000000"));
                // This is the only CKKISO_T_5 key and is shown as raw text, like the other .S
                // rows.
                this.Grid_CKYOTU.Rows.Add("HH","東京都特別区の有無", _dataManager["CKKISO_T_5_1_1"].S);
            }
            catch
            {
            }
        } 
        #endregion

        #region C06900様式　グリッド 再描画 (private void ReDrawC06900())
        /// <summary>
        /// C06900様式について再描画
        /// </summary>
        private void ReDrawC06900()
        {
            // The empty catch works the same way here: labels set before a failure show new text
            // and the rest keep whatever they showed before.
            try
            {
                // The labels form nine groups with suffixes 1 to 9. Each group has three plain
                // numbers (9_n, 10_n, 5_n), two dates and one amount with separators (7_n). In
                // group n the first date reads 6_(8n-6) to 6_(8n-4) and the second reads 6_(8n-2)
                // to 6_(8n). For n=1 that gives 6_2..6_4 and 6_6..6_8.
                this.Label_C06900_T_1_9_1.Text = _dataManager["C06900_T_1_9_1"].C.ToString();
                this.Label_C06900_T_1_10_1.Text = _dataManager["C06900_T_1_10_1"].C.ToString();
                this.Label_C06900_T_1_5_1.Text = _dataManager["C06900_T_1_5_1"].C.ToString();
                // The year, month and day strings are joined with the 年/月/日 markers without
                // padding or checks, so empty parts still leave the markers visible.
                this.Label_C06900_T_1_6_2.Text = _dataManager["C06900_T_1_6_2"].S + "年" + _dataManager["C06900_T_1_6_3"].S + "月" + _dataManager["C06900_T_1_6_4"].S + "日";
                this.Label_C06900_T_1_6_6.Text = _dataManager["C06900_T_1_6_6"].S + "年" + _dataManager["C06900_T_1_6_7"].S + "月" + _dataManager["C06900_T_1_6_8"].S + "日";
                this.Label_C06900_T_1_7_1.Text = _dataManager["C06900_T_1_7_1"].C.ToString("#,0");
                // Group 2 repeats group 1's pattern; its dates start at 6_10 and 6_14, eight keys
                // further on.
                this.Label_C06900_T_1_9_2.Text = _dataManager["C06900_T_1_9_2"].C.ToString();
                this.Label_C06900_T_1_10_2.Text = _dataManager["C06900_T_1_10_2"].C.ToString();
                this.Label_C06900_T_1_5_2.Text = _dataManager["C06900_T_1_5_2"].C.ToString();
                this.Label_C06900_T_1_6_10.Text = _dataManager["C06900_T_1_6_10"].S + "年" + _dataManager["C06900_T_1_6_11"].S + "月" + _dataManager["C06900_T_1_6_12"].S + "日";
                this.Label_C06900_T_1_6_14.Text = _dataManager["C06900_T_1_6_14"].S + "年" + _dataManager["C06900_T_1_6_15"].S + "月" + _dataManager["C06900_T_1_6_16"].S + "日";
                this.Label_C06900_T_1_7_2.Text = _dataManager["C06900_T_1_7_2"].C.ToString("#,0");
                this.Label_C06900_T_1_9_3.Text = _dataManager["C06900_T_1_9_3"].C.ToString();
                this.Label_C06900_T_1_10_3.Text = _dataManager["C06900_T_1_10_3"].C.ToString();
                this.Label_C06900_T_1_5_3.Text = _dataManager["C06900_T_1_5_3"].C.ToString();
                this.Label_C06900_T_1_6_18.Text = _dataManager["C06900_T_1_6_18"].S + "年" + _dataManager["C06900_T_1_6_19"].S + "月" + _dataManager["C06900_T_1_6_20"].S + "日";
                this.Label_C06900_T_1_6_22.Text = _dataManager["C06900_T_1_6_22"].S + "年" + _dataManager["C06900_T_1_6_23"].S + "月" + _dataManager["C06900_T_1_6_24"].S + "日";
                this.Label_C06900_T_1_7_3.Text = _dataManager["C06900_T_1_7_3"].C.ToString("#,0");
                this.Label_C06900_T_1_9_4.Text = _dataManager["C06900_T_1_9_4"].C.ToString();
                this.Label_C06900_T_1_10_4.Text = _dataManager["C06900_T_1_10_4"].C.ToString();
                this.Label_C06900_T_1_5_4.Text = _dataManager["C06900_T_1_5_4"].C.ToString();
                this.Label_C06900_T_1_6_26.Text = _dataManager["C06900_T_1_6_26"].S + "年" + _dataManager["C06900_T_1_6_27"].S + "月" + _dataManager["C06900_T_1_6_28"].S + "日";
                this.Label_C06900_T_1_6_30.Text = _dataManager["C06900_T_1_6_30"].S + "年" + _dataManager["C06900_T_1_6_31"].S + "月" + _dataManager["C06900_T_1_6_32"].S + "日";
                this.Label_C06900_T_1_7_4.Text = _dataManager["C06900_T_1_7_4"].C.ToString("#,0");
                this.Label_C06900_T_1_9_5.Text = _dataManager["C06900_T_1_9_5"].C.ToString();
                this.Label_C06900_T_1_10_5.Text = _dataManager["C06900_T_1_10_5"].C.ToString();
                this.Label_C06900_T_1_5_5.Text = _dataManager["C06900_T_1_5_5"].C.ToString();
                this.Label_C06900_T_1_6_34.Text = _dataManager["C06900_T_1_6_34"].S + "年" + _dataManager["C06900_T_1_6_35"].S + "月" + _dataManager["C06900_T_1_6_36"].S + "日";
                this.Label_C06900_T_1_6_38.Text = _dataManager["C06900_T_1_6_38"].S + "年" + _dataManager["C06900_T_1_6_39"].S + "月" + _dataManager["C06900_T_1_6_40"].S + "日";
                this.Label_C06900_T_1_7_5.Text = _dataManager["C06900_T_1_7_5"].C.ToString("#,0");
                this.Label_C06900_T_1_9_6.Text = _dataManager["C06900_T_1_9_6"].C.ToString();
                this.Label_C06900_T_1_10_6.Text = _dataManager["C06900_T_1_10_6"].C.ToString();
                this.Label_C06900_T_1_5_6.Text = _dataManager["C06900_T_1_5_6"].C.ToString();
                this.Label_C06900_T_1_6_42.Text = _dataManager["C06900_T_1_6_42"].S + "年" + _dataManager["C06900_T_1_6_43"].S + "月" + _dataManager["C06900_T_1_6_44"].S + "日";
                this.Label_C06900_T_1_6_46.Text = _dataManager["C06900_T_1_6_46"].S + "年" + _dataManager["C06900_T_1_6_47"].S + "月" + _dataManager["C06900_T_1_6_48"].S + "日";
                this.Label_C06900_T_1_7_6.Text = _dataManager["C06900_T_1_7_6"].C.ToString("#,0");
                this.Label_C06900_T_1_9_7.Text = _dataManager["C06900_T_1_9_7"].C.ToString();
                this.Label_C06900_T_1_10_7.Text = _dataManager["C06900_T_1_10_7"].C.ToString();
                this.Label_C06900_T_1_5_7.Text = _dataManager["C06900_T_1_5_7"].C.ToString();
                this.Label_C06900_T_1_6_50.Text = _dataManager["C06900_T_1_6_50"].S + "年" + _dataManager["C06900_T_1_6_51"].S + "月" + _dataManager["C06900_T_1_6_52"].S + "日";
                this.Label_C06900_T_1_6_54.Text = _dataManager["C06900_T_1_6_54"].S + "年" + _dataManager["C06900_T_1_6_55"].S + "月" + _dataManager["C06900_T_1_6_56"].S + "日";
                this.Label_C06900_T_1_7_7.Text = _dataManager["C06900_T_1_7_7"].C.ToString("#,0");
                this.Label_C06900_T_1_9_8.Text = _dataManager["C06900_T_1_9_8"].C.ToString();
                this.Label_C06900_T_1_10_8.Text = _dataManager["C06900_T_1_10_8"].C.ToString();
                this.Label_C06900_T_1_5_8.Text = _dataManager["C06900_T_1_5_8"].C.ToString();
                this.Label_C06900_T_1_6_58.Text = _dataManager["C06900_T_1_6_58"].S + "年" + _dataManager["C06900_T_1_6_59"].S + "月" + _dataManager["C06900_T_1_6_60"].S + "日";
                this.Label_C06900_T_1_6_62.Text = _dataManager["C06900_T_1_6_62"].S + "年" + _dataManager["C06900_T_1_6_63"].S + "月" + _dataManager["C06900_T_1_6_64"].S + "日";
                this.Label_C06900_T_1_7_8.Text = _dataManager["C06900_T_1_7_8"].C.ToString("#,0");
                this.Label_C06900_T_1_9_9.Text = _dataManager["C06900_T_1_9_9"].C.ToString();
                this.Label_C06900_T_1_10_9.Text = _dataManager["C06900_T_1_10_9"].C.ToString();
                this.Label_C06900_T_1_5_9.Text = _dataManager["C06900_T_1_5_9"].C.ToString();
                this.Label_C06900_T_1_6_66.Text = _dataManager["C06900_T_1_6_66"].S + "年" + _dataManager["C06900_T_1_6_67"].S + "月" + _dataManager["C06900_T_1_6_68"].S + "日";
                this.Label_C06900_T_1_6_70.Text = _dataManager["C06900_T_1_6_70"].S + "年" + _dataManager["C06900_T_1_6_71"].S + "月" + _dataManager["C06900_T_1_6_72"].S + "日";
                this.Label_C06900_T_1_7_9.Text = _dataManager["C06900_T_1_7_9"].C.ToString("#,0");
            }
            catch
            {
            }
        } 
        #endregion

        #region C06230様式　表設定前準備 (private void PrepareC06230())
        /// <summary>
        /// C06230様式の表設定前の準備
        /// </summary>
        private void PrepareC06230()
        {
            // SuspendLayout delays layout work until ResumeLayout at the end, so the grid is not
            // laid out again after every row or cell change.
            this.dataGridView1.SuspendLayout();
            this.dataGridView1.Rows.Clear();    
            // Twelve rows are created: rows 0 and 1 are the heading, and ReDrawC06230 fills rows 2
            // to 10, so row 11 stays blank. The fixed cell indexes below rely on this count.
            this.dataGridView1.Rows.Add(12);
            
            // タイトル行　見出し
            this.dataGridView1.Rows[0].Height = (int)16;
            // The switch compares the index as a string. Only "0" and "1" get heading text; rows 2
            // to 11 only have column 1 centered.
            for (int i = 0; i < 12; i++)
            {
                switch (i.ToString())
                {
                    // 第１段目
                    case "0":
                        for (int j = 0; j < 4; j++)
                        {
                            // Column 0 is left-aligned and columns 1 to 3 are right-aligned.
                            // Combined with the right borders removed for columns 1 and 2 in
                            // CellPainting, the fragments in this row read as one continuous
                            // heading across the columns.
                            this.dataGridView1[j, i].Style.Alignment = j == 0 ? DataGridViewContentAlignment.MiddleLeft : DataGridViewContentAlignment.MiddleRight;
                        }
                        this.dataGridView1[0, i].Value = "翌期の";
                        this.dataGridView1[1, i].Value = "翌                    期";
                        this.dataGridView1[2, i].Value = "の";
                        this.dataGridView1[3, i].Value = "繰越";
                        break;
                    // 第２段目
                    case "1":
                        for (int j = 0; j < 4; j++)
                        {
                            // Column 0 is top-aligned so that "繰越行" sits directly under row 0's
                            // column 0 text, whose shared border is removed in CellPainting. The
                            // other columns are centered.
                            this.dataGridView1[j, i].Style.Alignment = j == 0 ? DataGridViewContentAlignment.TopLeft : DataGridViewContentAlignment.MiddleCenter;
                        }
                        this.dataGridView1[0, i].Value = "繰越行";
                        this.dataGridView1[1, i].Value = "事  業  年  度";
                        // The Environment.NewLine inside the text splits this heading into two
                        // lines.
                        this.dataGridView1[2, i].Value = "控  除  対  象" + Environment.NewLine + "還付法人税額";
                        this.dataGridView1[3, i].Value = "既 に 控 除 を" + Environment.NewLine + "受  け  た  額";
                        break;
                    // 第３段目以降
                    default:
                        // Only the period column is centered. The two amount columns keep the
                        // grid's default alignment.
                        this.dataGridView1[1, i].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        break;
                }
            }

            this.dataGridView1.ResumeLayout();
        } 
        #endregion

        #region C06230様式　グリッド 再描画 (private void ReDrawC06230())
        /// <summary>
        /// C06230様式について再描画
        /// </summary>
        private void ReDrawC06230()
        {
            // ResumeLayout sits after the catch, and the catch takes every exception, so layout is
            // resumed even when filling fails partway.
            this.dataGridView1.SuspendLayout();
            try
            {
                // データ行
                for (int i = 1; i <= 9; i++)
                {
                    // Loop value i from 1 to 9 maps to grid row i+1, which is rows 2 to 10, just
                    // under the two heading rows. If PrepareC06230 has not created at least 11
                    // rows, the indexer throws and the catch leaves the grid partly filled.
                    this.dataGridView1[0, i + 1].Value = _dataManager["C06230_T_1_8_" + i].I;  // 繰越年度
                    // Each period uses a block of eight 9_ keys, starting at from = 2 + 8(i-1).
                    // For i=1 the start date is read from keys 2, 3 and 4 and the end date from 6,
                    // 7 and 8. For i=2 the start date comes from 10, 11 and 12 and the end date
                    // from 14, 15 and 16. Keys from+3 and from+7 are not read.
                    int from = 2 + ((i * 8) - 8);
                    int from_y = from + 1;
                    int from_m = from + 2;
                    int to = from + 4;
                    int to_y = from + 5;
                    int to_m = from + 6;
                    // PadLeft(2, ' ') pads single-digit parts with a leading space, so 5 becomes "
                    // 5" and the dates line up; longer numbers are unchanged. The start date goes
                    // on the first line and the end date on the second.
                    this.dataGridView1[1, i + 1].Value = string.Format("{0}年{1}月{2}日から" + Environment.NewLine + "{3}年{4}月{5}日まで", 
                                                                        _dataManager["C06230_T_1_9_" + from].I.ToString().PadLeft(2, ' '), _dataManager["C06230_T_1_9_" + from_y].I.ToString().PadLeft(2, ' '), _dataManager["C06230_T_1_9_" + from_m].I.ToString().PadLeft(2, ' '),
                                                                        _dataManager["C06230_T_1_9_" + to].I.ToString().PadLeft(2, ' '), _dataManager["C06230_T_1_9_" + to_y].I.ToString().PadLeft(2, ' '), _dataManager["C06230_T_1_9_" + to_m].I.ToString().PadLeft(2, ' '));  // 事業年度
                    // The two amount columns get the values themselves rather than strings
                    // formatted here, unlike the other grids in this class.
                    this.dataGridView1[2, i + 1].Value = _dataManager["C06230_T_1_10_" + i].C;    // 控除対象額
                    this.dataGridView1[3, i + 1].Value = _dataManager["C06230_T_1_12_" + i].C;    // 既に控除を受けた金額
                }
            }
            catch (Exception) 
            {
            }
            this.dataGridView1.ResumeLayout();
        } 
        #endregion

        #region グリッド 各セル描画時イベント (private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e))
        /// <summary>
        /// 各セルの描画処理
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // The row index is matched as a string. The column-header row, whose index is -1, and
            // rows 2 and up fall to default and keep their normal borders.
            switch (e.RowIndex.ToString())
            {
                case "0":    // 第１行            
                    // 下線を引かない列
                    if (e.ColumnIndex == 0)
                    {
                        // Removing the bottom border of row 0, column 0, together with the top
                        // border of row 1, column 0 below, makes those two cells look like one
                        // merged cell.
                        e.AdvancedBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.None;
                    }
                    // 右線を引かない列
                    else if (e.ColumnIndex >= 1 && e.ColumnIndex <= 2)
                    {
                        // Columns 1 and 2 lose their right border in row 0, so that row's columns
                        // 1 to 3 read as a single heading. Column 3 keeps its right border to
                        // close the block.
                        e.AdvancedBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.None;
                    }
                    break;
                case "1":    // 第２行
                    // 上線を引かない列
                    if (e.ColumnIndex == 0)
                    {
                        // This is the counterpart of the bottom border removed for row 0, column
                        // 0. Both must be removed, or a line still shows between the cells.
                        e.AdvancedBorderStyle.Top = DataGridViewAdvancedCellBorderStyle.None;
                    }
                    break;
                default:
                    break;
            }
        } 
        #endregion

        /// <summary>
        /// The components container is disposed only when disposing is true and the container
        /// exists. The base class is then called in both cases, so it can release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
