/*
 * Builds the CIRYOU print job from one HojinDrawClass over the shared print data DLL, which
 * answers the base class's per-field zero-condition callback.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29 {
	class PrintCIRYOU : PrintClass {
		public PrintCIRYOU(string id_, DataManager dm_)
			: base(id_, dm_) {

			drawClasses.Add(new DrawCIRYOU(id_, PrintHojin.PRINTDATADLL, dm_));
		}

		class DrawCIRYOU : HojinDrawClass {
			public DrawCIRYOU(string id_, string printdll_, DataManager dm_)
				: base(id_, printdll_, dm_) {

				onJyokenZero += new JyokenZero(Zero);
			}

			/// <summary>
			/// Returns true for CIRYOU_T_1_1_10 in every case, and true for CIRYOU_T_1_1_8 only
			/// when CIRYOU_T_1_1_7's C value is nonzero. Every other field gets false, and recno_
			/// is not used.
			/// </summary>
			bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_) {
				switch (fieldname_.ToString()) {
					case "CIRYOU_T_1_1_10":
						return true; 
					case "CIRYOU_T_1_1_8":
						return dm_["CIRYOU_T_1_1_7"].C != 0;
				}
				return false;
			}
		}
	}
}
