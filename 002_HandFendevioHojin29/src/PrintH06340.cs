/*
 * Attaches one zero-check handler. For tables 1 and 2, each field in rows 2 and 4 depends on a
 * single cell in row 3 of the same table. Each case returns true when that cell's value is not
 * zero, and any field not listed returns false.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29
{
    class PrintH06340 : PrintClass
    {
        public PrintH06340(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new DrawH06340(id_, PrintHojin.PRINTDATADLL, dm_));
        }

        private class DrawH06340 : HojinDrawClass
        {
            public DrawH06340(string id_, string printdll_, DataManager dm_)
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
                // The mapping doubles the column: column k of rows 2 and 4 reads column 2k of row
                // 3. For example, H06340_T_1_4_3 reads H06340_T_1_3_6, and H06340_T_2_2_6 reads
                // H06340_T_2_3_12. Adding a column means adding both row names with the matching
                // doubled source.
                switch (fieldname_.ToString())
                {
                    case "H06340_T_1_2_1":
                    case "H06340_T_1_4_1":
                        return (dm_["H06340_T_1_3_2"].C != 0);
                    case "H06340_T_1_2_2":
                    case "H06340_T_1_4_2":
                        return (dm_["H06340_T_1_3_4"].C != 0);
                    case "H06340_T_1_2_3":
                    case "H06340_T_1_4_3":
                        return (dm_["H06340_T_1_3_6"].C != 0);
                    case "H06340_T_1_2_4":
                    case "H06340_T_1_4_4":
                        return (dm_["H06340_T_1_3_8"].C != 0);
                    case "H06340_T_1_2_5":
                    case "H06340_T_1_4_5":
                        return (dm_["H06340_T_1_3_10"].C != 0);
                    case "H06340_T_1_2_6":
                    case "H06340_T_1_4_6":
                        return (dm_["H06340_T_1_3_12"].C != 0);

                    case "H06340_T_2_2_1":
                    case "H06340_T_2_4_1":
                        return (dm_["H06340_T_2_3_2"].C != 0);
                    case "H06340_T_2_2_2":
                    case "H06340_T_2_4_2":
                        return (dm_["H06340_T_2_3_4"].C != 0);
                    case "H06340_T_2_2_3":
                    case "H06340_T_2_4_3":
                        return (dm_["H06340_T_2_3_6"].C != 0);
                    case "H06340_T_2_2_4":
                    case "H06340_T_2_4_4":
                        return (dm_["H06340_T_2_3_8"].C != 0);
                    case "H06340_T_2_2_5":
                    case "H06340_T_2_4_5":
                        return (dm_["H06340_T_2_3_10"].C != 0);
                    case "H06340_T_2_2_6":
                    case "H06340_T_2_4_6":
                        return (dm_["H06340_T_2_3_12"].C != 0);

                }
                return false;
            }
        }
    }
}
