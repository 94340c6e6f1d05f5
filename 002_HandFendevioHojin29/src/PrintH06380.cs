/*
 * Attaches a zero-check handler for three H06330 fields. The answers depend on the integer flag
 * K01000_T_2_1_7 and on neighbouring values, and any other field name returns false.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29
{
    class PrintH06380 : PrintClass
    {
        public PrintH06380(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new DrawH06380(id_, PrintHojin.PRINTDATADLL, dm_));
        }

        private class DrawH06380 : HojinDrawClass
        {
            public DrawH06380(string id_, string printdll_, DataManager dm_)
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
                    case "H06330_T_2_1_5"://未払法人税等
                        // When the flag is not 0, the break falls through to return false, so
                        // H06330_T_2_1_3 is consulted only when the flag is 0.
                        if (dm_["K01000_T_2_1_7"].I == 0)//確定申告書にする時
                            return (dm_["H06330_T_2_1_3"].C != 0);
                        break;
                    case "H06330_T_2_1_6"://未払消費税等
                        // This result ignores every amount and is true exactly when the flag is 0.
                        return (dm_["K01000_T_2_1_7"].I == 0);//確定申告書にする時
                    case "H06330_T_2_2_3":
                        // H06330_T_2_2_3 follows H06330_T_2_2_1 and is true when that value is not
                        // zero.
                        return (dm_["H06330_T_2_2_1"].C != 0);
                }
                return false;
            }
        }
    }
}
