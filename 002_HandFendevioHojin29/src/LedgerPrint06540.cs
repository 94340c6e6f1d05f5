namespace Hand.Fendevio.Hojin29
{
    using Hand.Fendevio.Lambda;
    using Hand.Fendevio.Lambda.Print;
    using System;
    using System.Data;

    internal class LedgerPrint06540 : PrintClass
    {
        private static int[] _RowsCount = new int[2];

        public LedgerPrint06540(string id_, DataManager dm_) : base(id_, dm_)
        {
            base.DrawClasses.Add(new LedgerDraw06540(id_, PrintHojin.PRINTDATADLL, dm_));
        }

        private class LedgerDraw06540 : HojinDrawClass
        {
            private int _row;
            private DataTable[] TBLC06540;

            public LedgerDraw06540(string id_, string printdll_, DataManager dm_) : base(id_, printdll_, dm_)
            {
                this.TBLC06540 = new DataTable[2];
                this._row = 10;
                base.DataRows = new DataRow[2][];
                for (int i = 0; i < this.TBLC06540.Length; i++)
                {
                    this.TBLC06540[i] = PrintHojin.CreateTempDataTable(dm_.T.Tables[id_.Substring(0, 6) + string.Format("{0}", i + 1)], "", this._row, this._row, false);
                    base.DataRows[i] = this.TBLC06540[i].Select();
                }
                // The page count uses whichever table has more rows, with integer division by 10;
                // on a tie the second table is used, which gives the same result. Example: 34 and
                // 12 rows give 3.
                base.MaxPageNo = (this.TBLC06540[0].Rows.Count > this.TBLC06540[1].Rows.Count) ? (this.TBLC06540[0].Rows.Count / this._row) : (this.TBLC06540[1].Rows.Count / this._row);
                base.onJyokenZero = (DrawClass.JyokenZero) Delegate.Combine(base.onJyokenZero, new DrawClass.JyokenZero(this.Zero));
                base.onJudgeJyoken = (DrawClass.judgeJyoken) Delegate.Combine(base.onJudgeJyoken, new DrawClass.judgeJyoken(this.JyokenPrint));
            }

            private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                string str = fieldname_.ToString();
                string str2 = str;
                // True only for C06540_T_2_1_2, and then only on the last page or when TargetNo is
                // 2; every other field gets false.
                return (((str != null) && (str2 == "C06540_T_2_1_2")) && ((base.CurPageNo == base.MaxPageNo) || (base.TargetNo == 2)));
            }

            private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                if (outrec_.FieldName._データ種類 == DataKind.XBRL要素)
                {
                    int num = int.TryParse(outrec_.FieldName.要素１, out num) ? (num - 1) : 0;
                    // Fires at recno_ 9, 19, 29 and so on, only for a table with more than 10
                    // rows; 要素１ of 1 or 2 picks that table, and anything unparsable picks the
                    // first.
                    if (((base.DataRows[num].Length > this._row) && (base.DataRows[num].Length >= recno_)) && ((recno_ + 1) % this._row) == 0)
                    {
                        string str = outrec_.FieldName.Column;
                        string str2 = str;
                        if ((str != null) && (str2 == "C0"))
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
                }
                else
                {
                    string str3;
                    if ((str3 = outrec_.FieldName.ToString()) != null)
                    {
                        if (str3 == "K01000_T_1_1_54")
                        {
                            outrec_.IsPrint = dm_["K01000_T_4_1_1"].I == 0;
                        }
                        else if (((str3 == "C06540_T_1_1_1") || (str3 == "C06540_T_2_1_1")) || (str3 == "C06540_T_2_1_2"))
                        {
                            // These three fields use the same page test as Zero, so the zero
                            // condition and visibility of C06540_T_2_1_2 change together.
                            outrec_.IsPrint = (base.CurPageNo == base.MaxPageNo) || (base.TargetNo == 2);
                        }
                    }
                }
            }
        }
    }
}
