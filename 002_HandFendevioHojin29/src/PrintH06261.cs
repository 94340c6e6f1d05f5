/*
 * Prints form H06261 through one drawer; its zero handler links six H06260 fields to the values of
 * others.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29
{
	internal class PrintH06261:PrintClass
	{
		public PrintH06261(string id_, DataManager dm_)
			: base(id_, dm_)
		{
			drawClasses.Add(new DrawH06261(id_, PrintHojin.PRINTDATADLL, dm_));
		}

		#region 要素印刷判断

		/// <summary>
		/// 個別関数による集計表データの０判定
		/// </summary>
		private class DrawH06261 : HojinDrawClass
		{
			public DrawH06261(string id_, string printdll_, DataManager dm_)
				: base(id_, printdll_, dm_)
			{
				//個別の０判定
				onJyokenZero += new JyokenZero(Zero);
			}
			/// <summary>
			/// Unlisted fields return false; H06260_T_1_2_15 and H06260_T_6_2_5 return true if any
			/// one of their source fields is nonzero.
			/// </summary>
			private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
			{
				switch (fieldname_.ToString())
				{
					case "H06260_T_1_2_16":
						return dm_["H06260_T_1_2_1"].C != 0;
					case "H06260_T_1_2_15":
						return dm_["H06260_T_1_5_5"].C != 0 || dm_["H06260_T_1_5_4"].C != 0;
					case "H06260_T_1_4_9":
						return dm_["H06260_T_1_2_3"].C != 0;
					case "H06260_T_5_2_4":
						return dm_["H06260_T_5_2_1"].C != 0;
					case "H06260_T_5_2_7":
						// This case tests for a nonempty S value rather than a nonzero C value.
						return dm_["H06260_T_5_1_2"].S != "";
					case "H06260_T_6_2_5":
						return dm_["H06260_T_6_2_1"].C != 0 || dm_["H06260_T_6_2_2"].C != 0 || dm_["H06260_T_6_2_3"].C != 0 || dm_["H06260_T_6_2_4"].C != 0;
				}
				return false;
			}
		}
		#endregion

	}
}
