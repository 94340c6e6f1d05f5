/*
 * Prints table H060431, a fixed name, five rows per page. The drawer computes MaxPageNo, loads the
 * rows in VIEWIDX order, and attaches a Zero handler that returns false for every field, together
 * with a JokenPrint handler whose body is empty.
 */
using System.Data;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29
{
    class PrintH06043 : PrintClass
    { 
        static readonly int _rowPage = 5;

        public PrintH06043(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new DrawH06043(id_, PrintHojin.PRINTDATADLL, dm_));
        }



        private class DrawH06043 : HojinDrawClass
        {
            public DrawH06043(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                int rowCount = PrintUtility.RecordCount(dm_.T.Tables["H060431"],"");

                // When the table has no rows, MaxPageNo keeps whatever value the base class gave
                // it. Otherwise 11 rows give ((11 - 1) / 5) + 1 = 3.
                if (rowCount > 0)
                {
                    MaxPageNo = ((rowCount - 1) / _rowPage) + 1;
                }

                DataRows = new DataRow[1][];
                DataRows[0] = dm_.T.Tables["H060431"].Select("", "VIEWIDX");

                onJyokenZero += Zero;
                onJudgeJyoken += JokenPrint;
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
                return false;
            }

            private void JokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
            }

        }

    }

}
