/*
 * Builds the C100001 output table and the C10000 summary fields from the CJIGYO1 detail rows and
 * the C060001 subtotal rows. Detail rows are grouped by their C3 code and written out group by
 * group, each group followed by one subtotal row that also carries figures taken from the matching
 * C060001 row. The mode value CKYOTU_T_3_1_2 decides which columns are filled, how the grand
 * totals are summed and which unit labels are set. Calculate calls ClearFields first because
 * several summary fields are later built up with +=.
 */
namespace Hand.Fendevio.Hojin29 {
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using Hand.Fendevio.Lambda;
    
    
    /// <summary>
    /// Runs as the calculation for the form named by FormName; it keeps no state of its own, and
    /// every input and output goes through the DataManager passed in.
    /// </summary>
    public class CalculateC10000 : ICalculate {
        
        /// <summary>
        /// Returns the same prefix that the output field keys in Calculate start with.
        /// </summary>
        public string FormName {
            get {
                return "C10000";
            }
        }
        
        /// <summary>
        /// When K01000_T_1_1_40 is 1 the method returns before ClearFields, so the earlier outputs
        /// are left as they were and nothing is recomputed.
        /// </summary>
        public void Calculate(DataManager D, EventArgs eventArgs_) {
            try {
                if ((D["K01000_T_1_1_40"].C == 1)) {
                    return;
                }
				ClearFields(D);
				
				DataRow[] dditem; // 科目ごと集計行

                DataRow ddrowp;
                DataRow ddrowp_zen;

                int nitem1 = 0;


                #region 科目ごとの集計行を科目順に並び替え
                // Only rows with a non-empty C3 take part, sorted by VIEWIDX; every later index
                // into dditem refers to this sorted array until dditem is reused for the totals.
                dditem = D.T.Tables["CJIGYO1"].Select("C3 <> ''", "VIEWIDX");

				// ソートした科目、経度ごとにまとめる
                List<List<int>> itemKaba = new List<List<int>>();
				
				// One flag per code 0..49 marks codes whose group has already been built, so C3
				// must convert to an integer in that range or the index throws.
				var haba = new List<bool>();
				for (int i = 0; i < 50; i++)
				{
				    haba.Add(false);
				}
				
                // Groups appear in order of each code's first row, and each group holds every
                // later row with the same code, so same-code rows end up next to each other in the
                // output. Example: codes 3,5,3,49,48 give groups [0,2], [1], [3,4], because 49 is
                // counted as 48.
                for (int i = 0; i < dditem.Length; i++)
                {
                    nitem1 = Convert.ToInt32(dditem[i]["C3"]);

                    // Code 49 is merged into 48 here and at every other place a code is read, so
                    // both codes share one group and one subtotal row.
                    if (nitem1 == 49) nitem1 = 48;

                    if (haba[nitem1] == false)
                    {
                        haba[nitem1] = true;
                        List<int> rowidx = new List<int>();
                        for (int j = i; j < dditem.Length; j++)
                        {
                            int igen = Convert.ToInt32(dditem[j]["C3"]);
                            if (igen == 49) igen = 48;

                            if (nitem1 == igen)
                            {
                                rowidx.Add(j);
                            }
                        }

                        itemKaba.Add(rowidx);
                    }
                }



                // 科目ごとの順番に科目計の行のインデックスを取得
				List<int> ltableI = new List<int>();
				for (int i = 0; i < 50; i++)
				{
				    ltableI.Add(-1);
				}

                // Maps each code to its row index in C060001; blank or "0" codes are skipped, a
                // non-numeric C1 is swallowed by the empty catch, and a later row with the same
                // code replaces an earlier one.
                for (int i = 0; i < D.T.Tables["C060001"].Rows.Count; i++)
                {
                    try
                    {
                        string s = D.T.Tables["C060001"].Rows[i]["C1"].ToString();

                        if ((s == "") || (s == "0")) continue;

                        nitem1 = Convert.ToInt32(s);

                        if (nitem1 == 49) nitem1 = 48;

                        ltableI[nitem1] = i;
                    }
                    catch (Exception)
                    {
                    }
                }


                // Detail rows are written by index through Rows[outrow], so the table is emptied
                // and then asked for one row per detail row plus one before the loop starts.
                D.T.Tables["C100001"].Clear();
                D.CreateInitDBRows("C100001", dditem.Length + 1);

                decimal nsumsoku7 = 0;
                decimal nsumsoku8 = 0;

                decimal nsumzen7 = 0;

                decimal nsumitem = 0;

                // Mode 0 fills the columns C3/C4 and the full prior-year block; any other mode
                // takes the else branches, which handle only 1 and 2 explicitly.
                bool bsoku = (D["CKYOTU_T_3_1_2"].C == 0);

                // True only when the text of CKKISO_T_1_1_4 exactly matches the literal, and it
                // selects which source column feeds each subtotal's C26.
                bool breason = (D["CKKISO_T_1_1_4"].S == "該当");


                int outrow = 0;
                // 改めて集計行を確定
                foreach (List<int> itemI in itemKaba)
                {
                    // Group sums restart for every code group; the n-prefixed totals collect them
                    // after each subtotal row is written.
                    decimal ksumsoku7 = 0;
                    decimal ksumsoku8 = 0;

                    decimal ksumzen7 = 0;

                    decimal ksumitem = 0;

                    // 値を入れる
                    foreach (int i in itemI)
                    {
                        // ソートした行
                        DataRow row = dditem[i];

                        nitem1 = Convert.ToInt32(row["C3"]);
                        if (nitem1 == 49)
                            nitem1 = 48;


                        // 新しい出力用テーブルの行
                        ddrowp = D.T.Tables["C100001"].Rows[outrow];
                        ddrowp.BeginEdit();
                        // VIEWIDX follows the write order, so sorting by it later gives each
                        // group's details followed directly by its subtotal.
                        ddrowp["VIEWIDX"] = outrow++;
                        ddrowp["C1"] = row["C1"];
                        ddrowp["C2"] = row["C6"];
                        if (bsoku)
                        {
                            // 当年度
                            ddrowp["C3"] = Convert.ToDecimal(row["C9"]);
                            ddrowp["C4"] = Convert.ToDecimal(row["C10"]);
                            // Detail rows get an empty C5, so the later "C5 = '計'" filter picks up
                            // only subtotal rows.
                            ddrowp["C5"] = "";

                            // 前年度
                            ddrowp["C7"] = 0;
                            ddrowp["C8"] = 0;
                            ddrowp["C9"] = 0;
                            ddrowp["C10"] = 0;
                            ddrowp["C11"] = 0;
                            ddrowp["C12"] = 0;
                            ddrowp["C13"] = 0;
                            ddrowp["C14"] = 0;
                            ddrowp["C15"] = 0;
                            ddrowp["C16"] = 0;
                            ddrowp["C17"] = 0;
                            ddrowp["C18"] = 0;
                            ddrowp["C19"] = 0;
                            ddrowp["C20"] = 0;
                            ddrowp["C21"] = 0;
                            ddrowp["C22"] = 0;
                            ddrowp["C23"] = 0;
                            ddrowp["C24"] = 0;

                            // 都道府県民税
                            ddrowp["C25"] = Convert.ToDecimal(row["C7"]);
                            ddrowp["C26"] = 0;

                            // 市町村民税
                            ddrowp["C27"] = 0;


                            ksumsoku7 = ksumsoku7 + (decimal)ddrowp["C3"];
                            ksumsoku8 = ksumsoku8 + (decimal)ddrowp["C4"];
                            ksumitem = ksumitem + (decimal)ddrowp["C25"];
                        }
                        else
                        {
                            // 当年度
                            if (D["CKYOTU_T_3_1_2"].C == 1)
                            {
                                // Mode 1 uses Convert.ToDecimal on source C9, while mode 2 casts
                                // C11 directly, which needs that column to already hold a boxed
                                // decimal.
                                ddrowp["C6"] = Convert.ToDecimal(row["C9"]);
                            }
                            else if (D["CKYOTU_T_3_1_2"].C == 2)
                            {
                                ddrowp["C6"] = (decimal)row["C11"];
                            }
                            ddrowp["C9"] = 0;
                            ddrowp["C12"] = 0;
                            ddrowp["C15"] = 0;
                            ddrowp["C18"] = 0;
                            ddrowp["C21"] = 0;
                            ddrowp["C24"] = 0;

                            // 都道府県民税
                            ddrowp["C25"] = Convert.ToDecimal(row["C7"]);
                            ddrowp["C26"] = 0;

                            // 市町村民税
                            if (D["CKYOTU_T_3_1_2"].C == 1)
                            {
                                ddrowp["C27"] = Convert.ToDecimal(row["C29"]);
                            }
                            else if (D["CKYOTU_T_3_1_2"].C == 2)
                            {
                                ddrowp["C27"] = 0;
                            }

                            // C6 is read back from the row here, so it must have been set by one
                            // of the two branches above.
                            ksumzen7 = ksumzen7 + (decimal)ddrowp["C6"];
                            ksumitem = ksumitem + (decimal)ddrowp["C25"];
                        }
                        ddrowp.EndEdit();
                    }
                    #region 科目ごとの計
                    

                    // 科目ごとに集計
                    D.CreateInitDBRows("C100001", D.T.Tables["C100001"].Rows.Count + 1);
                    ddrowp = D.T.Tables["C100001"].Rows[outrow];
                    ddrowp.BeginEdit();
                    ddrowp["VIEWIDX"] = outrow++;

                    // nitem1 still holds the code of the group's last detail row, which is the
                    // same code for the whole group. The lookup expects C060001 to hold a row for
                    // that code; otherwise the index is still -1.
                    ddrowp_zen = D.T.Tables["C060001"].Rows[ltableI[nitem1]];
                    // 科目計の行になる
                    // 当年度
                    if ((bsoku))
                    {
                        // In mode 0 the subtotal label goes into C1; in the other modes it goes
                        // into C2, with C1 left empty.
                        ddrowp["C1"] = "《" + ddrowp_zen["C2"].ToString() + "  計》";
                        ddrowp["C2"] = "";
                        ddrowp["C3"] = ksumsoku7;
                        ddrowp["C4"] = ksumsoku8;
                        ddrowp["C5"] = "計";

                        // 前年度
                        ddrowp["C7"] = (decimal)ddrowp_zen["C66"] / 1000;
                        ddrowp["C8"] = (decimal)ddrowp_zen["C67"] / 1000;
                        ddrowp["C9"] = (decimal)ddrowp_zen["C68"] / 1000;
                        ddrowp["C10"] = (decimal)ddrowp_zen["C70"] / 1000;
                        ddrowp["C11"] = (decimal)ddrowp_zen["C71"] / 1000;
                        ddrowp["C12"] = (decimal)ddrowp_zen["C72"] / 1000;
                        ddrowp["C13"] = ((decimal)ddrowp_zen["C74"] + (decimal)ddrowp_zen["C79"]) / 1000;
                        ddrowp["C14"] = ((decimal)ddrowp_zen["C75"] + (decimal)ddrowp_zen["C80"]) / 1000;
                        ddrowp["C15"] = ((decimal)ddrowp_zen["C76"] + (decimal)ddrowp_zen["C81"]) / 1000;
                        // C16 to C18 equal C7+C10+C13, C8+C11+C14 and C9+C12+C15 of the same row,
                        // because each one is the same four source columns divided once.
                        ddrowp["C16"] = ((decimal)ddrowp_zen["C66"] + (decimal)ddrowp_zen["C70"] + (decimal)ddrowp_zen["C74"] + (decimal)ddrowp_zen["C79"]) / 1000;
                        ddrowp["C17"] = ((decimal)ddrowp_zen["C67"] + (decimal)ddrowp_zen["C71"] + (decimal)ddrowp_zen["C75"] + (decimal)ddrowp_zen["C80"]) / 1000;
                        ddrowp["C18"] = ((decimal)ddrowp_zen["C68"] + (decimal)ddrowp_zen["C72"] + (decimal)ddrowp_zen["C76"] + (decimal)ddrowp_zen["C81"]) / 1000;
                        ddrowp["C19"] = (decimal)ddrowp_zen["C84"] / 1000;
                        ddrowp["C20"] = (decimal)ddrowp_zen["C85"] / 1000;
                        ddrowp["C21"] = (decimal)ddrowp_zen["C86"] / 1000;
                        ddrowp["C22"] = (decimal)ddrowp_zen["C89"] / 1000;
                        ddrowp["C23"] = (decimal)ddrowp_zen["C90"] / 1000;
                        ddrowp["C24"] = (decimal)ddrowp_zen["C91"] / 1000;

                        // 都道府県民税
                        ddrowp["C25"] = ksumitem;
                        // With breason set, C27/1000 is used. Otherwise, because + binds tighter
                        // than != and ?: binds loosest, the value is C26/1000 when C11+C12 is
                        // non-zero, else 0. For example, C11=0 and C12=0 give 0.
                        ddrowp["C26"] = breason ? (decimal)ddrowp_zen["C27"] / 1000 : (decimal)ddrowp_zen["C11"] + (decimal)ddrowp_zen["C12"] != 0 ? (decimal)ddrowp_zen["C26"] / 1000 : 0;

                        // 市町村民税
                        ddrowp["C27"] = 0;

                        nsumsoku7 = nsumsoku7 + ksumsoku7;
                        nsumsoku8 = nsumsoku8 + ksumsoku8;
                    }
                    else
                    {
                        ddrowp["C1"] = "";
                        ddrowp["C2"] = "《" + ddrowp_zen["C2"].ToString() + "  計》";
                        ddrowp["C6"] = ksumzen7;

                        // 都道府県民税
                        ddrowp["C9"] = (decimal)ddrowp_zen["C68"] / 1000;
                        ddrowp["C12"] = (decimal)ddrowp_zen["C72"] / 1000;
                        ddrowp["C15"] = ((decimal)ddrowp_zen["C76"] + (decimal)ddrowp_zen["C81"]) / 1000;
                        ddrowp["C18"] = ((decimal)ddrowp_zen["C68"] + (decimal)ddrowp_zen["C72"] + (decimal)ddrowp_zen["C76"] + (decimal)ddrowp_zen["C81"]) / 1000;
                        ddrowp["C21"] = (decimal)ddrowp_zen["C86"] / 1000;
                        ddrowp["C24"] = (decimal)ddrowp_zen["C91"] / 1000;

                        ddrowp["C25"] = ksumitem;
                        ddrowp["C26"] = (breason ? (decimal)ddrowp_zen["C27"] / 1000 : (decimal)ddrowp_zen["C11"] + (decimal)ddrowp_zen["C12"] != 0 ? (decimal)ddrowp_zen["C26"] / 1000 : 0);
                        ddrowp["C27"] = 0;

                        nsumzen7 = nsumzen7 + ksumzen7;
                    }

                    // Both modes add the same per-group C25 sum into the grand total written to
                    // T_2_1_21.
                    nsumitem = nsumitem + ksumitem;

                    
                    ddrowp.EndEdit();
                    #endregion
                }



				//--------------------------------------------------------------------------------------
				// 個別に入力する行に保存
                D.CreateInitDBRows("C100001", 20); 


                if ((bsoku))
                {
                    // These three fields are assigned outright, which is why ClearFields leaves
                    // them alone; the fields summed below depend on having been zeroed first.
                    D["C10000_T_2_1_1"].C = nsumsoku7;
                    D["C10000_T_2_1_2"].C = nsumsoku8;
                    D["C10000_T_2_1_21"].C = nsumitem;

                    // 最終行の集計行を集計
                    dditem = D.T.Tables["C100001"].Select("C5 = '計'", "VIEWIDX");
                    for (int i = 0; i < dditem.Length; i++)
                    {
                        D["C10000_T_2_1_3"].C = D["C10000_T_2_1_3"].C + (decimal)dditem[i]["C7"];
                        D["C10000_T_2_1_4"].C = D["C10000_T_2_1_4"].C + (decimal)dditem[i]["C8"];
                        D["C10000_T_2_1_5"].C = D["C10000_T_2_1_5"].C + (decimal)dditem[i]["C9"];
                        D["C10000_T_2_1_6"].C = D["C10000_T_2_1_6"].C + (decimal)dditem[i]["C10"];
                        D["C10000_T_2_1_7"].C = D["C10000_T_2_1_7"].C + (decimal)dditem[i]["C11"];
                        D["C10000_T_2_1_8"].C = D["C10000_T_2_1_8"].C + (decimal)dditem[i]["C12"];
                        D["C10000_T_2_1_9"].C = D["C10000_T_2_1_9"].C + (decimal)dditem[i]["C13"];
                        D["C10000_T_2_1_10"].C = D["C10000_T_2_1_10"].C + (decimal)dditem[i]["C14"];
                        D["C10000_T_2_1_11"].C = D["C10000_T_2_1_11"].C + (decimal)dditem[i]["C15"];
                        D["C10000_T_2_1_12"].C = D["C10000_T_2_1_12"].C + (decimal)dditem[i]["C16"];
                        D["C10000_T_2_1_13"].C = D["C10000_T_2_1_13"].C + (decimal)dditem[i]["C17"];
                        D["C10000_T_2_1_14"].C = D["C10000_T_2_1_14"].C + (decimal)dditem[i]["C18"];
                        D["C10000_T_2_1_15"].C = D["C10000_T_2_1_15"].C + (decimal)dditem[i]["C19"];
                        D["C10000_T_2_1_16"].C = D["C10000_T_2_1_16"].C + (decimal)dditem[i]["C20"];
                        D["C10000_T_2_1_17"].C = D["C10000_T_2_1_17"].C + (decimal)dditem[i]["C21"];
                        D["C10000_T_2_1_18"].C = D["C10000_T_2_1_18"].C + (decimal)dditem[i]["C22"];
                        D["C10000_T_2_1_19"].C = D["C10000_T_2_1_19"].C + (decimal)dditem[i]["C23"];
                        D["C10000_T_2_1_20"].C = D["C10000_T_2_1_20"].C + (decimal)dditem[i]["C24"];
                        D["C10000_T_2_1_22"].C = D["C10000_T_2_1_22"].C + (decimal)dditem[i]["C26"];
                    }
                }
                else
                {
                    D["C10000_T_2_1_1"].C = nsumzen7;
                    D["C10000_T_2_1_21"].C = nsumitem;


                    // The empty filter selects every row. Detail rows have zeros in C9, C12, C15,
                    // C18, C21 and C24, so those fields in effect add up the subtotal rows. The
                    // fields not touched here stay at the zero set by ClearFields.
                    dditem = D.T.Tables["C100001"].Select("", "VIEWIDX");
                    for (int i = 0; i < dditem.Length; i++)
                    {
                        D["C10000_T_2_1_5"].C = D["C10000_T_2_1_5"].C + (decimal)dditem[i]["C9"];
                        D["C10000_T_2_1_8"].C = D["C10000_T_2_1_8"].C + (decimal)dditem[i]["C12"];
                        D["C10000_T_2_1_11"].C = D["C10000_T_2_1_11"].C + (decimal)dditem[i]["C15"];
                        D["C10000_T_2_1_14"].C = D["C10000_T_2_1_14"].C + (decimal)dditem[i]["C18"];
                        D["C10000_T_2_1_17"].C = D["C10000_T_2_1_17"].C + (decimal)dditem[i]["C21"];
                        D["C10000_T_2_1_20"].C = D["C10000_T_2_1_20"].C + (decimal)dditem[i]["C24"];
                        D["C10000_T_2_1_22"].C = D["C10000_T_2_1_22"].C + (decimal)dditem[i]["C26"];
                    }
                }

                // 法人表易
                D["C10000_T_1_2_1"].C = D["CKYOTU_T_1_1_1"].C;
                D["C10000_T_1_2_2"].C = D["CKYOTU_T_1_1_2"].C;
                // Field 3 is the sum of two source fields, and every other field is copied one for
                // one.
                D["C10000_T_1_2_3"].C = D["CKYOTU_T_1_1_3"].C + D["CKYOTU_T_1_1_8"].C;
                D["C10000_T_1_2_5"].C = D["CKYOTU_T_1_1_5"].C;
                D["C10000_T_1_2_6"].C = D["CKYOTU_T_1_1_6"].C;
                D["C10000_T_1_2_7"].C = D["CKYOTU_T_1_1_7"].C;

                // 添付書類
                D["C10000_T_1_1_1"].C = D["CKKISO_T_3_1_3"].C;
                D["C10000_T_1_1_2"].C = D["CKKISO_T_3_1_5"].C;
                D["C10000_T_1_1_3"].C = D["CKKISO_T_3_1_6"].C;
                // Field 4 is the sum of the three fields copied just above, so it must come after
                // them.
                D["C10000_T_1_1_4"].C = D["C10000_T_1_1_1"].C + D["C10000_T_1_1_2"].C + D["C10000_T_1_1_3"].C;
                D["C10000_T_1_1_5"].C = D["CKKISO_T_3_1_7"].C;
                D["C10000_T_1_1_6"].C = D["CKKISO_T_3_1_8"].C;
                D["C10000_T_1_1_7"].C = D["CKKISO_T_3_1_9"].C;

                // Mode 0 gets the combined label, mode 1 the first label, and any other value the
                // second label.
                if ((D["CKYOTU_T_3_1_2"].C == 0))
                {
                    D["C10000_T_1_3_1"].S = "１．従業者数 　３．事務所又は事業所数";
                }
                else if ((D["CKYOTU_T_3_1_2"].C == 1))
                {
                    D["C10000_T_1_3_1"].S = "１．従業者数";
                }
                else
                {
                    D["C10000_T_1_3_1"].S = "２．固定資産の価額";
                }

                // Modes 0 and 1 use the person unit, and any other mode uses the other unit. The
                // third label is set only in mode 0 and is emptied otherwise.
                if (((D["CKYOTU_T_3_1_2"].C == 0)
                            || (D["CKYOTU_T_3_1_2"].C == 1)))
                {
                    D["C10000_T_1_3_2"].S = "人";
                }
                else
                {
                    D["C10000_T_1_3_2"].S = "千円";
                }

                if ((D["CKYOTU_T_3_1_2"].C == 0))
                {
                    D["C10000_T_1_3_3"].S = "箇所";
                }
                else
                {
                    D["C10000_T_1_3_3"].S = "";
                }
                #endregion

            }
            catch (Exception e) {
                throw e;
            }
        }
        
        /// <summary>
        /// Resets the accumulated summary fields 3..20 and 22 to zero, since Calculate adds into
        /// them with +=. Fields 1, 2 and 21 are assigned outright and need no reset.
        /// </summary>
        private void ClearFields(DataManager D_) {
            D_["C10000_T_2_1_3"].C = 0;
            D_["C10000_T_2_1_4"].C = 0;
            D_["C10000_T_2_1_5"].C = 0;
            D_["C10000_T_2_1_6"].C = 0;
            D_["C10000_T_2_1_7"].C = 0;
            D_["C10000_T_2_1_8"].C = 0;
            D_["C10000_T_2_1_9"].C = 0;
            D_["C10000_T_2_1_10"].C = 0;
            D_["C10000_T_2_1_11"].C = 0;
            D_["C10000_T_2_1_12"].C = 0;
            D_["C10000_T_2_1_13"].C = 0;
            D_["C10000_T_2_1_14"].C = 0;
            D_["C10000_T_2_1_15"].C = 0;
            D_["C10000_T_2_1_16"].C = 0;
            D_["C10000_T_2_1_17"].C = 0;
            D_["C10000_T_2_1_18"].C = 0;
            D_["C10000_T_2_1_19"].C = 0;
            D_["C10000_T_2_1_20"].C = 0;
            D_["C10000_T_2_1_22"].C = 0;
        }
    }
}
