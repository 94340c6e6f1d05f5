/*
 * Fills conditional fields on the DSOUFU form. An era code becomes its Japanese era name, and two
 * name fields print only where their layout condition matches whether any office data was entered.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29 {
	class PrintDSOUFU : PrintClass {
		public PrintDSOUFU(string id_, DataManager dm_)
			: base(id_, dm_) {

			drawClasses.Add(new DrawDSOUFU(id_, PrintHojin.PRINTDATADLL, dm_));
		}

		class DrawDSOUFU : DrawClass {
			public DrawDSOUFU(string id_, string printdll_, DataManager dm_)
				: base(id_, printdll_, dm_) {

				onJudgeJyoken += new judgeJyoken(JokenPrint);
			}

			void JokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_) {
				string exp;

				switch (outrec_.FieldName.ToString()) {
					case "DSOUFU_T_1_1_1":
						// Codes 1 to 4 map to Meiji, Taisho, Showa and Heisei. Any other value, 0
						// included, prints blank.
						switch (dm_[outrec_.FieldName.ToString()].I) {
							case 1:
								outrec_.Text[0] = "明治";
								break;
							case 2:
								outrec_.Text[0] = "大正";
								break;
							case 3:
								outrec_.Text[0] = "昭和";
								break;
							case 4:
								outrec_.Text[0] = "平成";
								break;
							default:
								outrec_.Text[0] = string.Empty;
								break;
						}
						break;

					case "X_ZEIRISHINM":
					case "X_ZEIRISHITYOKUSETUZYUNIN":
						// exp is 入力なし only when both strings are empty. One non-empty value gives
						// 入力あり, so only the layout variant whose 個別判定要素 equals exp prints.
						exp = dm_["X_ZEIRISHIJIMUSYONM"].S == "" && dm_["X_ZEIRISHIKATAGAKI"].S == ""
							? "入力なし" : "入力あり";

						outrec_.IsPrint = outrec_.Jyoken.個別判定要素 == exp;
						break;
				}
			}
		}
	}
}
