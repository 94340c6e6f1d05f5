/*
 * Prints the C20000 form for one or more selected view indexes. PrintC20000 turns a single index
 * or an array of flags into 1-based view indexes and hands them to a new DrawC20000, which it adds
 * to the inherited drawClasses list. DrawC20000 loads one C200001 row per index into DataRows[0]
 * and sets one page per index. When the first index is 1, it also sets HONSHANO from CJIGYO1. Its
 * three handlers, registered in its constructor, then decide for each field whether a zero value
 * prints, whether the field shows and how its text is reshaped, and several of them compare the
 * record number with HONSHANO.
 */
namespace Hand.Fendevio.Hojin29
{
    using Hand.Fendevio.Lambda;
    using Hand.Fendevio.Lambda.Print;
    using System;
    using System.Data;

    internal class PrintC20000 : PrintClass
    {
        public PrintC20000(string id_, DataManager dm_) : base(id_, dm_)
        {
            // The id passed in is replaced by "C20002" before any draw class is built, so both
            // SetSelectedItems overloads create DrawC20000 with that ID rather than with id_.
            base.ID = "C20002";
        }

        public override void SetSelectedItems(int item_)
        {
            // The single value is passed to SetViewIndex unchanged as a VIEWIDX, whereas the array
            // overload adds 1 to each flag position.
            int[] numArray = new int[] { item_ };
            DrawC20000 drawclass = new DrawC20000(base.ID, Hand.Fendevio.Hojin29.PrintHojin.PRINTDATADLL, this.DataManager);
            drawclass.SetViewIndex(numArray);
            base.drawClasses.Add(drawclass);
        }

        public override void SetSelectedItems(bool[] items_)
        {
            // The first pass counts the true flags so the index array can be sized exactly; items_
            // must not be null, because foreach over null throws.
            int length = 0;

            foreach (var item in items_)
            {
                if (item)
                {
                    length++;
                }
            }

            var viewIndex = new int[length];

            // The second pass stores each true position plus one, e.g. {true, false, true} gives
            // {1, 3}; an empty flag array yields an empty index list, which SetViewIndex accepts
            // without loading rows or setting pages.
            if (items_.Length > 0)
            {
                length = 0;
                for (int counter = 0; counter < items_.Length; counter++)
                {
                    if (items_[counter])
                    {
                        viewIndex[length++] = counter + 1;
                    }
                }
            }

            var drawclass = new DrawC20000(base.ID, Hand.Fendevio.Hojin29.PrintHojin.PRINTDATADLL, this.DataManager);

            drawclass.SetViewIndex(viewIndex);

            // Each call adds another DrawC20000 to drawClasses instead of replacing the one added
            // before.
            base.drawClasses.Add(drawclass);
        }

        public class DrawC20000 : HojinDrawClass
        {
            /// <summary>
            /// The boundary is -1 or 0, as chosen in SetViewIndex; the handlers compare recno_ with
            /// it, so with -1 every non-negative record lies above it, and with 0 record 0 does
            /// not.
            /// </summary>
            private int HONSHANO = -1;

            public DrawC20000(string id_, string printdll_, DataManager dm_) : base(id_, printdll_, dm_)
            {
                // The handlers read DataRows[0], so SetViewIndex must fill it before any of them
                // can work on a record.
                this.onJyokenZero += new JyokenZero(this.Zero);
                this.onJudgeJyoken += new judgeJyoken(this.JokenPrint);
                onDataRowNo += new DataRowNo(this.GetDataRowNo);
            }

            /// <summary>
            /// Stores the first C200001 row whose VIEWIDX matches each requested value at the same
            /// position in one row set; a value with no matching row leaves a null slot there.
            /// </summary>
            public void SetViewIndex(int[] value_)
            {
                base.DataRows = new DataRow[1][];
                base.DataRows[0] = new DataRow[value_.Length];

                if (value_.Length > 0)
                {
                    for (int counter = 0; counter < value_.Length; counter++)
                    {
                        DataRow[] rows = base.DataManager.T.Tables["C200001"].Select(string.Format("VIEWIDX={0}", value_[counter]), string.Empty);

                        if (rows.Length > 0)
                        {
                            base.DataRows[0][counter] = rows[0];
                        }
                    }

                    // CJIGYO1 is read only when the first requested index is 1: its first row by
                    // VIEWIDX decides the boundary, with C3 equal to "48" giving -1 and any other
                    // value giving 0. CJIGYO1 must then hold at least one row, or rows[0] throws.
                    if (value_[0].Equals(1))
                    {
                        DataRow[] rows = base.DataManager.T.Tables["CJIGYO1"].Select(string.Empty, "VIEWIDX");

                        this.HONSHANO = rows[0]["C3"].Equals("48") ? -1 : 0;
                    }
                    else
                    {
                        this.HONSHANO = -1;
                    }

                    // The page count equals the number of indexes, e.g. {1, 3} gives two pages; it
                    // pairs with GetDataRowNo, which reports the current page number.
                    base.MaxPageNo = value_.Length;
                }
            }

            /// <summary>
            /// Returns a condition for each detail field from the record's own row; every field not
            /// listed, and every non-detail field, gets false.
            /// </summary>
            private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                if (fieldname_._データ種類 == DataKind.明細項目)
                {
                    switch (fieldname_.ToString())
                    {
                        case "C20000_D_1_C45":
                            // C45 depends on C43 being non-zero; the cast requires C43 to hold a
                            // decimal, as C50 must in the case below.
                            return (decimal)base.DataRows[0][recno_]["C43"] != 0;
                        case "C20000_D_1_C51":
                        case "C20000_D_1_C54":
                            // These checks compare the string form, so a DBNull value also counts
                            // as empty.
                            return base.DataRows[0][recno_]["C46"].ToString() != "";
                        case "C20000_D_1_C52":
                        case "C20000_D_1_C55":
                            return base.DataRows[0][recno_]["C47"].ToString() != "";
                        case "C20000_D_1_C53":
                        case "C20000_D_1_C56":
                            return (decimal)base.DataRows[0][recno_]["C50"] != 0;
                        case "C20000_D_1_C73":
                        case "C20000_D_1_C74":
                        case "C20000_D_1_C75":
                        case "C20000_D_1_C76":
                        case "C20000_D_1_C77":
                        case "C20000_D_1_C78":
                        case "C20000_D_1_C79":
                        case "C20000_D_1_C80":
                            // The column tested is the field's 要素３ minus 8, e.g. 要素３ "73" checks
                            // C65 and "80" checks C72; these columns are cast to int, unlike the
                            // decimal columns above.
                            return (int)base.DataRows[0][recno_][string.Format("C{0}", Convert.ToInt32(fieldname_.要素３) - 8)] != 0;
                    }
                }

                return false;
            }

            private void JokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                // IsHonshaInherit is true when recno_ is at or below HONSHANO: with -1 no
                // non-negative record qualifies, and with 0 only record 0 does. It is set for
                // every field, before the field switch.
                this.IsHonshaInherit = recno_ > this.HONSHANO ? false : true;

                switch (outrec_.FieldName.ToString())
                {
                    case "K01000_T_1_1_54":
                        outrec_.IsPrint = dm_["K01000_T_4_1_1"].I == 0;
                        break;
                    case "C20000_D_1_C28":
                    case "C20000_D_1_C29":
                        // Trailing zeros are dropped only when more than one character follows the
                        // point, and at most two are removed: "1.500" becomes "1.5", "2.50"
                        // becomes "2.5", "1.2000" becomes "1.20" and "3.0" is left alone. Only
                        // Text[0] is examined.
                        if (outrec_.Text[0].IndexOf(".") != -1)
                        {
                            if (outrec_.Text[0].Length - outrec_.Text[0].IndexOf(".") > 2)
                            {
                                char last = outrec_.Text[0][outrec_.Text[0].Length - 1];

                                if (last.Equals('0'))
                                {
                                    int KeisuLength = 1;

                                    char beforelast = outrec_.Text[0][outrec_.Text[0].Length - 2];

                                    if (beforelast.Equals('0'))
                                    {
                                        KeisuLength = 2;
                                    }

                                    outrec_.Text[0] = outrec_.Text[0].Substring(0, outrec_.Text[0].Length - KeisuLength);
                                }
                            }
                        }
                        break;
                    case "X_NOZEISHAADR":
                        // Prints only for records above HONSHANO, which means every record when it
                        // is -1 and every record after the first when it is 0.
                        outrec_.IsPrint = recno_ > this.HONSHANO;
                        break;
                    case "X_DAIHYONMKN":
                        // Each name block from here on uses the same mode pattern keyed by its own
                        // setting: 0 prints, 1 hides, 2 prints only above HONSHANO, and any other
                        // value leaves IsPrint as it arrived.
                        switch (dm_["C20000_T_1_1_6"].I)
                        {
                            case 0:
                                outrec_.IsPrint = true;
                                break;
                            case 1:
                                outrec_.IsPrint = false;
                                break;
                            case 2:
                                outrec_.IsPrint = recno_ > this.HONSHANO;
                                break;
                            default:
                                break;
                        }
                        break;
                    case "X_DAIHYONM":
                        switch (dm_["C20000_T_1_1_1"].I)
                        {
                            case 0:
                                outrec_.IsPrint = true;
                                break;
                            case 1:
                                outrec_.IsPrint = false;
                                break;
                            case 2:
                                outrec_.IsPrint = recno_ > this.HONSHANO;
                                break;
                            default:
                                break;
                        }
                        break;
                    case "X_KEIRSEKININSHAKN":
                        switch (dm_["C20000_T_1_1_10"].I)
                        {
                            case 0:
                                outrec_.IsPrint = true;
                                break;
                            case 1:
                                outrec_.IsPrint = false;
                                break;
                            case 2:
                                outrec_.IsPrint = recno_ > this.HONSHANO;
                                break;
                            default:
                                break;
                        }
                        break;
                    case "X_KEIRSEKININSHA":
                        switch (dm_["C20000_T_1_1_2"].I)
                        {
                            case 0:
                                outrec_.IsPrint = true;
                                break;
                            case 1:
                                outrec_.IsPrint = false;
                                break;
                            case 2:
                                outrec_.IsPrint = recno_ > this.HONSHANO;
                                break;
                            default:
                                break;
                        }
                        break;
                    case "X_ZEIRISHIJIMUSYONM":
                        switch (dm_["C20000_T_1_1_7"].I)
                        {
                            case 0:
                                outrec_.IsPrint = true;
                                break;
                            case 1:
                                outrec_.IsPrint = false;
                                break;
                            case 2:
                                outrec_.IsPrint = recno_ > this.HONSHANO;
                                break;
                            default:
                                break;
                        }
                        break;
                    case "X_ZEIRISHINM":
                    case "X_ZEIRISHIKATAGAKI":
                    case "X_ZEIRISHITYOKUSETUZYUNIN":
                        // These three fields share one setting, so they always show or hide
                        // together.
                        switch (dm_["C20000_T_1_1_3"].I)
                        {
                            case 0:
                                outrec_.IsPrint = true;
                                break;
                            case 1:
                                outrec_.IsPrint = false;
                                break;
                            case 2:
                                outrec_.IsPrint = recno_ > this.HONSHANO;
                                break;
                            default:
                                break;
                        }
                        break;
                    case "X_ZEIRISHITELtel1":
                        switch (dm_["C20000_T_1_1_8"].I)
                        {
                            case 0:
                                outrec_.IsPrint = true;
                                break;
                            case 1:
                                outrec_.IsPrint = false;
                                break;
                            case 2:
                                outrec_.IsPrint = recno_ > this.HONSHANO;
                                break;
                            default:
                                break;
                        }
                        break;
                    case "K01000_T_1_1_1":
                        // The two branches are exact opposites: with "青色" the number prints unless
                        // the setting is 1, and otherwise it prints only when the setting is 1.
                        if (outrec_.Jyoken.個別判定要素 == "青色")	// 青色申告の場合
                        {
                            outrec_.IsPrint = !(dm_["K01000_T_1_1_1"].I == 1);	// 法人番号表示する
                        }
                        else
                        {
                            outrec_.IsPrint = dm_["K01000_T_1_1_1"].I == 1;	// 法人番号表示する
                        }
                        break;
                    case "CKYOTU_T_5_1_2":
                    case "CKYOTU_T_5_1_3":
                    case "CKYOTU_T_5_1_4":
                        // Every setting other than 2 hides these fields; 0 and 1 are listed
                        // separately but end the same way.
                        switch (dm_["K01000_T_1_1_2"].I)
                        {
                            case 0:
                                outrec_.IsPrint = false;
                                break;
                            case 1:
                            default:
                                outrec_.IsPrint = false;
                                break;
                            case 2:
                                // With 個別判定要素 "修正", the field prints only when CKYOTU_T_5_1_6 is
                                // exactly "修正申告"; otherwise it prints only for "更正", "決定" or
                                // "再更正".
                                if (outrec_.Jyoken.個別判定要素.Equals("修正"))
                                {
                                    outrec_.IsPrint = dm_["CKYOTU_T_5_1_6"].S == "修正申告";
                                    break;
                                }

                                switch (dm_["CKYOTU_T_5_1_6"].S)
                                {
                                    case "更正":
                                    case "決定":
                                    case "再更正":
                                        outrec_.IsPrint = true;
                                        break;
                                    default:
                                        outrec_.IsPrint = false;
                                        break;
                                }

                                break;
                        }

                        break;
                    case "CKYOTU_T_5_1_6":
                        // With setting 2 nothing changes, so IsPrint keeps its incoming value;
                        // every other setting hides the field.
                        switch (dm_["K01000_T_1_1_2"].I)
                        {
                            case 0:
                                outrec_.IsPrint = false;
                                break;
                            case 1:
                            default:
                                outrec_.IsPrint = false;
                                break;
                            case 2:
                                break;
                        }

                        break;
                    case "H01010_T_4_2_3":
                    case "H01010_T_4_2_4":
                    case "H01010_T_4_2_5":
                        // Prints when K01000_T_1_1_19 is 0. When it is 1, the field prints if
                        // K01000_T_1_1_42 is 1, or else if K01000_T_1_1_43 is 1. Any other value
                        // hides it.
                        outrec_.IsPrint = base.DataManager["K01000_T_1_1_19"].C == 0 ? true : (base.DataManager["K01000_T_1_1_19"].C == 1) ? (base.DataManager["K01000_T_1_1_42"].C == 1) ? true : base.DataManager["K01000_T_1_1_43"].C == 1 : false;
                        break;
                    case "H01020_T_3_2_3":
                    case "H01020_T_3_2_4":
                    case "H01020_T_3_2_5":
                        // This is the exact complement of the H01010 rule above. The field is
                        // hidden when K01000_T_1_1_19 is 0. When it is 1, the field is hidden if
                        // K01000_T_1_1_42 is 1, and otherwise shown unless K01000_T_1_1_43 is 1.
                        // Any other value shows it.
                        outrec_.IsPrint = base.DataManager["K01000_T_1_1_19"].C == 0 ? false : (base.DataManager["K01000_T_1_1_19"].C == 1) ? base.DataManager["K01000_T_1_1_42"].C == 1 ? false : base.DataManager["K01000_T_1_1_43"].C != 1 : true;
                        break;
                    case "C20000_D_1_C48":
                    case "C20000_D_1_C49":
                        // Joins all text pieces in order into one element so the field prints as a
                        // single string; an empty Text yields one empty string.
                        string result = string.Empty;

                        foreach (var str in outrec_.Text)
                        {
                            result += str;
                        }

                        outrec_.Text = new string[1];
                        outrec_.Text[0] = result;
                        break;
                    default:
                        break;
                }
            }

            /// <summary>
            /// Registered on onDataRowNo; it returns the current page number, which fits
            /// SetViewIndex making the page count equal to the number of stored rows.
            /// </summary>
            private int GetDataRowNo()
            {
                return base.CurPageNo;
            }
        }
    }
}
