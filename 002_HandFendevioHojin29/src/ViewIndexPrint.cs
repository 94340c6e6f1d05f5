/*
 * Prints rows of table C060001, picked by their VIEWIDX values. Each SetSelectedItems overload
 * turns a selection into an array of VIEWIDX values, passes it to a new nested ViewIndexDraw, and
 * adds that drawer to drawClasses. The drawer looks up one row per value, keeps them as a single
 * row group, and sets one page per value. Its row-number callback returns CurPageNo, so the row
 * drawn follows the current page. Its condition callback trims or hides certain fields just before
 * they are output.
 */
using System;
using System.Linq;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using System.Data;

namespace Hand.Fendevio.Hojin29
{
    class ViewIndexPrint : PrintClass
    {

        public ViewIndexPrint(string id_, DataManager dm_)
            : base(id_, dm_)
        {
        }

        public override void SetSelectedItems(int item_)
        {
            int[] values = { item_ };

            // A single value gives a one-page job.
            ViewIndexPrint.ViewIndexDraw dc6140 = new ViewIndexPrint.ViewIndexDraw(this.ID, PrintHojin.PRINTDATADLL, this.DataManager);
            dc6140.SetViewIndex(values);
            this.drawClasses.Add(dc6140);
        }

        public override void SetSelectedItems(bool[] items_)
        {
            // items_ is matched by position against these rows: the rows where C150 is '1', sorted
            // by VIEWIDX. Every true position i needs a row at dr[i].
            DataRow[] dr = this.DataManager.T.Tables["C060001"].Select("C150='1'", "VIEWIDX");
            int cnt = 0;

            // The true entries are counted first, so the values array can be sized exactly.
            foreach(bool b in items_)
            {
                if (b == true)
                {
                    cnt++;
                }
            }
            int[] values = new int[cnt];
            if (items_.Length > 0)
            {
                cnt = 0;
                for (int i = 0; i < items_.Length; i++)
                {
                    if (items_[i])
                    {
                        // For example, items_ {false, true} with VIEWIDX values 3 and 5 in dr
                        // gives values {5}.
                        values[cnt++] = (int)dr[i]["VIEWIDX"];
                    }
                }
            }
            ViewIndexPrint.ViewIndexDraw dc6140 = new ViewIndexPrint.ViewIndexDraw(this.ID, PrintHojin.PRINTDATADLL, this.DataManager);
            dc6140.SetViewIndex(values);
            this.drawClasses.Add(dc6140);
        }

        private class ViewIndexDraw : HojinDrawClass
        {
            public ViewIndexDraw(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                // The base class calls these hooks during drawing: one per output field, one to
                // choose the data row.
                this.onJudgeJyoken += new Hand.Fendevio.Lambda.Print.DrawClass.judgeJyoken(this.JyokenPrint);
                this.onDataRowNo += new DataRowNo(GetDataRowNo);
            }

            public void SetViewIndex(int[] value_)
            {
                this.DataRows = new DataRow[1][];
                this.DataRows[0] = new DataRow[value_.Length];

                if (value_.Length > 0)
                {
                    for (int i = 0; i < value_.Length; i++)
                    {
                        // A value with no matching row leaves a null slot in the row group.
                        DataRow[] r = this.DataManager.T.Tables["C060001"].Select(string.Format("VIEWIDX={0}", value_[i]), string.Empty);
                        if (r.Length > 0)
                        {
                            this.DataRows[0][i] = (DataRow)r[0];
                        }
                    }

                    // An empty array leaves MaxPageNo at whatever the base set.
                    this.MaxPageNo = value_.Length;
                }
            }

            ////条件の出力チェック
            private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                switch (outrec_.FieldName.ToString())
                {
                    case "C06000_D_1_C151":
                    case "C06000_D_1_C152":
                    case "C06000_D_1_C153":
                    case "C06000_D_1_C154":
                        // Padding to seven characters keeps the checks below in range. Up to three
                        // trailing zeros are removed, so "1234500" becomes "12345" and "  12000"
                        // becomes "  12".
                        outrec_.Text[0] = outrec_.Text[0].PadLeft(7, ' ');
                        if (outrec_.Text[0][outrec_.Text[0].Length - 1].Equals('0'))
                        {
                            outrec_.Text[0] = outrec_.Text[0].Substring(0, outrec_.Text[0].Length - 1);
                            if (outrec_.Text[0][outrec_.Text[0].Length - 1].Equals('0'))
                            {
                                outrec_.Text[0] = outrec_.Text[0].Substring(0, outrec_.Text[0].Length - 1);
                                if (outrec_.Text[0][outrec_.Text[0].Length - 1].Equals('0'))
                                {
                                    outrec_.Text[0] = outrec_.Text[0].Substring(0, outrec_.Text[0].Length - 1);
                                }
                            }
                        }
                        return;
                    case "K01000_T_1_1_54":
                        // The field is printed only when the value of K01000_T_4_1_1 is zero.
                        outrec_.IsPrint = dm_["K01000_T_4_1_1"].I == 0;
                        return;
                    default:
                        return;
                }
            }

            private int GetDataRowNo()
            {
                return this.CurPageNo;
            }
        }
    }
}
