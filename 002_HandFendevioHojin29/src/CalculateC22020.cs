/*
 * Builds the prefecture and city detail table C220201, but only when K01000_T_1_1_40 is not 1, the
 * opposite of the check in CalculateC10002. Offices from CJIGYO1 are grouped by C3 code and C5
 * name, and every code-48 office is forced into a single group. Each group writes its office rows
 * followed by one subtotal row, whose C4 comes from C060001 for code 48 and from the matching
 * C200001 row otherwise. Each stage wraps failures in a LambdaException that names the stage and,
 * for rows, the code, name and index.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Hand.Fendevio.Lambda;
using Hand.Fendevio.FendevioCommon2;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 都道府県・市町村ごとの明細と小計を計算する
    /// </summary>
    public class CalculateC22020 : ICalculate
    {
        public string FormName
        {
            get { return "C22020"; }
        }

        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
                if (D["K01000_T_1_1_40"].C == 1)
                {
                    return;
                }

                DataRow[] rowsCJIGYO1, rowsMaster, rowsC060001, rowsC200001;
                DataRow row;
                // The flag chooses which C200001 column feeds the subtotal C4 for codes other than
                // 48.
                bool C200000_KA = D["CKKISO_T_1_1_7"].S == "該当";
                // Both C3 and C5 must be non-empty. C3 is later converted to int and used as an
                // index into groups, so it must lie between 0 and 49 or the grouping throws.
                rowsCJIGYO1 = D.T.Tables["CJIGYO1"].Select("(C3 <> '') and (C5 <> '')", "VIEWIDX");

                int lastC10002_3_1, lastC10002_3_2;
                string lastC10002_4_2;
                lastC10002_3_1 = 0;
                lastC10002_4_2 = "";

                List<List<int>> cJIGYO1Groups = new List<List<int>>();
                // groups[code] lists the names already grouped under that code, so each (code,
                // name) pair opens exactly one group.
                List<string>[] groups = new List<string>[50];
                try
                {
                    // 都道府県ごと、市町村名でグループ化して、CJIGYO1のインデックスを集める
                    for (int i = 0; i < 50; i++)
                    {
                        groups[i] = new List<string>();
                    }
                    for (int i = 0; i < rowsCJIGYO1.Length; i++)
                    {
                        lastC10002_3_1 = Convert.ToInt32(rowsCJIGYO1[i]["C3"]);

                        // Code 48 uses a fixed key instead of C5, so all its offices share one
                        // group whatever their names.
                        lastC10002_4_2 = (lastC10002_3_1 == 48) ? "東京特" : rowsCJIGYO1[i]["C5"].ToString();

                        if (!groups[lastC10002_3_1].Contains(lastC10002_4_2))
                        {
                            groups[lastC10002_3_1].Add(lastC10002_4_2);
                            List<int> target = new List<int>();

                            // The forward scan from i collects every index with the same key.
                            // Groups therefore appear in order of first occurrence and keep
                            // VIEWIDX order inside. For example, (13, A), (48, X), (13, A), (48,
                            // Y) gives groups [0, 2] and [1, 3].
                            for (int j = i; j < rowsCJIGYO1.Length; j++)
                            {
                                lastC10002_3_2 = Convert.ToInt32(rowsCJIGYO1[j]["C3"]);

                                string name = (lastC10002_3_2 == 48) ? "東京特" : rowsCJIGYO1[j]["C5"].ToString();

                                if (lastC10002_3_1 == lastC10002_3_2 && lastC10002_4_2 == name)
                                {
                                    target.Add(j);
                                }
                            }
                            cJIGYO1Groups.Add(target);
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new LambdaException("BeforeLoop", ex);
                }

                //－－－－－－－－－－－－－－－－－－－－
                // C220201のデータをクリア
                D.T.Tables["C220201"].Clear();
                // Requests one row per office, one per group and one more. With the example above
                // that is 4 + 2 + 1 = 7, of which 6 are written.
                D.CreateInitDBRows("C220201", rowsCJIGYO1.Length + cJIGYO1Groups.Count + 1);
                decimal totalMei = 0;
                decimal totalSyo = 0;
                // Serves as both the next row index and that row's VIEWIDX, starting at 0.
                int empty = 0;
                foreach (List<int> target in cJIGYO1Groups)
                {
                    decimal subtotal = 0;
                    foreach (int index in target)
                    {
                        try
                        {
                            row = rowsCJIGYO1[index];
                            lastC10002_3_1 = Convert.ToInt32(row["C3"]);
                            lastC10002_4_2 = row["C5"].ToString();
                            DataRow dest = D.T.Tables["C220201"].Rows[empty];
                            dest.BeginEdit();
                            dest["VIEWIDX"] = empty++;
                            dest["C1"] = row["C1"];
                            dest["C2"] = row["C6"];
                            dest["C3"] = row["C7"];
                            dest["C4"] = 0;
                            // The subtotal sums each office's C7 as copied into C3, read back as a
                            // decimal.
                            subtotal += (decimal)dest["C3"];
                            dest.EndEdit();
                        }
                        catch (Exception ex)
                        {
                            throw new LambdaException("AddMeisai : KenCode=" + lastC10002_3_1.ToString()
                                + " , CityName=" + lastC10002_4_2 + " , CJIGYO index=" + index.ToString(), ex);
                        }
                    }
                    try
                    {
                        // The subtotal row follows its group's last office. lastC10002_3_1 and
                        // lastC10002_4_2 still hold that office's code and name, which drive the
                        // label and the lookup.
                        DataRow dest = D.T.Tables["C220201"].Rows[empty];
                        dest.BeginEdit();
                        dest["VIEWIDX"] = empty++;
                        dest["C1"] = "";
                        dest["C3"] = subtotal;
                        totalMei += subtotal;
                        if (lastC10002_3_1 == 48)
                        {
                            dest["C2"] = "《東京特別区  計》";
                            // 基礎情報（C060001画面）より取得
                            rowsC060001 = D.T.Tables["C060001"].Select("(C1 = '48') or (C1 = '49')", "VIEWIDX");
                            if (rowsC060001.Length > 0)
                            {
                                // Takes C46 of the first C060001 row with C1 '48' or '49' in
                                // VIEWIDX order, without the division by 1000 used in
                                // CalculateC10002.
                                dest["C4"] = (decimal)rowsC060001[0]["C46"];
                            }
                        }
                        else
                        {
                            dest["C2"] = "《" + lastC10002_4_2 + "  計》";
                            // Single quotes in the name are doubled so that it can sit inside the
                            // quoted Select filter.
                            rowsMaster = D.T.Tables["C200001"].Select(
                                    "(C3 = '" + lastC10002_3_1.ToString() + "') and (C1 = '" + lastC10002_4_2.Replace("'", "''") + "')", "VIEWIDX");
                            if (rowsMaster.Length > 0)
                            {
                                if (C200000_KA)
                                {
                                    dest["C4"] = (decimal)rowsMaster[0]["C27"];
                                }
                                else
                                {
                                    // With the flag off, C26 is used only if C18 plus C19 is
                                    // nonzero. A city with no matching C200001 row gets 0.
                                    if (((decimal)rowsMaster[0]["C18"] + (decimal)rowsMaster[0]["C19"]) != 0.0M)
                                    {
                                        dest["C4"] = (decimal)rowsMaster[0]["C26"];
                                    }
                                    else
                                    {
                                        dest["C4"] = 0;
                                    }
                                }
                            }
                            else
                            {
                                dest["C4"] = 0;
                            }
                        }

                        // totalSyo sums only the subtotal C4 values, while totalMei sums the
                        // subtotal C3 values.
                        totalSyo += (decimal)dest["C4"];
                        dest.EndEdit();
                    }
                    catch (Exception ex)
                    {
                        throw new LambdaException("AddSyokei : KenCode=" + lastC10002_3_1.ToString() + " , CityName=" + lastC10002_4_2, ex);
                    }


                } // foreach
                try
                {
                    //------------------------
                    // 空行を追加する
                    //------------------------
                    D.CreateInitDBRows("C220201", 40);

                    D["C22020_T_2_1_1"].C = totalMei;
                    D["C22020_T_2_1_2"].C = totalSyo;

                    // Header slot 3 adds CKYOTU_T_1_1_3 and CKYOTU_T_1_1_8, and slot 9 takes
                    // CKYOTU_T_1_1_7.
                    D["C22020_T_1_1_1"].C = D["CKYOTU_T_1_1_1"].C;
                    D["C22020_T_1_1_2"].C = D["CKYOTU_T_1_1_2"].C;
                    D["C22020_T_1_1_3"].C = D["CKYOTU_T_1_1_3"].C + D["CKYOTU_T_1_1_8"].C;
                    D["C22020_T_1_1_5"].C = D["CKYOTU_T_1_1_5"].C;
                    D["C22020_T_1_1_6"].C = D["CKYOTU_T_1_1_6"].C;
                    D["C22020_T_1_1_9"].C = D["CKYOTU_T_1_1_7"].C;
                }
                catch (Exception ex)
                {
                    throw new LambdaException("SUM", ex);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
