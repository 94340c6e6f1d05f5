/*
 * Prints a list form at 25 rows per page from the table named by the first six characters of the
 * id plus "1", with its rows sorted by VIEWIDX. The constructor fixes MaxPageNo from the row
 * count. JyokenPrint then trims trailing zeros from column C5, computes per-page sums for "頁計"
 * cells from the rows on CurPageNo, and shows "合計" cells only on the last page.
 */
using System;
using System.Data;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29
{
    class PrintH06031 : PrintClass
    {
        static readonly int _row1 = 25;
        public PrintH06031(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new DrawH06031(id_, PrintHojin.PRINTDATADLL, dm_));
        }

        private class DrawH06031 : HojinDrawClass
        {
            public DrawH06031(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {

                DataRows = new DataRow[1][];
                DataRows[0] = dm_.T.Tables[id_.Substring(0, 6) + "1"].Select(string.Empty, "VIEWIDX");

                int l = PrintUtility.RecordCount(dm_.T.Tables[id_.Substring(0, 6) + "1"], string.Empty);
                // This is ceiling division with at least one page, so 26 rows give (26 + 24) / 25
                // = 2 pages, and 0 rows still give 1.
                MaxPageNo = l > 0 ? (l + (_row1 - 1)) / _row1 : 1;

                onJudgeJyoken += JyokenPrint;
            }
            public void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                switch (outrec_.FieldName.ToString())
                {
                    case "H06031_D_1_C5":
                        if (outrec_.Text[0].IndexOf(".") != -1)
                        {
                            // Trimming needs at least two characters after the point. It removes
                            // one trailing '0', or two when the character before it is also '0',
                            // so "1.50" becomes "1.5" and "1.500" also becomes "1.5".
                            if (outrec_.Text[0].Length - outrec_.Text[0].IndexOf(".") > 2)
                            {
                                char c = outrec_.Text[0][outrec_.Text[0].Length - 1];


                                if (c.Equals('0'))
                                {
                                    int kakko = 1;
                                    if (outrec_.Text[0][outrec_.Text[0].Length - 2].Equals('0'))
                                    {
                                        kakko = 2;
                                    }
                                    outrec_.Text[0] = outrec_.Text[0].Substring(0, outrec_.Text[0].Length - kakko);
                                }
                            }
                        }
                        break;
                    default:
                        break;
                }

                if (outrec_.Jyoken.個別判定要素 == "頁計")
                {
                    // The column summed is C followed by 要素３. The filter keeps the VIEWIDX window
                    // of the current page, so page 2 sums rows with VIEWIDX greater than 25 and up
                    // to 50.
                    string sma = string.Format("Sum(C{0})",int.Parse(((FieldNameClass)outrec_.FieldName).要素３));
                    object TMPOBJECT = dm_.T.Tables[outrec_.FieldName.タグ名 + outrec_.FieldName.要素１].Compute(
                        sma,
                        string.Format("(VIEWIDX > {0})and(VIEWIDX <= {1})",
                        (CurPageNo) * _row1 - _row1,
                        (CurPageNo) * _row1));

                    // Column C3 is read as long and the other columns as decimal. When the page
                    // has no rows, Compute returns DBNull, which counts as 0. The absolute value
                    // is printed, and a zero sum is not printed.
                    if (int.Parse(((FieldNameClass)outrec_.FieldName).要素３) == 3)
                    {
                        long L = (TMPOBJECT != System.DBNull.Value) ? (long)TMPOBJECT : 0;

                        outrec_.Text[0] = string.Format(outrec_.OutFormat.FormatString, System.Math.Abs(L));
                        outrec_.IsPrint = !(L == 0);
                    }
                    else
                    {
                        decimal de = (TMPOBJECT != System.DBNull.Value) ? (decimal)TMPOBJECT : 0;
                        outrec_.Text[0] = string.Format(outrec_.OutFormat.FormatString, Math.Abs(de));
                        outrec_.IsPrint = (de != 0);
                    }
                }
                else if (outrec_.Jyoken.個別判定要素 == "合計")
                {
                    // The grand total is printed only when the current page is the last one.
                    outrec_.IsPrint = (CurPageNo == MaxPageNo);

                }
            }
        }
    }
}
