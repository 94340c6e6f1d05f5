/*
 * Prints a form from the C200001 table using one drawing object that covers every selected row.
 * The outer class turns a single selection or a selection mask into an array of 1-based view
 * indexes. SetViewIndex resolves each index to its first C200001 row, sets MaxPageNo to the count,
 * and fixes HONSHANO, the record number treated as head office. During drawing, GetDataRowNo maps
 * the current page to a row slot, while Zero and JyokenPrint decide per record which text fields
 * appear and rewrite some of them. SetViewIndex must run before drawing, because all three
 * handlers read its results.
 */
using System;
using System.Data;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 平成30年 法人　確定後用紙印刷クラス(国税／地方税_単体用)
    /// </summary>
    class PrintC20300 : PrintClass
    {
        public PrintC20300(string id_, DataManager dm_)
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
            // Wraps the single 1-based index in an array so that both overloads go through
            // SetViewIndex.
            int[] i_ary = new int[1] { item_ };

            DrawC20300 pridc = new DrawC20300(this.ID, PrintHojin.PRINTDATADLL, this.DataManager);
            pridc.SetViewIndex(i_ary);
            this.drawClasses.Add(pridc);

        }

        /// <summary>
        /// 【PrintClass抽象メソッドのオーバーライド】
        /// 一括印刷用 複数のインスタンスを作成
        /// </summary>
        /// <param name="items_">Trueのインデックス配列</param>
        public override void SetSelectedItems(bool[] items_)
        {
            // The first pass counts the selected entries to size the array, and the second pass
            // fills it with 1-based indexes, so {false, true, true} gives {2, 3}. An empty or
            // all-false mask yields an empty array.
            int tCnt = 0;
            foreach( bool aBool in items_ )
            {
                if(aBool) tCnt++;
            }
            int[] kari_array = new int[tCnt];
            if (items_.Length > 0)
            {
                tCnt = 0;
                for (int i = 0; i < items_.Length; i++)
                {
                    if (items_[i])  // インデックス[i]がtrueの時
                    {
                        kari_array[tCnt] = i + 1;
                        tCnt++;
                    }
                }
            }

            // A single drawing object receives all the indexes, and its page count becomes their
            // number.
            DrawC20300 pridc = new DrawC20300(this.ID, PrintHojin.PRINTDATADLL, this.DataManager);
            pridc.SetViewIndex(kari_array);
            this.drawClasses.Add(pridc);
        }

        /// <summary>
        /// PrintClass内クラスを宣言
        /// </summary>
        private class DrawC20300 : HojinDrawClass
        {
            /// <summary>
            /// Record number of the head-office row: 0 when the first record is head office, -1
            /// when no record is. JyokenPrint compares recno_ against it.
            /// </summary>
            private int HONSHANO = -1;
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="id_"></param>
            /// <param name="printdll_"></param>
            /// <param name="dm_"></param>
            public DrawC20300(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                // Hooks the three handlers onto events of the base drawing class.
                this.onJudgeJyoken += new DrawClass.judgeJyoken(this.JyokenPrint);
                this.onJyokenZero += new DrawClass.JyokenZero(this.Zero);
                this.onDataRowNo += new DrawClass.DataRowNo(this.GetDataRowNo);
            }

            /// <summary>
            /// 管理番号のセット
            /// </summary>
            /// <param name="value_"></param>
            public void SetViewIndex(int[] value_)
            {
                // Slot i of group 0 gets the first C200001 row whose VIEWIDX equals value_[i], and
                // a slot with no match stays null. With an empty array the group is empty, and
                // MaxPageNo and HONSHANO are not set here.
                this.DataRows = new DataRow[1][];
                this.DataRows[0] = new DataRow[value_.Length];

                // ViewIndexを取得
                if (value_.Length > 0)
                {
                    for (int i = 0; i < value_.Length; i++)
                    {
                        DataRow[] rows = DataManager.T.Tables["C200001"].Select(string.Format("VIEWIDX={0}", value_[i]), string.Empty);
                        if (rows.Length > 0)
                            this.DataRows[0][i] = rows[0];
                    }
                    // 本社を探す
                    if (value_[0].Equals(1))
                    {
                        DataRow[] rows2 = DataManager.T.Tables["CJIGYO1"].Select(string.Empty, "VIEWIDX");
                        HONSHANO = rows2[0]["C3"].Equals("48") ? -1 : 0;
                    }
                    else
                    {
                        HONSHANO = -1;
                    }
                    // GetDataRowNo returns CurPageNo, so this page count matches the number of
                    // slots in group 0.
                    this.MaxPageNo = value_.Length;
                }
            }

            /// 特殊ケース用Delegate
            /// <summary>
            /// 受付印欄は法人税申告書かつ経産省コード２９以前かつ該当データがある場合のみ印字する
            /// </summary>
            /// <param name="fieldname_"></param>
            /// <param name="dm_"></param>
            /// <param name="recno_"></param>
            /// <returns></returns>
            bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                // Returns true only for the listed text fields whose source column on the current
                // record is set. C213 and C215 check C209, and C214 checks C210, each as a
                // non-empty string. Every other field returns false.
                switch (fieldname_._データ種類)
                {
                    //C20000の「受付印欄-法人税申告書（付表を除く）」の印字判定
                    case DataKind.テキスト:
                        switch (fieldname_.ToString())
                        {
                            case "C20000_D_1_C213":
                            case "C20000_D_1_C215":
                                return (string)this.DataRows[0][recno_]["C209"] != "";
                            case "C20000_D_1_C214":
                                return (string)this.DataRows[0][recno_]["C210"] != "";
                            case "C20000_D_1_C242":
                            case "C20000_D_1_C243":
                            case "C20000_D_1_C244":
                            case "C20000_D_1_C245":
                            case "C20000_D_1_C246":
                            case "C20000_D_1_C247":
                            case "C20000_D_1_C248":
                            case "C20000_D_1_C249":
                                // The column is derived from the field: 要素３ is converted to an
                                // integer and 8 is subtracted, so a 要素３ of 245 reads column C237.
                                // That column must hold an Int32, and the field is judged true
                                // when the value is non-zero.
                                int i_index = Convert.ToInt32(fieldname_.要素３) - 8;
                                return (Int32)this.DataRows[0][recno_][string.Format("C{0}", i_index)] != 0;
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
            /// <returns></returns>
            void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                // 条件付きの項目だったら判定する。
                IsHonshaInherit = (recno_ > HONSHANO ? false : true);

                //特殊ケース用
                switch (outrec_.FieldName.ToString())
                {
                    // Printed only when K01000_T_4_1_1 is 0. Fields with no case in this switch
                    // leave the method with IsPrint and Text untouched.
                    case "K01000_T_1_1_54":
                        outrec_.IsPrint = dm_["K01000_T_4_1_1"].I == 0;
                        return;
                    case "X_NOZEISHAADR":
                        // recno_ > HONSHANO is false only for record 0 when HONSHANO is 0, so the
                        // head-office record hides this field; with HONSHANO at -1, every record
                        // prints it. The negation of the same test was written to IsHonshaInherit
                        // at the top of the method.
                        outrec_.IsPrint = recno_ > HONSHANO;
                        return;
                    case "X_DAIHYONMKN":
                        // Setting values for the X_ cases: 0 prints, 1 hides, and 2 prints on
                        // every record except the head office. Any other value leaves IsPrint
                        // unchanged. Each case reads its own C20000_T_1_1_ setting, and three of
                        // the fields share C20000_T_1_1_3.
                        switch (dm_["C20000_T_1_1_6"].I)
                        {
                            case 0:
                                outrec_.IsPrint = true;
                                return;
                            case 1:
                                outrec_.IsPrint = false;
                                return;
                            case 2:
                                outrec_.IsPrint = recno_ > HONSHANO;
                                return;
                        }
                        return;
                    case "X_DAIHYONM":
                        switch (dm_["C20000_T_1_1_1"].I)
                        {
                            case 0:
                                outrec_.IsPrint = true;
                                return;
                            case 1:
                                outrec_.IsPrint = false;
                                return;
                            case 2:
                                outrec_.IsPrint = recno_ > HONSHANO;
                                return;
                        }
                        return;
                    case "X_KEIRSEKININSHAKN":
                        switch (dm_["C20000_T_1_1_10"].I)
                        {
                            case 0:
                                outrec_.IsPrint = true;
                                return;
                            case 1:
                                outrec_.IsPrint = false;
                                return;
                            case 2:
                                outrec_.IsPrint = recno_ > HONSHANO;
                                return;
                        }
                        return;
                    case "X_KEIRSEKININSHA":
                        switch (dm_["C20000_T_1_1_2"].I)
                        {
                            case 0:
                                outrec_.IsPrint = true;
                                return;
                            case 1:
                                outrec_.IsPrint = false;
                                return;
                            case 2:
                                outrec_.IsPrint = recno_ > HONSHANO;
                                return;
                        }
                        return;
                    case "X_ZEIRISHIJIMUSYONM":
                        switch (dm_["C20000_T_1_1_7"].I)
                        {
                            case 0:
                                outrec_.IsPrint = true;
                                return;
                            case 1:
                                outrec_.IsPrint = false;
                                return;
                            case 2:
                                outrec_.IsPrint = recno_ > HONSHANO;
                                return;
                        }
                        return;
                    case "X_ZEIRISHIKATAGAKI":
                    case "X_ZEIRISHINM":
                    case "X_ZEIRISHITYOKUSETUZYUNIN":
                        switch (dm_["C20000_T_1_1_3"].I)
                        {
                            case 0:
                                outrec_.IsPrint = true;
                                return;
                            case 1:
                                outrec_.IsPrint = false;
                                return;
                            case 2:
                                outrec_.IsPrint = recno_ > HONSHANO;
                                return;
                        }
                        return;
                    case "X_ZEIRISHITELtel1":
                        switch (dm_["C20000_T_1_1_8"].I)
                        {
                            case 0:
                                outrec_.IsPrint = true;
                                return;
                            case 1:
                                outrec_.IsPrint = false;
                                return;
                            case 2:
                                outrec_.IsPrint = recno_ > HONSHANO;
                                return;
                        }
                        return;
                    case "K01000_T_1_1_52":
                        //期間印字
                        if (dm_["X_JIGYONENDOFROMyy"].I < 27 || dm_["X_JIGYONENDOFROMyy"].I == 27 && dm_["X_JIGYONENDOFROMmm"].I < 4)
                        {
                            // A start yy and mm before 27 and 4 as a pair, e.g. yy 26, or yy 27
                            // with mm 3, always writes K01000_T_1_1_25 without commas,
                            // right-aligned to 14 characters.
                            outrec_.Text[0] = dm_["K01000_T_1_1_25"].S.Replace(",", "").PadLeft(14, ' ');
                            return;
                        }
                        else if (!(dm_["K01000_T_1_1_27"].I >= 27 && (dm_["K01000_T_1_1_27"].I != 27 || dm_["K01000_T_1_1_28"].I >= 4))
                            && (dm_["X_JIGYONENDOFROMyy"].I > 27 || dm_["X_JIGYONENDOFROMyy"].I == 27 && dm_["X_JIGYONENDOFROMmm"].I >= 4))
                        {
                            // A later start writes the same text only when K01000_T_1_1_27 and
                            // K01000_T_1_1_28 fall before 27 and 4 as a pair. A start of yy 27, mm
                            // 4 with values 27 and 3 writes it, while values 27 and 4 leave
                            // Text[0] as it was.
                            outrec_.Text[0] = dm_["K01000_T_1_1_25"].S.Replace(",", "").PadLeft(14, ' ');
                        }
                        return;
                    case "C20000_D_1_C48":
                    case "C20000_D_1_C211":
                    case "C20000_D_1_C212":
                        // Joins all Text elements into a single-element array, e.g. {"12", "34"}
                        // becomes {"1234"}.
                        String _moji = String.Empty;
                        foreach (string str in outrec_.Text)
                        {
                            _moji += str;
                        }
                        outrec_.Text = new string[1];
                        outrec_.Text[0] = _moji;
                        return;
                }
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
