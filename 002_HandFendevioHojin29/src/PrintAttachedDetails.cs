/*
 * Prints the schedule whose detail rows come from table C100001, and switches to an attached-sheet
 * layout when there are more than seven rows. The constructor counts those rows into the shared
 * static _RowsCount. It always adds the first-sheet draw object, and adds a continuation draw
 * object only when the count exceeds _row. Each draw object registers a blank check and a
 * print-condition callback that consult the industry code in CKYOTU_T_3_1_2 and whether a row's
 * label contains 計》, handing the shared rules to ZeroKyotsu and JyokenPrintKyotsu. _RowsCount must
 * be set before the draw objects are built, since their constructors read it.
 */
using System;
using System.Data;

using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 損益計算書
    /// </summary>
    class PrintAttachedDetails : PrintClass
    {
        // 現在のページの使用行数
        static readonly int _row = 7;
        // 1ページの最大行数
        static readonly int _rowJiyo = 14;

        /// <summary>
        /// Static, so every draw object reads the count set by the most recent constructor call; it
        /// also bounds the record numbers the blank checks accept.
        /// </summary>
        static int _RowsCount;

        public PrintAttachedDetails(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            // Set first because both the choice of draw objects below and the row selection in
            // their constructors depend on it.
            _RowsCount = PrintUtility.RecordCount(dm_.T.Tables["C100001"], string.Empty);

            DrawClasses.Add(new DrawAttachedDetails("C10000", PrintHojin.PRINTDATADLL, dm_));
            // Example: 7 rows fit on the first sheet alone, while 8 rows also add the continuation
            // sheet.
            if (_RowsCount > _row)
            {
                DrawClasses.Add(new DrawAttachedDetailsPage2("C10000_1", PrintHojin.PRINTDATADLL, dm_));
            }
        }


        private class DrawAttachedDetails : HojinDrawClass
        {
            public DrawAttachedDetails(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                // Holds a single row set, which the callbacks below index as DataRows[0][recno_].
                DataRows = new DataRow[1][];
                if (_RowsCount <= _row)
                {
                    // Up to seven rows print directly on this sheet, ordered by VIEWIDX.
                    DataRows[0] = dm_.T.Tables["C100001"].Select(string.Empty, "VIEWIDX");
                }
                else
                {
                    // 別紙明細が7行を超えている場合は 合計欄を印刷し、
                    // 別紙明細欄には,「別紙明細」と印刷する。
                    // Clone copies only the schema, so the placeholder row gets the same typed
                    // columns as the real table without touching its data.
                    DataTable dt = dm_.T.Tables["C100001"].Clone();
                    DataRow dr = dt.NewRow();
                    // The "see attached" text goes in the label column of the industry type, as in
                    // the total rows of CalculateC10000: C1 for 非製造業 (code 0), C2 otherwise. Its
                    // closing 》 lets the centring check in JyokenPrintKyotsu match it if the check
                    // also sees 計 just before it.
                    bool b非製造業 = dm_["CKYOTU_T_3_1_2"].I == 0;
                    dr["C1"] = b非製造業 ? "《 別　紙　明　細 》" : string.Empty;
                    dr["C2"] = b非製造業 ? string.Empty : "《 別　紙　明　細 》";
                    // Every column from C3 to C26 gets a decimal 0 so the placeholder carries no
                    // nulls; C5 alone gets an empty string instead.
                    for (int i = 3; i <= 26; i++)
                    {
                        if (i == 5)
                        {
                            dr[string.Format("C{0}", i)] = string.Empty;
                        }
                        else
                        {
                            dr[string.Format("C{0}", i)] = (decimal)0;
                        }
                    }

                    dt.Rows.Add(dr);
                    // The sheet now has exactly one row, the placeholder.
                    DataRows[0] = dt.Select();
                }

                // 空白判定処理を追加
                onJyokenZero += new JyokenZero(Zero);
                
                // 判定処理追加
                onJudgeJyoken += new judgeJyoken(JyokenPrint);
            }

            /// <summary>
            /// Blank check for the first sheet: only data fields whose record number is below
            /// _RowsCount are considered, and the result can be true only when no attached sheet is
            /// used.
            /// </summary>
            bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                if (fieldname_._データ種類 == DataKind.データ && recno_ < _RowsCount)
                {
                    // The label column follows the industry code, C1 for 0 and C2 otherwise,
                    // matching the placeholder above.
                    string koumokuItem;
                    if (dm_["CKYOTU_T_3_1_2"].I.Equals(0))
                    {
                        koumokuItem = "C1";   // 非製造業
                    }
                    else
                    {
                        koumokuItem = "C2";   // 製造業
                    }

                    // Total rows are recognised by 計》 in the label; ZeroKyotsu applies some
                    // columns only to such rows.
                    bool IsGokei = (DataRows[0][recno_][koumokuItem].ToString().IndexOf("計》") != -1);

                    // 別紙明細がない時のみ,空ける
                    return ((_RowsCount <= _row) && (ZeroKyotsu(fieldname_.Column, dm_, IsGokei)));
                }

                return false;
            }

            /// <summary>
            /// The first sheet uses only the shared print conditions.
            /// </summary>
            void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                JyokenPrintKyotsu(ref outrec_, dm_, recno_);
            }
        }

        /// <summary>
        /// Continuation sheet: prints the real detail rows, up to _rowJiyo per page, with the
        /// individually judged fields limited to the last page.
        /// </summary>
        private class DrawAttachedDetailsPage2 : HojinDrawClass
        {
            public DrawAttachedDetailsPage2(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                DataRows = new DataRow[1][];
                // All rows in VIEWIDX order; the page count below is a ceiling division, e.g. 20
                // rows give (20 + 13) / 14 = 2 pages.
                DataRows[0] = dm_.T.Tables["C100001"].Select(string.Empty, "VIEWIDX");

                // 別紙明細の最大印刷頁
                MaxPageNo = (_RowsCount + _rowJiyo - 1) / _rowJiyo;

                // 空白判定処理を追加
                onJyokenZero += new JyokenZero(Zero);
                
                // 判定処理追加
                onJudgeJyoken += new judgeJyoken(JyokenPrint);
            }

            /// <summary>
            /// Same as the first sheet's check but without the seven-row gate, so the blank rules
            /// apply to every real row here.
            /// </summary>
            bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                if (fieldname_._データ種類 == DataKind.データ && recno_ < _RowsCount)
                {
                    string koumokuItem;
                    if (dm_["CKYOTU_T_3_1_2"].I.Equals(0))
                    {
                        koumokuItem = "C1";   // 非製造業
                    }
                    else
                    {
                        koumokuItem = "C2";   // 製造業
                    }

                    bool IsGokei = (DataRows[0][recno_][koumokuItem].ToString().IndexOf("計》") != -1);

                    return (ZeroKyotsu(fieldname_.Column, dm_, IsGokei));
                }

                return false;
            }

            /// <summary>
            /// Shared conditions run first; the rules after them only narrow fields that are still
            /// set to print.
            /// </summary>
            void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                JyokenPrintKyotsu(ref outrec_, dm_, recno_);
                if (outrec_.IsPrint)
                {
                    switch (outrec_.FieldName._データ種類)
                    {
                        case DataKind.個別判定:
                            // These two named fields keep the shared result on every page; every
                            // other individually judged field prints only when CurPageNo equals
                            // MaxPageNo.
                            if (outrec_.FieldName.ToString() != "C10000_T_1_3_2" &&
                                outrec_.FieldName.ToString() != "C10000_T_1_3_3")
                            {
                                outrec_.IsPrint = CurPageNo == MaxPageNo;
                            }
                            break;

                        case DataKind.データ:
                            // Data rows print only when the count exceeds _row, the same condition
                            // that adds this sheet in the constructor.
                            outrec_.IsPrint = _row < _RowsCount;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 共通のゼロ判定処理
        /// </summary>
        /// <param name="column_">カラム名</param>
        /// <param name="dm_">データマネージャー</param>
        /// <param name="isGokei_">取得データが計か</param>
        /// <returns></returns>        
        static bool ZeroKyotsu(string column_, DataManager dm_, bool isGokei_)
        {
            // Blank rules by column: C3, C4, C6 and C25 always qualify; C16 to C18 and C26 only on
            // total rows; C19 to C24 only on total rows when CKYOTU_T_6_1_1 names 外形標準課税法人; any
            // other column never qualifies.
            switch (column_)
            {
            case "C3":
            case "C4":
            case "C6":
                return true;

            case "C16":
            case "C17":
            case "C18":
                return (isGokei_);

            case "C19":
            case "C20":
            case "C21":
            case "C22":
            case "C23":
            case "C24":
                // Compared against the enum member's name, so CKYOTU_T_6_1_1 must hold exactly
                // that text.
                if (dm_["CKYOTU_T_6_1_1"].S.Equals(JigyozeiKubun.外形標準課税法人.ToString()))
                {
                    return isGokei_;
                }
                else
                {
                    return false;
                }

            case "C25":
                //H22年度から将来に向かって廃止された
                return true;

            case "C26":     // H24年度から将来に向かって復活された
                return (isGokei_);
          }

            return false;
        }


        /// <summary>判定を行います</summary>
        /// <param name="outrec_">出力レイアウト情報</param>
        /// <param name="dm_">データマネージャー</param>
        /// <param name="recno_">データレコード番号</param>
        static void JyokenPrintKyotsu(ref OutRecClass outrec_, DataManager dm_, int recno_)
        {
            // The switch adjusts layout or the print flag for named fields; the industry-group
            // checks after it run for every field.
            switch (outrec_.FieldName.ToString())
            {
                case "CKYOTU_T_3_1_2":
                    // Prints the variant whose condition element equals the industry code as text,
                    // e.g. an element of "2" prints only for code 2.
                    outrec_.IsPrint = dm_[outrec_.FieldName.ToString()].I.ToString().Equals(outrec_.Jyoken.個別判定要素);
                    break;
                case "C10000_D_1_C1":
                case "C10000_D_1_C2":
                    // 合計及び別紙明細は中央寄せ
                    if (outrec_.Text[0].IndexOf("計》") != -1)
                    {
                        outrec_.Position.Alignment = System.Drawing.StringAlignment.Center;
                    }
                    break;
                case "C10000_D_1_C6":
                case "C10000_T_2_1_1":
                    if (dm_["CKYOTU_T_3_1_2"].I == 2)
                    {
                        // Only industry code 2 switches these fields to a 1.7 mm regular font in
                        // the same family.
                        outrec_.Font = new System.Drawing.Font(outrec_.Font.FontFamily, 1.7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Millimeter);
                    }
                    break;
                default:
                    // 千円単位
                    if (outrec_.OutFormat.切捨単位.Equals(1000))
                    {
                        // Fields rounded to thousands get a trailing comma when non-empty, e.g.
                        // "1,234" becomes "1,234,"; empty text stays empty.
                        outrec_.Text[0] += (string.IsNullOrEmpty(outrec_.Text[0])) ? string.Empty : ",";
                    }
                    break;
            }

            // Runs after the switch, so a matching group condition replaces any IsPrint set above,
            // and the first match returns.
            if (outrec_.Jyoken.個別判定要素.Equals("非製造業"))
            {
                outrec_.IsPrint = (dm_["CKYOTU_T_3_1_2"].I == 0);
                return;
            }

            if (outrec_.Jyoken.個別判定要素.Equals("製造業"))
            {
                // Codes 1 and 2 both count as manufacturing here.
                outrec_.IsPrint = (dm_["CKYOTU_T_3_1_2"].I == 1 || dm_["CKYOTU_T_3_1_2"].I == 2);
                return;
            }
        }
    }
}
