/*
 * Lays out the 別表５（１） form for printing and hands it to up to three draw objects. The constructor
 * first fills the shared static table TBLH05010 from the detail rows. It adds a 仮払税金 row when one
 * is linked, plus the 未収還付 rows, blank filler rows, page totals and a continuation total. It then
 * checks the capital section for extra rows. DrawH05010 always prints the first sheet;
 * DrawH05010_1 is added when the table holds more than 23 rows, and DrawH05010_2 when
 * IsJiyoShihonkin finds extra capital rows. The draw classes read TBLH05010 in their constructors,
 * so the table must be complete before they are created.
 */
using System;
using System.Data;
using System.Drawing;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 別表５（１）の印刷クラス
    /// </summary>
    class PrintH05010 : PrintClass
    {
        /// <summary>
        /// Shared by the nested draw classes, which take its rows with Select() when they are
        /// constructed; each new PrintH05010 replaces it with a fresh clone, so it always holds the
        /// layout of the last form built.
        /// </summary>
        private static DataTable TBLH05010 = new DataTable();//データ格納用

        /// <summary>
        /// 次葉での最大行数
        /// </summary>
        private static readonly int _line1 = 23;
        /// <summary>
        /// 余計ありの次葉での最大行数
        /// </summary>
        private static readonly int _linejiyo = 31;
        /// <summary>
        /// 資本金等余計行の開始行
        /// </summary>
        private static readonly int _shihonJiyoStartElem3 = 4;
        /// <summary>
        /// 資本金等余計行の終了行
        /// </summary>
        private static readonly int _shihonJiyoEndElem3 = 24;
        /// <summary>
        /// 資本金等余計行の合計行
        /// </summary>
        private static readonly int _shihonKeiElem3 = 5;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="id_"></param>
        /// <param name="dm_"></param>
        public PrintH05010(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            //明細だけにスキーマクリアする
            TBLH05010 = dm_.T.Tables[id_ + 1].Clone();

            //連動金額も含めてデータをコピー
            CreatePrintDataTable(id_, dm_);

            // Computed before any draw object exists because it drives the first sheet's capital
            // 次葉合計 overrides and whether the capital continuation sheet is added.
            bool isJiyo = IsJiyoShihonkin(dm_);

            // Always added, and it reads the finished TBLH05010, so CreatePrintDataTable must have
            // run above.
            drawClasses.Add(new DrawH05010(id_, PrintHojin.PRINTDATADLL, dm_, isJiyo));

            if (dm_ != null)
            {
                // More than 23 rows can only occur when the details overflowed the first sheet;
                // without overflow the layout stops at 23 rows or fewer.
                if (TBLH05010.Rows.Count > _line1)
                {
                    // Gets id_ with "_1" appended; its page count is derived from the rows beyond
                    // the first 23.
                    drawClasses.Add(new DrawH05010_1(id_ + "_1", PrintHojin.PRINTDATADLL, dm_));
                }
                //資本余計摘要出力
                if (isJiyo)
                {
                    // Added last, and only when IsJiyoShihonkin found text or amounts in capital
                    // rows 6 to 24.
                    drawClasses.Add(new DrawH05010_2(id_ + "_2", PrintHojin.PRINTDATADLL, dm_));
                }
            }
        }

        /// <summary>
        /// 印刷用データテーブルを作成
        /// </summary>
        /// <param name="id_"></param>
        /// <param name="dm_"></param>
        private void CreatePrintDataTable(string id_, DataManager dm_)
        {
            // temp collects rows in source order before layout; TBLH05010 is still empty because
            // the constructor only cloned its schema.
            DataTable temp = TBLH05010.Clone();

            //明細が入力されている行をコピーする
            foreach (DataRow dr in dm_.T.Tables[id_ + 1].Select("C3 <> 0.0 or C4 <> 0.0 or C5 <> 0.0 or C6 <> 0.0", "VIEWIDX"))
            {
                // Only rows where at least one of C3 to C6 is nonzero are kept, ordered by
                // VIEWIDX, so rows whose four amounts are all zero are dropped.
                temp.ImportRow(dr);
            }

            //仮払税金に連動してるなら追加
            for (int row = 2; row <= 5; row++)
            {
                // The 仮払税金 row is added when any of T_2_2_4 to T_2_5_4 is nonzero, and it then
                // carries all four amounts, zero or not.
                if (dm_[string.Format("{0}_T_2_{1}_{2}", id_, row, 4)].C != 0)
                {
                    //行追加
                    DataRow dr = temp.NewRow();
                    //摘要欄
                    dr["C2"] = "仮払税金";
                    //金額欄
                    dr["C3"] = dm_[id_ + "_T_2_2_4"].C;
                    dr["C4"] = dm_[id_ + "_T_2_3_4"].C;
                    dr["C5"] = dm_[id_ + "_T_2_4_4"].C;
                    dr["C6"] = dm_[id_ + "_T_2_5_4"].C;
                    //行を追加
                    temp.Rows.Add(dr);
                    // Stops at the first nonzero amount so the row is added only once.
                    break;
                }
            }

            //未収還付税金を作成
            DataRow[] Rows_mishu = CreateMishu_RecordTable(id_, dm_);

            //摘要を印刷するならば頁計行の最大数を設定
            int lineTekiyou = temp.Rows.Count + Rows_mishu.Length > _line1 ? (_line1 - Rows_mishu.Length - 1) : -1;

            //printdataTableに設定
            foreach (DataRow dr in temp.Rows)
            {
                // lineTekiyou is -1 when the temp rows plus the 未収還付 rows fit in 23; otherwise it
                // is the first-sheet index reserved for the continuation total. That is 23 - 3 - 1
                // = 19 with 未収還付 rows and 22 without. The count starts at 0, so -1 is never
                // matched.
                if (TBLH05010.Rows.Count == lineTekiyou)
                {
                    // Placeholder 次葉合計 row with marker -2. The filter matches none of the rows
                    // added so far, whose VIEWIDX run from 1 to lineTekiyou. Its C2 to C6 are
                    // overwritten at the end with the continuation total.
                    TBLH05010.Rows.Add(PrintUtility.GetKei(TBLH05010, "VIEWIDX > " + (lineTekiyou + 1), -2));
                }
                //未収還付印刷
                if (TBLH05010.Rows.Count == _line1 - 3 && Rows_mishu.Length > 0)
                {
                    // The three 未収還付 rows take positions 20 to 22, the last rows of the first
                    // sheet. Trace: at count 19 the placeholder makes 20, this block makes 23, and
                    // the current detail row becomes the first continuation row with VIEWIDX 24.
                    foreach (DataRow dr2 in Rows_mishu)
                    {
                        TBLH05010.ImportRow(dr2);
                    }
                }

                //摘要を印刷する時の頁計出力
                if (lineTekiyou > 0 && (TBLH05010.Rows.Count - _line1) % _linejiyo == _linejiyo - 1)
                {
                    // Each continuation sheet ends in a 頁計 row (marker -1) over that sheet's rows.
                    // At count 53, (53 - 23) % 31 is 30 and the filter VIEWIDX > 23 covers rows 24
                    // to 53. Below 23 the remainder is zero or negative, so the first sheet never
                    // gets one.
                    TBLH05010.Rows.Add(PrintUtility.GetKei(TBLH05010, "VIEWIDX > " + (TBLH05010.Rows.Count - (_linejiyo - 1)), -1));
                }

                // VIEWIDX is rewritten to the 1-based output position, which the total filters
                // rely on; total rows carry negative markers instead.
                dr["VIEWIDX"] = TBLH05010.Rows.Count + 1;
                TBLH05010.ImportRow(dr);
            }

            // No overflow here, so the 未収還付 rows were not inserted in the loop: reaching 20 rows
            // with a detail row still left would have meant overflow.
            if (TBLH05010.Rows.Count < _line1)
            {
                //未収還付印刷
                if (Rows_mishu.Length > 0)
                {
                    //未収還付の前の行まで空行を挿入
                    for (int rows = TBLH05010.Rows.Count; rows < _line1 - Rows_mishu.Length; rows++)
                    {
                        // Pads so the 未収還付 rows land on the last rows of the first sheet; e.g. 12
                        // details get 8 blanks, and the three rows fill positions 20 to 22.
                        TBLH05010.Rows.Add(PrintUtility.GetRowEmpty(TBLH05010));
                    }
                    //未収還付を印刷
                    foreach (DataRow dr in Rows_mishu)
                    {
                        TBLH05010.ImportRow(dr);
                    }
                }
            }
            else if (lineTekiyou > 0)
            {
                //次葉よりも多くなっている場合
                if (TBLH05010.Rows.Count > _line1 + _linejiyo)
                {
                    //余白行を作成
                    for (int rows = (TBLH05010.Rows.Count - _line1) % _linejiyo; rows < _linejiyo - 2; rows++)//-2：頁計行と合計行の２行分
                    {
                        // Runs only when rows reach past the first continuation sheet (more than
                        // 54). It pads the current last sheet to 29 rows, so the 頁計 row makes 30
                        // and the 次葉合計 row below makes 31.
                        TBLH05010.Rows.Add(PrintUtility.GetRowEmpty(TBLH05010));
                    }

                    //追加されたときは頁計を出力する
                    TBLH05010.Rows.Add(PrintUtility.GetKei(TBLH05010, "VIEWIDX > " + (TBLH05010.Rows.Count - (_linejiyo - 1)), -1));
                }
                //余白行を作成
                for (int rows = (TBLH05010.Rows.Count - _line1) % _linejiyo; rows < _linejiyo - 1; rows++)
                {
                    // Pads the last continuation sheet to 30 rows so the total fills its 31st.
                    // After a 頁計 row the remainder is already 30 and nothing is added. Example: 40
                    // rows give remainder 17, so 13 blanks follow.
                    TBLH05010.Rows.Add(PrintUtility.GetRowEmpty(TBLH05010));
                }

                //合計行を作成
                TBLH05010.Rows.Add(PrintUtility.GetKei(TBLH05010, "VIEWIDX > " + _line1, -2));

                //一番最後の行をコピーしておく
                System.Data.DataRow dr = TBLH05010.Rows[TBLH05010.Rows.Count - 1];
                // The last row is the 次葉合計 over rows with VIEWIDX above 23, the continuation rows.
                // Its C2 to C6 go into the placeholder at lineTekiyou, which keeps its own
                // VIEWIDX, so the first sheet shows the same total.
                TBLH05010.Rows[lineTekiyou].BeginEdit();
                //合計行へおきかえ
                for (int col = 2; col <= 6; col++)
                {
                    TBLH05010.Rows[lineTekiyou]["C" + col.ToString()] = dr["C" + col.ToString()];
                }
                TBLH05010.Rows[lineTekiyou].EndEdit();
            }
        }
        /// <summary>
        /// 未収還付印刷用レコードを作成する
        /// </summary>
        /// <param name="id_"></param>
        /// <param name="dm_"></param>
        /// <returns></returns>
        private DataRow[] CreateMishu_RecordTable(string id_, DataManager dm_)
        {
            DataTable tbl = new DataTable();
            DataRow[] rtn;
            try
            {
                // Same schema as TBLH05010 so the rows can be imported into it; VIEWIDX is left
                // unset on these rows.
                tbl = TBLH05010.Clone();
                tbl.Clear();

                bool isCreate = false;
                for (int row = 1; row <= 3; row++)
                {
                    for (int col = 2; col <= 5; col++)
                    {
                        // Tests all 12 amounts keyed T_2_<col>_<row>, with col 2 to 5 and row 1 to
                        // 3; one nonzero value is enough to emit all three rows.
                        if (dm_[string.Format("{0}_T_2_{1}_{2}", id_, col, row)].C != 0)
                        {
                            isCreate = true;
                        }
                    }
                }

                // Either no rows or exactly three are produced, so callers see a length of 0 or 3.
                if (isCreate)
                {
                    for (int row = 1; row <= 3; row++)
                    {
                        DataRow dr = tbl.NewRow();

                        switch (row)
                        {
                            case 1:
                                dr["C2"] = "未収還付法人税等";
                                break;
                            case 2:
                                dr["C2"] = "未収還付道府県民税";
                                break;
                            case 3:
                                dr["C2"] = "未収還付市民税";
                                break;
                        }
                        for (int col = 2; col <= 5; col++)
                        {
                            // Source column col becomes C(col+1): T_2_2_row to T_2_5_row fill C3
                            // to C6, the columns the detail filter tests.
                            dr[string.Format("C{0}", col + 1)] = dm_[string.Format("{0}_T_2_{1}_{2}", id_, col, row)].C;
                        }
                        tbl.Rows.Add(dr);
                    }
                }

                // Select() returns the rows as an array before the table is disposed; the caller
                // only copies them with ImportRow.
                rtn = tbl.Select();
            }
            finally
            {
                tbl.Dispose();
            }

            return rtn;
        }

        /// <summary>
        /// 第５号様式別表５（１）資本金等欄に余計な行が入力されているか判定する
        /// </summary>
        /// <param name="dm_"></param>
        /// <returns></returns>
        private bool IsJiyoShihonkin(DataManager dm_)
        {
            // Starts at 5, which equals _shihonKeiElem3 and is skipped, so rows 6 to 24 are
            // checked; the keys use the fixed H05010 prefix, not id_.
            for (int rows = _shihonJiyoStartElem3 + 1; rows <= _shihonJiyoEndElem3; rows++)
            {
                if (rows != _shihonKeiElem3)
                {
                    // A row counts as used if its text is non-empty or any amount in columns 2 to
                    // 5 is nonzero; the first such row returns true. The text is read at element 3
                    // value rows - 3 (3 for row 6, 21 for row 24).
                    if (dm_[string.Format("H05010_T_3_1_{0}", rows - 3)].S != ""
                        || dm_[string.Format("H05010_T_3_2_{0}", rows)].C != 0
                        || dm_[string.Format("H05010_T_3_3_{0}", rows)].C != 0
                        || dm_[string.Format("H05010_T_3_4_{0}", rows)].C != 0
                        || dm_[string.Format("H05010_T_3_5_{0}", rows)].C != 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        #region DrawClass派生宣言
        /// <summary>
        /// 第５号様式別表５（１）の印刷クラス
        /// </summary>
        private class DrawH05010 : HojinDrawClass
        {
            /// <summary>
            /// Set once from IsJiyoShihonkin; switches the first sheet's capital 次葉合計 label and
            /// sums on.
            /// </summary>
            private bool isShihonJiyo = false;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="id_"></param>
            /// <param name="printdll_"></param>
            /// <param name="dm_"></param>
            /// <param name="isShihonJiyo_">資本金等欄などに余計行があるなら、頁計や次葉合計を出力</param>
            public DrawH05010(string id_, string printdll_, DataManager dm_, bool isShihonJiyo_)
                : base(id_, printdll_, dm_)
            {
                isShihonJiyo = isShihonJiyo_;
                DataRows = new DataRow[1][];
                // DataRows[0] holds the rows of TBLH05010 at construction; element 1 value 1, or a
                // non-numeric value, maps to this index in the callbacks.
                DataRows[0] = PrintH05010.TBLH05010.Select();

                onJudgeJyoken += JyokenPrint;
                onJyokenZero += Zero;
            }


            #region 条件判定デリゲートメソッド

            /// <summary>
            /// Adjusts a field before output. Grid cells in total rows get a centred label in
            /// column 2. With extra capital rows, the capital total row is relabelled 次葉合計, and its
            /// amounts become the sums of rows 4 to 24, except 5.
            /// </summary>
            private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                //表示を変えるのはグリッドの集計部分
                if (outrec_.FieldName._データ種類.Equals(DataKind.FixedData))
                {
                    //集計行印刷出力
                    int index;
                    // Element 1 is a 1-based data set number; a non-numeric value falls back to 0,
                    // the only set this class has.
                    index = int.TryParse(outrec_.FieldName.要素１, out index) ? index - 1 : 0;
                    // Rows with VIEWIDX of 0 or more print unchanged; only negative total markers
                    // reach the label code.
                    if ((int)this.DataRows[index][recno_]["VIEWIDX"] >= 0)
                    {
                        return;
                    }

                    int col = int.Parse(outrec_.FieldName.要素３);
                    //テキストのプロパティを変更
                    switch (col)
                    {
                        case 2:
                            {
                                outrec_.Position.Alignment = StringAlignment.Center;
                                // -1 marks a 頁計 row; any other negative value, such as the -2
                                // placeholder, prints 次葉合計.
                                outrec_.Text[0] = this.DataRows[index][recno_]["VIEWIDX"].Equals(-1) ? "頁 \u3000 \u3000 計" : "次 葉 合 計";
                            }
                            break;
                    }
                }//固定データ印刷
                else if (outrec_.FieldName != null && (string)outrec_.FieldName.ToString() == "H05010_T_3_1_2")
                {
                    // Without extra capital rows the stored text of this field prints unchanged.
                    if (this.isShihonJiyo)
                    {
                        outrec_.Position.Alignment = StringAlignment.Center;
                        outrec_.Text[0] = "次 葉 合 計";
                    }
                }
                else if (outrec_.FieldName != null && ((string)outrec_.FieldName.ToString() == "H05010_T_3_2_4" ||
                    (string)outrec_.FieldName.ToString() == "H05010_T_3_3_4" ||
                    (string)outrec_.FieldName.ToString() == "H05010_T_3_4_4" ||
                    (string)outrec_.FieldName.ToString() == "H05010_T_3_5_4"))
                {
                    if (this.isShihonJiyo)
                    {
                        // Element 2 names the column. The sum runs over rows 4 to 24, skipping 5,
                        // so it includes this field's own row 4 value. Example: 1,000 in row 4 and
                        // -3,000 in row 6 give -2,000, printed as 2,000 with IsMinus set.
                        string rows = outrec_.FieldName.要素２;
                        decimal keiKingaku = 0;
                        for (int row = _shihonJiyoStartElem3; row <= _shihonJiyoEndElem3; row++)
                        {
                            if (row != _shihonKeiElem3)
                            {
                                keiKingaku += dm_[string.Format("H05010_T_3_{0}_{1}", rows, row)].C;
                            }
                        }

                        outrec_.IsMinus = keiKingaku < 0;
                        outrec_.Text[0] = Math.Abs(keiKingaku).ToString("#,0");
                    }
                }
            }

            #endregion

            #region 空判定デリゲート
            /// <summary>
            /// 指定条件の非ゼロ判定処理
            /// </summary>
            /// <param name="fieldname_"></param>
            /// <param name="dm_"></param>
            /// <param name="recno_"></param>
            /// <returns>ゼロ判定</returns>
            private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                // Returns true when at least one source amount for the field is nonzero, and false
                // otherwise, including for every field name not listed.
                int index;
                index = int.TryParse(fieldname_.要素１, out index) ? index - 1 : 0;

                switch (fieldname_.ToString())
                {
                    case "H05010_D_1_C6":
                        // Only C3 to C5 of the current row are tested; C6 itself is not.
                        return (decimal)this.DataRows[index][recno_]["C3"] != 0 || (decimal)this.DataRows[index][recno_]["C4"] != 0 || (decimal)this.DataRows[index][recno_]["C5"] != 0;
                    case "H05010_T_1_5_1":
                    case "H05010_T_1_5_2":
                    case "H05010_T_2_5_5":
                    case "H05010_T_2_5_6":
                        {
                            // col < 5 covers columns 2 to 4, e.g. T_2_5_6 checks T_2_2_6, T_2_3_6
                            // and T_2_4_6.
                            for (int col = 2; col < 5; col++)
                            {
                                if (dm_[string.Format("H05010_T_{0}_{1}_{2}", int.Parse(fieldname_.要素１), col, int.Parse(fieldname_.要素３))].C != 0)
                                {
                                    return true;
                                }
                            }
                            break;
                        }
                    case "H05010_T_2_5_7":
                        // Column 4 uses shifted element 3 values: row 7 pairs with 7 and 8, row 8
                        // with 9 and 10, row 9 with 11 and 12.
                        if (dm_["H05010_T_2_2_7"].C != 0 || dm_["H05010_T_2_3_7"].C != 0 || dm_["H05010_T_2_4_7"].C != 0 || dm_["H05010_T_2_4_8"].C != 0)
                        {
                            return true;
                        }
                        break;
                    case "H05010_T_2_5_8":
                        if (dm_["H05010_T_2_2_8"].C != 0 || dm_["H05010_T_2_3_8"].C != 0 || dm_["H05010_T_2_4_9"].C != 0 || dm_["H05010_T_2_4_10"].C != 0)
                        {
                            return true;
                        }
                        break;
                    case "H05010_T_2_5_9":
                        if (dm_["H05010_T_2_2_9"].C != 0 || dm_["H05010_T_2_3_9"].C != 0 || dm_["H05010_T_2_4_11"].C != 0 || dm_["H05010_T_2_4_12"].C != 0)
                        {
                            return true;
                        }
                        break;
                    case "H05010_T_3_2_4":
                    case "H05010_T_3_3_4":
                    case "H05010_T_3_4_4":
                        // Without extra capital rows these fields fall through to false.
                        if (this.isShihonJiyo)
                        {
                            for (int rows = _shihonJiyoStartElem3; rows <= _shihonJiyoEndElem3; rows++)
                            {
                                if (rows != _shihonKeiElem3 && dm_[string.Format("H05010_T_3_{0}_{1}", int.Parse(fieldname_.要素２), rows)].C != 0)
                                {
                                    return true;
                                }
                            }
                        }
                        break;
                    case "H05010_T_3_5_4":
                        if (this.isShihonJiyo)
                        {
                            for (int rows = 2; rows < 5; rows++)
                            {
                                // Each of columns 2 to 4 is summed over rows 4 to 24, except 5,
                                // matching JyokenPrint; entries that cancel to zero count as
                                // empty.
                                decimal goukeikin = 0;
                                for (int row = _shihonJiyoStartElem3; row <= _shihonJiyoEndElem3; row++)
                                {
                                    if (row != _shihonKeiElem3)
                                    {
                                        goukeikin += dm_[string.Format("H05010_T_3_{0}_{1}", rows, row)].C;
                                    }
                                }
                                if (goukeikin != 0)
                                {
                                    return true;
                                }
                            }
                        }
                        else
                        {
                            // Without extra rows only the field's own row (element 3, here 4) of
                            // columns 2 to 4 is tested.
                            for (int rows = 2; rows < 5; rows++)
                            {
                                if (dm_[string.Format("H05010_T_3_{0}_{1}", rows, int.Parse(fieldname_.要素３))].C != 0)
                                {
                                    return true;
                                }
                            }
                        }
                        break;
                    case "H05010_T_3_2_5":
                    case "H05010_T_3_3_5":
                    case "H05010_T_3_4_5":
                        // Starts at row 1, unlike the other loops, and skips 5, so rows 1 to 4 and
                        // 6 to 24 of column element 2 are checked.
                        for (int rows = 1; rows <= _shihonJiyoEndElem3; rows++)
                        {
                            if (rows != _shihonKeiElem3 && dm_[string.Format("H05010_T_3_{0}_{1}", int.Parse(fieldname_.要素２), rows)].C != 0)
                            {
                                return true;
                            }
                        }
                        break;
                    case "H05010_T_3_5_1":
                    case "H05010_T_3_5_2":
                    case "H05010_T_3_5_3":
                    case "H05010_T_3_5_5":
                        {
                            // Columns 2 to 4 at the field's own row, e.g. T_3_5_2 checks T_3_2_2,
                            // T_3_3_2 and T_3_4_2.
                            for (int rows = 2; rows < 5; rows++)
                            {
                                if (dm_[string.Format("H05010_T_3_{0}_{1}", rows, int.Parse(fieldname_.要素３))].C != 0)
                                {
                                    return true;
                                }
                            }
                        }
                        break;
                    default:
                        return false;
                }

                return false;
            }
            #endregion
        }
        /// <summary>
        /// 第５号様式別表５（１）次葉印刷クラス
        /// </summary>
        private class DrawH05010_1 : HojinDrawClass
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="id_"></param>
            /// <param name="printdll_"></param>
            /// <param name="dm_"></param>
            public DrawH05010_1(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                DataRows = new DataRow[1][];
                // Uses the whole shared table. MaxPageNo below is the ceiling of (rows beyond 23)
                // / 31: 54 rows give (31 + 30) / 31 = 1 page, and 85 rows give 92 / 31 = 2.
                DataRows[0] = PrintH05010.TBLH05010.Select();

                //最大ページ数セット
                MaxPageNo = (PrintH05010.TBLH05010.Rows.Count - PrintH05010._line1 + (PrintH05010._linejiyo - 1)) / PrintH05010._linejiyo; //切り上げ計算

                onJudgeJyoken += JyokenPrint;
                onJyokenZero += Zero;
            }
            #region 条件判定デリゲートメソッド

            /// <summary>
            /// Same total-row labelling as the first sheet: in a row with negative VIEWIDX, column
            /// 2 is centred and reads 頁計 for -1 and 次葉合計 for any other value.
            /// </summary>
            private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                //表示を変えるのはグリッドの集計部分
                if (outrec_.FieldName._データ種類.Equals(DataKind.FixedData))
                {
                    //集計行印刷出力
                    int index;
                    index = int.TryParse(outrec_.FieldName.要素１, out index) ? index - 1 : 0;
                    if ((int)DataRows[index][recno_]["VIEWIDX"] >= 0)
                    {
                        return;
                    }

                    int col = int.Parse(outrec_.FieldName.要素３);
                    //テキストのプロパティを変更
                    switch (col)
                    {
                        case 2:
                            {
                                outrec_.Position.Alignment = StringAlignment.Center;
                                outrec_.Text[0] = DataRows[index][recno_]["VIEWIDX"].Equals(-1) ? "頁 \u3000 \u3000 計" : "次 葉 合 計";
                            }
                            break;
                    }
                }
            }

            #endregion
            #region 空判定デリゲート
            /// <summary>
            /// 指定条件の非ゼロ判定処理
            /// </summary>
            /// <param name="fieldname_"></param>
            /// <param name="dm_"></param>
            /// <param name="recno_"></param>
            /// <returns>ゼロ判定</returns>
            private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                int index;
                index = int.TryParse(fieldname_.要素１, out index) ? index - 1 : 0;
                switch (fieldname_.ToString())
                {
                    // Only the detail amount column has an emptiness rule here; every other field
                    // returns false.
                    case "H05010_D_1_C6":
                        return (decimal)DataRows[index][recno_]["C3"] != 0 || (decimal)DataRows[index][recno_]["C4"] != 0 || (decimal)DataRows[index][recno_]["C5"] != 0;
                    default:
                        return false;
                }
            }
            #endregion
        }

        /// <summary>
        /// 第５号様式別表５（１）資本金等欄次葉印刷クラス
        /// </summary>
        private class DrawH05010_2 : HojinDrawClass
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="id_"></param>
            /// <param name="printdll_"></param>
            /// <param name="dm_"></param>
            public DrawH05010_2(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                // No DataRows are set; both handlers read the capital amounts from the
                // DataManager.
                onJudgeJyoken += JyokenPrint;
                onJyokenZero += Zero;
            }
            #region 条件判定デリゲートメソッド

            /// <summary>
            /// When the condition element is 頁計, the text becomes the column's sum over rows 4 to
            /// 24, except 5. This uses the same range and sign handling as the first sheet's 次葉合計,
            /// so both sheets show the same figure.
            /// </summary>
            private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                //表示を変えるのはグリッドの集計部分
                if (outrec_.Jyoken.個別判定要素 == "頁計")
                {
                    string rows = outrec_.FieldName.要素２;
                    decimal keiKingaku = 0;
                    for (int row = _shihonJiyoStartElem3; row <= _shihonJiyoEndElem3; row++)
                    {
                        if (row != _shihonKeiElem3)
                        {
                            keiKingaku += dm_[string.Format("H05010_T_3_{0}_{1}", rows, row)].C;
                        }
                    }

                    outrec_.IsMinus = keiKingaku < 0;
                    outrec_.Text[0] = Math.Abs(keiKingaku).ToString("#,0");
                }
            }

            #endregion
            #region 空判定デリゲート
            /// <summary>
            /// 指定条件の非ゼロ判定処理
            /// </summary>
            /// <param name="fieldname_"></param>
            /// <param name="dm_"></param>
            /// <param name="recno_"></param>
            /// <returns>ゼロ判定</returns>
            private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                switch (fieldname_.ToString())
                {
                    case "H05010_T_3_5_4":
                    case "H05010_T_3_5_5":
                    case "H05010_T_3_5_6":
                    case "H05010_T_3_5_7":
                    case "H05010_T_3_5_8":
                    case "H05010_T_3_5_9":
                    case "H05010_T_3_5_10":
                    case "H05010_T_3_5_11":
                    case "H05010_T_3_5_12":
                    case "H05010_T_3_5_13":
                    case "H05010_T_3_5_14":
                    case "H05010_T_3_5_15":
                    case "H05010_T_3_5_16":
                    case "H05010_T_3_5_17":
                    case "H05010_T_3_5_18":
                    case "H05010_T_3_5_19":
                    case "H05010_T_3_5_20":
                    case "H05010_T_3_5_21":
                    case "H05010_T_3_5_22":
                    case "H05010_T_3_5_23":
                    case "H05010_T_3_5_24":
                        {
                            // Columns 2 to 4 at the field's own row, e.g. T_3_5_10 checks
                            // T_3_2_10, T_3_3_10 and T_3_4_10.
                            for (int col = 2; col < 5; col++)
                            {
                                if (dm_[string.Format("H05010_T_3_{0}_{1}", col, int.Parse(fieldname_.要素３))].C != 0)
                                {
                                    return true;
                                }
                            }
                        }
                        break;
                    case "H05010_T_3_2_999":
                    case "H05010_T_3_3_999":
                    case "H05010_T_3_4_999":
                        {
                            // True if any row from 4 to 24, skipping 5, of column element 2 is
                            // nonzero.
                            for (int rows = _shihonJiyoStartElem3; rows <= _shihonJiyoEndElem3; rows++)
                            {
                                if (rows != _shihonKeiElem3 && dm_[string.Format("H05010_T_3_{0}_{1}", int.Parse(fieldname_.要素２), rows)].C != 0)
                                {
                                    return true;
                                }
                            }
                        }
                        break;
                    case "H05010_T_3_5_999":
                        {
                            // True if the sum of any of columns 2 to 4 over rows 4 to 24, except
                            // 5, is nonzero.
                            for (int rows = 2; rows < 5; rows++)
                            {
                                decimal goukeikin = 0;
                                for (int row = _shihonJiyoStartElem3; row <= _shihonJiyoEndElem3; row++)
                                {
                                    if (row != _shihonKeiElem3)
                                    {
                                        goukeikin += dm_[string.Format("H05010_T_3_{0}_{1}", rows, row)].C;
                                    }
                                }
                                if (goukeikin != 0)
                                {
                                    return true;
                                }
                            }
                        }
                        break;
                    default:
                        return false;
                }
                return false;
            }
            #endregion
        }
        #endregion
    }
}
