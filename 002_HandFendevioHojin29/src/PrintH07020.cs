/*
 * Prints form H07020 through one drawer whose zero handler makes listed fields depend on the C
 * value of another field.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29
{
	class PrintH07020:PrintClass
	{
		public PrintH07020(string id_, DataManager dm_) : base(id_, dm_)
		{
			drawClasses.Add(new DrawH07020(id_, PrintHojin.PRINTDATADLL, dm_));
		}

		private class DrawH07020 : HojinDrawClass
		{
			public DrawH07020(string id_, string printdll_, DataManager dm_)
				: base(id_, printdll_, dm_)
			{
				//個別の０判定
				onJyokenZero += new JyokenZero(Zero);
			}

			/// <summary>
			/// Sources chain: H07020_T_1_2_7 reads H07020_T_1_2_5, itself listed with source
			/// H07020_T_1_2_4, but each case reads the raw C value, not the handler result.
			/// Unlisted fields return false.
			/// </summary>
			private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
			{
				switch (fieldname_.ToString())
				{
					case "H07020_T_1_2_1":
						return dm_["H07020_T_1_1_5"].C != 0;
					case "H07020_T_1_2_5":
						return dm_["H07020_T_1_2_4"].C != 0;
					case "H07020_T_1_2_7":
						return dm_["H07020_T_1_2_5"].C != 0;
					case "H07020_T_2_1_6":
						return dm_["H07020_T_2_1_5"].C != 0;
					case "H07020_T_2_2_3":
						return dm_["H07020_T_2_2_2"].C != 0;
					case "H07020_T_2_2_6":
						return dm_["H07020_T_2_2_3"].C != 0;
					case "H07020_T_4_4_1":
					case "H07020_T_4_4_2":
					case "H07020_T_4_4_3":
					case "H07020_T_4_4_4":
					case "H07020_T_4_4_5":
					case "H07020_T_4_4_6":
					case "H07020_T_4_4_7":
					case "H07020_T_4_4_8":
					case "H07020_T_4_4_9":
						// With 要素３ of 6 this reads H07020_T_4_2_6.
						return dm_[string.Format("H07020_T_4_2_{0}", fieldname_.要素３)].C != 0;
				}
				return false;
			}
		}
	}
}
