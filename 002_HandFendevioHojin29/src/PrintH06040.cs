/*
 * Prints the first five rows of table id + "1" through the main drawer. The continuation drawer is
 * added only when more than five rows exist. The row count is kept in a static field, which is set
 * after the main drawer is built and before the continuation drawer reads it.
 */
using System.Data;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29
{
    class PrintH06040 : PrintClass
    {
        static int _RowsCount;
        static readonly int _row1 = 5;
        public PrintH06040(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new DrawH06040(id_, PrintHojin.PRINTDATADLL, dm_));
            _RowsCount = PrintUtility.RecordCount(dm_.T.Tables[id_ + "1"], string.Empty);
            if (_RowsCount > _row1)
            {
                DrawClasses.Add(new DrawH06040_1(id_ + "_1", PrintHojin.PRINTDATADLL, dm_));
            }
        }

        private class DrawH06040 : HojinDrawClass
        {
            public DrawH06040(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                DataRows = new DataRow[1][];
                DataRows[0] = dm_.T.Tables[id_ + "1"].Select(string.Empty, "VIEWIDX");
            }
        }
        private class DrawH06040_1 : HojinDrawClass
        {
            public DrawH06040_1(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                DataRows = new DataRow[1][];
                DataRows[0] = dm_.T.Tables[id_.Substring(0, 6) + "1"].Select(string.Empty, "VIEWIDX");

                // The continuation pages cover the rows after the first five, so 12 rows give (12
                // - 1) / 5 = 2 pages.
                MaxPageNo = (_RowsCount - 1) / _row1;
            }

        }

    }
}
