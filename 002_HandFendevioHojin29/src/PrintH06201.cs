/*
 * Prints form H06201 through one drawer with a zero handler for three fields.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;


namespace Hand.Fendevio.Hojin29
{
	class PrintH06201:PrintClass
	{
		public PrintH06201(string id_, DataManager dm_)
			: base(id_, dm_)
		{
			drawClasses.Add(new DrawH06201(id_, PrintHojin.PRINTDATADLL, dm_));
		}

		#region 要素印刷判断

		/// <summary>
		/// 個別関数による集計表データの０判定
		/// </summary>
		private class DrawH06201 : HojinDrawClass
		{
			public DrawH06201(string id_, string printdll_, DataManager dm_)
				: base(id_, printdll_, dm_)
			{
				//個別の０判定
				onJyokenZero += new JyokenZero(Zero);
			}
			/// <summary>
			/// Each _14 field in rows H06201_T_2_1 to H06201_T_2_3 returns true when the _12 or _13
			/// field of the same row has a nonzero C value; any other field returns false.
			/// </summary>
			private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
			{
				switch (fieldname_.ToString())
				{
					case "H06201_T_2_1_14":
						return dm_["H06201_T_2_1_12"].C != 0 || dm_["H06201_T_2_1_13"].C != 0;
					case "H06201_T_2_2_14":
						return dm_["H06201_T_2_2_12"].C != 0 || dm_["H06201_T_2_2_13"].C != 0;
					case "H06201_T_2_3_14":
						return dm_["H06201_T_2_3_12"].C != 0 || dm_["H06201_T_2_3_13"].C != 0;
				}
				return false;
			}
		}
		#endregion
	}
}
