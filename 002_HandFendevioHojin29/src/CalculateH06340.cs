/*
 * Builds the H06340 schedule in two parallel halves, T_1 and T_2. It fills date fields, pro-rates
 * six rows, then totals and averages them. It then copies the rows dated after a cutoff into a
 * compacted list, followed by one row for the current period. Each row owns eight date fields,
 * read as two dates of era, year, month and day. The counter cnt21 carries the compacted length
 * from each copy loop into the append step after it, so the loop must run first. A date that
 * cannot be converted skips its row, and a failing cutoff date skips its whole block.
 */
using System;
using Hand.Fendevio.Lambda;
namespace Hand.Fendevio.Hojin29
{
    public class CalculateH06340: ICalculate
    {
		#region ICalculate メンバ

		public string FormName
		{
			get { return "H06340"; }
		}

		public void Calculate( DataManager D, EventArgs eventArgs_ ){
			try
			{
				//
				// 退職年金等積立金の計算に関する明細書
				//
				for (int j = 0; j <= 11; j++)
				{
					D["H06340_T_1_1_" + Convert.ToString(1 + j * 4)].C = Utility.HeiseiSet(D["H06340_T_1_1_" + Convert.ToString(2 + j * 4)].I);
					D["H06340_T_2_1_" + Convert.ToString(1 + j * 4)].C = Utility.HeiseiSet(D["H06340_T_2_1_" + Convert.ToString(2 + j * 4)].I);
				}

				// Odd T_1_3/T_2_3 fields get K01000_T_3_1_1 only beside a nonzero even field, so
				// each row amount is scaled by K01000_T_3_1_1 over that even field. Example: an
				// amount of 600,000, K01000_T_3_1_1 of 12 and an even field of 6 give 1,200,000
				// before rounding. A zero even field gives 0 and avoids dividing by zero.
				for (int j = 0; j <= 5; j++)
				{
					D["H06340_T_1_3_" + Convert.ToString(1 + j * 2)].C = (D["H06340_T_1_3_" + Convert.ToString(2 + j * 2)].C != 0 ? D["K01000_T_3_1_1"].C : 0);
					D["H06340_T_2_3_" + Convert.ToString(1 + j * 2)].C = (D["H06340_T_2_3_" + Convert.ToString(2 + j * 2)].C != 0 ? D["K01000_T_3_1_1"].C : 0);
					D["H06340_T_1_4_" + Convert.ToString(1 + j)].C = (D["H06340_T_1_3_" + Convert.ToString(2 + 2 * j)].C == 0 ? 0 : Utility.RoundDown(D["H06340_T_1_2_" + Convert.ToString(1 + j)].C * D["H06340_T_1_3_" + Convert.ToString(1 + 2 * j)].C / D["H06340_T_1_3_" + Convert.ToString(2 + 2 * j)].C, 0));
					D["H06340_T_2_4_" + Convert.ToString(1 + j)].C = (D["H06340_T_2_3_" + Convert.ToString(2 + 2 * j)].C == 0 ? 0 : Utility.RoundDown(D["H06340_T_2_2_" + Convert.ToString(1 + j)].C * D["H06340_T_2_3_" + Convert.ToString(1 + 2 * j)].C / D["H06340_T_2_3_" + Convert.ToString(2 + 2 * j)].C, 0));
				}

				// The sum takes seven rows: the six computed above plus T_1_4_7, which is only
				// read here.
				D["H06340_T_1_4_8"].C = 0;
				for (int j = 1; j <= 7; j++)
				{
					D["H06340_T_1_4_8"].C += D["H06340_T_1_4_" + j.ToString()].C;
				}
				decimal depreResult = 0;
				int cnt = 0;
				for (int j = 0; j <= 5; j++)
				{
					depreResult = D["H06340_T_1_3_" + Convert.ToString(2 + 2 * j)].C;
					cnt += (depreResult != 0 ? 1 : 0);
				}

				// The divisor counts the nonzero rows plus one for T_1_4_7, so it is never 0.
				// Example: two nonzero rows summing to 900 give 900 / 3 = 300.
				D["H06340_T_1_4_9"].C = Utility.RoundDown(D["H06340_T_1_4_8"].C / (cnt + 1), 0);

				// 退職年金契約状況等
				D["H06340_T_2_4_7"].C = 0;
				// The T_2 side sums only six rows and divides by the plain count. When no row is
				// nonzero, the result is 0 instead of a division.
				for (int j = 1; j <= 6; j++)
				{
					D["H06340_T_2_4_7"].C += D["H06340_T_2_4_" + j.ToString()].C;
				}
				depreResult = 0;
				cnt = 0;
				for (int j = 0; j <= 5; j++)
				{
					depreResult = D["H06340_T_2_3_" + Convert.ToString(2 + 2 * j)].C;
					cnt += (depreResult != 0 ? 1 : 0);
				}

				D["H06340_T_2_4_8"].C = (cnt == 0 ? 0 : Utility.RoundDown(D["H06340_T_2_4_7"].C / cnt, 0));
				try
				{
					decimal maxResult = 0;
					// The cutoff is the period start moved back two years. T_2_4_9 becomes the
					// largest row amount dated on or after it, or 0 if no row qualifies. If the
					// start date fails to convert, T_2_4_9 keeps its earlier value. Example: a
					// start of 29/04/01 gives a cutoff of 27/04/01, so a row dated 27/04/01 counts
					// and one dated 27/03/31 does not.
					System.DateTime dt = Utility.WarekiToDateTime( "平成", D["X_JIGYONENDOFROMyy"].S, D["X_JIGYONENDOFROMmm"].S, D["X_JIGYONENDOFROMdd"].S ); dt = dt.AddYears(-2);
					for (int j = 0; j < 6; j++)
					{
						try
						{
							System.DateTime dt2 = Utility.WarekiToDateTime( D["H06340_T_2_1_" + Convert.ToString(1 + 8 * j)].I, D["H06340_T_2_1_" + Convert.ToString(2 + 8 * j)].S, D["H06340_T_2_1_" + Convert.ToString(3 + 8 * j)].S, D["H06340_T_2_1_" + Convert.ToString(4 + 8 * j)].S );

							if (System.DateTime.Compare(dt, dt2) <= 0)
							{
								maxResult = Math.Max(maxResult, D["H06340_T_2_4_" + Convert.ToString(1 + j)].C);
							}
						}
						catch (System.Exception ex)
						{
						}
					}
					D["H06340_T_2_4_9"].C = maxResult;
				}
				catch (System.Exception ex)
				{
				}

				int cnt21 = 0;
				try
				{
					// Compacts the six T_1 rows. A row is kept when its T_1_2 amount is nonzero
					// and its first date is on or after the K01000_T_2_1 date less three years.
					// Kept rows are copied to output slot cnt21, and their T_1_5 field gets their
					// 1-based position; dropped rows get 0.
					System.DateTime dt = Utility.WarekiToDateTime( "平成", D["K01000_T_2_1_1"].S, D["K01000_T_2_1_2"].S, D["K01000_T_2_1_3"].S ); dt = dt.AddYears(-3);
					for (int j = 0; j < 6; j++)
					{
						// Output slot j is cleared in the same pass that writes slot cnt21. This
						// works because cnt21 never exceeds j, so each slot is cleared before any
						// kept row lands in it, and slots past the last kept row stay cleared.
						D["H06340_T_1_6_" + Convert.ToString(1 + 8 * j)].C = 0;
						D["H06340_T_1_6_" + Convert.ToString(2 + 8 * j)].C = 0;
						D["H06340_T_1_6_" + Convert.ToString(3 + 8 * j)].C = 0;
						D["H06340_T_1_6_" + Convert.ToString(4 + 8 * j)].C = 0;
						D["H06340_T_1_6_" + Convert.ToString(5 + 8 * j)].C = 0;
						D["H06340_T_1_6_" + Convert.ToString(6 + 8 * j)].C = 0;
						D["H06340_T_1_6_" + Convert.ToString(7 + 8 * j)].C = 0;
						D["H06340_T_1_6_" + Convert.ToString(8 + 8 * j)].C = 0;
						D["H06340_T_1_7_" + Convert.ToString(1 + j)].C = 0;
						D["H06340_T_1_8_" + Convert.ToString(2 + 2 * j)].C = 0;


						if (D["H06340_T_1_2_" + Convert.ToString(1 + j)].C != 0)
						{
							try
							{
								// A row whose date conversion throws is neither copied nor given a
								// T_1_5 value, so its earlier T_1_5 stays.
								System.DateTime dt2 = Utility.WarekiToDateTime( D["H06340_T_1_1_" + Convert.ToString(1 + 8 * j)].I, D["H06340_T_1_1_" + Convert.ToString(2 + 8 * j)].S, D["H06340_T_1_1_" + Convert.ToString(3 + 8 * j)].S, D["H06340_T_1_1_" + Convert.ToString(4 + 8 * j)].S );
								if (System.DateTime.Compare(dt, dt2) > 0)
								{
									D["H06340_T_1_5_" + Convert.ToString(1 + j)].I = 0;
								}
								else
								{
									D["H06340_T_1_6_" + Convert.ToString(1 + 8 * cnt21)].C = D["H06340_T_1_1_" + Convert.ToString(1 + 8 * j)].C;
									D["H06340_T_1_6_" + Convert.ToString(2 + 8 * cnt21)].C = D["H06340_T_1_1_" + Convert.ToString(2 + 8 * j)].C;
									D["H06340_T_1_6_" + Convert.ToString(3 + 8 * cnt21)].C = D["H06340_T_1_1_" + Convert.ToString(3 + 8 * j)].C;
									D["H06340_T_1_6_" + Convert.ToString(4 + 8 * cnt21)].C = D["H06340_T_1_1_" + Convert.ToString(4 + 8 * j)].C;
									D["H06340_T_1_6_" + Convert.ToString(5 + 8 * cnt21)].C = D["H06340_T_1_1_" + Convert.ToString(5 + 8 * j)].C;
									D["H06340_T_1_6_" + Convert.ToString(6 + 8 * cnt21)].C = D["H06340_T_1_1_" + Convert.ToString(6 + 8 * j)].C;
									D["H06340_T_1_6_" + Convert.ToString(7 + 8 * cnt21)].C = D["H06340_T_1_1_" + Convert.ToString(7 + 8 * j)].C;
									D["H06340_T_1_6_" + Convert.ToString(8 + 8 * cnt21)].C = D["H06340_T_1_1_" + Convert.ToString(8 + 8 * j)].C;

									D["H06340_T_1_7_" + Convert.ToString(1 + cnt21)].C = D["H06340_T_1_2_" + Convert.ToString(1 + j)].C;

									D["H06340_T_1_8_" + Convert.ToString(2 + 2 * cnt21)].C = D["H06340_T_1_3_" + Convert.ToString(2 + 2 * j)].C;

									D["H06340_T_1_5_" + Convert.ToString(1 + j)].I = ++cnt21;
									if (6 < cnt21)
									{
										cnt21 = 0;
										continue;
									}
								}
							}
							catch (System.Exception ex)
							{
							}
						}
						else
						{
							D["H06340_T_1_5_" + Convert.ToString(1 + j)].I = 0;
						}
					}
				}
				catch (System.Exception ex)
				{
				}

				// Appends the current period in the slot after the kept rows, writing only the
				// year, month and day of both dates. Example: with two rows kept, cnt21 is 2, so
				// the dates go to fields 18–20 and 22–24. The amount goes to T_1_7_3,
				// K01000_T_3_1_1 goes to T_1_8_6, and T_1_5_7 becomes 3.
				if (D["H06340_T_1_4_7"].C != 0)
				{
					D["H06340_T_1_6_" + Convert.ToString(2 + 8 * cnt21)].C = D["X_JIGYONENDOFROMyy"].C;
					D["H06340_T_1_6_" + Convert.ToString(3 + 8 * cnt21)].C = D["X_JIGYONENDOFROMmm"].C;
					D["H06340_T_1_6_" + Convert.ToString(4 + 8 * cnt21)].C = D["X_JIGYONENDOFROMdd"].C;
					D["H06340_T_1_6_" + Convert.ToString(6 + 8 * cnt21)].C = D["X_JIGYONENDOTOyy"].C;
					D["H06340_T_1_6_" + Convert.ToString(7 + 8 * cnt21)].C = D["X_JIGYONENDOTOmm"].C;
					D["H06340_T_1_6_" + Convert.ToString(8 + 8 * cnt21)].C = D["X_JIGYONENDOTOdd"].C;
					D["H06340_T_1_7_" + Convert.ToString(1 + cnt21)].C = D["H06340_T_1_4_7"].C;
					D["H06340_T_1_8_" + Convert.ToString(2 + 2 * cnt21)].C = D["K01000_T_3_1_1"].C;
				}
				D["H06340_T_1_5_7"].C = (D["H06340_T_1_4_7"].C != 0 ? ++cnt21 : 0);
				// T_3_1_1 must be set here, because the T_2 append below tests and copies it.
				D["H06340_T_3_1_1"].C = D["H06310_T_1_1_1"].C;

				// The reset is needed because cnt21 still holds the T_1 list length. The block
				// below repeats the T_1 compaction with T_2 fields and the same three-year cutoff.
				cnt21 = 0;
				try
				{
					System.DateTime dt = Utility.WarekiToDateTime( "平成", D["K01000_T_2_1_1"].S, D["K01000_T_2_1_2"].S, D["K01000_T_2_1_3"].S ); dt = dt.AddYears(-3);
					for (int j = 0; j < 6; j++)
					{
						D["H06340_T_2_6_" + Convert.ToString(1 + 8 * j)].C = 0;
						D["H06340_T_2_6_" + Convert.ToString(2 + 8 * j)].C = 0;
						D["H06340_T_2_6_" + Convert.ToString(3 + 8 * j)].C = 0;
						D["H06340_T_2_6_" + Convert.ToString(4 + 8 * j)].C = 0;
						D["H06340_T_2_6_" + Convert.ToString(5 + 8 * j)].C = 0;
						D["H06340_T_2_6_" + Convert.ToString(6 + 8 * j)].C = 0;
						D["H06340_T_2_6_" + Convert.ToString(7 + 8 * j)].C = 0;
						D["H06340_T_2_6_" + Convert.ToString(8 + 8 * j)].C = 0;
						D["H06340_T_2_7_" + Convert.ToString(1 + j)].C = 0;
						D["H06340_T_2_8_" + Convert.ToString(2 + 2 * j)].C = 0;
						if (D["H06340_T_2_2_" + Convert.ToString(1 + j)].C != 0)
						{
							try
							{
								System.DateTime dt2 = Utility.WarekiToDateTime( D["H06340_T_2_1_" + Convert.ToString(1 + 8 * j)].I, D["H06340_T_2_1_" + Convert.ToString(2 + 8 * j)].S, D["H06340_T_2_1_" + Convert.ToString(3 + 8 * j)].S, D["H06340_T_2_1_" + Convert.ToString(4 + 8 * j)].S );
								if (System.DateTime.Compare(dt, dt2) > 0)
								{
									D["H06340_T_2_5_" + Convert.ToString(1 + j)].I = 0;
								}
								else
								{
									D["H06340_T_2_6_" + Convert.ToString(1 + 8 * cnt21)].C = D["H06340_T_2_1_" + Convert.ToString(1 + 8 * j)].C;
									D["H06340_T_2_6_" + Convert.ToString(2 + 8 * cnt21)].C = D["H06340_T_2_1_" + Convert.ToString(2 + 8 * j)].C;
									D["H06340_T_2_6_" + Convert.ToString(3 + 8 * cnt21)].C = D["H06340_T_2_1_" + Convert.ToString(3 + 8 * j)].C;
									D["H06340_T_2_6_" + Convert.ToString(4 + 8 * cnt21)].C = D["H06340_T_2_1_" + Convert.ToString(4 + 8 * j)].C;
									D["H06340_T_2_6_" + Convert.ToString(5 + 8 * cnt21)].C = D["H06340_T_2_1_" + Convert.ToString(5 + 8 * j)].C;
									D["H06340_T_2_6_" + Convert.ToString(6 + 8 * cnt21)].C = D["H06340_T_2_1_" + Convert.ToString(6 + 8 * j)].C;
									D["H06340_T_2_6_" + Convert.ToString(7 + 8 * cnt21)].C = D["H06340_T_2_1_" + Convert.ToString(7 + 8 * j)].C;
									D["H06340_T_2_6_" + Convert.ToString(8 + 8 * cnt21)].C = D["H06340_T_2_1_" + Convert.ToString(8 + 8 * j)].C;
									D["H06340_T_2_7_" + Convert.ToString(1 + cnt21)].C = D["H06340_T_2_2_" + Convert.ToString(1 + j)].C;
									D["H06340_T_2_8_" + Convert.ToString(2 + 2 * cnt21)].C = D["H06340_T_2_3_" + Convert.ToString(2 + 2 * j)].C;
									D["H06340_T_2_5_" + Convert.ToString(1 + j)].I = ++cnt21;
									if (6 < cnt21)
									{
										cnt21 = 0;
										continue;
									}
								}
							}
							catch (System.Exception ex)
							{
							}
						}
						else
						{
							D["H06340_T_2_5_"+ Convert.ToString(1 + j)].I = 0;
						}
					}
				}
				catch (System.Exception ex)
				{
				}

				// Same append as on the T_1 side, with H06340_T_3_1_1 as the period amount.
				if (D["H06340_T_3_1_1"].C != 0)
				{
					D["H06340_T_2_6_" + Convert.ToString(2 + 8 * cnt21)].C = D["X_JIGYONENDOFROMyy"].C;
					D["H06340_T_2_6_" + Convert.ToString(3 + 8 * cnt21)].C = D["X_JIGYONENDOFROMmm"].C;
					D["H06340_T_2_6_" + Convert.ToString(4 + 8 * cnt21)].C = D["X_JIGYONENDOFROMdd"].C;
					D["H06340_T_2_6_" + Convert.ToString(6 + 8 * cnt21)].C = D["X_JIGYONENDOTOyy"].C;
					D["H06340_T_2_6_" + Convert.ToString(7 + 8 * cnt21)].C = D["X_JIGYONENDOTOmm"].C;
					D["H06340_T_2_6_" + Convert.ToString(8 + 8 * cnt21)].C = D["X_JIGYONENDOTOdd"].C;
					D["H06340_T_2_7_" + Convert.ToString(1 + cnt21)].C = D["H06340_T_3_1_1"].C;
					D["H06340_T_2_8_" + Convert.ToString(2 + 2 * cnt21)].C = D["K01000_T_3_1_1"].C;
				}
				// The guard here reads 3_1_1, the same value that guards the append above.
				D["H06340_T_2_5_7"].C = (D["H06340_T_3_1_1"].C != 0 ? ++cnt21 : 0);
			}
			catch( Exception exc)
			{
				throw exc;
			}
		}

		#endregion
    }
}
