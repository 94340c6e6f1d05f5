/*
 * Prepares one family of forms for printing, with detail rows taken from a dataset table named by
 * the form id plus '1'. The constructor adds a single nested drawing class. That class picks a
 * rows-per-page count from the form id, derives the page total and loads the rows sorted by
 * VIEWIDX. It then hooks two delegates that the drawing base calls for each output record. The
 * condition delegate appends bracketed item or paragraph numbers, built from other columns of the
 * current row, to certain fields, and limits fixed-text fields to page 1.
 */
using System;

using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// Print class whose only drawing work is the nested DrawTokubetsu registered in its
    /// constructor.
    /// </summary>
    class PrintTokubetsu : PrintClass
    {
        public PrintTokubetsu(string id_, DataManager dm_)
            :
            base(id_, dm_)
        {
            // The layout data comes from PrintHojin.PRINTDATADLL; the same id and data manager are
            // passed on so both classes read the same tables.
            this.drawClasses.Add(new DrawTokubetsu(id_, PrintHojin.PRINTDATADLL, dm_));
        }

        /// <summary>
        /// Computes paging for the form and supplies the blank-page and condition delegates used
        /// while drawing.
        /// </summary>
        class DrawTokubetsu : HojinDrawClass
        {
            public DrawTokubetsu(string id_, string printdll_, DataManager dm_) 
                : 
                base(id_, printdll_, dm_)
            {

                // count is the number of detail rows per page: 2 for HT0034, 4 for HT0052 and 3
                // for every other id.
                int count;
                switch (id_)
                {
                    case "HT0034":
                        count = 2;
                        break;

                    case "HT0052":
                        count = 4;
                        break;
                    default:
                        count = 3;
                        break;
                }
 
                // Counts all records of the form's detail table using an empty filter.
                int MaxNo = PrintUtility.RecordCount(dm_.T.Tables[id_ + '1'], string.Empty);
                if (dm_ != null && MaxNo > 0)
                {
                    // Rounds up to whole pages; for example, 7 records at 3 per page give (7 + 2)
                    // / 3 = 3 pages. With no records, MaxPageNo keeps whatever the base class set.
                    this.MaxPageNo = (MaxNo + (count - 1)) / count;
                }

                //データセットのビューを得る

                this.DataRows = new System.Data.DataRow[1][];
                // Only one row set is loaded, from the table named by the first six characters of
                // the id plus '1'. Any index used on DataRows must therefore resolve to 0.
                this.DataRows[0] = dm_.T.Tables[id_.Substring(0, 6) + '1'].Select(string.Empty, "VIEWIDX");
                
                // ブランクページ判別デリゲート追加
                this.onJyokenZero += new DrawClass.JyokenZero(Zero);

                // 帳票条件判別デリゲートの追加
                this.onJudgeJyoken += new DrawClass.judgeJyoken(JokenPrint);
            }

            /// <summary>
            /// ブランクページ判別デリゲートメソッド
            /// </summary>
            private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                // The blank-page check never reports a blank page, so no record is suppressed by
                // this delegate.
                string t = fieldname_.ToString();
                return false;
            }

            /// <summary>
            /// 特別用帳票条件判別デリゲートメソッド
            /// </summary>
            private void JokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {

                int idx;
                // The row-set index comes from the field name's 要素１ part, counted from 1. A value
                // of 1 gives 0, and text that is not a number also falls back to 0.
                if (!int.TryParse(outrec_.FieldName.要素１, out idx))
                {
                    idx = 0;
                }
                else
                {
                    idx -= 1;
                }

                // Each case below changes only the field it names, and reads the row at recno_
                // from the selected row set.
                switch (outrec_.FieldName.ToString())
                {
                    case "HT0037_D_1_C1":
                        // Suffixes are added only when the field already has text, so empty fields
                        // stay empty. An empty source column prints as a full-width space inside
                        // the brackets.
                        if (outrec_.Text[0].Length > 0) 
                        {
                            outrec_.Text[0] += string.Format("({0})号",
                                (DataRows[idx][recno_]["C2"].ToString() != "") ? DataRows[idx][recno_]["C2"] : "　");
                            if (!(DataRows[idx][recno_]["C1"].ToString() == "42条の5第1項" ||
                                DataRows[idx][recno_]["C1"].ToString() == "68条の10第1項"))
                            {
                                outrec_.Text[0] += string.Format("({0})",
                                DataRows[idx][recno_]["C3"].ToString() != "" ? DataRows[idx][recno_]["C3"] : "　");
                            }
                        }
                        break;
                    case "HT0002_D_1_C26":
                        if (outrec_.Text[0].Length > 0)
                        {
                            // The ",1" alignment pads the value to at least one character; a
                            // full-width space or any non-empty value already meets that.
                            outrec_.Text[0] += string.Format("({0,1})号",
                                (DataRows[idx][recno_]["C27"].ToString() != "") ? DataRows[idx][recno_]["C27"] : "　");
                        }
                        break;
                    case "HT0038_D_1_C1":
                        if (outrec_.Text[0].Length > 0)
                        {
                            outrec_.Text[0] += string.Format("({0,1})号",
                                (DataRows[idx][recno_]["C28"].ToString() != "") ? DataRows[idx][recno_]["C28"] : "　");
                        }
                        break;
                    // Two forms share the same rule: the item number comes from C2.
                    case "HT0026_D_1_C1":
                    case "HT0032_D_1_C1":
                        if (outrec_.Text[0].Length > 0)
                        {
                            outrec_.Text[0] += string.Format("({0})号",
                                (DataRows[idx][recno_]["C2"].ToString() != "") ? DataRows[idx][recno_]["C2"] : "　");
                        }
                        break;

                    // Same result as the ternary form used elsewhere: "表(C2)号", with a full-width
                    // space when C2 is empty.
                    case "HT0006_D_1_C1":
                        if (outrec_.Text[0].Length > 0)
                        {
                            if (DataRows[idx][recno_]["C2"].ToString() != string.Empty)
                            {
                                outrec_.Text[0] += string.Format("表({0})号", DataRows[idx][recno_]["C2"]);
                            }
                            else
                            {
                                outrec_.Text[0] += string.Format("表({0})号", "　");
                            }
                        }
                        break;
                    case "HT0018_D_1_C1":
                        if (outrec_.Text[0].Length > 0)
                        {

                            string sVal = DataRows[idx][recno_]["C2"].ToString() != string.Empty ? DataRows[idx][recno_]["C2"].ToString() : "　";
                            outrec_.Text[0] += string.Format("表({0,1})号", sVal);
                        }
                        break;
                    case "HT0030_D_1_C37":
                        if (outrec_.Text[0].Length > 0)
                        {
                            outrec_.Text[0] += string.Format("({0,1})号",
                                (DataRows[idx][recno_]["C38"].ToString() != "") ? DataRows[idx][recno_]["C38"] : "　");
                        }
                        break;

                    // For the two listed article texts in C1, only the paragraph-1 item from C44
                    // is appended. Any other value appends both paragraph 1 (C44) and paragraph 2
                    // (C45).
                    case "HT0033_D_1_C1":
                        if (outrec_.Text[0].Length > 0)
                        {
                            switch (DataRows[idx][recno_]["C1"].ToString())
                            {
                                case "48条･措令":
                                case "68条の36･措令":
                                    outrec_.Text[0] += string.Format("1項({0})号",
                                    (DataRows[idx][recno_]["C44"].ToString() != "") ? DataRows[idx][recno_]["C44"] : "　");
                                    break;
                                default:
                                    outrec_.Text[0] += string.Format
                                        (
                                            "1項({0})号･2項({1})号",
                                            (DataRows[idx][recno_]["C44"].ToString() != "") ? DataRows[idx][recno_]["C44"] : "　",
                                            (DataRows[idx][recno_]["C45"].ToString() != "") ? DataRows[idx][recno_]["C45"] : "　"
                                        );
                                    break;
                            }
                        }
                        break;

                    case "HT0040_D_1_C1":
                        if (outrec_.Text[0].Length > 0)
                        {
                            outrec_.Text[0] += string.Format("({0,1})号",
                                (DataRows[idx][recno_]["C24"].ToString() != "") ? DataRows[idx][recno_]["C24"] : "　");
                        }
                        break;
                    case "HT0041_D_1_C37":
                        if (outrec_.Text[0].Length > 0)
                        {
                            // For these two C37 values, this break leaves the switch before any
                            // suffix is added, so the field prints unchanged.
                            if (DataRows[idx][recno_]["C37"].ToString() == "47条第1項" ||
                                DataRows[idx][recno_]["C37"].ToString() == "68条の34第1項")
                            {
                                break;
                            }
                            outrec_.Text[0] += string.Format("({0,1})号",
                                (DataRows[idx][recno_]["C38"].ToString() != "") ? DataRows[idx][recno_]["C38"] : "　");
                        }
                        break;

                    case "HT0045_D_1_C1":
                        if (outrec_.Text[0].Length > 0)
                        {
                            outrec_.Text[0] += string.Format("表({0})号",
                                (DataRows[idx][recno_]["C2"].ToString() != "") ? DataRows[idx][recno_]["C2"] : "　");
                        }
                        break;

                    case "HT0046_D_1_C1":
                        if (outrec_.Text[0].Length > 0)
                        {
                            outrec_.Text[0] += string.Format("({0})号",
                                (DataRows[idx][recno_]["C2"].ToString() != "") ? DataRows[idx][recno_]["C2"] : "　");
                        }
                        break;

                    // Unlike the other cases, this one wraps C2 as a paragraph number, "第(C2)項".
                    case "HT0048_D_1_C1":
                        if (outrec_.Text[0].Length > 0)
                        {
                            outrec_.Text[0] += string.Format("第({0})項",
                                (DataRows[idx][recno_]["C2"].ToString() != "") ? DataRows[idx][recno_]["C2"] : "　");
                        }
                        break;

	                    default:
		                    // Fields not listed above are changed only if they are fixed text,
		                    // which then prints on page 1 only. All other kinds keep their current
		                    // IsPrint value.
		                    if (outrec_.FieldName._データ種類 == DataKind.固定字)
		                    {
			                    // 頁の判定が必要なもの(罫線、固定文字)
			                    outrec_.IsPrint = this.CurPageNo.Equals(1);
		                    }
		                    break;
                }
            }
        }
    }
}
