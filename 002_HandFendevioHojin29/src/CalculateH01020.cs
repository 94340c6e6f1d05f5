/*
 * Recomputes the H01020 entries held in a DataManager from values on that form and on other forms.
 * Calculate runs top to bottom in one pass: it first sets field attributes from menu visibility,
 * form selection and X_SHINKOKUKBNkubunCD. It then splits the amount in H01020_T_1_1_1 into bands,
 * applies a percentage to each band, and chains the results through deductions and totals. Last
 * come the 7, 8 and 9 sections and the account-code lookups. Each step reads entries written by
 * earlier steps, so reordering statements changes the results.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Resources;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;

using Hand.Fendevio;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// Implements ICalculate so the form identified by FormName is recalculated through Calculate,
    /// which keeps no state between calls.
    /// </summary>
    public class CalculateH01020 : ICalculate
    {
        /// <summary>
        /// Every entry that Calculate writes uses this name as its key prefix. Other prefixes, such
        /// as K01000 or H06020, are only read.
        /// </summary>
        public String FormName { get { return "H01020"; } }

        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
            // A visible MainMenu row for H06020 under HOJIN lets 3_1_3 and 7_1_3 be filled from
            // form H06020 below. An AUTO attribute is only raised to AUTOCALC, so any other
            // attribute already set is kept. Without the row, or when it is hidden, both are reset
            // to AUTO.
            DataRow[] dr = D.T.Tables["MainMenu"].Select("ID = 'H06020' AND KUBUN = 'HOJIN'");
            if (dr.Length > 0 && (Boolean)dr[0]["VISIBLE"]) {
                if (D["H01020_T_3_1_3"].A == FieldAttribute.AUTO) {
                    D["H01020_T_3_1_3"].A = FieldAttribute.AUTOCALC;
                }
                if (D["H01020_T_7_1_3"].A == FieldAttribute.AUTO) {
                    D["H01020_T_7_1_3"].A = FieldAttribute.AUTOCALC;
                }
            } else {
                D["H01020_T_3_1_3"].A = FieldAttribute.AUTO;
                D["H01020_T_7_1_3"].A = FieldAttribute.AUTO;
            }

            // 1_2_2 falls back to AUTO when the HKANPU form is not selected or the code is 3.
            // Otherwise AUTO is raised to AUTOCALC as above.
            if (!MenuUtility.IsFormSelected(D, "HKANPU", "HOJIN") || (Int32)D["X_SHINKOKUKBNkubunCD"].I == 3) { D["H01020_T_1_2_2"].A = FieldAttribute.AUTO; }
            else if (D["H01020_T_1_2_2"].A == FieldAttribute.AUTO) { D["H01020_T_1_2_2"].A = FieldAttribute.AUTOCALC; }

            if ((Int32)D["X_SHINKOKUKBNkubunCD"].I == 3) { D["H01020_T_7_2_1"].A = FieldAttribute.AUTO; }
            else if (D["H01020_T_7_2_1"].A == FieldAttribute.AUTO) { D["H01020_T_7_2_1"].A = FieldAttribute.AUTOCALC; }

            // A zero in 3_2_6 opens entries 7, 14, 8, 16, 9 and 10 and protects 11 to 13. Any
            // nonzero value does the reverse. The loop further down depends on these PROTECT
            // marks.
            if (D["H01020_T_3_2_6"].C == 0) {
                D["H01020_T_3_2_7"].A = FieldAttribute.AUTO;
                D["H01020_T_3_2_14"].A = FieldAttribute.AUTO;
                D["H01020_T_3_2_8"].A = FieldAttribute.AUTO;
                D["H01020_T_3_2_16"].A = FieldAttribute.AUTO;
                D["H01020_T_3_2_9"].A = FieldAttribute.AUTO;
                D["H01020_T_3_2_10"].A = FieldAttribute.AUTO;
                D["H01020_T_3_2_11"].A = FieldAttribute.PROTECT;
                D["H01020_T_3_2_12"].A = FieldAttribute.PROTECT;
                D["H01020_T_3_2_13"].A = FieldAttribute.PROTECT;
            } else {
                D["H01020_T_3_2_7"].A = FieldAttribute.PROTECT;
                D["H01020_T_3_2_14"].A = FieldAttribute.PROTECT;
                D["H01020_T_3_2_8"].A = FieldAttribute.PROTECT;
                D["H01020_T_3_2_16"].A = FieldAttribute.PROTECT;
                D["H01020_T_3_2_9"].A = FieldAttribute.PROTECT;
                D["H01020_T_3_2_10"].A = FieldAttribute.PROTECT;
                D["H01020_T_3_2_11"].A = FieldAttribute.AUTO;
                D["H01020_T_3_2_12"].A = FieldAttribute.AUTO;
                D["H01020_T_3_2_13"].A = FieldAttribute.AUTO;
            }

            D["H01020_T_1_1_1"].C = D["H04000_T_13_1_1"].C;
            // This condition also chooses the band branch below. When it holds, K01000_T_3_1_1
            // goes to 6_1_1 to 6_1_3 and 6_1_4 is zeroed; otherwise only 6_1_4 receives it.
            if (D["K01000_T_1_1_19"].C == 2 && D["K01000_T_1_1_22"].C == 1) {
                D["H01020_T_6_1_1"].C = D["K01000_T_3_1_1"].C;
                D["H01020_T_6_1_2"].C = D["K01000_T_3_1_1"].C;
                D["H01020_T_6_1_3"].C = D["K01000_T_3_1_1"].C;
                D["H01020_T_6_1_4"].C = 0;
            } else {
                D["H01020_T_6_1_1"].C = 0;
                D["H01020_T_6_1_2"].C = 0;
                D["H01020_T_6_1_3"].C = 0;
                D["H01020_T_6_1_4"].C = D["K01000_T_3_1_1"].C;
            }

            // Picks the first and fourth percentages from year and month. Year 31 with month 3
            // gives "15.0"; year 31 with month 4, or any year above 31, gives "19.0".
            if ((Int32)D["X_JIGYONENDOFROMyy"].I > 31 ||
                (Int32)D["X_JIGYONENDOFROMyy"].I == 31 && (Int32)D["X_JIGYONENDOFROMmm"].I >= 4) {
                D["H01020_T_6_3_1"].S = "19.0";
                D["H01020_T_6_3_4"].S = "19.0";
            } else {
                D["H01020_T_6_3_1"].S = "15.0";
                D["H01020_T_6_3_4"].S = "15.0";
            }
            D["H01020_T_6_3_2"].S = "19.0";
            D["H01020_T_6_3_3"].S = "22.0";
            D["H01020_T_6_3_5"].S = "19.0";

            decimal wrk1;
            decimal wrk2;

            // The same condition as above decides which band set is filled. Bands 1 to 3 are used
            // when it holds; bands 5 and 6 are used otherwise. The set not used is zeroed, so the
            // sums below stay correct either way.
            if (D["K01000_T_1_1_19"].C == 2 && D["K01000_T_1_1_22"].C == 1) {
                // The first band is capped at 8000000 times K01000_T_3_1_1 divided by 12. With 12
                // that is 8000000 before rounding; with 7 it is about 4666666.67.
                wrk1 = Utility.RoundDown(8000000 * D["K01000_T_3_1_1"].C / 12, 0);
                wrk2 = Math.Min(D["H01020_T_1_1_1"].C, wrk1);
                // When the amount exceeds the cap, the last three digits decide the rounding
                // direction. With an amount of 5000500 and a cap of about 4666666, 500 is less
                // than 666, so the cap is rounded with RoundUp instead of RoundDown.
                if (D["H01020_T_1_1_1"].C > wrk2) { if (D["H01020_T_1_1_1"].C % 1000 < wrk2 % 1000) { wrk2 = Utility.RoundUp(wrk2, 3); } else { wrk2 = Utility.RoundDown(wrk2, 3); } }
                else { wrk2 = Utility.RoundDown(wrk2, 3); }
                D["H01020_T_6_2_1"].C = Utility.NegativeToZero(wrk2);
                // A second cap of 1000000000 times K01000_T_3_1_1 over 12 separates band 2 from
                // band 3. Band 2 takes the amount above band 1 up to this cap, and is 0 when the
                // amount is not positive. Band 3 takes whatever exceeds the cap.
                wrk2 = Utility.RoundDown(1000000000 * D["K01000_T_3_1_1"].C / 12, 3);
                if (wrk2 >= D["H01020_T_1_1_1"].C && D["H01020_T_1_1_1"].C > 0) {
                    D["H01020_T_6_2_2"].C = Utility.RoundDown(D["H01020_T_1_1_1"].C - D["H01020_T_6_2_1"].C, 3);
                } else if (wrk2 < D["H01020_T_1_1_1"].C) {
                    // Example with 12 and an amount of 1500000000: band 2 is 1000000000 minus
                    // 8000000, which is 992000000. Band 3 is 500000000, and the three bands sum
                    // back to the amount.
                    D["H01020_T_6_2_2"].C = wrk2 - D["H01020_T_6_2_1"].C;
                } else {
                    D["H01020_T_6_2_2"].C = 0;
                }
                if (wrk2 <= D["H01020_T_1_1_1"].C) {
                    D["H01020_T_6_2_3"].C = Utility.RoundDown(D["H01020_T_1_1_1"].C - wrk2, 3);
                } else {
                    D["H01020_T_6_2_3"].C = 0;
                }
                D["H01020_T_6_2_5"].C = 0;
                D["H01020_T_6_2_6"].C = 0;
            } else {
                D["H01020_T_6_2_1"].C = 0;
                D["H01020_T_6_2_2"].C = 0;
                D["H01020_T_6_2_3"].C = 0;
                // Mirrors the first branch with wrk1 and wrk2 swapped: wrk2 is the cap and wrk1 is
                // the capped band 5. Band 6 is the rest, clamped at zero.
                wrk2 = Utility.RoundDown(8000000 * D["K01000_T_3_1_1"].C / 12, 0);
                wrk1 = Math.Min(D["H01020_T_1_1_1"].C, wrk2);
                if (D["H01020_T_1_1_1"].C > wrk2) { if (D["H01020_T_1_1_1"].C % 1000 < wrk2 % 1000) { wrk1 = Utility.RoundUp(wrk1, 3); } else { wrk1 = Utility.RoundDown(wrk1, 3); } }
                else { wrk1 = Utility.RoundDown(wrk1, 3); }
                D["H01020_T_6_2_5"].C = Utility.NegativeToZero(wrk1);
                D["H01020_T_6_2_6"].C = Utility.NegativeToZero(Utility.RoundDown(D["H01020_T_1_1_1"].C - D["H01020_T_6_2_5"].C, 3));
            }
            D["H01020_T_6_2_4"].C = D["H01020_T_6_2_1"].C + D["H01020_T_6_2_2"].C + D["H01020_T_6_2_3"].C;
            D["H01020_T_6_2_7"].C = D["H01020_T_6_2_5"].C + D["H01020_T_6_2_6"].C;

            // Each band is multiplied by its 6_3 entry, divided by 100 and rounded with digit
            // argument 0. For example, 8000000 at 15 gives 1200000.
            D["H01020_T_6_4_1"].C = Utility.RoundDown(D["H01020_T_6_2_1"].C * D["H01020_T_6_3_1"].C / 100, 0);
            D["H01020_T_6_4_2"].C = Utility.RoundDown(D["H01020_T_6_2_2"].C * D["H01020_T_6_3_2"].C / 100, 0);
            D["H01020_T_6_4_3"].C = Utility.RoundDown(D["H01020_T_6_2_3"].C * D["H01020_T_6_3_3"].C / 100, 0);
            D["H01020_T_6_4_4"].C = D["H01020_T_6_4_1"].C + D["H01020_T_6_4_2"].C + D["H01020_T_6_4_3"].C;

            D["H01020_T_6_4_5"].C = Utility.RoundDown(D["H01020_T_6_2_5"].C * D["H01020_T_6_3_4"].C / 100, 0);
            D["H01020_T_6_4_6"].C = Utility.RoundDown(D["H01020_T_6_2_6"].C * D["H01020_T_6_3_5"].C / 100, 0);
            D["H01020_T_6_4_7"].C = D["H01020_T_6_4_5"].C + D["H01020_T_6_4_6"].C;

            D["H01020_T_1_1_7"].C = D["H01020_T_6_4_4"].C + D["H01020_T_6_4_7"].C;

            D["H01020_T_1_1_8"].C = 0;
            // Each of these four amounts is added only when its marker entry holds exactly the
            // listed string. The seven amounts on the following line are always added.
            if (D["H06310_T_5_1_1"].S == "選択") { D["H01020_T_1_1_8"].C += D["H06310_T_1_1_17"].C; }
            if (D["H06320_T_4_1_1"].S == "選択") { D["H01020_T_1_1_8"].C += D["H06320_T_1_1_9"].C; }
            if (D["H06260_T_3_1_1"].S == "選択") { D["H01020_T_1_1_8"].C += D["H06260_T_7_1_1"].C; }
            if (D["H06200_T_5_1_1"].S == "選択") { D["H01020_T_1_1_8"].C += D["H06200_T_1_4_6"].C; }
            D["H01020_T_1_1_8"].C += D["H06510_T_1_2_5"].C + D["H06330_T_2_2_9"].C + D["H06090_T_1_1_15"].C + D["H06170_T_1_2_10"].C + D["H06490_T_1_1_13"].C + D["H06520_T_1_1_14"].C + D["H06500_T_1_1_12"].C;

            // Results below zero become 0.
            D["H01020_T_1_1_9"].C = Utility.NegativeToZero(D["H01020_T_1_1_7"].C - D["H01020_T_1_1_8"].C);
            // The SS of each of these entries gets the string of its own C after RoundDown with
            // the given digit argument. 1_1_12 then sums the C of 2_1_1, 2_1_2 and 2_2_1.
            D["H01020_T_1_1_11"].SS = Convert.ToString(Utility.RoundDown(D["H01020_T_1_1_11"].C, 3));
            D["H01020_T_2_1_1"].SS = Convert.ToString(Utility.RoundDown(D["H01020_T_2_1_1"].C, 1));
            D["H01020_T_2_1_2"].SS = Convert.ToString(Utility.RoundDown(D["H01020_T_2_1_2"].C, 1));
            D["H01020_T_2_2_1"].SS = Convert.ToString(Utility.RoundDown(D["H01020_T_2_2_1"].C, 2));
            D["H01020_T_1_1_12"].C = D["H01020_T_2_1_1"].C + D["H01020_T_2_1_2"].C + D["H01020_T_2_2_1"].C;
            D["H01020_T_1_1_13"].SS = Convert.ToString(Utility.RoundDown(D["H01020_T_1_1_13"].C, 2));
            D["H01020_T_1_1_14"].C = D["H01020_T_1_1_9"].C + D["H01020_T_1_1_10"].C + D["H01020_T_1_1_12"].C;

            D["H01020_T_3_1_1"].C = Utility.NegativeToZero(D["H06010_T_1_3_13"].C - D["H06010_T_1_3_15"].C);
            D["H01020_T_3_1_3"].C = D["H06020_T_1_1_23"].C;
            D["H01020_T_3_1_4"].C = D["H01020_T_3_1_1"].C + D["H01020_T_3_1_3"].C;
            // The deduction is limited by 3_1_4 and cannot go below zero. If 13 + 14 − 15 is 500
            // and 3_1_4 is 300, 1_1_16 becomes 300, 1_1_17 becomes 200 and 3_1_6 becomes 0.
            D["H01020_T_1_1_16"].C = Utility.NegativeToZero(Math.Min(D["H01020_T_1_1_13"].C + D["H01020_T_1_1_14"].C - D["H01020_T_1_1_15"].C, D["H01020_T_3_1_4"].C));
            D["H01020_T_1_1_17"].C = D["H01020_T_1_1_13"].C + D["H01020_T_1_1_14"].C - D["H01020_T_1_1_15"].C - D["H01020_T_1_1_16"].C;
            D["H01020_T_1_1_17"].C = Utility.RoundDown(Utility.NegativeToZero(D["H01020_T_1_1_17"].C), 2);
            D["H01020_T_3_1_5"].C = D["H01020_T_1_1_16"].C;
            D["H01020_T_3_1_6"].C = D["H01020_T_3_1_4"].C - D["H01020_T_3_1_5"].C;
            D["H01020_T_1_2_1"].C = D["H01020_T_3_1_6"].C;
            D["H01020_T_1_2_2"].C = D["HKANPU_T_2_1_15"].C;
            D["H01020_T_1_2_3"].C = 0;
            D["H01020_T_1_2_4"].C = D["H01020_T_1_2_2"].C;
            D["H01020_T_1_2_5"].C = D["H01020_T_1_2_1"].C + D["H01020_T_1_2_3"].C;
            D["H01020_T_1_2_6"].C = 0;
            D["H01020_T_1_2_7"].C = 0;
            D["H01020_T_1_2_8"].C = 0;
            D["H01020_T_1_2_9"].C = 0;
            D["H01020_T_1_2_10"].C = 0;
            // Because 1_2_9 was just zeroed, code 3 gives the negative of 1_2_4. For example, 1200
            // becomes −1200; every other code gives 0.
            D["H01020_T_1_2_11"].C = ((Int32)D["X_SHINKOKUKBNkubunCD"].I == 3) ? D["H01020_T_1_2_9"].C - D["H01020_T_1_2_4"].C : 0;

            if ((Int32)D["X_SHINKOKUKBNkubunCD"].I == 3) {
                // 1_2_8 and 1_2_10 were zeroed above, so a nonzero 1_1_17 yields 1_1_17 itself. A
                // zero 1_1_17 yields −1_2_5.
                if (D["H01020_T_1_1_17"].C != 0) {
                    D["H01020_T_1_2_12"].C = Utility.RoundDown(D["H01020_T_1_1_17"].C - D["H01020_T_1_2_8"].C + D["H01020_T_1_2_10"].C, 2);
                } else {
                    D["H01020_T_1_2_12"].C = Utility.RoundDown(D["H01020_T_1_2_10"].C - D["H01020_T_1_2_5"].C, 2);
                }
            } else {
                D["H01020_T_1_2_12"].C = 0;
            }

            D["H01020_T_1_2_17"].C = D["H01020_T_1_2_6"].C;
            D["H01020_T_1_2_18"].C = D["H01020_T_1_2_11"].C;
            D["H01020_T_1_2_19"].C = D["H01020_T_1_2_12"].C;
            D["H01020_T_1_2_13"].C = D["H07010_T_1_3_19"].C + D["H07020_T_1_2_6"].C + D["H07020_T_2_2_5"].C + D["H07030_T_1_3_2"].C;
            D["H01020_T_1_2_14"].C = D["H07010_T_2_3_3"].C;
            D["H01020_T_1_2_15"].C = 0;
            D["H01020_T_1_2_16"].C = 0;
            // The sum is rounded with digit argument 3, and 8_1_1 applies the same rounding again
            // to that result.
            D["H01020_T_7_1_1"].C = Utility.RoundDown(D["H01020_T_1_1_14"].C + D["H01020_T_1_1_13"].C, 3);
            D["H01020_T_8_1_1"].C = Utility.RoundDown(D["H01020_T_7_1_1"].C, 3);

            D["H01020_T_8_2_1"].C = (Decimal)4.4;
            // Applies 4.4 as a percentage: 1000000 gives 44000.
            D["H01020_T_8_3_1"].C = Utility.RoundDown(D["H01020_T_8_1_1"].C * D["H01020_T_8_2_1"].C / 100, 0);
            D["H01020_T_7_1_2"].C = D["H01020_T_8_3_1"].C;

            D["H01020_T_7_1_3"].C = D["H06020_T_5_2_4"].C;

            // The result is clamped at zero before rounding, so a larger 7_1_3 or 7_1_4 leaves 0
            // rather than a negative value.
            D["H01020_T_7_1_5"].C = Utility.RoundDown(Utility.NegativeToZero(D["H01020_T_7_1_2"].C - D["H01020_T_7_1_3"].C - D["H01020_T_7_1_4"].C), 2);

            // An AUTO 9_1_1 keeps its C and gets a rounded SS; any other attribute zeroes its C.
            if (D["H01020_T_9_1_1"].A == FieldAttribute.AUTO) {
                D["H01020_T_9_1_1"].SS = Utility.RoundDown(D["H01020_T_9_1_1"].C, 3).ToString();
            }
            else {
                D["H01020_T_9_1_1"].C = 0;
            }

            D["H01020_T_9_1_2"].C = 0;
            D["H01020_T_9_1_3"].C = 0;

            if ((Int32)D["X_SHINKOKUKBNkubunCD"].I == 3) {
                // This expression reads 7_2_1 before the next statement reassigns it. With a
                // nonzero 7_1_5, it yields 7_1_5, since 9_1_2 and 9_1_3 are 0.
                D["H01020_T_9_1_4"].C = Utility.RoundDown(((D["H01020_T_7_1_5"].C != 0) ? D["H01020_T_7_1_5"].C - D["H01020_T_9_1_2"].C + D["H01020_T_9_1_3"].C : D["H01020_T_9_1_3"].C - D["H01020_T_7_2_1"].C), 2);
            } else {
                D["H01020_T_9_1_4"].C = 0;
            }

            // Only code 1 gets a value: 1_2_2 times 0.0044, limited by HKANPU_T_5_2_1. For
            // example, 1000000 gives 4400, and a limit of 3000 lowers that to 3000.
            D["H01020_T_7_2_1"].C = ((Int32)D["X_SHINKOKUKBNkubunCD"].I == 1) ? Math.Min(Utility.RoundDown(D["H01020_T_1_2_2"].C * (Decimal)0.0044, 0), D["HKANPU_T_5_2_1"].C) : 0;

            if ((Int32)D["X_SHINKOKUKBNkubunCD"].I == 3) {
                D["H01020_T_7_2_3"].C = D["H01020_T_9_1_1"].C;
                D["H01020_T_7_2_4"].C = D["H01020_T_9_1_4"].C;
            } else {
                D["H01020_T_7_2_3"].C = 0;
                D["H01020_T_7_2_4"].C = 0;
            }

            D["H01020_T_3_2_1"].C = D["H04000_T_1_3_1"].C;
            // 3_2_2 is 4 when 3_2_3 is nonzero, otherwise 0; 3_2_19 follows 3_2_20 the same way.
            D["H01020_T_3_2_2"].C = (D["H01020_T_3_2_3"].C != 0) ? 4 : 0;
            D["H01020_T_3_2_19"].C = (D["H01020_T_3_2_20"].C != 0) ? 4 : 0;
            // The protected bank fields among 7 to 16 except 15 have their strings cleared, so the
            // code switches below give 0 for the unused group and keep the entered one.
            for (int i = 7; i <= 16; i++) {
                if (i != 15 && D["H01020_T_3_2_" + Convert.ToString(i)].A == FieldAttribute.PROTECT) {
                    D["H01020_T_3_2_" + Convert.ToString(i)].S = "";
                }
            }
            // There is no default case, so a string not listed leaves 3_2_15 unchanged. The same
            // holds for 3_2_17 and 3_2_18 below.
            switch (D["H01020_T_3_2_14"].S) {
                case "": D["H01020_T_3_2_15"].C = 0; break;
                case "銀行": D["H01020_T_3_2_15"].C = 1; break;
                case "金庫": D["H01020_T_3_2_15"].C = 2; break;
                case "組合": D["H01020_T_3_2_15"].C = 3; break;
                case "農協": D["H01020_T_3_2_15"].C = 4; break;
                case "漁協": D["H01020_T_3_2_15"].C = 5; break;
            }

            switch (D["H01020_T_3_2_16"].S) {
                case "": D["H01020_T_3_2_17"].C = 0; break;
                case "本店": D["H01020_T_3_2_17"].C = 1; break;
                case "支店": D["H01020_T_3_2_17"].C = 2; break;
                case "本所": D["H01020_T_3_2_17"].C = 3; break;
                case "支所": D["H01020_T_3_2_17"].C = 4; break;
                case "出張所": D["H01020_T_3_2_17"].C = 5; break;
                case "上記以外": D["H01020_T_3_2_17"].C = 9; break;
            }
            switch (D["H01020_T_3_2_9"].S) {
                case "": D["H01020_T_3_2_18"].C = 0; break;
                case "普通": D["H01020_T_3_2_18"].C = 1; break;
                case "当座": D["H01020_T_3_2_18"].C = 2; break;
                case "納税準備": D["H01020_T_3_2_18"].C = 3; break;
                case "通知": D["H01020_T_3_2_18"].C = 4; break;
                case "別段": D["H01020_T_3_2_18"].C = 5; break;
                case "貯蓄": D["H01020_T_3_2_18"].C = 6; break;
                case "その他": D["H01020_T_3_2_18"].C = 9; break;
            }

            // Code 2 clears 4_2_4. Otherwise one listed string is chosen when any HTEKIY1 row has
            // a nonzero C7, and the other string is chosen when none does.
            if ((Int32)D["X_SHINKOKUKBNkubunCD"].I == 2) { D["H01020_T_4_2_4"].S = ""; }
            else if (D.T.Tables["HTEKIY1"].Select("C7 <> 0").Length > 0) { D["H01020_T_4_2_4"].S = "有"; }
            else { D["H01020_T_4_2_4"].S = "無"; }
            }
            catch (Exception e) { throw e; }
        }
    }
}
