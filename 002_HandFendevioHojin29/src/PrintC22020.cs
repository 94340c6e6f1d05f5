namespace Hand.Fendevio.Hojin29
{
    using Hand.Fendevio.Lambda;
    using Hand.Fendevio.Lambda.Print;
    using System;
    using System.Data;
    using System.Drawing;

    internal class PrintC22020 : PrintClass
    {
        private static readonly int _row = 12;
        private static readonly int _rowJiyo = 28;
        /// <summary>
        /// This field is shared by all instances and overwritten by each constructor. It must be
        /// set before any draw class is built, because DrawC22020 reads it in its constructor and
        /// in its handlers.
        /// </summary>
        private static int _RowsCount;

        public PrintC22020(string id_, DataManager dm_) : base(id_, dm_)
        {
            string id = dm_["K01000_T_1_1_40"].I == 0 ? "C22020" : "C22021"; // 合計か差引かを判断(0:合計,1:差引)

            // Appending '1' names the row table, e.g. "C22020" reads C220201.
            _RowsCount = dm_.T.Tables[id + '1'].RecordCount(string.Empty);

            base.DrawClasses.Add(new DrawC22020(id, Hand.Fendevio.Hojin29.PrintHojin.PRINTDATADLL, dm_));
            // Thirteen or more rows add the overflow draw class; exactly 12 rows still fit the
            // main form.
            if (_RowsCount > _row)
            {
                base.DrawClasses.Add(new DrawC22020(id + "_1", Hand.Fendevio.Hojin29.PrintHojin.PRINTDATADLL, dm_));
            }
        }

        private class DrawC22020 : HojinDrawClass
        {
            public DrawC22020(string id_, string printdll_, DataManager dm_) : base(id_, printdll_, dm_)
            {
                base.DataRows = new DataRow[1][];
                // A six-character id marks the main form; the overflow id is longer, and
                // Substring(0, 6) strips its "_1" to reach the same table.
                if (id_.Length <= 6)
                {
                    if (_RowsCount > _row)
                    {
                        var dt = new DataTable();
                        // Clone copies the columns without the rows, so the placeholder row gets
                        // the table's schema and nothing else.
                        dt = dm_.T.Tables[id_.Substring(0, 6) + '1'].Clone();
                        DataRow dr = dt.NewRow();
                        if (id_ == "C22020") // 合計
                        {
                            dr["C1"] = string.Empty;
                            dr["C2"] = "《 別　紙　明　細 》";
                            dr["C3"] = 0m;
                            dr["C4"] = 0m;
                        }
                        else  // 差引
                        {
                            dr["C2"] = string.Empty;
                            dr["C5"] = "《 別　紙　明　細 》";
                            dr["C6"] = 0m;
                            dr["C7"] = 0m;
                        }
                        dt.Rows.Add(dr);
                        base.DataRows[0] = dt.Select();
                        dt.Dispose();
                    }
                    else
                    {
                        base.DataRows[0] = dm_.T.Tables[id_.Substring(0, 6) + '1'].Select(string.Empty, "VIEWIDX");
                    }
                }
                else
                {
                    base.DataRows[0] = dm_.T.Tables[id_.Substring(0, 6) + '1'].Select(string.Empty, "VIEWIDX");
                    // Overflow pages round up by 28 rows, e.g. 30 rows give (30 + 27) / 28 = 2
                    // pages.
                    base.MaxPageNo = (_RowsCount + (_rowJiyo - 1)) / _rowJiyo;
                }

                this.onJyokenZero += new JyokenZero(this.Zero);
                this.onJudgeJyoken += new judgeJyoken(this.JyokenPrint);
            }

            private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                // Only detail items within the row count are tested. C3 and C6 are true unless the
                // row is the placeholder, C4 is true when C2 contains "計》", and C7 is true when C5
                // contains "小計＞".
                if (fieldname_._データ種類 == DataKind.明細項目 && recno_ < _RowsCount)
                {
                    switch (fieldname_.ToString())
                    {
                        case "C22020_D_1_C3":
                            return !base.DataRows[0][recno_]["C2"].Equals("《 別　紙　明　細 》");
                        case "C22020_D_1_C4":
                            return base.DataRows[0][recno_]["C2"].ToString().IndexOf("計》") != -1;
                        case "C22021_D_1_C6":
                            return !base.DataRows[0][recno_]["C5"].Equals("《 別　紙　明　細 》");
                        case "C22021_D_1_C7":
                            return base.DataRows[0][recno_]["C5"].ToString().IndexOf("小計＞") != -1;
                    }
                }
                return false;
            }

            private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                DataKind KB = outrec_.FieldName._データ種類;

                switch (KB)
                {
                    case DataKind.明細項目:
                        // Detail rows beyond the data are hidden. For C2 and C5, the placeholder
                        // and any row containing "計》" or "計＞" are centred with their text left as
                        // given, while other rows have their pieces joined into one.
                        outrec_.IsPrint = recno_ < _RowsCount;

                        switch (outrec_.FieldName.Column)
                        {
                            case "C2":
                            case "C5":
                                if (base.DataRows[0][recno_][outrec_.FieldName.Column].Equals("《 別　紙　明　細 》") || base.DataRows[0][recno_][outrec_.FieldName.Column].ToString().IndexOf("計》") != -1 || base.DataRows[0][recno_][outrec_.FieldName.Column].ToString().IndexOf("計＞") != -1)
                                {
                                    outrec_.Position.Alignment = StringAlignment.Center;
                                    break;
                                }

                                string result = string.Empty;

                                foreach (var temp in outrec_.Text)
                                {
                                    result += temp;
                                }

                                outrec_.Text = new string[1];
                                outrec_.Text[0] = result;
                                break;
                        }
                        break;
                    case DataKind.項目_名称:
                        if (outrec_.Jyoken.個別判定要素.Equals("合計"))
                        {
                            // Name items marked "合計" print only on the last page.
                            outrec_.IsPrint = base.CurPageNo == base.MaxPageNo;
                        }
                        break;
                }
            }
        }
    }
}
