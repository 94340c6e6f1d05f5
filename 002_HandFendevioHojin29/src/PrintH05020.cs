/*
 * Prints the 第６号様式別表５（２） form through a single draw object whose only custom logic is its
 * emptiness handler. That handler maps each field in column 7 of sections 1 to 6, plus T_7_2_7, to
 * the amounts that feed it. It returns true when those amounts are nonzero and false for any field
 * it does not list.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 第６号様式別表５（２）の印刷クラス
    /// </summary>
    class PrintH05020:PrintClass
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="id_"></param>
        /// <param name="dm_"></param>
        public PrintH05020(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            // A single draw object covers the form; no print table is prepared for it.
            drawClasses.Add(new DrawH05020(id_, PrintHojin.PRINTDATADLL, dm_));
        }

        #region DrawClass派生宣言
        /// <summary>
        /// 第６号様式別表５（２）の印刷クラス
        /// </summary>
        private class DrawH05020 : HojinDrawClass
        {
            public DrawH05020(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                // No JyokenPrint handler is attached, only the emptiness test.
                onJyokenZero += Zero;
            }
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
                // Keys read as section (element 1), column (element 2) and row (element 3); the
                // column 7 fields test columns 2 and 3 of their section.
                switch (fieldname_.ToString())
                {
                    case "H05020_T_1_7_1":
                    case "H05020_T_1_7_2":
                    case "H05020_T_1_7_3":
                    case "H05020_T_1_7_4":
                    case "H05020_T_2_7_1":
                    case "H05020_T_2_7_2":
                    case "H05020_T_2_7_3":
                    case "H05020_T_2_7_4":
                    case "H05020_T_3_7_1":
                    case "H05020_T_3_7_2":
                    case "H05020_T_3_7_3":
                    case "H05020_T_3_7_4":
                        // Sections 1 to 3, rows 1 to 4 depend only on column 2, e.g. T_2_7_3
                        // checks T_2_2_3.
                        return dm_[string.Format("H05020_T_{0}_2_{1}", fieldname_.要素１, fieldname_.要素３)].C != 0;
                    case "H05020_T_1_7_5":
                        // Fixed sources that do not follow the field's row: T_1_7_5 uses row 4 of
                        // column 3, T_3_7_5 row 1, T_2_7_6 row 2.
                        return dm_["H05020_T_1_3_4"].C != 0;
                    case "H05020_T_3_7_5":
                        return dm_[string.Format("H05020_T_{0}_3_1", fieldname_.要素１)].C != 0;
                    case "H05020_T_2_7_6":
                        return dm_["H05020_T_2_3_2"].C != 0;
                    case "H05020_T_4_7_1":
                    case "H05020_T_4_7_2":
                    case "H05020_T_4_7_3":
                    case "H05020_T_4_7_4":
                        // The two columns are added before the test, so amounts that cancel, such
                        // as 500 and -500, count as empty.
                        return dm_[string.Format("H05020_T_4_2_{0}", fieldname_.要素３)].C + dm_[string.Format("H05020_T_4_3_{0}", fieldname_.要素３)].C != 0;
                    case "H05020_T_4_7_5":
                        return dm_["H05020_T_4_3_5"].C != 0;
                    case "H05020_T_5_7_1":
                    case "H05020_T_5_7_2":
                    case "H05020_T_5_7_3":
                    case "H05020_T_5_7_4":
                    case "H05020_T_5_7_5":
                    case "H05020_T_6_7_1":
                    case "H05020_T_6_7_2":
                    case "H05020_T_6_7_3":
                    case "H05020_T_6_7_4":
                    case "H05020_T_6_7_5":
                    case "H05020_T_6_7_6":
                        // Sections 5 and 6 use the same sum of columns 2 and 3 at the same row,
                        // e.g. T_6_7_6 adds T_6_2_6 and T_6_3_6.
                        return dm_[string.Format("H05020_T_{0}_2_{1}", fieldname_.要素１, fieldname_.要素３)].C + dm_[string.Format("H05020_T_{0}_3_{1}", fieldname_.要素１, fieldname_.要素３)].C != 0;
                    case "H05020_T_7_2_7":
                        // Rows 2 and 5 of column 1 in section 7, added together.
                        return dm_["H05020_T_7_1_2"].C + dm_["H05020_T_7_1_5"].C != 0;
                    default:
                        return false;
                }
            }
            #endregion
        }
        #endregion
    }
}
