/*
 * Works like the other five-rows-per-page forms. The main drawer shows table id + "1" in VIEWIDX
 * order, and a second drawer with id + "_1" is added when the row count, stored in a static field,
 * exceeds five. The count and the extra drawer are set up only when dm_ is not null.
 */
using System.Data;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29
{
    class PrintH06042 : PrintClass
    {
        static int _RowsCount;
        static readonly int _row1 = 5;
        public PrintH06042(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new DrawH06042(id_, PrintHojin.PRINTDATADLL, dm_));
            if (dm_ != null)
            {
                _RowsCount = PrintUtility.RecordCount(dm_.T.Tables[id_ + "1"], string.Empty);
                if (_RowsCount > _row1)
                {
                    drawClasses.Add(new DrawH06042_1(id_ + "_1", PrintHojin.PRINTDATADLL, dm_));
                }
            }
        }
        private class DrawH06042 : HojinDrawClass
        {
            public DrawH06042(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                DataRows = new DataRow[1][];
                DataRows[0] = dm_.T.Tables[id_ + "1"].Select(string.Empty, "VIEWIDX");
            }
        }

        private class DrawH06042_1 : HojinDrawClass
        {
            public DrawH06042_1(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                DataRows = new DataRow[1][];
                DataRows[0] = dm_.T.Tables[id_.Substring(0, 6) + "1"].Select(string.Empty, "VIEWIDX");

                // Example: 8 rows give (8 - 1) / 5 = 1 continuation page for rows 6 to 8.
                MaxPageNo = (_RowsCount - 1) / _row1;
            }
        }
    }

}
