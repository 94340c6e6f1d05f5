/*
 * Prints its form through a single HojinDrawClass that adds nothing to the base behaviour: no
 * handlers, row groups or page count are set here.
 */
using System;
using System.Windows.Forms;

using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29
{
	internal class PrintLKURIC : PrintClass
	{
        public PrintLKURIC(String id_, DataManager dm_)
            : base(id_, dm_) 
        {
			this.drawClasses.Add(new DrawLKURIC(id_, PrintHojin.PRINTDATADLL, dm_));
		}

		private class DrawLKURIC : HojinDrawClass
		{
			public DrawLKURIC(String id_, 
                              String printdll_,
                              DataManager dm_)
                : base(id_, printdll_, dm_)
			{			
			}

		}
	}
}
