/*
 * Builds the print job for this form with a single drawer that adds nothing to HojinDrawClass,
 * passing the id, PrintHojin.PRINTDATADLL and the DataManager straight through.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29
{
    class PrintH06022 : PrintClass
    {
        public PrintH06022(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new DrawH06022(id_, PrintHojin.PRINTDATADLL, dm_));
        }

        private class DrawH06022 : HojinDrawClass
        {
            public DrawH06022(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
            }
        }
    }
}
