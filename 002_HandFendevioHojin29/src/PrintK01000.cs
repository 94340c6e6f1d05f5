/*
 * Builds the K01000 and KYOTEI printout from a single DrawK01000, which reads its layout from the
 * print DLL named in PrintHojin.PRINTDATADLL. The draw class hooks JokenPrint onto onJudgeJyoken,
 * and the handler may rewrite each output record's Text[0]. It joins a phone number from three
 * values, turns a flag or code into a label, or turns an era code into an era name. Some cases
 * read the value from the DataManager by the field's own name, while the single-flag cases test
 * the record's existing text. Fields not listed keep their Text[0].
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 一括　法人税システム　PrintK01000
    /// </summary>
    class PrintK01000 : PrintClass
    {
        /// <summary>
        /// Passes id_ through, so K01000 and KYOTEI each print under their own ID with this same
        /// layout logic.
        /// </summary>
        public PrintK01000(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            this.drawClasses.Add(new DrawK01000(id_, PrintHojin.PRINTDATADLL, dm_));
        }

        #region プリントドローイングオブジェクトを作成する
        /// <summary>
        /// プリントドローイングオブジェクト
        /// </summary>
        private class DrawK01000 : DrawClass
        {
            public DrawK01000(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                // JokenPrint runs once per output record through the base class's onJudgeJyoken
                // event.
                this.onJudgeJyoken += new judgeJyoken(this.JokenPrint);
            }

            private void JokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {

                switch (((object)outrec_.FieldName).ToString())
                {

                    case "X_NOZEISHATELte11":
                            // Formats only when at least one of the three parts is non-empty.
                            // Otherwise Text[0] stays as it was.
                            if (dm_["X_NOZEISHATELte11"].S.Length > 0
                            || dm_["X_NOZEISHATELte12"].S.Length > 0
                            || dm_["X_NOZEISHATELte13"].S.Length > 0)
                        {
                            // Left-aligns the parts in widths 6, 4 and 4 joined by " - ", e.g.
                            // "11", "2222" and "3333" give "11     - 2222 - 3333"; longer parts
                            // are not cut.
                            outrec_.Text[0] = string.Format("{0,-6} - {1,-4} - {2,-4}", dm_["X_NOZEISHATELte11"].S, dm_["X_NOZEISHATELte12"].S, dm_["X_NOZEISHATELte13"].S);
                        }
                        break;

                    //青色申告
                    case "K01000_T_1_1_1":
                        // Tests the record's own text: "1" prints 白色, and anything else, including
                        // empty text, prints 青色.
                        outrec_.Text[0] = (
                            string.Format("{0}",outrec_.Text[0]) == "1" ? "白色" : "青色");
                        break;

                    //申告区分
                    case "K01000_T_1_1_2":
                        // Reads the code from the DataManager by field name: 0 to 3 map to the
                        // four return types, and any other code prints 不明.
                        switch (dm_[((object)outrec_.FieldName).ToString()].I)
                        {
                            case 0:
                                outrec_.Text[0] = "確定";
                                break;
                            case 1:
                                outrec_.Text[0] = "中間";
                                break;
                            case 2:
                                outrec_.Text[0] = "修正";
                                break;
                            case 3:
                                outrec_.Text[0] = "予定";
                                break;
                            default:
                                outrec_.Text[0] = "不明";
                                break;
                        }
                        break;
                    //法人区分
                    case "K01000_T_1_1_19":
                        // Codes 1 and 2 get their own labels; 0 and every other code print 普通法人.
                        switch (dm_[((object)outrec_.FieldName).ToString()].I)
                        {
                            case 1:
                                outrec_.Text[0] = "公益法人";
                                break;

                            case 2:
                                outrec_.Text[0] = "協同組合";
                                break;

                            default:
                                outrec_.Text[0] = "普通法人";
                                break;
                        }
                        break;

                    //法人区分チェック_中小法人等
                    case "K01000_T_1_1_48":
                        // Flag fields like this one and the three below print their label only
                        // when the record text is exactly "1"; otherwise they print an empty
                        // string.
                        outrec_.Text[0] = (
                            string.Format("{0}", outrec_.Text[0]) == "1" ? "非中小法人等" : string.Empty);
                        break;

                    //法人区分チェック_医療法人
                    case "K01000_T_1_1_20":
                        outrec_.Text[0] = (
                        string.Format("{0}", outrec_.Text[0]) == "1" ? "医療法人" : string.Empty);
                        break;

                    //法人区分チェック_投資法人等
                    case "K01000_T_1_1_21":
                        outrec_.Text[0] = (
                        string.Format("{0}", outrec_.Text[0]) == "1" ? "投資法人等" : string.Empty);
                        break;

                    //法人区分チェック_特定の協同組合
                    case "K01000_T_1_1_22":
                        outrec_.Text[0] = (
                        string.Format("{0}", outrec_.Text[0]) == "1" ? "特定の協同組合" : string.Empty);
                        break;


                    //以下業種和暦作成_START
                    //第一期開始事業年度（開始年）
                    case "X_JIGYONENDOFROMera":
                        // Era codes 1 to 4 map to 明治, 大正, 昭和 and 平成, and any other code blanks the
                        // field. The same mapping is repeated for each date field below, so a new
                        // era code has to be added to every copy.
                        switch (dm_[((object)outrec_.FieldName).ToString()].I)
                        {
                            case 1:
                                outrec_.Text[0] = "明治";
                                break;

                            case 2:
                                outrec_.Text[0] = "大正";
                                break;

                            case 3:
                                outrec_.Text[0] = "昭和";
                                break;

                            case 4:
                                outrec_.Text[0] = "平成";
                                break;

                            default:
                                outrec_.Text[0] = string.Empty;
                                break;
                        }
                        break;
                    //第一期開始事業年度（終了年）
                    case "X_JIGYONENDOTOera":
                        switch (dm_[((object)outrec_.FieldName).ToString()].I)
                        {
                            case 1:
                                outrec_.Text[0] = "明治";
                                break;

                            case 2:
                                outrec_.Text[0] = "大正";
                                break;

                            case 3:
                                outrec_.Text[0] = "昭和";
                                break;

                            case 4:
                                outrec_.Text[0] = "平成";
                                break;

                            default:
                                outrec_.Text[0] = string.Empty;
                                break;
                        }
                        break;
                    //当期開始事業年度（開始年）
                    case "K01000_T_1_1_3":
                        switch (dm_[((object)outrec_.FieldName).ToString()].I)
                        {
                            case 1:
                                outrec_.Text[0] = "明治";
                                break;

                            case 2:
                                outrec_.Text[0] = "大正";
                                break;

                            case 3:
                                outrec_.Text[0] = "昭和";
                                break;

                            case 4:
                                outrec_.Text[0] = "平成";
                                break;

                            default:
                                outrec_.Text[0] = string.Empty;
                                break;
                        }
                        break;
                    //当期開始事業年度（終了年）
                    case "K01000_T_1_1_7":
                        switch (dm_[((object)outrec_.FieldName).ToString()].I)
                        {
                            case 1:
                                outrec_.Text[0] = "明治";
                                break;

                            case 2:
                                outrec_.Text[0] = "大正";
                                break;

                            case 3:
                                outrec_.Text[0] = "昭和";
                                break;

                            case 4:
                                outrec_.Text[0] = "平成";
                                break;

                            default:
                                outrec_.Text[0] = string.Empty;
                                break;
                        }
                        break;
                    //当期会社成立年月日
                    case "K01000_T_1_1_26":
                        switch (dm_[((object)outrec_.FieldName).ToString()].I)
                        {
                            case 1:
                                outrec_.Text[0] = "明治";
                                break;

                            case 2:
                                outrec_.Text[0] = "大正";
                                break;

                            case 3:
                                outrec_.Text[0] = "昭和";
                                break;

                            case 4:
                                outrec_.Text[0] = "平成";
                                break;

                            default:
                                outrec_.Text[0] = string.Empty;
                                break;
                        }
                        break;
                    //当期設立登記年月日
                    case "K01000_T_1_1_30":
                        switch (dm_[((object)outrec_.FieldName).ToString()].I)
                        {
                            case 1:
                                outrec_.Text[0] = "明治";
                                break;

                            case 2:
                                outrec_.Text[0] = "大正";
                                break;

                            case 3:
                                outrec_.Text[0] = "昭和";
                                break;

                            case 4:
                                outrec_.Text[0] = "平成";
                                break;

                            default:
                                outrec_.Text[0] = string.Empty;
                                break;
                        }
                        break;
                    //提出年月日
                    case "X_TEISYUTSUDAYera":
                        switch (dm_[((object)outrec_.FieldName).ToString()].I)
                        {
                            case 1:
                                outrec_.Text[0] = "明治";
                                break;

                            case 2:
                                outrec_.Text[0] = "大正";
                                break;

                            case 3:
                                outrec_.Text[0] = "昭和";
                                break;

                            case 4:
                                outrec_.Text[0] = "平成";
                                break;

                            default:
                                outrec_.Text[0] = string.Empty;
                                break;
                        }
                        break;
                    //以上業種和暦作成_END
                }

            }
        }
        #endregion
    }
}
