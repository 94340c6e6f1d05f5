/*
 * Builds the per-office division-basis detail table C100021, but only when K01000_T_1_1_40 is 1.
 * Calculate first zeroes the sixteen total fields through ClearFields. It then writes one row per
 * CJIGYO1 office, folds offices that share a C27 code into SeireiSyokei entries and appends one
 * subtotal row per code. Next it appends every C060001 row and sums its amounts into the totals.
 * All rows are then renumbered by sorting on C1, and the header, basis-label and unit fields are
 * copied or chosen from CKYOTU and CKKISO fields, with CKYOTU_T_3_1_2 selecting which source
 * columns and labels apply.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using Hand.Fendevio.Lambda;
using Hand.Fendevio.Athena.DenshiMaster2;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 事業所ごとの分割基準に関する明細を計算する
    /// </summary>
    public class CalculateC10002 : ICalculate
    {
        /// <summary>
        /// Returns the fixed identifier "C10002" that this calculator exposes through ICalculate.
        /// </summary>
        public string FormName
        {
            get { return "C10002"; }
        }

        /// <summary>
        /// Works only through D and returns without changing anything unless K01000_T_1_1_40 is
        /// exactly 1.
        /// </summary>
        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
                if (D["K01000_T_1_1_40"].C != 1)
                {
                    return;
                }

                // The clear runs after the early return, so a skipped form keeps its old totals.
                // Because the totals are reassigned near the end, the zeroing only shows if an
                // exception stops the method partway.
                ClearFields(D);

                // Offices with an empty C3 are left out entirely. VIEWIDX order fixes both the
                // order in which offices fill C100021 and the order in which subtotal codes are
                // first seen.
                DataRow[] rowsCJIGYO1 = D.T.Tables["CJIGYO1"].Select("C3 <> ''", "VIEWIDX");

                D.T.Tables["C100021"].Clear();
                // The table is emptied and then asked for one row per selected office, because the
                // loop below writes into Rows[i] instead of adding rows.
                D.CreateInitDBRows("C100021", rowsCJIGYO1.Length);

                DataRow[] rows;
                DataRow row;
                DataRow[] rowsC100021;
                // Next free row index. It ends the office loop equal to the office count and then
                // advances through the subtotal and C060001 rows, so the three blocks sit in
                // consecutive rows.
                int idxC100021 = 0;

                // These sixteen totals are fed only by the C060001 rows further down, never by
                // office rows or subtotal rows.
                decimal sumC040102 = 0;
                decimal sumC04010407 = 0;
                decimal sumC04010408 = 0;
                decimal sumC04010409 = 0;
                decimal sumC040105 = 0;
                decimal sumC040106 = 0;
                decimal sumC040107 = 0;
                decimal sumC040108 = 0;
                decimal sumC040109 = 0;
                decimal sumC050102 = 0;
                decimal sumC05010207 = 0;
                decimal sumC05010208 = 0;
                decimal sumC05010209 = 0;
                decimal sumC050105 = 0;
                decimal sumC050106 = 0;
                decimal sumC050107 = 0;

                // Holds one entry per distinct C27 code, in order of first appearance, and is
                // searched by a linear scan.
                List<SeireiSyokei> seireiSyokeiList = new List<SeireiSyokei>();

                for (int i = 0; i < rowsCJIGYO1.Length; i++)
                {
                    row = D.T.Tables["C100021"].Rows[i];

                    row.BeginEdit();
                    row["C1"] = rowsCJIGYO1[i]["C24"];
                    row["C2"] = rowsCJIGYO1[i]["C1"];
                    row["C3"] = rowsCJIGYO1[i]["C23"];
                    // The (int) cast unboxes, so C25 must hold a boxed int; DBNull or another
                    // numeric type throws here.
                    row["C4"] = (int)rowsCJIGYO1[i]["C25"];
                    row["C5"] = rowsCJIGYO1[i]["C6"];
                    decimal valC6;
                    // When CKYOTU_T_3_1_2 is 2, C6 comes from office column C11; any other value
                    // takes C9.
                    if (D["CKYOTU_T_3_1_2"].C == 2)
                    {
                        valC6 = System.Convert.ToDecimal(rowsCJIGYO1[i]["C11"]);
                    }
                    else
                    {
                        valC6 = System.Convert.ToDecimal(rowsCJIGYO1[i]["C9"]);
                    }
                    row["C6"] = valC6;
                    row["C7"] = 0;
                    row["C8"] = 0;
                    row["C9"] = 0;
                    row["C10"] = 0;
                    row["C11"] = 0;
                    row["C12"] = 0;
                    decimal valC13 = System.Convert.ToDecimal(rowsCJIGYO1[i]["C7"]);
                    row["C13"] = valC13;
                    row["C14"] = 0;
                    // C15 is filled only when CKYOTU_T_3_1_2 is 0, and C22 only when it is 1;
                    // otherwise both stay 0, and that zero also flows into the C15 subtotal.
                    decimal valC15 = (D["CKYOTU_T_3_1_2"].C == 0) ? System.Convert.ToDecimal(rowsCJIGYO1[i]["C10"]) : 0;
                    row["C15"] = valC15;
                    row["C16"] = 0;
                    row["C17"] = 0;
                    row["C18"] = 0;
                    row["C19"] = 0;
                    row["C20"] = 0;
                    row["C21"] = 0;

                    row["C22"] = (D["CKYOTU_T_3_1_2"].C == 1) ? System.Convert.ToDecimal(rowsCJIGYO1[i]["C29"]) : 0;

                    idxC100021++;

                    // An office with an empty C27 still gets its detail row but joins no subtotal.
                    string valC27 = rowsCJIGYO1[i]["C27"].ToString();

                    if (valC27 != "")
                    {
                        bool foundSeireiSyokei = false;
                        // The empty-list branch and the not-found branch build identical entries.
                        // For example, codes A, B, A with C6 values 10, 20, 5 give A = 15 and B =
                        // 20, with A listed first.
                        if (seireiSyokeiList.Count <= 0)
                        {
                            SeireiSyokei ss = new SeireiSyokei();
                            ss.CityCode = valC27;
                            ss.SumC6 = valC6;
                            ss.SubtotalC13 = valC13;
                            ss.SubtotalC15 = valC15;
                            seireiSyokeiList.Add(ss);
                        }
                        else
                        {
                            foreach (SeireiSyokei ss in seireiSyokeiList)
                            {
                                if (valC27 == ss.CityCode)
                                {
                                    foundSeireiSyokei = true;

                                    ss.SumC6 += valC6;
                                    ss.SubtotalC13 += valC13;
                                    ss.SubtotalC15 += valC15;
                                    break;
                                }
                            }

                            if (!foundSeireiSyokei)
                            {
                                SeireiSyokei ss = new SeireiSyokei();
                                ss.CityCode = valC27;
                                ss.SumC6 = valC6;
                                ss.SubtotalC13 = valC13;
                                ss.SubtotalC15 = valC15;
                                seireiSyokeiList.Add(ss);
                            }
                        }
                    }
                    row.EndEdit();
                }

                // The row request is raised by the number of subtotal codes before any indexing,
                // because Rows[idxC100021] must already exist when it is written.
                D.CreateInitDBRows("C100021", D.T.Tables["C100021"].Rows.Count + seireiSyokeiList.Count);
                foreach (SeireiSyokei ss in seireiSyokeiList)
                {
                    row = D.T.Tables["C100021"].Rows[idxC100021];
                    idxC100021++;

                    row.BeginEdit();
                    // The key repeats the code around a "4", so "13199" gives "13199413199". Only
                    // C1 decides where the subtotal lands after the final sort.
                    row["C1"] = ss.CityCode + "4" + ss.CityCode;
                    row["C2"] = "";
                    row["C3"] = ss.CityCode;
                    // Subtotal rows always get C4 = 2, whereas office rows copy C25.
                    row["C4"] = 2;
                    // The two Tokyo codes get fixed labels with no master lookup. Every other code
                    // gets its name from MasterFileLibrary.GetSyukeiyouCityName, wrapped in
                    // brackets and the subtotal suffix.
                    if (ss.CityCode == "13199")
                    {
                        row["C5"] = "＜東京都特別区小計＞";
                    }
                    else if (ss.CityCode == "13999")
                    {
                        row["C5"] = "＜東京都市町村小計＞";
                    }
                    else
                    {
                        MasterFileLibrary mfl = new MasterFileLibrary();
                        row["C5"] = "＜" + mfl.GetSyukeiyouCityName(ss.CityCode) + "小計＞";
                    }
                    row["C6"] = ss.SumC6;
                    row["C7"] = 0;
                    row["C8"] = 0;
                    row["C9"] = 0;
                    row["C10"] = 0;
                    row["C11"] = 0;
                    row["C12"] = 0;
                    row["C13"] = ss.SubtotalC13;
                    // C14 starts as the string "0" and is replaced only for the two Tokyo codes.
                    // The value comes from the first C060001 row whose C1 is '48' or '49' in
                    // VIEWIDX order: C46 for 13199 and C49 for 13999, divided by 1000, so 2500000
                    // becomes 2500. If no such row exists, the "0" stays.
                    row["C14"] = "0";
                    if (ss.CityCode == "13199")
                    {
                        rows = D.T.Tables["C060001"].Select("(C1 = '48') or (C1 = '49')", "VIEWIDX");
                        if (rows.Length > 0)
                        {
                            row["C14"] = (decimal)rows[0]["C46"] / 1000;
                        }
                    }
                    else if (ss.CityCode == "13999")
                    {
                        rows = D.T.Tables["C060001"].Select("(C1 = '48') or (C1 = '49')", "VIEWIDX");
                        if (rows.Length > 0)
                        {
                            row["C14"] = (decimal)rows[0]["C49"] / 1000;
                        }
                    }
                    row["C15"] = ss.SubtotalC15;
                    row["C16"] = 0;
                    row["C17"] = 0;
                    row["C18"] = 0;
                    row["C19"] = 0;
                    row["C20"] = 0;
                    row["C21"] = 0;
                    row["C22"] = 0;
                    row.EndEdit();
                }

                // Every C060001 row is copied with no filter, so these rows appear even when no
                // office was selected.
                rows = D.T.Tables["C060001"].Select("", "VIEWIDX");

                D.CreateInitDBRows("C100021", D.T.Tables["C100021"].Rows.Count + rows.Length);
                for (int i = 0; i < rows.Length; i++)
                {
                    row = D.T.Tables["C100021"].Rows[idxC100021];
                    idxC100021++;

                    row.BeginEdit();
                    // Columns C601 to C620 map one-to-one onto C1 to C21, and C22 is always 0 for
                    // these rows.
                    row["C1"] = rows[i]["C601"];
                    row["C2"] = "";
                    row["C3"] = rows[i]["C602"];
                    row["C4"] = (int)rows[i]["C603"];
                    row["C5"] = rows[i]["C604"];
                    row["C6"] = rows[i]["C605"];
                    row["C7"] = rows[i]["C606"];
                    row["C8"] = rows[i]["C607"];
                    row["C9"] = rows[i]["C608"];
                    row["C10"] = rows[i]["C609"];
                    row["C11"] = rows[i]["C610"];
                    row["C12"] = rows[i]["C611"];
                    row["C13"] = rows[i]["C612"];
                    row["C14"] = rows[i]["C613"];
                    row["C15"] = rows[i]["C614"];
                    row["C16"] = rows[i]["C615"];
                    row["C17"] = rows[i]["C616"];
                    row["C18"] = rows[i]["C617"];
                    row["C19"] = rows[i]["C618"];
                    row["C20"] = rows[i]["C619"];
                    row["C21"] = rows[i]["C620"];
                    row["C22"] = 0;

                    // C605 to C613 feed the nine totals that end in _1, and C614 to C620 feed the
                    // seven that end in _2. Each value is unboxed as decimal, so DBNull or a
                    // non-decimal value throws.
                    sumC040102 = sumC040102 + (decimal)rows[i]["C605"];
                    sumC04010407 = sumC04010407 + (decimal)rows[i]["C606"];
                    sumC04010408 = sumC04010408 + (decimal)rows[i]["C607"];
                    sumC04010409 = sumC04010409 + (decimal)rows[i]["C608"];
                    sumC040105 = sumC040105 + (decimal)rows[i]["C609"];
                    sumC040106 = sumC040106 + (decimal)rows[i]["C610"];
                    sumC040107 = sumC040107 + (decimal)rows[i]["C611"];
                    sumC040108 = sumC040108 + (decimal)rows[i]["C612"];
                    sumC040109 = sumC040109 + (decimal)rows[i]["C613"];

                    sumC050102 = sumC050102 + (decimal)rows[i]["C614"];
                    sumC05010207 = sumC05010207 + (decimal)rows[i]["C615"];
                    sumC05010208 = sumC05010208 + (decimal)rows[i]["C616"];
                    sumC05010209 = sumC05010209 + (decimal)rows[i]["C617"];
                    sumC050105 = sumC050105 + (decimal)rows[i]["C618"];
                    sumC050106 = sumC050106 + (decimal)rows[i]["C619"];
                    sumC050107 = sumC050107 + (decimal)rows[i]["C620"];

                    row.EndEdit();
                }
                // An empty filter takes every row in the table. Sorting by C1 interleaves office,
                // subtotal and C060001 rows by key, and VIEWIDX is rewritten as 1, 2, 3 and so on
                // in that order.
                rowsC100021 = D.T.Tables["C100021"].Select("", "C1");
                for (int i = 0; i < rowsC100021.Length; i++)
                {
                    rowsC100021[i].BeginEdit();
                    rowsC100021[i]["VIEWIDX"] = i + 1;
                    rowsC100021[i].EndEdit();
                }

                // This request comes after the renumbering, so any rows it adds get no VIEWIDX
                // from the loop above.
                D.CreateInitDBRows("C100021", 40);

                D["C10002_T_2_1_1"].C = sumC040102;
                D["C10002_T_2_2_1"].C = sumC04010407;
                D["C10002_T_2_3_1"].C = sumC04010408;
                D["C10002_T_2_4_1"].C = sumC04010409;
                D["C10002_T_2_5_1"].C = sumC040105;
                D["C10002_T_2_6_1"].C = sumC040106;
                D["C10002_T_2_7_1"].C = sumC040107;
                D["C10002_T_2_8_1"].C = sumC040108;
                D["C10002_T_2_9_1"].C = sumC040109;
                D["C10002_T_2_1_2"].C = sumC050102;
                D["C10002_T_2_2_2"].C = sumC05010207;
                D["C10002_T_2_3_2"].C = sumC05010208;
                D["C10002_T_2_4_2"].C = sumC05010209;
                D["C10002_T_2_5_2"].C = sumC050105;
                D["C10002_T_2_6_2"].C = sumC050106;
                D["C10002_T_2_7_2"].C = sumC050107;

                // The header fields mirror CKYOTU_T_1_1_x. Slot 3 is the sum of CKYOTU_T_1_1_3 and
                // CKYOTU_T_1_1_8, and slot 4 is not written here.
                D["C10002_T_1_2_1"].C = D["CKYOTU_T_1_1_1"].C;
                D["C10002_T_1_2_2"].C = D["CKYOTU_T_1_1_2"].C;
                D["C10002_T_1_2_3"].C = D["CKYOTU_T_1_1_3"].C + D["CKYOTU_T_1_1_8"].C;
                D["C10002_T_1_2_5"].C = D["CKYOTU_T_1_1_5"].C;
                D["C10002_T_1_2_6"].C = D["CKYOTU_T_1_1_6"].C;
                D["C10002_T_1_2_7"].C = D["CKYOTU_T_1_1_7"].C;


                D["C10002_T_1_1_1"].C = D["CKKISO_T_3_1_3"].C;
                D["C10002_T_1_1_2"].C = D["CKKISO_T_3_1_5"].C;
                D["C10002_T_1_1_3"].C = D["CKKISO_T_3_1_6"].C;
                // C10002_T_1_1_4 reads the three values assigned just before it, so it must stay
                // after them.
                D["C10002_T_1_1_4"].C = D["C10002_T_1_1_1"].C + D["C10002_T_1_1_2"].C + D["C10002_T_1_1_3"].C;
                D["C10002_T_1_1_5"].C = D["CKKISO_T_3_1_7"].C;
                D["C10002_T_1_1_6"].C = D["CKKISO_T_3_1_8"].C;
                D["C10002_T_1_1_7"].C = D["CKKISO_T_3_1_9"].C;

                // Basis settings by CKYOTU_T_3_1_2. A value of 0 gives flags 1 and 3, the
                // employee-and-office label and units 人 and 箇所. A value of 1 gives flags 1 and 0,
                // the employee-only label and unit 人. A value of 2 gives flags 2 and 0, the
                // fixed-asset-value label, unit 千円 and an empty second unit.
                D["C10002_T_1_3_1"].C = (D["CKYOTU_T_3_1_2"].C != 2) ? 1 : 2;
                D["C10002_T_1_3_2"].C = (D["CKYOTU_T_3_1_2"].C == 0) ? 3 : 0;
                if (D["CKYOTU_T_3_1_2"].C == 0)
                {
                    D["C10002_T_1_3_3"].S = "１．従業者数　　　３．事務所又は事業所数";
                }
                else if (D["CKYOTU_T_3_1_2"].C == 1)
                {
                    D["C10002_T_1_3_3"].S = "１．従業者数";
                }
                else
                {
                    D["C10002_T_1_3_3"].S = "２．固定資産の価額";
                }
                D["C10002_T_1_3_4"].S = ((D["CKYOTU_T_3_1_2"].C == 0) || (D["CKYOTU_T_3_1_2"].C == 1)) ? "人" : "千円";
                D["C10002_T_1_3_5"].S = (D["CKYOTU_T_3_1_2"].C == 0) ? "箇所" : "";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 現在フォーム上に出力されている金額をクリアする
        /// </summary>
        private void ClearFields(DataManager D_)
        {
            //－－－－－－－－－－－－－－－－－－－－
            // フィールドに書き込み
            D_["C10002_T_2_1_1"].C = 0;
            D_["C10002_T_2_2_1"].C = 0;
            D_["C10002_T_2_3_1"].C = 0;
            D_["C10002_T_2_4_1"].C = 0;
            D_["C10002_T_2_5_1"].C = 0;
            D_["C10002_T_2_6_1"].C = 0;
            D_["C10002_T_2_7_1"].C = 0;
            D_["C10002_T_2_8_1"].C = 0;
            D_["C10002_T_2_9_1"].C = 0;
            D_["C10002_T_2_1_2"].C = 0;
            D_["C10002_T_2_2_2"].C = 0;
            D_["C10002_T_2_3_2"].C = 0;
            D_["C10002_T_2_4_2"].C = 0;
            D_["C10002_T_2_5_2"].C = 0;
            D_["C10002_T_2_6_2"].C = 0;
            D_["C10002_T_2_7_2"].C = 0;
        }

        /// <summary>
        /// Running totals for one C27 code: SumC6 becomes the subtotal's C6, SubtotalC13 its C13
        /// and SubtotalC15 its C15.
        /// </summary>
        private class SeireiSyokei
        {
            public string CityCode = "";
            public decimal SumC6;
            public decimal SubtotalC13;
            public decimal SubtotalC15;
        }
    }
}
