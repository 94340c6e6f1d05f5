/*
 * Prints the common-information form with a single drawer that keeps all of HojinDrawClass's field
 * adjustments unchanged and uses the page id as passed in.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using Hand.Fendevio.Lambda.Controls;

namespace Hand.Fendevio.Hojin29
{
	/// <summary>
	/// 共通情報印刷クラス
	/// </summary>
	class PrintCKYOTU : PrintClass
	{
		private class DrawCKYOTU : HojinDrawClass
		{
			public DrawCKYOTU(string id_, string printdll_, DataManager dm_)
				: base(id_, printdll_, dm_)
			{

			}
		}

		public PrintCKYOTU(string id_, DataManager dm_)
			: base(id_, dm_)
		{
			drawClasses.Add(new DrawCKYOTU(id_, PrintHojin.PRINTDATADLL, dm_));
		}
	}
}
