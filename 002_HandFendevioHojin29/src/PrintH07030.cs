/*
 * Prints form H07030 through one drawer whose zero handler links listed fields to the C value of
 * another field.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29
{
	class PrintH07030:PrintClass
	{
		public PrintH07030(string id_, DataManager dm_) : base(id_, dm_)
		{
			drawClasses.Add(new DrawH07030(id_, PrintHojin.PRINTDATADLL, dm_));
		}

		private class DrawH07030 : HojinDrawClass
		{
			public DrawH07030(string id_, string printdll_, DataManager dm_)
				: base(id_, printdll_, dm_)
			{
				//個別の０判定
				onJyokenZero += new JyokenZero(Zero);
			}
			/// <summary>
			/// Unlisted fields return false.
			/// </summary>
			private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
			{
				switch (fieldname_.ToString())
				{
					// Both fields follow H07030_T_1_2_7.
					case "H07030_T_1_2_8":
					case "H07030_T_1_3_1":
						return dm_["H07030_T_1_2_7"].C != 0;
					case "H07030_T_2_4_1":
					case "H07030_T_2_4_2":
					case "H07030_T_2_4_3":
					case "H07030_T_2_4_4":
					case "H07030_T_2_4_5":
					case "H07030_T_2_4_6":
					case "H07030_T_2_4_7":
					case "H07030_T_2_4_8":
					case "H07030_T_2_4_9":
						// Row _2_4 follows row _2_2 at the same 要素３, so 要素３ of 4 reads
						// H07030_T_2_2_4.
						return dm_[string.Format("H07030_T_2_2_{0}", fieldname_.要素３)].C != 0;
				}
				return false;
			}
		}
	}
}
