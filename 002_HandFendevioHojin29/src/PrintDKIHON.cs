/*
 * Builds the DKIHON print job from a single DrawClass over the shared print data DLL, and
 * subscribes JokenPrint to the base class's per-field condition event.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29 {
	class PrintDKIHON : PrintClass {
		public PrintDKIHON(string id_, DataManager dm_)
			: base(id_, dm_) {

			drawClasses.Add(new DrawDKIHON(id_, PrintHojin.PRINTDATADLL, dm_));
		}

		class DrawDKIHON : DrawClass {
			public DrawDKIHON(string id_, string printdll_, DataManager dm_)
				: base(id_, printdll_, dm_) {

				onJudgeJyoken += new judgeJyoken(JokenPrint);
			}

			void JokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_) {

			}
		}
	}
}
