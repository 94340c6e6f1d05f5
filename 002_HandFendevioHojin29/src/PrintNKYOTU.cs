/*
 * Prints its form through a DrawClass created straight from the data manager, with no condition
 * handlers, row groups or page count of its own.
 */
using System;
using System.Windows.Forms;

using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29
{
    internal class PrintNKYOTU : PrintClass
    {
        public PrintNKYOTU(String id_, DataManager dm_)
            : base(id_, dm_) {
			this.drawClasses.Add(new DrawNKYOTU(id_, PrintHojin.PRINTDATADLL, dm_));
		}

        private class DrawNKYOTU : DrawClass
		{
			public DrawNKYOTU(String id_, String printdll_, DataManager dm_)
				: base(id_, printdll_, dm_)
			{
			}
			
        }
    }
}
