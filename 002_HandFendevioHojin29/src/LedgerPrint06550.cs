namespace Hand.Fendevio.Hojin29
{
    using Hand.Fendevio.Lambda;
    using Hand.Fendevio.Lambda.Print;
    using System;
    using System.Data;

    internal class LedgerPrint06550 : PrintClass
    {
        private static int[] _RowsCount = new int[2];

        public LedgerPrint06550(string id_, DataManager dm_) : base(id_, dm_)
        {
            base.DrawClasses.Add(new LedgerDraw06550(id_, PrintHojin.PRINTDATADLL, dm_));
        }

        private class LedgerDraw06550 : HojinDrawClass
        {
            private int _row;
            private DataTable[] TBLC06550;

            public LedgerDraw06550(string id_, string printdll_, DataManager dm_) : base(id_, printdll_, dm_)
            {
                this.TBLC06550 = new DataTable[2];
                this._row = 10;
                base.DataRows = new DataRow[2][];
                for (int i = 0; i < this.TBLC06550.Length; i++)
                {
                    this.TBLC06550[i] = PrintHojin.CreateTempDataTable(dm_.T.Tables[id_.Substring(0, 6) + string.Format("{0}", i + 1)], "", this._row, this._row, false);
                    base.DataRows[i] = this.TBLC06550[i].Select();
                }
                // Integer division by 10 on the larger row count: 47 and 20 rows give 4.
                base.MaxPageNo = (this.TBLC06550[0].Rows.Count > this.TBLC06550[1].Rows.Count) ? (this.TBLC06550[0].Rows.Count / this._row) : (this.TBLC06550[1].Rows.Count / this._row);
                base.onJyokenZero = (DrawClass.JyokenZero) Delegate.Combine(base.onJyokenZero, new DrawClass.JyokenZero(this.Zero));
                base.onJudgeJyoken = (DrawClass.judgeJyoken) Delegate.Combine(base.onJudgeJyoken, new DrawClass.judgeJyoken(this.JyokenPrint));
            }

            private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                string str = fieldname_.ToString();
                string str2 = str;
                // Only C06550_T_2_1_2 can return true, and only on the last page or when TargetNo
                // is 2.
                return (((str != null) && (str2 == "C06550_T_2_1_2")) && ((base.CurPageNo == base.MaxPageNo) || (base.TargetNo == 2)));
            }

            private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                if (outrec_.FieldName._データ種類 == DataKind.XBRL要素)
                {
                    string str;
                    string str2;
                    // The Text pieces of a C2 or C4 field are joined into a single-element array,
                    // so later code sees one string; this happens before the page-total check.
                    if (((str2 = outrec_.FieldName.Column) != null) && ((str2 == "C2") || (str2 == "C4")))
                    {
                        str = string.Empty;
                        foreach (string str3 in outrec_.Text)
                        {
                            str = str + str3;
                        }
                        outrec_.Text = new string[1];
                        outrec_.Text[0] = str;
                    }
                    // A 要素１ of 1 or 2 maps to table index 0 or 1; an unparsable value uses table
                    // 0.
                    if (int.TryParse(outrec_.FieldName.要素１, out int num))
                    {
                        num--;
                    }
                    else
                    {
                        num = 0;
                    }
                    // recno_ 9, 19, 29 and so on qualify only when the table has more than 10 rows
                    // and at least recno_ rows.
                    if (((base.DataRows[num].Length > this._row) && (base.DataRows[num].Length >= recno_)) && ((recno_ + 1) % this._row) == 0)
                    {
                        string str4 = outrec_.FieldName.Column;
                        string str5 = str4;
                        if ((str4 != null) && (str5 == "C0"))
                        {
                            // Unlike the other page-total ledgers, C0 keeps its label only when it
                            // is a 文字列 item marked 計; any other C0 item on that line is hidden.
                            if ((outrec_.Code == DrawCode.文字列) && outrec_.Jyoken.個別判定要素.Equals("計"))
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
                    string str6;
                    if ((str6 = outrec_.FieldName.ToString()) != null)
                    {
                        if (str6 == "K01000_T_1_1_54")
                        {
                            outrec_.IsPrint = dm_["K01000_T_4_1_1"].I == 0;
                        }
                        else if (((str6 == "C06550_T_1_1_1") || (str6 == "C06550_T_2_1_1")) || (str6 == "C06550_T_2_1_2"))
                        {
                            // The three summary fields follow the same page test as Zero.
                            outrec_.IsPrint = (base.CurPageNo == base.MaxPageNo) || (base.TargetNo == 2);
                        }
                    }
                }
            }
        }
    }
}
