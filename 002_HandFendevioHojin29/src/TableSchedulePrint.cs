/*
 * Prints two related tables from reshaped copies kept in the static TBLC06524 array. The
 * constructor fills the array, always adds a first draw, and adds a second draw with id_ plus _1
 * when either copy holds more than five rows. Each draw snapshots the array's rows in its own
 * constructor, so the array must be filled before any draw is built.
 */
using System;
using System.Linq;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using Hand.Fendevio.GenkaData24;

namespace Hand.Fendevio.Hojin29
{
    class TableSchedulePrint : PrintClass
    {
        static readonly int _Row = 5;  // 1頁の行数
        static readonly int _RowJiyo = 11;  // 次葉の行数

        static System.Data.DataTable[] TBLC06524 = new System.Data.DataTable[2];

        public TableSchedulePrint(string id_, DataManager dm_) : base(id_, dm_)
        {
            // id_ is extended with a char, so an id of C06524 reads tables C065241 and C065242.
            TBLC06524[0] = PrintHojin.CreateTempDataTable(dm_.T.Tables[id_ + '1'], string.Empty, _Row, _RowJiyo, true);
            TBLC06524[1] = PrintHojin.CreateTempDataTable(dm_.T.Tables[id_ + '2'], string.Empty, _Row, _RowJiyo, true);
            DrawClasses.Add(new TableScheduleDraw(id_, PrintHojin.PRINTDATADLL, dm_));

            if (TBLC06524[0].Rows.Count > _Row ||
                TBLC06524[1].Rows.Count > _Row)
            {
                DrawClasses.Add(new TableScheduleDraw(id_ + "_1", PrintHojin.PRINTDATADLL, dm_));
            }
        }

        private class TableScheduleDraw : HojinDrawClass
        {
            public TableScheduleDraw(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                DataRows = new System.Data.DataRow[2][];

                DataRows[0] = TBLC06524[0].Select();//整理したデータテーブル
                DataRows[1] = TBLC06524[1].Select();//整理したデータテーブル

                onJudgeJyoken += new judgeJyoken(JyokenPrint);
                onJyokenZero += new JyokenZero(Zero);
                // Only a draw whose id is longer than six characters sets MaxPageNo. The value is
                // the larger copy's row count minus five, divided by eleven with truncation, so 27
                // rows give 22 / 11 = 2.
                if (id_.Length > 6)
                {
                    // 最初の枝番号の文字以降が数字ならば次葉
                    MaxPageNo = TBLC06524[0].Rows.Count > TBLC06524[1].Rows.Count ?
                         (TBLC06524[0].Rows.Count - _Row) / _RowJiyo :
                         (TBLC06524[1].Rows.Count - _Row) / _RowJiyo;

                }
            }

            bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                switch (fieldname_.ToString())
                {
                    case "C06524_T_1_1_11":
                        // C06524_T_1_1_11 depends on C06524_T_1_1_9 and C06524_T_1_2_11 on
                        // C06524_T_1_2_9. Other fields return false.
                        decimal work = dm_["C06524_T_1_1_9"].C;
                        return (!work.Equals(0m));
                    case "C06524_T_1_2_11":
                        return (!dm_["C06524_T_1_2_9"].C.Equals(0m));
                }
                return false;
            }


            void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                #region C06524関連 印刷時のFieldName最部分で分ける
                if (outrec_.FieldName._データ種類 == DataKind.Hojin)
                {
                    // 要素１ picks the table, so 2 reads DataRows[1], and a value that does not parse
                    // falls back to DataRows[0].
                    int ii = int.TryParse(outrec_.FieldName.要素１, out ii) ? ii - 1 : 0;
                    // Only records with a negative VIEWIDX are changed, and all others keep their
                    // print settings.
                    if ((int)DataRows[ii][recno_]["VIEWIDX"] < 0)
                    {
                        //大字、列名 により、削除、小計、合計
                        switch (outrec_.FieldName.Column)
                        {
                            case "C0":
                                // A VIEWIDX of -1 gets the first label and any other negative
                                // value gets the second. Records with any other code hide column
                                // C0.
                                if (outrec_.Code == DrawCode.Draw)
                                {
                                    // 集約欄用 再編成
                                    outrec_.Text[0] = DataRows[ii][recno_]["VIEWIDX"].Equals(-1) ? "小\u3000\u3000計" : "次葉合計";
                                }
                                else
                                    outrec_.IsPrint = false;
                                break;
                            default:
                                // Other columns of these records print only in the Judge pass, and
                                // only for entries whose 個別判定要素 is 計.
                                outrec_.IsPrint = outrec_.Code == DrawCode.Judge && outrec_.Jyoken.個別判定要素 == "計";
                                break;
                        }
                    }
                }
                #endregion
            }
        }
    }
}
