/*
 * Prints form H06200 through a single drawer whose zero handler ties selected fields to the values
 * of other fields.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin29
{
	internal class PrintH06200:PrintClass
	{
		public PrintH06200(string id_, DataManager dm_)
			: base(id_, dm_)
		{
			drawClasses.Add(new DrawH06200(id_, PrintHojin.PRINTDATADLL, dm_));
		}

		#region 要素印刷判断

		/// <summary>
		/// 個別関数による集計表データの０判定
		/// </summary>
		private class DrawH06200 : HojinDrawClass
		{
			public DrawH06200(string id_, string printdll_, DataManager dm_)
				: base(id_, printdll_, dm_)
			{
				//個別の０判定
				onJyokenZero += new JyokenZero(Zero);
			}
			/// <summary>
			/// Each listed field returns true only when its linked field has a nonzero C value;
			/// unlisted fields return false.
			/// </summary>
			private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
			{
				switch (fieldname_.ToString())
				{
					case "H06200_T_1_2_3":
					case "H06200_T_1_2_9":
						return dm_["H06200_T_1_2_1"].C != 0;
					case "H06200_T_1_2_7":
						return dm_["H06200_T_4_2_3"].C != 0;
					case "H06200_T_1_2_10":
						return dm_["H06200_T_4_1_2"].C != 0;
					case "H06200_T_1_4_10":
						return dm_["H06200_T_4_2_3"].C != 0 && dm_["H06200_T_1_1_1"].I == 0;
					case "H06200_T_1_4_11":
					case "H06200_T_4_2_4":
						return dm_["H06200_T_4_2_3"].C != 0 && dm_["H06200_T_1_1_1"].I == 1;
					case "H06200_T_1_4_12":
						return dm_["H06200_T_1_2_5"].C != 0 && dm_["H06200_T_1_1_1"].I == 1;
					case "H06200_T_2_2_1":
					case "H06200_T_2_4_1":
						return dm_["H06200_T_2_3_2"].C != 0;
					case "H06200_T_3_2_1":
					case "H06200_T_3_4_1":
						return dm_["H06200_T_3_3_2"].C != 0;
				}
				return false;
			}
		}
		#endregion	
	}
}
