namespace Hand.Fendevio.Hojin29
{
    using Hand.Fendevio.Lambda;
    using Hand.Fendevio.Lambda.Print;
    using System;
    using System.Data;

    internal class LedgerPrint06532 : PrintClass
    {
        public LedgerPrint06532(string id_, DataManager dm_) : base(id_, dm_)
        {
            base.DrawClasses.Add(new LedgerDraw06532(id_, PrintHojin.PRINTDATADLL, dm_));
        }

        private class LedgerDraw06532 : HojinDrawClass
        {
            private int _row;
            private int[] _RowsCount;
            private int[] _MaxPageNo;
            private DataTable[] TBLC06532;

            public LedgerDraw06532(string id_, string printdll_, DataManager dm_) : base(id_, printdll_, dm_)
            {
                this.TBLC06532 = new DataTable[2];
                this._RowsCount = new int[2];
                this._row = 10;
                this._MaxPageNo = new int[2];
                base.DataRows = new DataRow[2][];
                for (int i = 0; i < this.TBLC06532.Length; i++)
                {
                    // id_ must have at least six characters for Substring to succeed.
                    this.TBLC06532[i] = PrintHojin.CreateTempDataTable(dm_.T.Tables[id_.Substring(0, 6) + string.Format("{0}", i + 1)], string.Empty, this._row, this._row, false);
                    base.DataRows[i] = this.TBLC06532[i].Select();
                }
                // Integer division by 10: 25 rows give 2, 30 rows give 3.
                this._MaxPageNo[0] = this.TBLC06532[0].Rows.Count / this._row;
                this._MaxPageNo[1] = this.TBLC06532[1].Rows.Count / this._row;
                base.MaxPageNo = (this._MaxPageNo[0] > this._MaxPageNo[1]) ? this._MaxPageNo[0] : this._MaxPageNo[1];
                base.onJudgeJyoken = (DrawClass.judgeJyoken) Delegate.Combine(base.onJudgeJyoken, new DrawClass.judgeJyoken(this.JyokenPrint));
            }

            private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                // A 要素１ of "1" or "2" selects table 0 or 1; a non-numeric value falls back to
                // table 0.
                int num = int.TryParse(outrec_.FieldName.要素１, out num) ? (num - 1) : 0;
                if (outrec_.FieldName._データ種類 == DataKind.XBRL要素)
                {
                    string str;
                    // recno_ 9, 19, 29 and so on satisfy (recno_ + 1) % 10 == 0, the last line of
                    // each ten-line block. A table of 10 rows or fewer never gets this line.
                    if ((base.DataRows[num].Length > this._row) && (((recno_ + 1) % this._row) == 0))
                    {
                        string str2 = outrec_.FieldName.Column;
                        if ((str2 != null) && (str2 == "C0"))
                        {
                            if (outrec_.Code == DrawCode.文字列)
                            {
                                outrec_.Text[0] = "頁\u3000\u3000計";
                            }
                            else
                            {
                                outrec_.IsPrint = false;
                            }
                        }
                        else
                        {
                            outrec_.IsPrint = (outrec_.Code == DrawCode.文字) && outrec_.Jyoken.個別判定要素.Equals("計");
                        }
                    }
                    string str3;
                    if (((str3 = outrec_.FieldName.ToString()) != null) && ((str3 == "C06532_D_1_C6") || (str3 == "C06532_D_2_C7")))
                    {
                        str = string.Empty;
                        foreach (string str4 in outrec_.Text)
                        {
                            str = str + str4;
                        }
                        outrec_.Text = new string[1];
                        outrec_.Text[0] = str;
                    }
                }
                else if (outrec_.Jyoken.個別判定要素.Equals("合計"))
                {
                    // For example, with 25 rows in table 0, _MaxPageNo[0] is 2, so its 合計 fields
                    // print only when CurPageNo is 2.
                    outrec_.IsPrint = base.CurPageNo == this._MaxPageNo[num];
                }
            }
        }
    }
}
