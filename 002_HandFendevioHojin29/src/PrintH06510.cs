/*
 * Attaches a single zero-check handler to the form's drawer. The handler makes one field depend on
 * another, and every other field name returns false.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29
{
    class PrintH06510 : PrintClass
    {
        public PrintH06510(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new DrawH06510(id_, PrintHojin.PRINTDATADLL, dm_));
        }

        private class DrawH06510 : HojinDrawClass
        {
            public DrawH06510(string id_, string printdll_, DataManager dm_)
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
                    case "H06510_T_1_1_3":
                        // H06510_T_1_1_3 gives true only when H06510_T_1_1_1 holds a nonzero
                        // value.
                        return (dm_["H06510_T_1_1_1"].C != 0);
                }
                return false;
            }
        }
    }
}
