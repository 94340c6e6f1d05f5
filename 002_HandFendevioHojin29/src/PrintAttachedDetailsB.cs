/*
 * Prints the schedule whose detail rows come from table C100021, using one draw class for both the
 * first sheet and, when there are more than seven rows, a continuation sheet. The constructor
 * counts the rows into the shared static _RowsCount and adds a second draw object whose id has
 * "_1" appended; the draw constructor tells the two apart by id length. The first sheet shows
 * either the real rows or a single placeholder row marked by C4 = -1, while the continuation sheet
 * shows all rows and computes its page count. Blank and print decisions read each row's C3 and C4
 * and the industry and enterprise-tax codes.
 */
using System;
using System.Data;

using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 受取配当等の益金不算入
    /// </summary>
    internal class PrintAttachedDetailsB : PrintClass
    {
        // 現在のページの使用行数
        static readonly int _row = 7;
        // 1ページの最大行数
        static readonly int _rowJiyo = 14;

        /// <summary>
        /// Static and shared by every draw object; set in the constructor before they are built.
        /// </summary>
        static int _RowsCount;

        public PrintAttachedDetailsB(string id_, DataManager dm_)
            : base(id_, dm_)
        {
             _RowsCount = PrintUtility.RecordCount(dm_.T.Tables["C100021"], string.Empty);

            DrawClasses.Add(new DrawAttachedDetailsB(id_, PrintHojin.PRINTDATADLL, dm_));

            if (_RowsCount > _row)
            {
                // Same class as the first sheet; only the longer id switches it to continuation
                // mode.
                DrawClasses.Add(new DrawAttachedDetailsB(id_ + "_1", PrintHojin.PRINTDATADLL, dm_));
            }
        }

        private class DrawAttachedDetailsB : HojinDrawClass
        {
            public DrawAttachedDetailsB(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                DataRows = new DataRow[1][];
                string DataTableId = "C100021";
                // An id of six characters or fewer is the first sheet; the "_1" suffix pushes the
                // continuation id past that, e.g. a six-character id becomes eight.
                if (id_.Length <= 6)
                {
                    if (_RowsCount <= _row)
                    {
                        DataRows[0] = dm_.T.Tables[DataTableId].Select(string.Empty, "VIEWIDX");
                    }
                    else
                    {
                        // 別紙明細が7行を超えている場合は 合計欄を印刷し、
                        // 別紙明細欄には,「別紙明細」と印刷する。
                        DataTable dt = dm_.T.Tables[DataTableId].Clone();
                        DataRow dr = dt.NewRow();
                        dr["C2"] = string.Empty;
                        // -1 marks the placeholder, for which Zero returns false straight away.
                        dr["C4"] = -1;  // 除外項目
                        dr["C5"] = "＜ 別　紙　明　細 ＞";
                        // Amount columns C6 to C21 are zeroed so the placeholder carries no nulls.
                        for (int i = 6; i <= 21; i++)
                        {
                            dr[string.Format("C{0}", i)] = (decimal)0;
                        }

                        dt.Rows.Add(dr);
                        DataRows[0] = dt.Select();
                    }
                }
                else
                {
                    // Continuation sheet: all rows by VIEWIDX in pages of _rowJiyo rows, e.g. 15
                    // rows give (15 + 13) / 14 = 2 pages.
                    DataRows[0] = dm_.T.Tables[DataTableId].Select(string.Empty, "VIEWIDX");
                    // 別紙明細の最大印刷頁
                    MaxPageNo = (_RowsCount + _rowJiyo - 1) / _rowJiyo;
                }

                // 空白判定処理を追加
                onJyokenZero += new JyokenZero(Zero);
                
                // 判定処理追加
                onJudgeJyoken += new judgeJyoken(JyokenPrint);
            }

            /// <summary>
            /// Blank check per data field within the row count: C6 and C13 always qualify, while
            /// the others depend on a C4 of 2, the value derived from C3, and the tax and industry
            /// codes.
            /// </summary>
            bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                if (fieldname_._データ種類 == DataKind.データ && recno_ < _RowsCount)
                {
                    if (DataRows[0][recno_]["C4"].Equals(-1))
                    {
                        return false;
                    }

                    // Rows with C4 equal to 2 are the ones the column rules below single out, and
                    // JyokenPrint centres their C5 label.
                    bool isBessi = (DataRows[0][recno_]["C4"]).Equals(2);
                    int ind;
                    // A C3 that does not parse as an integer yields -1.
                    ind = (int.TryParse(DataRows[0][recno_]["C3"].ToString(), out ind)) ? ind : -1;
                    // Only the last three digits matter, e.g. a C3 of 2199 gives 199 and 3000
                    // gives 0; zero, negative or unparsed values give -1, which matches no case
                    // below.
                    int setsu = (ind > 0) ? ind % 1000 : -1;
                    
                    switch (fieldname_.Column)
                    {
                        case "C6":  // 負担利子
                            return true;

                        case "C15": // 受取配当のうち留保金額の計算の基礎となる部分の金額
                            // Depends only on the industry code, not on the row.
                            return (dm_["CKYOTU_T_3_1_2"].I.Equals(0));

                        case "C10":
                            return (isBessi && setsu.Equals(0));

                        case "C11":
                        case "C12":
                            return (isBessi && setsu.Equals(0) && (dm_["CKYOTU_T_6_1_1"].S.Equals(JigyozeiKubun.外形標準課税法人.ToString())));

                        case "C19":
                            return (isBessi && setsu.Equals(0) && (dm_["CKYOTU_T_3_1_2"].I.Equals(0)));

                        case "C20":
                        case "C21":
                            return (isBessi && setsu.Equals(0) && dm_["CKYOTU_T_6_1_1"].S.Equals(JigyozeiKubun.外形標準課税法人.ToString()) && dm_["CKYOTU_T_3_1_2"].I.Equals(0));

                        case "C13":
                            return true;

                        case "C14":
                            // C14 also qualifies for remainders 199 and 999, not just 0.
                            return (isBessi && (setsu.Equals(0) || setsu.Equals(199) || setsu.Equals(999)));
                    }
                }

                return false;
            }

            void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                // Adjusts only fields that are already set to print.
                if (outrec_.IsPrint)
                {
                    switch (outrec_.FieldName._データ種類)
                    {
                        case DataKind.データ:
                            switch (outrec_.FieldName.Column)
                            {
                                case "C5":  // 明細
                                    if (DataRows[0][recno_]["C4"].Equals(2))
                                    {
                                        outrec_.Position.Alignment = System.Drawing.StringAlignment.Center;
                                    }
                                    break;
                                case "C6":  // 負担利子
                                case "C15": // 受取配当のうち課税留保金の計算の基礎となる部分の金額
                                    // 特別な印字桁数にて印字
                                    if (dm_["CKYOTU_T_3_1_2"].I == 2)
                                    {
                                        outrec_.Font = new System.Drawing.Font(outrec_.Font.FontFamily, 1.7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Millimeter);
                                    }
                                    break;
                            }

                            // After the layout changes above, any data field whose record number
                            // is at or beyond the row count is suppressed.
                            outrec_.IsPrint = recno_ < _RowsCount;
                            break;

                        case DataKind.個別判定:
                            switch (outrec_.FieldName.ToString())
                            {
                                case "CKYOTU_T_3_1_2":
                                    outrec_.IsPrint = dm_[outrec_.FieldName.ToString()].I.ToString().Equals(outrec_.Jyoken.個別判定要素);
                                    break;

                                case "C10002_T_2_1_1":
                                case "C10002_T_2_1_2":
                                    if (dm_["CKYOTU_T_3_1_2"].I == 2)
                                    {
                                        outrec_.Font = new System.Drawing.Font(outrec_.Font.FontFamily, 1.7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Millimeter);
                                    }
                                    break;

                            }

                            // 千円単位
                            if (outrec_.OutFormat.切捨単位.Equals(1000))
                            {
                                // Non-empty thousands-unit text gets a trailing comma, and the
                                // return skips the last-page rule for 合計 below.
                                outrec_.Text[0] += (string.IsNullOrEmpty(outrec_.Text[0])) ? string.Empty : ",";
                                return;
                            }

                            if (outrec_.Jyoken.個別判定要素.Equals("合計"))
                            {
                                // 合計 fields print only when CurPageNo equals MaxPageNo.
                                outrec_.IsPrint = CurPageNo == MaxPageNo;
                            }
                            break;
                    }
                }
            }
        }
    }
}
