// $Id$
using System;
using Hand.Fendevio.Lambda;
using System.Data;

namespace Hand.Fendevio.Hojin29
{
	/// <summary>
	/// H06043 の計算
	/// </summary>
	public class CalculateH06043: ICalculate
	{
		/// <summary>
		/// フォーム名
		/// </summary>
		public string FormName
		{
			get { return "H06043"; }
		}

		public void Calculate(DataManager D, EventArgs eventArgs_)
		{
			try 
			{
				//H060431
				string table1 = "H060431";

				// dec is scratch space reused by every step. Each result is written back as a
				// string, and a zero becomes "".
				decimal dec;

				// The totals live in locals and are written once after the loop, so the form
				// fields need no reset beforehand.
				decimal _19 = 0;
				decimal _22 = 0;

				for (int i=0; i<D.T.Tables[table1].Rows.Count; i++)
				{
					DataRow r = D.T.Tables[table1].Rows[i];

					r.BeginEdit();

					//年換取得価額
					r["C5"] = (int)r["C6"] != 0 ? 4 : 0;
					
					//普通償却の限度額
					if (Utility.DataFieldInputCheck(r, "C12"))
					{
						dec = Utility.RoundDown(HojinUtility.ConvDeci(r["C10"]) * HojinUtility.ConvDeci(r["C11"]) / 100, -2);
						r["C12"] = dec == 0 ? "" : dec.ToString();
					}

					//年度中に指示があった場合の減価償却費
					if (Utility.DataFieldInputCheck(r, "C15"))
					{
						dec = Utility.RoundDown(HojinUtility.ConvDeci(r["C10"]) * HojinUtility.ConvDeci(r["C14"]) / 100, -2);
						r["C15"] = dec == 0 ? "" : dec.ToString();
					}

					// C16 is always recalculated: it is C15's excess over C12, floored at 0. C17
					// is then C12 + C16, which equals the larger of C12 and C15.
					dec = Utility.NegativeToZero(HojinUtility.ConvDeci(r["C15"]) - HojinUtility.ConvDeci(r["C12"]));
					r["C16"] = dec == 0 ? "" : dec.ToString();

					dec = HojinUtility.ConvDeci(r["C12"]) + HojinUtility.ConvDeci(r["C16"]);
					r["C17"] = dec == 0 ? "" : dec.ToString();

					//控除前所得金額に算入する金額
					if (Utility.DataFieldInputCheck(r, "C19"))
					{
						// This takes 0.35 of C10, rounded down, capped at C18.
						dec = Math.Min(Utility.RoundDown(HojinUtility.ConvDeci(r["C10"]) * (decimal)0.35, -2), HojinUtility.ConvDeci(r["C18"]));
						r["C19"] = dec == 0 ? "" : dec.ToString();
					}

					//圧縮額
					if (Utility.DataFieldInputCheck(r, "C21"))
					{
						// C21 is C19 split in the ratio C12 / C17. For example, C19=100,000,
						// C12=300,000 and C17=400,000 give 75,000 before rounding. A zero C17
						// gives 0.
						dec = HojinUtility.ConvDeci(r["C17"]) != 0 ? Utility.RoundDown(HojinUtility.ConvDeci(r["C19"]) * HojinUtility.ConvDeci(r["C12"]) / HojinUtility.ConvDeci(r["C17"]), -2) : 0;
						r["C21"] = dec == 0 ? "" : dec.ToString();
					}
	
					//認容額
					if (Utility.DataFieldInputCheck(r, "C23"))
					{
						// C23 is whatever part of C19 remains after C21, floored at 0.
						dec = Utility.NegativeToZero(HojinUtility.ConvDeci(r["C19"]) - HojinUtility.ConvDeci(r["C21"]));
						r["C23"] = dec == 0 ? "" : dec.ToString();
					}

					//集計
					_19 += (decimal)r["C20"];
					// The totals take C20 and C22, which are not calculated above. Both must hold
					// boxed decimals for the casts.
					_22 += (decimal)r["C22"];

					r.EndEdit();
				} 

				//当期分の集計
				D["H06043_T_1_1_1"].C = _19;
				D["H06043_T_1_1_2"].C = _22;
			}
			catch (Exception e)
			{
				throw e;
			}
		}
	}
}
