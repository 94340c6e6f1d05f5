/*
 * Prints a form from the C060001 table. The outer class turns a single selection or a selection
 * mask into one nested drawing object per chosen row, and each object is bound to one VIEWIDX
 * value. Each drawing object keeps the rows for its VIEWIDX in DataRows[0] and marks itself head
 * office when that value is 1. It also registers three handlers on the base drawing class: Zero
 * answers per-field checks for text fields, JyokenPrint adjusts the visibility and text of output
 * records, and GetDataRowNo maps the current page to a row index. SetViewIndex must run before
 * drawing, because the handlers read DataRows and IsHonsha.
 */
using System;
using System.Data;
using System.Linq;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 平成29年 法人　確定後用紙印刷クラス C070001用
    /// </summary>
    class PrintC07000 : PrintClass
    {
        /// <summary>
        /// Only stores the ID and data manager in the base class; the ID is later handed to each
        /// drawing object, sometimes with "_1" appended.
        /// </summary>
        public PrintC07000(string id_, DataManager dm_)
            : base(id_, dm_)
        {
        }

        /// <summary>
        /// 【PrintClass抽象メソッドのオーバーライド】
        /// 画面で指定した管理番号で帳票印刷クラスのインスタンスを作成
        /// </summary>
        /// <param name="item_">現在選択中のインデックス番号</param>
        public override void SetSelectedItems(int item_)
        {
            DataRow[] adrs;
            // Rows are sorted by VIEWIDX and item_ is 1-based, so item_ 3 reads adrs[2]; this
            // assumes the sorted rows line up with VIEWIDX 1, 2, 3 and so on.
            adrs = this.DataManager.T.Tables["C060001"].Select(string.Empty, "VIEWIDX");
            string ids;

            // C1 must hold integer text. Rows of the two consolidated JigyoType kinds keep the
            // plain ID, and every other kind gets the ID with "_1" appended.
            switch (int.Parse(adrs[item_ - 1]["C1"].ToString()))
            {
                case (int)JigyoType.連結法人:
                case (int)JigyoType.連結子法人:
                    ids = this.ID;
                    break;
                default:
                    ids = this.ID + "_1";
                    break;
            }
            DrawC07000 pridc = new DrawC07000(ids, PrintHojin.PRINTDATADLL, this.DataManager);
            // Setting ViewIndex runs SetViewIndex, which loads the rows for this VIEWIDX and
            // decides the head-office flag, so it has to follow construction.
            pridc.ViewIndex = item_;
            // Each call appends one more drawing object; nothing here clears drawClasses first.
            this.drawClasses.Add(pridc);
        }

        /// <summary>
        /// 【PrintClass抽象メソッドのオーバーライド】
        /// 一括印刷用 複数のインスタンスを作成
        /// </summary>
        /// <param name="items_">Trueのインデックス配列</param>       
        public override void SetSelectedItems(bool[] items_)
        {
            DataRow[] adrs;
            int i;
            // items_[i] is paired with the i-th sorted row and with view index i + 1, so {true,
            // false, true} creates two drawing objects for view indexes 1 and 3, each with its own
            // ID choice.
            adrs = this.DataManager.T.Tables["C060001"].Select(string.Empty, "VIEWIDX");
            if (items_.Length > 0)
            {
                string ids;
                DrawC07000 pridc;
                for (i = 0; i < items_.Length; i++)
                {
                    if (items_[i])  // インデックス[i]がtrueの時
                    {
                        // Same ID rule as the single-item overload, applied to the row at position
                        // i.
                        switch (int.Parse(adrs[i]["C1"].ToString()))
                        {
                            case (int)JigyoType.連結法人:
                            case (int)JigyoType.連結子法人:
                                ids = this.ID;
                                break;
                            default:
                                ids = this.ID + "_1";
                                break;
                        }
                        pridc = new DrawC07000(ids, PrintHojin.PRINTDATADLL, this.DataManager);
                        pridc.ViewIndex = (i + 1); // PrintClassにViewIndexがセットされる
                        this.drawClasses.Add(pridc);
                    }
                }
            }
            else
            {
                // An empty mask still produces one drawing object, for view index 1, using the
                // plain ID and with no row-type check.
                DrawC07000 pridc = new DrawC07000(this.ID, PrintHojin.PRINTDATADLL, this.DataManager);
                pridc.ViewIndex = 1;// PrintClassにViewIndexがセットされる
                this.drawClasses.Add(pridc);
            }
        }

        /// <summary>
        /// PrintClass内クラスを宣言
        /// </summary>
        private class DrawC07000 : HojinDrawClass
        {
            /// <summary>
            /// True only for view index 1; several JyokenPrint cases hide their field on that row.
            /// </summary>
            private bool IsHonsha;

            /// <summary>
            /// ViewIndex値を受け取る
            /// PrintClassクラスよりセット
            /// </summary>
            public int ViewIndex
            {
                // Write-only: assigning a value just runs SetViewIndex.
                set { this.SetViewIndex(value); }
            }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="id_"></param>
            /// <param name="printdll_"></param>
            /// <param name="dm_"></param>
            public DrawC07000(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                // Registers the three per-field and per-page handlers on events of the base
                // drawing class.
                this.onJyokenZero += new DrawClass.JyokenZero(this.Zero);
                this.onJudgeJyoken += new DrawClass.judgeJyoken(this.JyokenPrint);
                this.onDataRowNo += new DrawClass.DataRowNo(this.GetDataRowNo);
            }

            /// <summary>
            /// 管理番号のセット
            /// </summary>
            /// <param name="value_"></param>
            public void SetViewIndex(int value_)
            {
                // DataRows holds a single group. Group 0 gets every C060001 row whose VIEWIDX
                // equals value_, and it is empty when no row matches.
                this.DataRows = new DataRow[1][];
                this.DataRows[0] = this.DataManager.T.Tables["C060001"].Select("VIEWIDX = " + value_.ToString(), "VIEWIDX");
                // View index 1 is treated as the head office, and the flag is also copied into the
                // inherited IsHonshaInherit.
                IsHonsha = value_.Equals(1);
                this.IsHonshaInherit = IsHonsha;
            }

            /// 特殊ケース用Delegate
            /// <summary>
            /// 0値非表示扱いにするフィールド群は普通でなく該当行が0だったら表示無し
            /// </summary>
            /// <param name="fieldname_"></param>
            /// <param name="dm_"></param>
            /// <param name="recno_"></param>
            /// <returns></returns>
            bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                // Only the text fields C06000_D_1_C255 and C06000_D_1_C256 can return true, and
                // only when CKYOTU_T_6_1_1 holds the member name of JigyozeiKubun.外形標準課税法人 (enum
                // ToString gives that name). Every other field or data kind returns false.
                switch (fieldname_._データ種類)
                {
                    //C06000の「法人税法」の印字判定
                    case DataKind.テキスト:
                        switch (fieldname_.ToString())
                        {
                            case "C06000_D_1_C255":
                            case "C06000_D_1_C256":
                                return dm_["CKYOTU_T_6_1_1"].S.Equals(JigyozeiKubun.外形標準課税法人.ToString());
                        }
                        break;
                }
                return false;
            }

            /// 条件付きDelegate
            /// <summary>
            /// 特殊ケース用　特定の桁に対して条件を掛ける場合は文字数拡張が必要
            /// </summary>
            /// <param name="outrec_"></param>
            /// <param name="dm_"></param>
            /// <param name="recno_"></param>
            void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                // 条件付きの項目だったら判定する。
                if (outrec_.Jyoken.個別判定要素 == "都民税")
                    outrec_.IsPrint = this.DataRows[0][recno_]["C2"].Equals("東京都");
                else if (outrec_.Jyoken.個別判定要素 == "県民税")
                    outrec_.IsPrint = !this.DataRows[0][recno_]["C2"].Equals("東京都");

                //特殊ケース用
                switch (outrec_.FieldName.ToString())
                {
                    // Before this switch, 都民税 items print only for rows whose C2 is 東京都, and 県民税
                    // items only for other rows. PRINT_ID starts hidden, and it breaks out to the
                    // final IsPrint = true only when a row exists and its C1 is 27, 12 or 42.
                    case "PRINT_ID":
                        outrec_.IsPrint = false;
                        if (this.DataRows[0].Length > 0)
                        {
                            switch (this.DataRows[0][recno_]["C1"].ToString())
                            {
                                case "27":
                                case "12":
                                case "42":
                                    break;
                                default:
                                    return;
                            }
                        }
                        else
                        {
                            return;
                        }
                        // Every other case returns before reaching the end of the method, so the
                        // final assignment is reached through this break alone.
                        break;
                    case "K01000_T_1_1_54":
                        // Printed only when K01000_T_4_1_1 is 0; this overrides any earlier
                        // judgment.
                        outrec_.IsPrint = dm_["K01000_T_4_1_1"].I == 0;
                        return;
                    case "X_NOZEISHAADR":
                        outrec_.IsPrint = !IsHonsha;
                        return;
                    case "X_DAIHYONMKN":
                        // The setting pattern shared by the following X_ cases: 0 prints, 1 hides,
                        // and 2 prints on every row except the head office (view index 1). Any
                        // other value leaves IsPrint as it was. Each case reads its own
                        // C06000_T_1_1_ setting.
                        switch (dm_["C06000_T_1_1_6"].I)
                        {
                            case 0:
                                outrec_.IsPrint = true;
                                return;
                            case 1:
                                outrec_.IsPrint = false;
                                return;
                            case 2:
                                outrec_.IsPrint = !IsHonsha;
                                return;
                        }
                        return;
                    case "X_DAIHYONM":
                        switch (dm_["C06000_T_1_1_1"].I)
                        {
                            case 0:
                                outrec_.IsPrint = true;
                                return;
                            case 1:
                                outrec_.IsPrint = false;
                                return;
                            case 2:
                                outrec_.IsPrint = !IsHonsha;
                                return;
                        }
                        return;
                    case "X_KEIRSEKININSHAKN":
                        switch (dm_["C06000_T_1_1_9"].I)
                        {
                            case 0:
                                outrec_.IsPrint = true;
                                return;
                            case 1:
                                outrec_.IsPrint = false;
                                return;
                            case 2:
                                outrec_.IsPrint = !IsHonsha;
                                return;
                        }
                        return;
                    case "X_KEIRSEKININSHA":
                        switch (dm_["C06000_T_1_1_2"].I)
                        {
                            case 0:
                                outrec_.IsPrint = true;
                                return;
                            case 1:
                                outrec_.IsPrint = false;
                                return;
                            case 2:
                                outrec_.IsPrint = !IsHonsha;
                                return;
                        }
                        return;
                    case "X_ZEIRISHIJIMUSYONM":
                        switch (dm_["C06000_T_1_1_7"].I)
                        {
                            case 0:
                                outrec_.IsPrint = true;
                                return;
                            case 1:
                                outrec_.IsPrint = false;
                                return;
                            case 2:
                                outrec_.IsPrint = !IsHonsha;
                                return;
                        }
                        return;
                    case "X_ZEIRISHIKATAGAKI":
                    case "X_ZEIRISHINM":
                    case "X_ZEIRISHITYOKUSETUZYUNIN":
                        // These three fields share the single setting C06000_T_1_1_3.
                        switch (dm_["C06000_T_1_1_3"].I)
                        {
                            case 0:
                                outrec_.IsPrint = true;
                                return;
                            case 1:
                                outrec_.IsPrint = false;
                                return;
                            case 2:
                                outrec_.IsPrint = !IsHonsha;
                                return;
                        }
                        return;
                    case "X_ZEIRISHITELtel1":
                        switch (dm_["C06000_T_1_1_8"].I)
                        {
                            case 0:
                                outrec_.IsPrint = true;
                                return;
                            case 1:
                                outrec_.IsPrint = false;
                                return;
                            case 2:
                                outrec_.IsPrint = !IsHonsha;
                                return;
                        }
                        return;
                    case "K01000_T_1_1_52":
                        //期間印字
                        if (dm_["X_JIGYONENDOFROMyy"].I < 27 || dm_["X_JIGYONENDOFROMyy"].I == 27 && dm_["X_JIGYONENDOFROMmm"].I < 4)
                        {
                            // Reached when the start yy and mm fall before 27 and 4 as a pair,
                            // e.g. yy 26, or yy 27 with mm 3. Text[0] then becomes K01000_T_1_1_25
                            // with its commas removed and right-aligned to 14 characters, so
                            // "1,234,567" becomes seven spaces followed by "1234567".
                            outrec_.Text[0] = dm_["K01000_T_1_1_25"].S.Replace(",", "").PadLeft(14, ' ');
                            return;
                        }
                        else if (!(dm_["K01000_T_1_1_27"].I >= 27 && (dm_["K01000_T_1_1_27"].I != 27 || dm_["K01000_T_1_1_28"].I >= 4))
                            && (dm_["X_JIGYONENDOFROMyy"].I > 27 || dm_["X_JIGYONENDOFROMyy"].I == 27 && dm_["X_JIGYONENDOFROMmm"].I >= 4))
                        {
                            // For a start at yy 27 with mm 4 or later, the same text is written
                            // only when the pair K01000_T_1_1_27 and K01000_T_1_1_28 falls before
                            // 27 and 4. For example, a start of yy 28 with K01000_T_1_1_27 at 26
                            // writes it; otherwise Text[0] keeps its value.
                            outrec_.Text[0] = dm_["K01000_T_1_1_25"].S.Replace(",", "").PadLeft(14, ' ');
                        }
                        return;
                    case "C06000_D_1_C237":
                    case "C06000_D_1_C238":
                    case "C06000_D_1_C239":
                    case "C06000_D_1_C240":
                    case "C06000_D_1_C241":
                    case "C06000_D_1_C242":
                        // Right-aligns the text to width 7, then strips up to two trailing '0'
                        // characters. "1500" becomes "   1500", then "   150", then "   15";
                        // "1230" ends as "   123"; "105" stays "    105". Stripping shortens the
                        // string, so the result is no longer 7 characters wide.
                        outrec_.Text[0] = outrec_.Text[0].PadLeft(7, ' ');
                        char c0 = outrec_.Text[0][outrec_.Text[0].Length - 1];
                        if (!c0.Equals('0')) return;
                        outrec_.Text[0] = outrec_.Text[0].Substring(0, outrec_.Text[0].Length - 1);
                        char c1 = outrec_.Text[0][outrec_.Text[0].Length - 1];
                        if (!c1.Equals('0')) return;
                        outrec_.Text[0] = outrec_.Text[0].Substring(0, outrec_.Text[0].Length - 1);
                        return;

                     case "C06000_D_1_C5":
                        // Joins every element of Text into one string and replaces the array with
                        // a single element, so {"ab", "cd"} becomes {"abcd"}.
                        String _moji = String.Empty;
                        foreach (string str in outrec_.Text)
                        {
                            _moji += str;
                        }
                        outrec_.Text = new string[1];
                        outrec_.Text[0] = _moji;
                        return;

                    default:
                        // Fields without a case keep the visibility set above, including the 都民税
                        // and 県民税 judgments.
                        return;
                }
                outrec_.IsPrint = true;
            }

            /// <summary>
            /// 表示対象DataRows配列の添え字
            /// PrintClass抽象クラスに対するオーバーライド
            /// </summary>
            /// <returns></returns>
            private int GetDataRowNo()
            {
                // 帳票は管理番号別で行数回繰り返す
                return this.CurPageNo;
            }
        }
    }
}
