/*
 * Prints form H06262 through one drawer whose zero handler makes listed H06260 fields depend on
 * the C value of another field.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29 
{
	class PrintH06262:PrintClass
	{
		public PrintH06262(string id_, DataManager dm_)
			: base(id_, dm_)
		{
			drawClasses.Add(new DrawH06262(id_, PrintHojin.PRINTDATADLL, dm_));
		}

		#region 要素印刷判断

		/// <summary>
		/// 個別関数による集計表データの０判定
		/// </summary>
		private class DrawH06262 : HojinDrawClass
		{
			public DrawH06262(string id_, string printdll_, DataManager dm_)
				: base(id_, printdll_, dm_)
			{
				//個別の０判定
				onJyokenZero += new JyokenZero(Zero);
			}
			/// <summary>
			/// Each case returns true when its source C value is nonzero; unlisted fields return
			/// false.
			/// </summary>
			private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
			{
				switch (fieldname_.ToString())
				{
					case "H06260_T_1_2_11":	
						return dm_["H06260_T_1_2_1"].C != 0;
					case "H06260_T_1_5_4":
						return dm_["H06260_T_1_5_1"].C != 0;
					case "H06260_T_1_6_4":
						return dm_["H06260_T_1_6_1"].C != 0;
					case "H06260_T_1_8_4":
						// Reads the raw C value of H06260_T_1_5_4, not this handler's result for
						// that field; H06260_T_1_10_4 likewise reads H06260_T_5_2_13 directly.
						return dm_["H06260_T_1_5_4"].C != 0;
					case "H06260_T_5_2_13":
						return dm_["H06260_T_5_2_1"].C != 0;
					case "H06260_T_1_9_4":
						return dm_["H06260_T_1_9_1"].C != 0;
					case "H06260_T_1_10_4":
						return dm_["H06260_T_5_2_13"].C != 0;
					case "H06260_T_8_1_4":
					case "H06260_T_8_1_6":
						return dm_["H06260_T_8_1_2"].C != 0;
					// The _1 fields of rows _2_2, _2_6 and _2_4 follow H06260_T_2_3_2, and their
					// _2 fields follow H06260_T_2_3_4.
					case "H06260_T_2_2_1":
					case "H06260_T_2_6_1":
					case "H06260_T_2_4_1":
						return dm_["H06260_T_2_3_2"].C != 0;
					case "H06260_T_2_2_2":
					case "H06260_T_2_6_2":
					case "H06260_T_2_4_2":
						return dm_["H06260_T_2_3_4"].C != 0;
				}
				return false;
			}
		}
		#endregion	
	}
}
