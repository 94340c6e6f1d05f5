/*
 * Attaches one zero-check handler. It covers two H06320 fields and returns false for any other
 * field name.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29
{
    class PrintH06370 : PrintClass
    {
        public PrintH06370(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new DrawH06370(id_, PrintHojin.PRINTDATADLL, dm_));
        }

        private class DrawH06370 : HojinDrawClass
        {
            public DrawH06370(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                onJyokenZero += Zero;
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
                switch (fieldname_.ToString())
                {
                    case "H06320_T_1_1_21":
                    case "H06320_T_1_1_22":
                        // The result is true only when K01000_T_2_1_7 equals 1 and H06320_T_1_1_1
                        // is not zero, so either condition failing gives false.
                        return ((dm_["K01000_T_2_1_7"].I == 1) && (dm_["H06320_T_1_1_1"].C != 0));
                }
                return false;
            }
        }
    }

}
