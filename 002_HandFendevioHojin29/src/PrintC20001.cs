/*
 * Prints the C20001 form as a list of every C200001 row, sorted by VIEWIDX, with eight rows per
 * page. The outer constructor builds one DrawC20001, which loads the rows and the page count at
 * once. Its single handler trims trailing zeros from C29 text.
 */
namespace Hand.Fendevio.Hojin29
{
    using Hand.Fendevio.Lambda;
    using Hand.Fendevio.Lambda.Print;
    using System;
    using System.Data;

    internal class PrintC20001 : PrintClass
    {
        /// <summary>
        /// Rows per page; MaxPageNo rounds the row count up by this value.
        /// </summary>
        private static readonly int _row1 = 8;

        public PrintC20001(string id_, DataManager dm_) : base(id_, dm_)
        {
            var drawclass = new DrawC20001(id_, Hand.Fendevio.Hojin29.PrintHojin.PRINTDATADLL, dm_);
            base.drawClasses.Add(drawclass);
        }

        private class DrawC20001 : HojinDrawClass
        {
            public DrawC20001(string id_, string printdll_, DataManager dm_) : base(id_, printdll_, dm_)
            {
                this.onJudgeJyoken += new judgeJyoken(this.JokenPrint);
                // Ceiling division: 17 rows give (17 + 7) / 8 = 3 pages, 16 rows give 2, and an
                // empty table gives 0.
                base.MaxPageNo = (dm_.T.Tables["C200001"].RecordCount(string.Empty) + (_row1 - 1)) / _row1;
                base.DataRows = new DataRow[1][];
                base.DataRows[0] = dm_.T.Tables["C200001"].Select(string.Empty, "VIEWIDX");
            }

            private void JokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                switch (outrec_.FieldName.ToString())
                {
                    case "C20000_D_1_C29":
                        // The same trimming used for C20000 applies to C29 alone: when more than
                        // one character follows the point, up to two trailing zeros are cut, e.g.
                        // "0.250" becomes "0.25".
                        if (outrec_.Text[0].IndexOf(".") != -1)
                        {
                            if (outrec_.Text[0].Length - outrec_.Text[0].IndexOf(".") > 2)
                            {
                                char last = outrec_.Text[0][outrec_.Text[0].Length - 1];

                                if (last.Equals('0'))
                                {
                                    int KeisuLength = 1;

                                    char beforelast = outrec_.Text[0][outrec_.Text[0].Length - 2];

                                    if (beforelast.Equals('0'))
                                    {
                                        KeisuLength = 2;
                                    }

                                    outrec_.Text[0] = outrec_.Text[0].Substring(0, outrec_.Text[0].Length - KeisuLength);
                                }
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
        }
    }
}
