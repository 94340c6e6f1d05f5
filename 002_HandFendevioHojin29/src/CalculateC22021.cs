/*
 * Rebuilds table C220211 from scratch when K01000_T_1_1_40 is 1. It copies the CJIGYO1 rows that
 * have both C3 and C5, adds one subtotal row when any copied C3 lies in the range
 * '13101'..'13198', and appends every C200001 row. It then renumbers VIEWIDX in C1 order and
 * writes two totals and the header fields taken from CKYOTU. The copied values C23, C24 and C25
 * are derived by CalculateCJIGYO, so they are only as current as its last run. count is the index
 * of the next free row, and it must grow with every row written, because each append writes to
 * Rows[count].
 */
using System;
using System.Data;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    public class CalculateC22021 : ICalculate
    {
        #region ICalculate メンバ

        public string FormName
        {
            get
            {
                return "C22021";
            }
        }

        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
                // Any other value returns at once and leaves C220211 and every C22021 field as
                // they were; nothing is cleared.
                if (D["K01000_T_1_1_40"].C != 1)
                {
                    return;
                }

                // Rows that lack either C3 or C5 are skipped, and VIEWIDX order decides which
                // source row fills which index before the final re-sort by C1.
                DataRow[] cjigyo1 = D.T.Tables["CJIGYO1"].Select("(C3 <> '') and (C5 <> '')", "VIEWIDX");

                // Clearing first means no earlier row survives, and the following CreateInitDBRows
                // call is relied on to leave at least cjigyo1.Length rows, because the loop
                // indexes Rows[i] directly.
                D.T.Tables["C220211"].Clear();

                D.CreateInitDBRows("C220211", cjigyo1.Length);

                int count = 0;
                decimal total = 0;
                decimal total7 = 0;

                for (int i = 0; i < cjigyo1.Length; i++)
                {
                    DataRow r = D.T.Tables["C220211"].Rows[i];

                    r.BeginEdit();

                    r["C1"] = cjigyo1[i]["C24"];
                    r["C2"] = cjigyo1[i]["C1"];
                    r["C3"] = cjigyo1[i]["C23"];
                    // C25 holds the 1-or-0 flag that CalculateCJIGYO sets from whether C23 is
                    // filled.
                    r["C4"] = (int)cjigyo1[i]["C25"];
                    r["C5"] = cjigyo1[i]["C6"];
                    r["C6"] = Convert.ToDecimal(cjigyo1[i]["C7"]);

                    // Copied rows carry no C7 amount, so only the subtotal row and the C200001
                    // rows contribute to total7.
                    r["C7"] = 0;

                    count++;
                    r.EndEdit();
                }

                // The bounds are compared as strings, so a C3 of '13150' matches while '1320' or
                // '131' do not.
                DataRow[] from27000 = D.T.Tables["C220211"].Select("(C3 >= '13101') and (C3 <= '13198')", "");

                if (from27000.Length > 0)
                {
                    // The table grows by one row before Rows[count] is written, and count equals
                    // the number of rows copied so far.
                    D.CreateInitDBRows("C220211", D.T.Tables["C220211"].Rows.Count + 1);

                    DataRow r = D.T.Tables["C220211"].Rows[count];

                    r.BeginEdit();

                    r["C1"] = "13199413199";
                    r["C2"] = "";
                    r["C3"] = "13199";
                    r["C4"] = 2;
                    r["C5"] = "＜東京都特別区小計＞";

                    for (int i = 0; i < from27000.Length; i++)
                    {
                        // Worked example: matching rows with C6 of 100 and 250 give a subtotal of
                        // 350, and CJIGYO1 rows outside the range never enter total.
                        total += (decimal)from27000[i]["C6"];
                    }

                    r["C6"] = total;

                    // Only the first C060001 row by VIEWIDX whose C1 is '48' or '49' is used; if
                    // there is none, the subtotal's C7 is not set here and total7 stays 0.
                    DataRow[] from07000 = D.T.Tables["C060001"].Select("(C1 = '48') or (C1 = '49')", "VIEWIDX");

                    if (from07000.Length > 0)
                    {
                        r["C7"] = (decimal)from07000[0]["C46"];
                        total7 = (decimal)from07000[0]["C46"];
                    }

                    count++;
                    r.EndEdit();
                }

                // Each C200001 row is appended with its C601–C606 values, and its C605 and C606
                // are added to the two totals, so total ends as the subtotal plus every C605.
                DataRow[] from20000 = D.T.Tables["C200001"].Select("", "VIEWIDX");

                for (int j = 0; j < from20000.Length; j++)
                {
                    D.CreateInitDBRows("C220211", D.T.Tables["C220211"].Rows.Count + 1);

                    DataRow r = D.T.Tables["C220211"].Rows[count];

                    r.BeginEdit();

                    r["C1"] = from20000[j]["C601"];
                    r["C2"] = "";
                    r["C3"] = from20000[j]["C602"];
                    r["C4"] = (int)from20000[j]["C603"];
                    r["C5"] = from20000[j]["C604"];
                    r["C6"] = from20000[j]["C605"];
                    r["C7"] = from20000[j]["C606"];

                    total += (decimal)from20000[j]["C605"];
                    total7 += (decimal)from20000[j]["C606"];

                    count++;
                    r.EndEdit();
                }

                // VIEWIDX becomes 1..n in C1 order, so the subtotal row, whose C1 is
                // '13199413199', takes its place by that key rather than staying where it was
                // appended.
                DataRow[] resultDR = D.T.Tables["C220211"].Select("", "C1");

                for (int ix = 0; ix < resultDR.Length; ix++)
                {
                    resultDR[ix].BeginEdit();
                    resultDR[ix]["VIEWIDX"] = ix + 1;
                    resultDR[ix].EndEdit();
                }

                // This call comes after renumbering, so any rows it adds get no VIEWIDX from the
                // loop above.
                D.CreateInitDBRows("C220211", 40);

                D["C22021_T_2_1_1"].C = total;
                D["C22021_T_2_1_2"].C = total7;

                D["C22021_T_1_1_1"].C = D["CKYOTU_T_1_1_1"].C;
                D["C22021_T_1_1_2"].C = D["CKYOTU_T_1_1_2"].C;
                // Item 3 is the sum of CKYOTU items 3 and 8, and item 9 takes CKYOTU item 7; the
                // other items copy the same-numbered CKYOTU item.
                D["C22021_T_1_1_3"].C = D["CKYOTU_T_1_1_3"].C + D["CKYOTU_T_1_1_8"].C;
                D["C22021_T_1_1_5"].C = D["CKYOTU_T_1_1_5"].C;
                D["C22021_T_1_1_6"].C = D["CKYOTU_T_1_1_6"].C;
                D["C22021_T_1_1_9"].C = D["CKYOTU_T_1_1_7"].C;
            }
            catch (Exception ex_)
            {
                throw ex_;
            }
        }

        #endregion
    }
}
