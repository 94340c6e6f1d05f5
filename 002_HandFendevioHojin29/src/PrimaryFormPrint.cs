/*
 * Prints one form per selected row of table C060001. The constructor only picks the base ID, and
 * draws are added later by either SetSelectedItems overload. Each overload maps the chosen row's
 * C1 code to ID or ID plus _1 and hands the row's view index to a PrimaryFormDraw. That draw keeps
 * just the rows with that VIEWIDX and notes whether it is view 1 (IsHonsha). Its Zero and
 * JyokenPrint hooks then combine that flag with DataManager values.
 */
using System;
using System.Linq;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29
{
    class PrimaryFormPrint : PrintClass
    {

        public PrimaryFormPrint(string id_, DataManager dm_)
            : base(id_, dm_)

        {
            // A value of 1 selects C06005, and any other value, including 0, selects C06006. Both
            // SetSelectedItems overloads build their layout ids from this ID.
            ID = dm_["C06000_T_1_1_10"].I == 1 ? "C06005" : "C06006";
        }

        /// <summary>
        /// Adds one draw for a single 1-based item. Because rows are sorted by VIEWIDX, item_ 1
        /// means the row with the lowest VIEWIDX, so item_ must lie between 1 and the row count.
        /// </summary>
        public override void SetSelectedItems(int item_)
        {
            System.Data.DataRow[] rows = DataManager.T.Tables["C060001"].Select(string.Empty, "VIEWIDX");
            string id;
            // C1 must parse as an integer. Codes 48 and 49 keep the plain ID, and every other code
            // uses the _1 layout, so with ID C06005 a row coded 12 is drawn as C06005_1.
            switch (int.Parse(rows[item_ - 1]["C1"].ToString()))
            {
                case 48:
                case 49:
                    id = ID;
                    break;
                default:
                    id = ID + "_1";
                    break;
            }
            PrimaryFormDraw dr = new PrimaryFormDraw(id, PrintHojin.PRINTDATADLL, DataManager);
            // The layout comes from the item_-th row in sort order, but the data comes from rows
            // whose VIEWIDX equals item_. The two refer to the same row only while VIEWIDX values
            // run 1, 2, 3 and so on.
            dr.ViewIndex = item_;
            drawClasses.Add(dr);
        }
        /// <summary>
        /// Adds one draw per true flag, where flag i stands for the i-th row in VIEWIDX order and
        /// gets view index i + 1. An empty array still yields one draw, using the _1 layout at view
        /// index 1. An array holding only false flags adds none.
        /// </summary>
        public override void SetSelectedItems(bool[] items_)
        {
            System.Data.DataRow[] rows = DataManager.T.Tables["C060001"].Select(string.Empty, "VIEWIDX");
            if (items_.Length > 0)
            {
                for (int i = 0; i < items_.Length; i++)
                {
                    if (items_[i])
                    {
                        string id;
                        // This is the same code-to-layout mapping as the single-item overload, so
                        // the two must be changed together.
                        switch (int.Parse(rows[i]["C1"].ToString()))
                        {
                            case 48:
                            case 49:
                                id = ID;
                                break;
                            default:
                                id = ID + "_1";
                                break;
                        }
                        PrimaryFormDraw dr = new PrimaryFormDraw(id, PrintHojin.PRINTDATADLL, DataManager);
                        dr.ViewIndex = i + 1;
                        drawClasses.Add(dr);
                    }
                }
            }
            else
            {
                PrimaryFormDraw dr = new PrimaryFormDraw(ID + "_1", PrintHojin.PRINTDATADLL, DataManager);
                dr.ViewIndex = 1;
                drawClasses.Add(dr);
            }
        }
        /// <summary>
        /// Draw for one view of table C060001. Its hooks read the current record through recno_
        /// into DataRows[0].
        /// </summary>
        public class PrimaryFormDraw : HojinDrawClass
        {
            /// <summary>
            /// Set only in SetViewIndex, this is true for view index 1. It decides the fields whose
            /// flag value is 2.
            /// </summary>
            private bool IsHonsha;
            public int ViewIndex { set { SetViewIndex(value); } }
            /// <summary>
            /// DataRows is not filled here. Both SetSelectedItems overloads assign ViewIndex right
            /// after construction, so the hooks that index DataRows[0] have rows to read.
            /// </summary>
            public PrimaryFormDraw(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                onJyokenZero += new JyokenZero(Zero);

                onJudgeJyoken += new judgeJyoken(JyokenPrint);
                onDataRowNo += new DataRowNo(GetDataRowNo);
            }

            public void SetViewIndex(int value_)
            {
                // A one-element jagged array, because every hook in this class reads only
                // DataRows[0].
                DataRows = new System.Data.DataRow[1][];
                // The filter is built by string concatenation, so value_ 3 gives the expression
                // VIEWIDX = 3. The result holds several rows if VIEWIDX repeats, or none if no row
                // matches.
                DataRows[0] = DataManager.T.Tables["C060001"].Select("VIEWIDX = " + value_.ToString(), "VIEWIDX");
                IsHonsha = value_.Equals(1);
                IsHonshaInherit = IsHonsha;

            }

            /// <summary>
            /// Returns true for a listed field when its companion value is nonzero or its condition
            /// holds, and false for every unlisted field. The row-based cases cast a column of the
            /// current record to decimal, so those columns must hold decimal values.
            /// </summary>
            bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {

                switch (fieldname_.ToString())
                {
                    case "C06000_D_1_C83": //単純F3
                    case "C06000_D_1_C88": //組合F3
                        // Compares the stored string with the enum member's name, so this holds
                        // only when CKYOTU_T_6_1_1 contains exactly 外形標準課税法人.
                        return (dm_["CKYOTU_T_6_1_1"].S == JigyozeiKubun.外形標準課税法人.ToString());

                    case "C06000_D_1_C121":
                        // Each row-based field is paired with another column of the same record,
                        // for example C121 with C113 and C45 with C43.
                        return (decimal)DataRows[0][recno_]["C113"] != 0 ? true : false;
                    case "C06000_D_1_C45":
                        return (decimal)DataRows[0][recno_]["C43"] != 0 ? true : false;
                    case "C06000_D_1_C122":
                        return (decimal)DataRows[0][recno_]["C114"] != 0 ? true : false;
                    case "C06000_D_1_C123":
                        return (decimal)DataRows[0][recno_]["C115"] != 0 ? true : false;
                    case "C06000_D_1_C124":
                        return (decimal)DataRows[0][recno_]["C116"] != 0 ? true : false;
                    case "C06000_D_1_C169":
                        return (decimal)DataRows[0][recno_]["C167"] != 0 ? true : false;

                    case "CKYOTU_T_2_1_8":
                        return dm_["CKYOTU_T_2_1_1"].C != 0;

                    case "CKYOTU_T_6_1_4":
                        // This holds only when K01000_T_1_1_19 is 0 and X_SHINKOKUKBNkubunCD is 1.
                        // Any other K01000_T_1_1_19 value returns false without reading the second
                        // key.
                        if (dm_["K01000_T_1_1_19"].I == 0)
                        {
                            return dm_["X_SHINKOKUKBNkubunCD"].I == 1;
                        }
                        else
                        {
                            return false;
                        }
                        
                }

                return false;
            }

            /// <summary>
            /// Decides IsPrint, and for some fields the text, for each output record by field name.
            /// Any field not listed keeps the setting it arrived with.
            /// </summary>
            void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                switch (outrec_.FieldName.ToString())
                {
                    case "PRINT_ID":
                        // Starts hidden and is printed only when the current row's C1 is 27, 12 or
                        // 42. An empty DataRows[0] keeps it hidden.
                        outrec_.IsPrint = false;
                        if (DataRows[0].Length > 0)
                        {
                            switch (DataRows[0][recno_]["C1"].ToString())
                            {
                                case "27":
                                case "12":
                                case "42":
                                    outrec_.IsPrint = true;
                                    break;
                            }
                        }
                        break;
                    case "K01000_T_1_1_54": 
                        outrec_.IsPrint = dm_["K01000_T_4_1_1"].I == 0;
                        break;

                    case "X_NOZEISHAADR":
                        // Shown on every view except view index 1.
                        outrec_.IsPrint = !IsHonsha;
                        break;
                    case "X_DAIHYONMKN":
                        // Flag value 0 always prints, 1 never prints, and 2 prints on every view
                        // but the first. Any other value leaves IsPrint as it was. The cases below
                        // repeat this pattern, each with its own flag.
                        switch (dm_["C06000_T_1_1_6"].I)
                        {
                            case 0:
                                outrec_.IsPrint = true;
                                break;
                            case 1:
                                outrec_.IsPrint = false;
                                break;
                            case 2:
                                outrec_.IsPrint = !IsHonsha;
                                break;

                        }
                        break;

                    case "X_DAIHYONM":
                        switch (dm_["C06000_T_1_1_1"].I)
                        {
                            case 0:
                                outrec_.IsPrint = true;
                                break;
                            case 1:
                                outrec_.IsPrint = false;
                                break;
                            case 2:
                                outrec_.IsPrint = !IsHonsha;
                                break;

                        }
                        break;
                    case "X_KEIRSEKININSHAKN":
                        switch (dm_["C06000_T_1_1_9"].I)
                        {
                            case 0:
                                outrec_.IsPrint = true;
                                break;
                            case 1:
                                outrec_.IsPrint = false;
                                break;
                            case 2:
                                outrec_.IsPrint = !IsHonsha;
                                break;

                        }
                        break;
                    case "X_KEIRSEKININSHA":
                        switch (dm_["C06000_T_1_1_2"].I)
                        {
                            case 0:
                                outrec_.IsPrint = true;
                                break;
                            case 1:
                                outrec_.IsPrint = false;
                                break;
                            case 2:
                                outrec_.IsPrint = !IsHonsha;
                                break;

                        }
                        break;
                    case "X_ZEIRISHIJIMUSYONM":
                        switch (dm_["C06000_T_1_1_7"].I)
                        {
                            case 0:
                                outrec_.IsPrint = true;
                                break;
                            case 1:
                                outrec_.IsPrint = false;
                                break;
                            case 2:
                                outrec_.IsPrint = !IsHonsha;
                                break;

                        }
                        break;
                    case "X_ZEIRISHIKATAGAKI":
                    case "X_ZEIRISHINM":
                    case "X_ZEIRISHITYOKUSETUZYUNIN":
                        // These three fields share flag C06000_T_1_1_3, so they are always shown
                        // or hidden together.
                        switch (dm_["C06000_T_1_1_3"].I)
                        {
                            case 0:
                                outrec_.IsPrint = true;
                                break;
                            case 1:
                                outrec_.IsPrint = false;
                                break;
                            case 2:
                                outrec_.IsPrint = !IsHonsha;
                                break;

                        }
                        break;
                    case "X_ZEIRISHITELtel1":
                        switch (dm_["C06000_T_1_1_8"].I)
                        {
                            case 0:
                                outrec_.IsPrint = true;
                                break;
                            case 1:
                                outrec_.IsPrint = false;
                                break;
                            case 2:
                                outrec_.IsPrint = !IsHonsha;
                                break;

                        }
                        break;
                   
                    case "K01000_T_1_1_1":

                        // The outcome depends on the record's own 個別判定要素. A 青色 entry prints when
                        // K01000_T_1_1_1 is 0, and every other entry prints when that value is
                        // nonzero, so the two kinds of entry appear in opposite cases.
                        if (outrec_.Jyoken.個別判定要素 == "青色")
                        {
                            outrec_.IsPrint = dm_["K01000_T_1_1_1"].I == 0;
                        }
                        else
                        {
                            outrec_.IsPrint = !(dm_["K01000_T_1_1_1"].I == 0);
                        }

                        break;

                    case "C06000_D_1_C93":
                    case "C06000_D_1_C94":
                    case "C06000_D_1_C95":
                    case "C06000_D_1_C96":
                    case "C06000_D_1_C97":
                    case "C06000_D_1_C98":
                    case "C06000_D_1_C161":
                        #region 最後の数字がゼロの場合は、ゼロを消す
                        // Pads to at least seven characters, then drops at most two trailing 0
                        // characters: 1200 becomes three spaces plus 12, and 1230 becomes three
                        // spaces plus 123. Text longer than seven characters is not padded but is
                        // still trimmed, and empty text stays seven spaces.
                        outrec_.Text[0] = outrec_.Text[0].PadLeft(7, ' ');
                        if (outrec_.Text[0][outrec_.Text[0].Length - 1].Equals('0'))
                        {
                            outrec_.Text[0] = outrec_.Text[0].Substring(0, outrec_.Text[0].Length - 1);
                            if (outrec_.Text[0][outrec_.Text[0].Length - 1].Equals('0'))
                            {
                                outrec_.Text[0] = outrec_.Text[0].Substring(0, outrec_.Text[0].Length - 1);
                            }
                        }
                        #endregion
                        break;
                    case "CKYOTU_T_5_1_2":
                    case "CKYOTU_T_5_1_3":
                    case "CKYOTU_T_5_1_4":
                    case "CKYOTU_T_5_1_6":
                        #region 申請状況が2以外の場合は、印刷しない
                        // When K01000_T_1_1_2 is 2, nothing is set here, so the record keeps its
                        // incoming setting.
                        if (dm_["K01000_T_1_1_2"].I != 2)
                        {
                            outrec_.IsPrint = false;
                        }
                        #endregion
                        break;

                    #region 外形印刷設定
                    // This group and the H01020 group below follow the same decision tree with
                    // opposite results, so exactly one group prints. When K01000_T_1_1_19 is 0
                    // this group prints. When it is 1, this group prints if K01000_T_1_1_42 or
                    // K01000_T_1_1_43 is 1. For any other value the H01020 group prints instead.
                    case "H01010_T_4_2_3":
                    case "H01010_T_4_2_4":
                    case "H01010_T_4_2_5":
                        if (base.DataManager["K01000_T_1_1_19"].C == 0)
                        {
                            outrec_.IsPrint = true;
                        }
                        else
                        {
                            if (base.DataManager["K01000_T_1_1_19"].C == 1)
                            {
                                if (base.DataManager["K01000_T_1_1_42"].C == 1)
                                {
                                    outrec_.IsPrint = true;
                                }
                                else
                                {
                                    outrec_.IsPrint = base.DataManager["K01000_T_1_1_43"].C == 1;
                                }
                            }
                            else
                            {
                                outrec_.IsPrint = false;
                            }

                        }
                        break;

                    case "H01020_T_3_2_3":
                    case "H01020_T_3_2_4":
                    case "H01020_T_3_2_5":
                        if (base.DataManager["K01000_T_1_1_19"].C == 0)
                        {
                            outrec_.IsPrint = false;
                        }
                        else
                        {
                            if (base.DataManager["K01000_T_1_1_19"].C == 1)
                            {
                                if (base.DataManager["K01000_T_1_1_42"].C == 1)
                                {
                                    outrec_.IsPrint = false;
                                }
                                else
                                {
                                    // With K01000_T_1_1_42 not equal to 1, the result follows
                                    // K01000_T_1_1_43: a value of 1 hides this group and anything
                                    // else shows it.
                                    outrec_.IsPrint = base.DataManager["K01000_T_1_1_43"].C != 1;
                                }
                            }
                            else
                            {
                                outrec_.IsPrint = true;
                            }
                        }
                        break;
                    #endregion

                    case "C06000_D_1_C5":
                        // Joins the elements of Text in order and replaces Text with a one-element
                        // array, so parts ab and cd become abcd. An empty Text yields a single
                        // empty string.
                        string work = string.Empty;
                        foreach (string c in outrec_.Text)
                        {
                            work += c;

                        }
                        outrec_.Text = new string[1];
                        outrec_.Text[0] = work;
                        break;
                }



            }

            /// <summary>
            /// Registered on onDataRowNo, this gives CurPageNo as the data row number with no
            /// offset or scaling.
            /// </summary>
            int GetDataRowNo()
            {
                return CurPageNo;
           }
        }
    }
}
