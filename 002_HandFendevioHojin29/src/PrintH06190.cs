/*
 * Sets MaxPageNo for a form whose table is id + "1", using five rows per page. It adds one page to
 * the rounded-up row pages.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29
{
    class PrintH06190 : PrintClass
    {
        public PrintH06190(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new DrawH06190(id_, PrintHojin.PRINTDATADLL, dm_));
        }

        private class DrawH06190 : HojinDrawClass
        {
            public DrawH06190(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                int rowPage = 5;
                string tableName = id_ + "1";

                if (dm_.T.Tables[tableName].Rows.Count > 0)
                {
                    // Example: 7 rows give 1 + ((7 + 4) / 5) = 3. With no rows, the base value
                    // stays.
                    MaxPageNo = 1 + ((dm_.T.Tables[tableName].Rows.Count + (rowPage - 1)) / rowPage);
                }
            }
        }
    }
}
