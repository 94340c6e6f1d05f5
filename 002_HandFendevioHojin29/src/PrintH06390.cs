/*
 * Prints the fixed table H060901 five rows per page, whatever id is passed. The main drawer holds
 * the zero checks and a C21 print rule. A continuation drawer, added only when dm_ is not null and
 * the static row count exceeds five, repeats the C21 rule and sets its own page count. The count
 * is stored before the continuation drawer's constructor reads it.
 */
using System.Data;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29
{
    class PrintH06390 : PrintClass
    {
        static int _RowsCount;
        static readonly int _row1 = 5;
        public PrintH06390(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new DrawH06390(id_, PrintHojin.PRINTDATADLL, dm_));
            if (dm_ != null)
            {
                _RowsCount = PrintUtility.RecordCount(dm_.T.Tables["H060901"], string.Empty);
                if (_RowsCount > _row1)
                {
                    drawClasses.Add(new DrawH06390_1(id_ + "_1", PrintHojin.PRINTDATADLL, dm_));
                }
            }
        }

        private class DrawH06390 : HojinDrawClass
        {
            public DrawH06390(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                DataRows = new DataRow[1][];
                DataRows[0] = dm_.T.Tables["H060901"].Select(string.Empty, "VIEWIDX");

                onJyokenZero += Zero;
                onJudgeJyoken += JyokenPrint;
            }

            /// <summary>
            /// ゼロ値判定ルーチン
            /// </summary>
            /// <param name="fieldname_">フィールド名クラス</param>
            /// <param name="dm_">データクラス</param>
            /// <param name="recno_">レコード位置</param>
            /// <returns>判定結果</returns>
            private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                // Each case ties output fields to the values of other H06090 fields, and field
                // names not listed return false.
                switch (fieldname_.ToString())
                {
                    case "H06090_T_1_1_23":
                    case "H06090_T_1_1_24":
                        return (dm_["H06090_T_1_1_20"].C != 0);

                    case "H06090_T_1_1_14":
                    case "H06090_T_1_1_18":
                        return (dm_["H06090_T_1_1_13"].C != 0);
                    case "H06090_T_2_4_1":
                    case "H06090_T_2_4_2":
                    case "H06090_T_2_4_3":
                        // The last digit is shifted by one, so H06090_T_2_4_2 reads
                        // H06090_T_2_2_3.
                        return (dm_[string.Format("H06090_T_2_2_{0}", int.Parse(fieldname_.要素３) + 1)].C != 0);
                    case "H06090_T_2_4_8":
                        return (dm_["H06090_T_2_2_6"].C != 0);
                    case "H06090_T_2_4_9":
                        // The two values are added before the test, so 5 and -5 cancel and give
                        // false.
                        return ((dm_["H06090_T_2_2_4"].C + dm_["H06090_T_2_2_6"].C != 0));
                    case "H06090_T_2_4_4":
                        // True unless all three source values are zero. One nonzero value is
                        // enough.
                        return !((dm_["H06090_T_2_2_3"].C == 0) && (dm_["H06090_T_2_2_4"].C == 0) && (dm_["H06090_T_2_2_6"].C == 0));
                }
                return false;
            }

            public void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                switch (outrec_.FieldName.ToString())
                {
                    case "H06090_D_1_C21":
                        // recno_ indexes DataRows[0], so it is a position in VIEWIDX order. The
                        // cell is printed only when C21 of that row equals "該当".
                        outrec_.IsPrint = ((string)DataRows[0][recno_]["C21"] == "該当");
                        break;
                    default:
                        break;
                }
            }
        }

        private class DrawH06390_1 : HojinDrawClass
        {
            public DrawH06390_1(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                DataRows = new DataRow[1][];
                DataRows[0] = dm_.T.Tables["H060901"].Select(string.Empty, "VIEWIDX");

                // Example: 13 rows give (13 - 1) / 5 = 2 pages for the rows after the first five.
                MaxPageNo = (_RowsCount - 1) / _row1;

                onJudgeJyoken += JyokenPrint;
            }

            public void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                switch (outrec_.FieldName.ToString())
                {
                    case "H06090_D_1_C21":
                        // This is the same rule as the main drawer, applied to the same sorted
                        // rows, so the two drawers print C21 alike.
                        outrec_.IsPrint = ((string)DataRows[0][recno_]["C21"] == "該当");
                        break;
                    default:
                        break;
                }
            }
        }
    }

}
