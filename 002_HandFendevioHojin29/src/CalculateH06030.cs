/*
 * Fills the H06030 form's computed fields in the shared DataManager from figures on other forms
 * (H06020, H06022, H06031, K01000) and from fields set earlier in the same call, so the statement
 * order is the data-flow order. The first part builds a total from a base figure, a difference and
 * two percentage add-ons, then takes a deduction off those layers in a fixed order. The second
 * part spreads three running balances over rows, filling each row before the next, and forms
 * remainders and column totals. Last, it numbers up to five dated slots plus the current period
 * and copies their dates and remainders into separate output groups.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
	/// <summary>
	/// The class keeps no state of its own; every value it reads or writes lives in the DataManager
	/// passed to Calculate.
	/// </summary>
	public class CalculateH06030 : ICalculate
	{
		public string FormName
		{
			get { return "H06030"; }
		}

		/// <summary>法人用計算</summary>
		/// <param name="D">DataManager</param>
		/// <param name="eventArgs_">null</param>
		/// <returns>void</returns>
		public void Calculate(DataManager D, EventArgs eventArgs_)
		{
			// Later steps read fields written by earlier ones, so reordering statements changes
			// results.
			try
			{

				//[ 資本金等の額又は連結個別資本金等の額の計算に関する明細書の作成 ] 
				D["H06030_T_1_1_1"].C = D["H06020_T_1_1_19"].C;                                                         // ３７，３８の１⑨連結資本合計（別表２）⑩

				D["H06030_T_1_1_8"].C = D["H06020_T_5_2_3"].C;                                                          // ２の⑯差額

				// Both rates are written to the form on every run and used as percentages of
				// T_1_1_1 by the next two lines.
				D["H06030_T_1_1_9"].C = 3.2M;
				D["H06030_T_1_1_10"].C = 9.7M;
				// A nonzero H06031 value overrides the formula; a zero there falls back to the
				// formula. Example: T_1_1_1 = 1000 gives 1000 × 3.2 / 100 = 32 before
				// Utility.RoundDown with 0 digits.
				D["H06030_T_1_1_2"].C = D["H06031_T_1_2_2"].C != 0 ? D["H06031_T_1_2_2"].C : Utility.RoundDown(D["H06030_T_1_1_1"].C * D["H06030_T_1_1_9"].C / 100, 0);
				// Same pattern with 9.7: a base of 1000 gives 97.
				D["H06030_T_1_1_3"].C = D["H06031_T_1_2_3"].C != 0 ? D["H06031_T_1_2_3"].C : Utility.RoundDown(D["H06030_T_1_1_1"].C * D["H06030_T_1_1_10"].C / 100, 0);
				// With 1000, 0, 32 and 97 the total is 1129.
				D["H06030_T_1_1_4"].C = D["H06030_T_1_1_1"].C + D["H06030_T_1_1_8"].C + D["H06030_T_1_1_2"].C + D["H06030_T_1_1_3"].C;
				D["H06030_T_1_1_5"].C = D["H06022_T_2_2_14"].C;                                                         // ３４，３５の２⑭２項目及び３項目の計

				D["H06030_T_1_2_1"].C = Utility.NegativeToZero(D["H06030_T_1_1_1"].C - D["H06030_T_1_1_5"].C);
				// The deduction left after T_1_1_1 and T_1_1_8 reaches T_1_1_2: 1000 + 0 + 32 −
				// 1050 = −18, so none of the 32 remains.
				D["H06030_T_1_2_2"].C = Utility.NegativeToZero(Math.Min(D["H06030_T_1_1_1"].C + D["H06030_T_1_1_8"].C + D["H06030_T_1_1_2"].C - D["H06030_T_1_1_5"].C, D["H06030_T_1_1_2"].C));
				// 1129 − 1050 = 79, which is below 97, so 79 of the third layer remains.
				D["H06030_T_1_2_3"].C = Utility.NegativeToZero(Math.Min(D["H06030_T_1_1_4"].C - D["H06030_T_1_1_5"].C, D["H06030_T_1_1_3"].C));
				// The sum of the remaining layers; it seeds the sai balance and is copied to
				// T_2_2_26.
				D["H06030_T_1_2_4"].C = D["H06030_T_1_2_1"].C + D["H06030_T_1_2_2"].C + D["H06030_T_1_2_3"].C;
				// How far the deduction exceeds the whole total: 1050 − 1129 = −79 before
				// Utility.NegativeToZero. This is the starting sak balance.
				D["H06030_T_1_2_5"].C = Utility.NegativeToZero(D["H06030_T_1_1_5"].C - D["H06030_T_1_1_4"].C);



				//[ 法人の住民税（二）（四）（五）の明細書の作成 ] 
				D["H06030_T_2_1_1"].C =
					(D["H06030_T_2_1_2"].C != 0 ? 4 : 0);
				D["H06030_T_2_1_5"].C =
					(D["H06030_T_2_1_6"].C != 0 ? 4 : 0);
				D["H06030_T_2_1_9"].C =
					(D["H06030_T_2_1_10"].C != 0 ? 4 : 0);
				D["H06030_T_2_1_13"].C =
					(D["H06030_T_2_1_14"].C != 0 ? 4 : 0);
				D["H06030_T_2_1_17"].C =
					(D["H06030_T_2_1_18"].C != 0 ? 4 : 0);
				D["H06030_T_2_1_21"].C =
					(D["H06030_T_2_1_22"].C != 0 ? 4 : 0);
				D["H06030_T_2_1_25"].C =
					(D["H06030_T_2_1_26"].C != 0 ? 4 : 0);
				D["H06030_T_2_1_29"].C =
					(D["H06030_T_2_1_30"].C != 0 ? 4 : 0);
				D["H06030_T_2_1_33"].C =
					(D["H06030_T_2_1_34"].C != 0 ? 4 : 0);
				D["H06030_T_2_1_37"].C =
					(D["H06030_T_2_1_38"].C != 0 ? 4 : 0);
				D["H06030_T_2_1_41"].C =
					(D["H06030_T_2_1_42"].C != 0 ? 4 : 0);
				D["H06030_T_2_1_45"].C =
					(D["H06030_T_2_1_46"].C != 0 ? 4 : 0);

				// sak is a running balance. Each row takes the smaller of its T_2_2 amount and
				// what is left, and that share is subtracted before the next row, so earlier rows
				// fill first. Example: sak 100, T_2_2_1 = 60 and T_2_2_2 = 70 give 60, then 40,
				// and 0 for every later row.
				decimal sak = D["H06030_T_1_2_5"].C;

				D["H06030_T_2_3_1"].C = Utility.NegativeToZero(Math.Min(D["H06030_T_2_2_1"].C, sak));
				sak -= D["H06030_T_2_3_1"].C;
				D["H06030_T_2_3_2"].C = Utility.NegativeToZero(Math.Min(D["H06030_T_2_2_2"].C, sak));
				sak -= D["H06030_T_2_3_2"].C;
				D["H06030_T_2_3_3"].C = Utility.NegativeToZero(Math.Min(D["H06030_T_2_2_3"].C, sak));
				sak -= D["H06030_T_2_3_3"].C;
				D["H06030_T_2_3_4"].C = Utility.NegativeToZero(Math.Min(D["H06030_T_2_2_4"].C, sak));
				sak -= D["H06030_T_2_3_4"].C;
				D["H06030_T_2_3_5"].C = Utility.NegativeToZero(Math.Min(D["H06030_T_2_2_5"].C, sak));
				sak -= D["H06030_T_2_3_5"].C;
				D["H06030_T_2_3_6"].C = Utility.NegativeToZero(Math.Min(D["H06030_T_2_2_6"].C, sak));
				sak -= D["H06030_T_2_3_6"].C;
				D["H06030_T_2_3_7"].C = Utility.NegativeToZero(Math.Min(D["H06030_T_2_2_7"].C, sak));
				sak -= D["H06030_T_2_3_7"].C;
				D["H06030_T_2_3_8"].C = Utility.NegativeToZero(Math.Min(D["H06030_T_2_2_8"].C, sak));
				sak -= D["H06030_T_2_3_8"].C;
				D["H06030_T_2_3_9"].C = Utility.NegativeToZero(Math.Min(D["H06030_T_2_2_9"].C, sak));
				sak -= D["H06030_T_2_3_9"].C;
				D["H06030_T_2_3_10"].C = Utility.NegativeToZero(Math.Min(D["H06030_T_2_2_10"].C, sak));
				sak -= D["H06030_T_2_3_10"].C;
				D["H06030_T_2_3_11"].C = Utility.NegativeToZero(Math.Min(D["H06030_T_2_2_11"].C, sak));
				sak -= D["H06030_T_2_3_11"].C;
				D["H06030_T_2_3_12"].C = Utility.NegativeToZero(Math.Min(D["H06030_T_2_2_12"].C, sak));
				sak -= D["H06030_T_2_3_12"].C;
				D["H06030_T_2_3_13"].C = Utility.NegativeToZero(Math.Min(D["H06030_T_2_2_13"].C, sak));
				sak -= D["H06030_T_2_3_13"].C;
				D["H06030_T_2_3_14"].C = Utility.NegativeToZero(Math.Min(D["H06030_T_2_2_14"].C, sak));
				sak -= D["H06030_T_2_3_14"].C;
				D["H06030_T_2_3_15"].C = Utility.NegativeToZero(Math.Min(D["H06030_T_2_2_15"].C, sak));
				sak -= D["H06030_T_2_3_15"].C;
				D["H06030_T_2_3_16"].C = Utility.NegativeToZero(Math.Min(D["H06030_T_2_2_16"].C, sak));
				sak -= D["H06030_T_2_3_16"].C;
				D["H06030_T_2_3_17"].C = Utility.NegativeToZero(Math.Min(D["H06030_T_2_2_17"].C, sak));
				sak -= D["H06030_T_2_3_17"].C;
				// The eighteenth row takes what remains, so sak is not reduced after it.
				D["H06030_T_2_3_18"].C = Utility.NegativeToZero(Math.Min(D["H06030_T_2_2_18"].C, sak));

				// kin is a second balance, spread the same way over the six T_2_5 rows into the
				// odd T_2_6 fields 1, 3, …, 11.
				decimal kin = D["H06022_T_2_2_13"].C;                                           // ３３の２⑬２項目及び３項目

				D["H06030_T_2_6_1"].C = Utility.NegativeToZero(Math.Min(D["H06030_T_2_5_1"].C, kin));
				kin -= D["H06030_T_2_6_1"].C;
				D["H06030_T_2_6_3"].C = Utility.NegativeToZero(Math.Min(D["H06030_T_2_5_2"].C, kin));
				kin -= D["H06030_T_2_6_3"].C;
				D["H06030_T_2_6_5"].C = Utility.NegativeToZero(Math.Min(D["H06030_T_2_5_3"].C, kin));
				kin -= D["H06030_T_2_6_5"].C;
				D["H06030_T_2_6_7"].C = Utility.NegativeToZero(Math.Min(D["H06030_T_2_5_4"].C, kin));
				kin -= D["H06030_T_2_6_7"].C;
				D["H06030_T_2_6_9"].C = Utility.NegativeToZero(Math.Min(D["H06030_T_2_5_5"].C, kin));
				kin -= D["H06030_T_2_6_9"].C;
				D["H06030_T_2_6_11"].C = Utility.NegativeToZero(Math.Min(D["H06030_T_2_5_6"].C, kin));

				// sai then covers what kin left of each T_2_5 row and writes into the even T_2_6
				// fields. It must run after the kin chain, because it reads the odd fields.
				// Example: T_2_5_1 = 50, a kin share of 30 and sai = 100 give T_2_6_2 = 20 and
				// leave 80.
				decimal sai = D["H06030_T_1_2_4"].C;                                            // ３８の１⑭

				D["H06030_T_2_6_2"].C = Utility.NegativeToZero(Math.Min(D["H06030_T_2_5_1"].C - D["H06030_T_2_6_1"].C, sai));
				sai -= D["H06030_T_2_6_2"].C;
				D["H06030_T_2_6_4"].C = Utility.NegativeToZero(Math.Min(D["H06030_T_2_5_2"].C - D["H06030_T_2_6_3"].C, sai));
				sai -= D["H06030_T_2_6_4"].C;
				D["H06030_T_2_6_6"].C = Utility.NegativeToZero(Math.Min(D["H06030_T_2_5_3"].C - D["H06030_T_2_6_5"].C, sai));
				sai -= D["H06030_T_2_6_6"].C;
				D["H06030_T_2_6_8"].C = Utility.NegativeToZero(Math.Min(D["H06030_T_2_5_4"].C - D["H06030_T_2_6_7"].C , sai));
				sai -= D["H06030_T_2_6_8"].C;
				D["H06030_T_2_6_10"].C = Utility.NegativeToZero(Math.Min(D["H06030_T_2_5_5"].C - D["H06030_T_2_6_9"].C, sai));
				sai -= D["H06030_T_2_6_10"].C;
				D["H06030_T_2_6_12"].C = Utility.NegativeToZero(Math.Min(D["H06030_T_2_5_6"].C - D["H06030_T_2_6_11"].C, sai));


				// Rows 4 to 18 keep what sak did not cover, renumbered from 1: T_2_4_1 matches row
				// 4 and T_2_4_15 matches row 18. Rows 1 to 3 get no remainder field.
				D["H06030_T_2_4_1"].C = D["H06030_T_2_2_4"].C - D["H06030_T_2_3_4"].C;
				D["H06030_T_2_4_2"].C = D["H06030_T_2_2_5"].C - D["H06030_T_2_3_5"].C;
				D["H06030_T_2_4_3"].C = D["H06030_T_2_2_6"].C - D["H06030_T_2_3_6"].C;
				D["H06030_T_2_4_4"].C = D["H06030_T_2_2_7"].C - D["H06030_T_2_3_7"].C;
				D["H06030_T_2_4_5"].C = D["H06030_T_2_2_8"].C - D["H06030_T_2_3_8"].C;
				D["H06030_T_2_4_6"].C = D["H06030_T_2_2_9"].C - D["H06030_T_2_3_9"].C;
				D["H06030_T_2_4_7"].C = D["H06030_T_2_2_10"].C - D["H06030_T_2_3_10"].C;
				D["H06030_T_2_4_8"].C = D["H06030_T_2_2_11"].C - D["H06030_T_2_3_11"].C;
				D["H06030_T_2_4_9"].C = D["H06030_T_2_2_12"].C - D["H06030_T_2_3_12"].C;
				D["H06030_T_2_4_10"].C = D["H06030_T_2_2_13"].C - D["H06030_T_2_3_13"].C;
				D["H06030_T_2_4_11"].C = D["H06030_T_2_2_14"].C - D["H06030_T_2_3_14"].C;
				D["H06030_T_2_4_12"].C = D["H06030_T_2_2_15"].C - D["H06030_T_2_3_15"].C;
				D["H06030_T_2_4_13"].C = D["H06030_T_2_2_16"].C - D["H06030_T_2_3_16"].C;
				D["H06030_T_2_4_14"].C = D["H06030_T_2_2_17"].C - D["H06030_T_2_3_17"].C;
				D["H06030_T_2_4_15"].C = D["H06030_T_2_2_18"].C - D["H06030_T_2_3_18"].C;

				// Likewise, T_2_7_1 to T_2_7_5 hold what neither kin nor sai covered in T_2_5 rows
				// 2 to 6. Row 1 gets none.
				D["H06030_T_2_7_1"].C = D["H06030_T_2_5_2"].C - D["H06030_T_2_6_3"].C - D["H06030_T_2_6_4"].C;
				D["H06030_T_2_7_2"].C = D["H06030_T_2_5_3"].C - D["H06030_T_2_6_5"].C - D["H06030_T_2_6_6"].C;
				D["H06030_T_2_7_3"].C = D["H06030_T_2_5_4"].C - D["H06030_T_2_6_7"].C - D["H06030_T_2_6_8"].C;
				D["H06030_T_2_7_4"].C = D["H06030_T_2_5_5"].C - D["H06030_T_2_6_9"].C - D["H06030_T_2_6_10"].C;
				D["H06030_T_2_7_5"].C = D["H06030_T_2_5_6"].C - D["H06030_T_2_6_11"].C - D["H06030_T_2_6_12"].C;

				// The 18 rows form six groups of three. These lines add the first, second and
				// third member of each group across all groups, and T_2_2_22 adds the three column
				// sums.
				D["H06030_T_2_2_19"].C = D["H06030_T_2_2_1"].C + D["H06030_T_2_2_4"].C + D["H06030_T_2_2_7"].C
										+ D["H06030_T_2_2_10"].C + D["H06030_T_2_2_13"].C + D["H06030_T_2_2_16"].C;
				D["H06030_T_2_2_20"].C = D["H06030_T_2_2_2"].C + D["H06030_T_2_2_5"].C + D["H06030_T_2_2_8"].C
										+ D["H06030_T_2_2_11"].C + D["H06030_T_2_2_14"].C + D["H06030_T_2_2_17"].C;
				D["H06030_T_2_2_21"].C = D["H06030_T_2_2_3"].C + D["H06030_T_2_2_6"].C + D["H06030_T_2_2_9"].C
										+ D["H06030_T_2_2_12"].C + D["H06030_T_2_2_15"].C + D["H06030_T_2_2_18"].C;
				D["H06030_T_2_2_22"].C = D["H06030_T_2_2_19"].C + D["H06030_T_2_2_20"].C + D["H06030_T_2_2_21"].C;

				// The same column sums, taken over the shares drawn from sak.
				D["H06030_T_2_3_19"].C = D["H06030_T_2_3_1"].C + D["H06030_T_2_3_4"].C + D["H06030_T_2_3_7"].C
										+ D["H06030_T_2_3_10"].C + D["H06030_T_2_3_13"].C + D["H06030_T_2_3_16"].C;
				D["H06030_T_2_3_20"].C = D["H06030_T_2_3_2"].C + D["H06030_T_2_3_5"].C + D["H06030_T_2_3_8"].C
										+ D["H06030_T_2_3_11"].C + D["H06030_T_2_3_14"].C + D["H06030_T_2_3_17"].C;
				D["H06030_T_2_3_21"].C = D["H06030_T_2_3_3"].C + D["H06030_T_2_3_6"].C + D["H06030_T_2_3_9"].C
										+ D["H06030_T_2_3_12"].C + D["H06030_T_2_3_15"].C + D["H06030_T_2_3_18"].C;
				D["H06030_T_2_3_22"].C = D["H06030_T_2_3_19"].C + D["H06030_T_2_3_20"].C + D["H06030_T_2_3_21"].C;

				// The 15 remainders form five triples, summed by position, and T_2_4_19 is their
				// grand total.
				D["H06030_T_2_4_16"].C = D["H06030_T_2_4_1"].C + D["H06030_T_2_4_4"].C + D["H06030_T_2_4_7"].C
										+ D["H06030_T_2_4_10"].C + D["H06030_T_2_4_13"].C;
				D["H06030_T_2_4_17"].C = D["H06030_T_2_4_2"].C + D["H06030_T_2_4_5"].C + D["H06030_T_2_4_8"].C
										+ D["H06030_T_2_4_11"].C + D["H06030_T_2_4_14"].C;
				D["H06030_T_2_4_18"].C = D["H06030_T_2_4_3"].C + D["H06030_T_2_4_6"].C + D["H06030_T_2_4_9"].C
										+ D["H06030_T_2_4_12"].C + D["H06030_T_2_4_15"].C;
				D["H06030_T_2_4_19"].C = D["H06030_T_2_4_16"].C + D["H06030_T_2_4_17"].C + D["H06030_T_2_4_18"].C;

				// These totals cover the T_2_5 rows, the kin shares (odd fields), the sai shares
				// (even fields) and the uncovered T_2_7 rows.
				D["H06030_T_2_5_7"].C = D["H06030_T_2_5_1"].C + D["H06030_T_2_5_2"].C + D["H06030_T_2_5_3"].C
										+ D["H06030_T_2_5_4"].C + D["H06030_T_2_5_5"].C + D["H06030_T_2_5_6"].C;
				D["H06030_T_2_6_13"].C = D["H06030_T_2_6_1"].C + D["H06030_T_2_6_3"].C + D["H06030_T_2_6_5"].C
										+ D["H06030_T_2_6_7"].C + D["H06030_T_2_6_9"].C + D["H06030_T_2_6_11"].C;
				D["H06030_T_2_6_14"].C = D["H06030_T_2_6_2"].C + D["H06030_T_2_6_4"].C + D["H06030_T_2_6_6"].C
										+ D["H06030_T_2_6_8"].C + D["H06030_T_2_6_10"].C + D["H06030_T_2_6_12"].C;
				D["H06030_T_2_7_6"].C = D["H06030_T_2_7_1"].C + D["H06030_T_2_7_2"].C + D["H06030_T_2_7_3"].C
										+ D["H06030_T_2_7_4"].C + D["H06030_T_2_7_5"].C;
				D["H06030_T_2_5_8"].C = D["H06030_T_1_2_5"].C;

				// The part of the original kin balance that the six rows did not use.
				D["H06030_T_2_6_15"].C = D["H06022_T_2_2_13"].C - D["H06030_T_2_6_13"].C;
				D["H06030_T_2_6_16"].C = D["H06030_T_2_3_22"].C;

				// The starting sak balance minus everything taken from it. In the 100/60/70
				// example this is 100 − 100 = 0.
				D["H06030_T_2_7_7"].C = D["H06030_T_2_5_8"].C - D["H06030_T_2_6_16"].C;

				// Copies the four layer remainders from the first part into row set 23 to 26,
				// which lines up with columns 1 to 3 and their total.
				D["H06030_T_2_2_23"].C = D["H06030_T_1_2_1"].C;
				D["H06030_T_2_2_24"].C = D["H06030_T_1_2_2"].C;
				D["H06030_T_2_2_25"].C = D["H06030_T_1_2_3"].C;
				D["H06030_T_2_2_26"].C = D["H06030_T_1_2_4"].C;

				// The sai shares total T_2_6_14 is spread over rows 23, 24 and 25 in the same
				// first-come order, with no Utility.NegativeToZero here. Row 26 takes the whole
				// total. Example: rows 0, 0 and 79 with a total of 20 give 0, 0 and 20.
				D["H06030_T_2_3_23"].C = Math.Min(D["H06030_T_2_2_23"].C, D["H06030_T_2_6_14"].C);
				D["H06030_T_2_3_24"].C = Math.Min(D["H06030_T_2_2_24"].C, D["H06030_T_2_6_14"].C - D["H06030_T_2_3_23"].C);
				D["H06030_T_2_3_25"].C = Math.Min(D["H06030_T_2_2_25"].C, D["H06030_T_2_6_14"].C - D["H06030_T_2_3_23"].C - D["H06030_T_2_3_24"].C);
				D["H06030_T_2_3_26"].C = D["H06030_T_2_6_14"].C;

				// The remainders of that row set, for example 79 − 20 = 59 in column 3.
				D["H06030_T_2_4_20"].C = D["H06030_T_2_2_23"].C - D["H06030_T_2_3_23"].C;
				D["H06030_T_2_4_21"].C = D["H06030_T_2_2_24"].C - D["H06030_T_2_3_24"].C;
				D["H06030_T_2_4_22"].C = D["H06030_T_2_2_25"].C - D["H06030_T_2_3_25"].C;
				D["H06030_T_2_4_23"].C = D["H06030_T_2_2_26"].C - D["H06030_T_2_3_26"].C;

				//[B多角申告取扱い]
				int tabaiIndex = 2;
				// Each of five slots pairs the remainder triple T_2_4_(1+3n) to (3+3n) and
				// T_2_7_(1+n) with the date fields T_2_1_(10+8n) to (12+8n). A slot with nothing
				// left gets code 0.
				for (int num = 0; num < 5; num++)  //余白を選択
				{
					if (D["H06030_T_2_4_" + Convert.ToString(1 + num * 3)].C != 0 
							|| D["H06030_T_2_4_" + Convert.ToString(2 + num * 3)].C != 0
							|| D["H06030_T_2_4_" + Convert.ToString(3 + num * 3)].C != 0
							|| D["H06030_T_2_7_" + Convert.ToString(1 + num)].C != 0)
					{
						// The slot's fields are compared with K01000's as year, month and day: the
						// year difference is above 2, or exactly 2 with a later month-day. For
						// days up to 31, month × 31 + day keeps month-days in order, so 4/1 gives
						// 125 and beats 3/31 at 124.
						if (D["K01000_T_2_1_1"].C - D["H06030_T_2_1_" + Convert.ToString(10 + 8 * num)].C > 2
							|| (D["K01000_T_2_1_1"].C - D["H06030_T_2_1_" + Convert.ToString(10 + 8 * num)].C == 2
							&& D["K01000_T_2_1_2"].C * 31 + D["K01000_T_2_1_3"].C > D["H06030_T_2_1_" + Convert.ToString(11 + 8 * num)].C * 31 + D["H06030_T_2_1_" + Convert.ToString(12 + 8 * num)].C))
						{
							// Code 1 marks slots whose remainders are merged into one shared
							// output group below.
							D["H06030_T_2_8_" + Convert.ToString(1 + num)].C = 1;
						}
						else
						{
							// Other slots get consecutive codes from 2 in slot order, and each
							// code names its own output group. After code 6 is handed out, the
							// counter returns to 0.
							D["H06030_T_2_8_" + Convert.ToString(1 + num)].C = tabaiIndex;
							tabaiIndex += 1;
							if (tabaiIndex > 6)
							{
								tabaiIndex = 0;
							}
						}
					}
					else
					{
						D["H06030_T_2_8_" + Convert.ToString(1 + num)].C = 0;
					}
				}

				// The current row set (20 to 22 and T_2_7_7) takes the next code from the same
				// counter, or 0 when nothing is left. It is therefore 2 to 6, or 0, including when
				// the counter has returned to 0.
				D["H06030_T_2_8_6"].C = D["H06030_T_2_4_20"].C != 0 
										|| D["H06030_T_2_4_21"].C != 0 
										|| D["H06030_T_2_4_22"].C != 0 
										|| D["H06030_T_2_7_7"].C != 0
					? tabaiIndex : 0;

				// These hold running sums of the three remainder columns and the T_2_7 value over
				// every code-1 slot.
				decimal aKey2T, aKey2F, aKey2K, aKey2O;

				aKey2T = 0;
				aKey2F = 0;
				aKey2K = 0;
				aKey2O = 0;

				// tabaiIndex is reused here only to mark that the first code-1 slot's dates have
				// been copied.
				int iIndex = 0;
				tabaiIndex = 0;
				// Clears all six output groups before refilling them, so groups not written in
				// this call do not keep values from an earlier call. T_2_9_(1+8n) and T_2_9_(5+8n)
				// are not touched.
				for (int num = 0; num < 6; num++)
				{
					D["H06030_T_2_9_" + Convert.ToString(2 + 8 * num)].C = 0;
					D["H06030_T_2_9_" + Convert.ToString(3 + 8 * num)].C = 0;
					D["H06030_T_2_9_" + Convert.ToString(4 + 8 * num)].C = 0;
					D["H06030_T_2_9_" + Convert.ToString(6 + 8 * num)].C = 0;
					D["H06030_T_2_9_" + Convert.ToString(7 + 8 * num)].C = 0;
					D["H06030_T_2_9_" + Convert.ToString(8 + 8 * num)].C = 0;
					D["H06030_T_2_10_" + Convert.ToString(1 + 3 * num)].C = 0;
					D["H06030_T_2_10_" + Convert.ToString(2 + 3 * num)].C = 0;
					D["H06030_T_2_10_" + Convert.ToString(3 + 3 * num)].C = 0;
					D["H06030_T_2_11_" + Convert.ToString(1 + num)].C = 0;
				}

				for (int num = 0; num < 5; num++) //余白を選択
				{
					// Code-0 slots are skipped and leave their group cleared.
					if (D["H06030_T_2_8_" + Convert.ToString(1 + num)].C != 0)
					{
						if (D["H06030_T_2_8_" + Convert.ToString(1 + num)].C == 1)
						{
							// Only the first code-1 slot's dates go to group 0 (T_2_9_2 to 4 and 6
							// to 8). Later code-1 slots only add their amounts.
							if (tabaiIndex == 0)
							{
								D["H06030_T_2_9_2"].C = D["H06030_T_2_1_" + Convert.ToString(10 + 8 * num)].C;
								D["H06030_T_2_9_3"].C = D["H06030_T_2_1_" + Convert.ToString(11 + 8 * num)].C;
								D["H06030_T_2_9_4"].C = D["H06030_T_2_1_" + Convert.ToString(12 + 8 * num)].C;
								D["H06030_T_2_9_6"].C = D["H06030_T_2_1_" + Convert.ToString(14 + 8 * num)].C;
								D["H06030_T_2_9_7"].C = D["H06030_T_2_1_" + Convert.ToString(15 + 8 * num)].C;
								D["H06030_T_2_9_8"].C = D["H06030_T_2_1_" + Convert.ToString(16 + 8 * num)].C;
								aKey2T = aKey2T + D["H06030_T_2_4_" + Convert.ToString(1 + 3 * num)].C;
								aKey2F = aKey2F + D["H06030_T_2_4_" + Convert.ToString(2 + 3 * num)].C;
								aKey2K = aKey2K + D["H06030_T_2_4_" + Convert.ToString(3 + 3 * num)].C;
								aKey2O = aKey2O + D["H06030_T_2_7_" + Convert.ToString(1 + num)].C;
								tabaiIndex += 1;

							}
							else
							{
								aKey2T = aKey2T + D["H06030_T_2_4_" + Convert.ToString(1 + 3 * num)].C;
								aKey2F = aKey2F + D["H06030_T_2_4_" + Convert.ToString(2 + 3 * num)].C;
								aKey2K = aKey2K + D["H06030_T_2_4_" + Convert.ToString(3 + 3 * num)].C;
								aKey2O = aKey2O + D["H06030_T_2_7_" + Convert.ToString(1 + num)].C;
							}
						}
						else
						{
							// Code k of 2 or more maps to group k − 1. Code 2 writes T_2_9_10 to
							// 16, T_2_10_4 to 6 and T_2_11_2, and code 6 writes T_2_9_42 to 48,
							// T_2_10_16 to 18 and T_2_11_6.
							iIndex = (int)D["H06030_T_2_8_" + Convert.ToString(1 + num)].C - 2;
							D["H06030_T_2_9_" + Convert.ToString(10 + 8 * iIndex)].C = D["H06030_T_2_1_" + Convert.ToString(10 + 8 * num)].C;
							D["H06030_T_2_9_" + Convert.ToString(11 + 8 * iIndex)].C = D["H06030_T_2_1_" + Convert.ToString(11 + 8 * num)].C;
							D["H06030_T_2_9_" + Convert.ToString(12 + 8 * iIndex)].C = D["H06030_T_2_1_" + Convert.ToString(12 + 8 * num)].C;
							D["H06030_T_2_9_" + Convert.ToString(14 + 8 * iIndex)].C = D["H06030_T_2_1_" + Convert.ToString(14 + 8 * num)].C;
							D["H06030_T_2_9_" + Convert.ToString(15 + 8 * iIndex)].C = D["H06030_T_2_1_" + Convert.ToString(15 + 8 * num)].C;
							D["H06030_T_2_9_" + Convert.ToString(16 + 8 * iIndex)].C = D["H06030_T_2_1_" + Convert.ToString(16 + 8 * num)].C;
							D["H06030_T_2_10_" + Convert.ToString(4 + 3 * iIndex)].C = D["H06030_T_2_4_" + Convert.ToString(1 + 3 * num)].C;
							D["H06030_T_2_10_" + Convert.ToString(5 + 3 * iIndex)].C = D["H06030_T_2_4_" + Convert.ToString(2 + 3 * num)].C;
							D["H06030_T_2_10_" + Convert.ToString(6 + 3 * iIndex)].C = D["H06030_T_2_4_" + Convert.ToString(3 + 3 * num)].C;
							D["H06030_T_2_11_" + Convert.ToString(2 + iIndex)].C = D["H06030_T_2_7_" + Convert.ToString(1 + num)].C;
						}
					}
				}

				// Group 0's amount fields get the merged code-1 sums, which are zero when no slot
				// had code 1.
				D["H06030_T_2_10_1"].C = aKey2T;
				D["H06030_T_2_10_2"].C = aKey2F;
				D["H06030_T_2_10_3"].C = aKey2K;
				D["H06030_T_2_11_1"].C = aKey2O;

				// The current period goes into the group for its code, with its dates taken from
				// the X_JIGYONENDO begin and end fields. This must follow the clearing loop, or
				// its values would be wiped.
				if (D["H06030_T_2_8_6"].C != 0)
				{
					iIndex = (int)D["H06030_T_2_8_6"].C - 2;
					D["H06030_T_2_9_" + Convert.ToString(10 + 8 * iIndex)].C = D["X_JIGYONENDOFROMyy"].C;
					D["H06030_T_2_9_" + Convert.ToString(11 + 8 * iIndex)].C = D["X_JIGYONENDOFROMmm"].C;
					D["H06030_T_2_9_" + Convert.ToString(12 + 8 * iIndex)].C = D["X_JIGYONENDOFROMdd"].C;
					D["H06030_T_2_9_" + Convert.ToString(14 + 8 * iIndex)].C = D["X_JIGYONENDOTOyy"].C;
					D["H06030_T_2_9_" + Convert.ToString(15 + 8 * iIndex)].C = D["X_JIGYONENDOTOmm"].C;
					D["H06030_T_2_9_" + Convert.ToString(16 + 8 * iIndex)].C = D["X_JIGYONENDOTOdd"].C;
					D["H06030_T_2_10_" + Convert.ToString(4 + 3 * iIndex)].C = D["H06030_T_2_4_20"].C;
					D["H06030_T_2_10_" + Convert.ToString(5 + 3 * iIndex)].C = D["H06030_T_2_4_21"].C;
					D["H06030_T_2_10_" + Convert.ToString(6 + 3 * iIndex)].C = D["H06030_T_2_4_22"].C;
					D["H06030_T_2_11_" + Convert.ToString(2 + iIndex)].C = D["H06030_T_2_7_7"].C;
				}
			}
			catch (Exception ex)
			{
				// Passes the exception to the caller, and fields already set in this call keep
				// their new values.
				throw (ex);
			}
		}
	}
}
