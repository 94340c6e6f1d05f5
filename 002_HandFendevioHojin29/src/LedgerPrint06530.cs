/*
 * Prints ledger 06530 from a table that PrintHojin.CreateTempDataTable builds out of the data
 * table named id_ plus '1', with 10 and 31 as size arguments, and stores in the static TBLC06530.
 * When that table holds more than 10 rows, a second draw class is added under the id with "_1"
 * appended, and only that one sets MaxPageNo. Each draw class reads rows from the shared table and
 * registers JyokenPrint, which merges split text, labels and filters total rows, and gates one
 * K01000 field on another.
 */
namespace Hand.Fendevio.Hojin29
{
    using Hand.Fendevio.Lambda;
    using Hand.Fendevio.Lambda.Print;
    using System;
    using System.Data;

    internal class LedgerPrint06530 : PrintClass
    {
        private static readonly int _Row = 10;
        private static readonly int _RowJiyo = 0x1f;
        private static DataTable TBLC06530;

        public LedgerPrint06530(string id_, DataManager dm_) : base(id_, dm_)
        {
            // Assigned before either draw class is constructed, because their constructors read
            // TBLC06530; being static, it is replaced by each new LedgerPrint06530.
            TBLC06530 = PrintHojin.CreateTempDataTable(dm_.T.Tables[id_ + '1'], string.Empty, _Row, _RowJiyo, true);
            base.DrawClasses.Add(new LedgerDraw06530(id_, PrintHojin.PRINTDATADLL, dm_));
            if (TBLC06530.Rows.Count > _Row)
            {
                base.DrawClasses.Add(new LedgerDraw06530(id_ + "_1", PrintHojin.PRINTDATADLL, dm_));
            }
        }

        private class LedgerDraw06530 : HojinDrawClass
        {
            public LedgerDraw06530(string id_, string printdll_, DataManager dm_) : base(id_, printdll_, dm_)
            {
                base.DataRows = new DataRow[1][];
                base.DataRows[0] = TBLC06530.Select();
                base.onJudgeJyoken = (DrawClass.judgeJyoken) Delegate.Combine(base.onJudgeJyoken, new DrawClass.judgeJyoken(JyokenPrint));
                if (id_.Length > 6)
                {
                    // Ceiling of the rows beyond the first 10 divided by 31: with 72 rows, (72 -
                    // 10 + 30) / 31 = 2.
                    base.MaxPageNo = (TBLC06530.Rows.Count - _Row + _RowJiyo - 1) / _RowJiyo;
                }
            }

            private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                if (outrec_.FieldName._データ種類 == DataKind.XBRL要素)
                {
                    string str;
                    string str2;
                    if (((str2 = outrec_.FieldName.Column) != null) && ((str2 == "C2") || (str2 == "C5")))
                    {
                        str = string.Empty;
                        foreach (string str3 in outrec_.Text)
                        {
                            str = str + str3;
                        }
                        outrec_.Text = new string[1];
                        outrec_.Text[0] = str;
                    }
                    if (((int) base.DataRows[0][recno_]["VIEWIDX"]) < 0)
                    {
                        string str3 = outrec_.FieldName.Column;
                        string str4 = str3;
                        if ((str3 != null) && (str4 == "C0"))
                        {
                            if (outrec_.Code == DrawCode.文字列)
                            {
                                outrec_.Text[0] = base.DataRows[0][recno_]["VIEWIDX"].Equals(-1) ? "小\u3000\u3000計" : "次葉合計";
                            }
                            else
                            {
                                outrec_.IsPrint = false;
                            }
                        }
                        else
                        {
                            outrec_.IsPrint = (outrec_.Code == DrawCode.文字) && (outrec_.Jyoken.個別判定要素 == "計");
                        }
                    }
                }
                else
                {
                    string str2;
                    if (((str2 = outrec_.FieldName.ToString()) != null) && (str2 == "K01000_T_1_1_54"))
                    {
                        outrec_.IsPrint = dm_["K01000_T_4_1_1"].I == 0;
                    }
                }
            }
        }
    }
}
