/*
 * Builds the DORGNZ print job from two draw classes over the same print data DLL. The first lists
 * rows of table C060001, and the second, whose id has "_1" appended, lists rows of C200001. Each
 * sorts its rows by VIEWIDX, sets its own page total and fills PRINT_PageCount as current/total.
 */
using System.Data;

using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29 {
	class PrintDORGNZ : PrintClass {
		public PrintDORGNZ(string id_, DataManager dm_)
			: base(id_, dm_) {

			drawClasses.Add(new DrawDORGNZ(id_, PrintHojin.PRINTDATADLL, dm_));
			drawClasses.Add(new DrawDORGNZ_1(id_ + "_1", PrintHojin.PRINTDATADLL, dm_));
		}

		class DrawDORGNZ : DrawClass {
			public DrawDORGNZ(string id_, string printdll_, DataManager dm_)
				: base(id_, printdll_, dm_) {

				DataRows = new DataRow[1][];
				DataRows[0] = dm_.T.Tables["C060001"].Select(string.Empty, "VIEWIDX");
				// Ceiling division at 32 rows a page: 33 rows give (33+31)/32 = 2 pages, 32 rows
				// give 1, and no rows give 0.
				MaxPageNo = (PrintUtility.RecordCount(dm_.T.Tables["C060001"], string.Empty) + 31) / 32;

				onJudgeJyoken += new judgeJyoken(JyokenPrint);
			}

			public void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_) {
				switch (outrec_.FieldName.ToString()) {
					case "PRINT_PageCount":
						outrec_.Text[0] = string.Format("{0}/{1}", CurPageNo, MaxPageNo);
						break;
				}
			}
		}
		class DrawDORGNZ_1 : DrawClass {
			public DrawDORGNZ_1(string id_, string printdll_, DataManager dm_)
				: base(id_, printdll_, dm_) {

				DataRows = new DataRow[1][];
				DataRows[0] = dm_.T.Tables["C200001"].Select(string.Empty, "VIEWIDX");
				// The same rounding at 65 rows a page: 66 rows give 130/65 = 2 pages.
				MaxPageNo = (PrintUtility.RecordCount(dm_.T.Tables["C200001"], string.Empty) + 64) / 65;

				onJudgeJyoken += new judgeJyoken(JyokenPrint);
			}

			public void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_) {
				switch (outrec_.FieldName.ToString()) {
					case "PRINT_PageCount":
						outrec_.Text[0] = string.Format("{0}/{1}", CurPageNo, MaxPageNo);
						break;
				}
			}
		}
	}
}
