/*
 * Builds the KZDAIN printout, which Load also uses for KZDAIS, from one DrawKZDAIN. Its JokenPrint
 * converts X_SEIRIBANGO to full-width text and passes KZDAIR_T_1_1_8 to
 * Utility.ZeirishiAddressStringAdjust with 48. Other fields are left unchanged.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29
{
    class PrintKZDAIN : PrintClass
    {
		public PrintKZDAIN(string id_, DataManager dm_)
			: base(id_, dm_)
		{
			//帳票レコードの設定
			this.drawClasses.Add(new DrawKZDAIN(id_, PrintHojin.PRINTDATADLL, dm_));
		}


		#region プリントドローイングオブジェクトを作成する
		/// <summary>
		/// プリントドローイングオブジェクト
		/// </summary>
		private class DrawKZDAIN : DrawClass
		{
			public DrawKZDAIN(string id_, string printdll_, DataManager dm_)
				: base(id_, printdll_, dm_)
			{
				this.onJudgeJyoken += new judgeJyoken(this.JokenPrint);
			}

			private void JokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
			{

				switch (((object)outrec_.FieldName).ToString())
				{
                    case "X_SEIRIBANGO":
						// VbStrConv.Wide turns narrow characters such as digits into their
						// full-width forms; locale ID 0 is passed.
						outrec_.Text[0] = Microsoft.VisualBasic.Strings.StrConv(outrec_.Text[0], Microsoft.VisualBasic.VbStrConv.Wide, 0);
                        break;
					//印刷　税理士等の所在地
					case "KZDAIR_T_1_1_8":
						Hand.Fendevio.Lambda.Utility.ZeirishiAddressStringAdjust(ref outrec_, 48);
						break;

					default:
						break;
				}

			}
		}
		#endregion

    }
}
