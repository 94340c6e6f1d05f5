/*
 * Recomputes derived amounts on every row of the C060001 table held by a DataManager, and runs
 * only when D["X_SHINKOKUKBNkubunCD"] is 27. Each row is filled in two chains. One runs from C211
 * through the tiered amount C206 and the month count C205 to the total C208. The other runs from
 * source columns such as C78, C87 and C160 through percentage products and divisions by
 * K01000_T_1_1_11 to the total C226. Most writes are gated by Utility.DataFieldInputCheck for
 * their column, and later steps read whatever value the column then holds, so the order of steps
 * inside the loop matters. DataManager keys are only read here, never written.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// Implements ICalculate for the form named C07000; it keeps no fields, so all inputs reach it
    /// through the DataManager passed to Calculate.
    /// </summary>
    public class CalculateC07000 : ICalculate
    {

        #region ICalculate

        /// <summary>
        /// Returns the fixed name C07000 that ICalculate exposes for this calculator.
        /// </summary>
        public string FormName
        {
            get
            {
                return "C07000";
            }
        }

        /// <summary>
        /// Rewrites columns of each C060001 row in place from the row's own columns and from values
        /// looked up in D; eventArgs_ is not read, and any exception is rethrown from the catch
        /// block.
        /// </summary>
        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
                // 連結納税方式は除く
                if (D["X_SHINKOKUKBNkubunCD"].I != 27)
                {
                    // Any value other than 27 leaves every row untouched.
                    return;
                }

                // Rows are handled one at a time and no computed value carries over between rows;
                // only the same DataManager values are read again for each row.
                for (int i = 0; i < D.T.Tables["C060001"].Rows.Count; ++i)
                {
                    // drModoshi is the row held by the table itself, so the writes below change
                    // the table's data directly.
                    DataRow drModoshi = D.T.Tables["C060001"].Rows[i];
                    // BeginEdit here pairs with the EndEdit at the end of the loop body, so all
                    // column writes for this row are held in one edit that EndEdit commits.
                    drModoshi.BeginEdit();
                    // iGengo is set only in the C205 step, from C6.
                    int iGengo = 0;
                    //役員報酬の損金算入都合額を常に計算する。保存しておくようにするため。
                    if (Utility.DataFieldInputCheck(drModoshi, "C211"))
                    {
                        // C211 copies C29 only when both C125 and CKYOTU_T_6_1_3 are "要",
                        // otherwise it is 0; C209, C210 and C205 to C207 test the same pair of
                        // flags.
                        drModoshi["C211"] = (drModoshi["C125"].ToString() == "要" && D["CKYOTU_T_6_1_3"].S == "要") ? Utility.ToDecimal(drModoshi["C29"]) : 0;
                    }
                    if (Utility.DataFieldInputCheck(drModoshi, "C209"))
                    {
                        // C209 and C210 read the C211 just written, so a zero C211 forces both to
                        // 0; with a non-zero C211 they take K01000_T_1_1_34 and K01000_T_1_1_35.
                        drModoshi["C209"] = (Utility.ToDecimal(drModoshi["C211"]) != 0 && D["CKYOTU_T_6_1_3"].S == "要") ? D["K01000_T_1_1_34"].C : 0;
                    }
                    if (Utility.DataFieldInputCheck(drModoshi, "C210"))
                    {
                        drModoshi["C210"] = (Utility.ToDecimal(drModoshi["C211"]) != 0 && D["CKYOTU_T_6_1_3"].S == "要") ? D["K01000_T_1_1_35"].C : 0;
                    }
                    // dSabun is C211 less C269 and C212 to C215, for example 1000 − 100 − 50 − 0 −
                    // 0 − 0 = 850; it can be negative.
                    decimal dSabun = Utility.ToDecimal(drModoshi["C211"]) - Utility.ToDecimal(drModoshi["C269"]) - Utility.ToDecimal(drModoshi["C212"]) - Utility.ToDecimal(drModoshi["C213"]) - Utility.ToDecimal(drModoshi["C214"]) - Utility.ToDecimal(drModoshi["C215"]);

                    if (Utility.DataFieldInputCheck(drModoshi, "C216"))
                    {
                        // Only a positive difference goes through Utility.RoundDown with 2; zero
                        // or a negative difference is stored unchanged.
                        drModoshi["C216"] = dSabun > 0 ? Utility.RoundDown(dSabun, 2) : dSabun;
                    }

                    if (Utility.DataFieldInputCheck(drModoshi, "C217"))
                    {
                        // When C210 is non-zero, C217 is C211 × C209 / C210 passed through
                        // Utility.RoundDown with 0 and capped at C211; C211 = 1000, C209 = 3 and
                        // C210 = 4 give 750, below the cap. A zero C210 skips the division and
                        // stores C211 itself.
                        drModoshi["C217"] = Utility.ToDecimal(drModoshi["C210"]) != 0 ? Math.Min(Utility.RoundDown(Utility.ToDecimal(drModoshi["C211"]) * Utility.ToDecimal(drModoshi["C209"]) / Utility.ToDecimal(drModoshi["C210"]), 0), Utility.ToDecimal(drModoshi["C211"])) : Utility.ToDecimal(drModoshi["C211"]);
                    }

                    if (Utility.DataFieldInputCheck(drModoshi, "C218"))
                    {
                        // C218 can be negative here; the next step clamps it to zero for C201.
                        drModoshi["C218"] = Utility.ToDecimal(drModoshi["C216"]) - Utility.ToDecimal(drModoshi["C217"]);
                    }
                    if (Utility.DataFieldInputCheck(drModoshi, "C201"))
                    {
                        drModoshi["C201"] = Utility.NegativeToZero(Utility.RoundDown(Utility.ToDecimal(drModoshi["C218"]), 2));
                    }
                    if (Utility.DataFieldInputCheck(drModoshi, "C202"))
                    {
                        // C201 is multiplied by 6 before dividing by K01000_T_1_1_11 converted to
                        // int, so 1200 × 6 / 12 = 600 before rounding; when K01000_T_1_1_11 is
                        // zero, 0 is stored.
                        drModoshi["C202"] = D["K01000_T_1_1_11"].C != 0 ? Utility.RoundDown(Utility.ToDecimal(drModoshi["C201"]) * 6 / Convert.ToInt32(D["K01000_T_1_1_11"].C), 2) : 0;
                    }

                    // C203 is not computed here; its existing value is only rounded by
                    // Utility.RoundDown with 2 on every pass, with no DataFieldInputCheck gate,
                    // before C204 subtracts it.
                    drModoshi["C203"] = Utility.RoundDown(Utility.ToDecimal(drModoshi["C203"]), 2);
                    if (Utility.DataFieldInputCheck(drModoshi, "C204"))
                    {
                        drModoshi["C204"] = Utility.ToDecimal(drModoshi["C202"]) - Utility.ToDecimal(drModoshi["C203"]);
                    }

                    if (Utility.DataFieldInputCheck(drModoshi, "C205"))  //算入月数
                    {
                        // C205 starts at 0 and stays 0 unless both C125 and CKYOTU_T_6_1_3 are
                        // "要".
                        drModoshi["C205"] = 0;
                        if (drModoshi["C125"].ToString() == "要" && D["CKYOTU_T_6_1_3"].S == "要")
                        {
                            iGengo = Convert.ToInt32(drModoshi["C6"]);
                            if (iGengo == 1)
                            {
                                // A C6 of 1 fixes the count at 6 without reading any of the date
                                // columns.
                                drModoshi["C205"] = 6;
                            }
                            else
                            {
                                // The count weights the C18 − C15 difference by 12 and adds the
                                // C19 − C16 difference: C15 = 4, C16 = 10, C18 = 5 and C19 = 3
                                // give (5 − 4) × 12 + 3 − 10 = 5.
                                int iMonth = (Convert.ToInt32(drModoshi["C18"]) - Convert.ToInt32(drModoshi["C15"])) * 12 + Convert.ToInt32(drModoshi["C19"]) - Convert.ToInt32(drModoshi["C16"]);
                                // One month is added when C17 is 1 and Utility.IsYMLastDay_Wareki
                                // returns true for C18, C19 and C20.
                                if (Convert.ToInt32(drModoshi["C17"]) == 1 && Utility.IsYMLastDay_Wareki(Convert.ToInt32(drModoshi["C18"]), Convert.ToInt32(drModoshi["C19"]), Convert.ToInt32(drModoshi["C20"])))
                                {
                                    iMonth++;
                                }
                                // One month is taken off when C17 is not 1, that same check is
                                // false and C17 exceeds C20 + 1; with C17 = 15 and C20 = 10 a
                                // count of 5 drops to 4.
                                if (Convert.ToInt32(drModoshi["C17"]) != 1 && !Utility.IsYMLastDay_Wareki(Convert.ToInt32(drModoshi["C18"]), Convert.ToInt32(drModoshi["C19"]), Convert.ToInt32(drModoshi["C20"])) && Convert.ToInt32(drModoshi["C17"]) > (Convert.ToInt32(drModoshi["C20"]) + 1))
                                {
                                    iMonth--;
                                }
                                // A result of exactly 0 is raised to 1, while a negative one
                                // becomes 0 instead, so the count stored is never negative.
                                if (iMonth == 0)
                                {
                                    iMonth = 1;
                                }
                                if (iMonth < 0)
                                {
                                    iMonth = 0;
                                }
                                // The computed months are used while they do not exceed C7.
                                // Above that, C7 itself is stored.
                                if (Utility.ToDecimal(drModoshi["C7"]) >= Utility.ToDecimal(iMonth))
                                {
                                    // For example, C7 = 3 with a computed count of 5 stores 3, and
                                    // C7 = 12 stores 5.
                                    drModoshi["C205"] = Utility.ToDecimal(iMonth);
                                }
                                else
                                {
                                    drModoshi["C205"] = Utility.ToDecimal(drModoshi["C7"]);
                                }
                            }
                        }
                    }

                    #region C206
                    // iShinkoku comes from each row's own C1, not from X_SHINKOKUKBNkubunCD, so
                    // the C206 table is chosen per row; the C207 step reads it again.
                    int iShinkoku = Convert.ToInt32(drModoshi["C1"]);


                    // The single K01000_T_1_1_53 amount drives every tier choice below, for every
                    // row.
                    decimal dCapital = D["K01000_T_1_1_53"].C;

                    if (Utility.DataFieldInputCheck(drModoshi, "C206"))  //最高保険料
                    {
                        if (drModoshi["C125"].ToString() == "要" && D["CKYOTU_T_6_1_3"].S == "要")
                        {

                            // Every tier test is a strict greater-than, so an amount equal to a
                            // threshold falls into the lower tier: exactly 5,000,000,000 takes the
                            // 10億 branch, which under case 27 stores 1,080,000.
                            switch (iShinkoku)
                            {
                                // Each case block maps the same capital tiers to its own set of
                                // amounts; only the amounts differ between blocks.
                                case 27:
                                    if (dCapital > 5000000000M)   //50億
                                    {
                                        drModoshi["C206"] = 1600000;
                                    }
                                    else if (dCapital > 1000000000) //10億
                                    {
                                        drModoshi["C206"] = 1080000;
                                    }
                                    else if (dCapital > 100000000)  //1億
                                    {
                                        drModoshi["C206"] = 260000;
                                    }
                                    else if (dCapital > 10000000)   //1千万
                                    {
                                        drModoshi["C206"] = 75000;
                                    }
                                    else
                                    {
                                        drModoshi["C206"] = 20000;
                                    }
                                    break;
                                case 39:
                                    if (dCapital > 5000000000M)   //50億
                                    {
                                        drModoshi["C206"] = 800500;
                                    }
                                    else if (dCapital > 1000000000) //10億
                                    {
                                        drModoshi["C206"] = 540500;
                                    }
                                    else if (dCapital > 100000000)  //1億
                                    {
                                        drModoshi["C206"] = 130500;
                                    }
                                    else if (dCapital > 10000000)   //1千万
                                    {
                                        drModoshi["C206"] = 50500;
                                    }
                                    else
                                    {
                                        drModoshi["C206"] = 20500;
                                    }
                                    break;
                                case 17:
                                case 19:
                                case 20:
                                case 22:
                                case 23:
                                case 29:
                                case 30:
                                case 31:
                                case 32:
                                case 33:
                                case 34:
                                case 35:
                                case 40:
                                case 41:
                                case 42:
                                case 43:
                                case 44:
                                case 45:
                                case 46:
                                    if (dCapital > 5000000000M)   //50億
                                    {
                                        drModoshi["C206"] = 840000;
                                    }
                                    else if (dCapital > 1000000000) //10億
                                    {
                                        drModoshi["C206"] = 567000;
                                    }
                                    else if (dCapital > 100000000)  //1億
                                    {
                                        drModoshi["C206"] = 136500;
                                    }
                                    else if (dCapital > 10000000)   //1千万
                                    {
                                        drModoshi["C206"] = 52500;
                                    }
                                    else
                                    {
                                        drModoshi["C206"] = 21000;
                                    }
                                    break;
                                case 48:
                                    drModoshi["C206"] = 0;//法人税課税標準労災（更正の請求）はここではなくC207で特殊処理。
                                    break;
                                case 3:
                                case 4:
                                case 6:
                                case 7:
                                case 8:
                                case 24:
                                case 28:
                                    if (dCapital > 5000000000M)   //50億
                                    {
                                        drModoshi["C206"] = 880000;
                                    }
                                    else if (dCapital > 1000000000) //10億
                                    {
                                        drModoshi["C206"] = 594000;
                                    }
                                    else if (dCapital > 100000000)  //1億
                                    {
                                        drModoshi["C206"] = 143000;
                                    }
                                    else if (dCapital > 10000000)   //1千万
                                    {
                                        drModoshi["C206"] = 55000;
                                    }
                                    else
                                    {
                                        drModoshi["C206"] = 22000;
                                    }
                                    break;
                                case 25:
                                    if (dCapital > 5000000000M)   //50億
                                    {
                                        drModoshi["C206"] = 888000;
                                    }
                                    else if (dCapital > 1000000000) //10億
                                    {
                                        drModoshi["C206"] = 599400;
                                    }
                                    else if (dCapital > 100000000)  //1億
                                    {
                                        drModoshi["C206"] = 144300;
                                    }
                                    else if (dCapital > 10000000)   //1千万
                                    {
                                        drModoshi["C206"] = 55500;
                                    }
                                    else
                                    {
                                        drModoshi["C206"] = 22200;
                                    }
                                    break;
                                case 9:
                                case 10:
                                case 38:
                                    if (dCapital > 5000000000M)   //50億
                                    {
                                        drModoshi["C206"] = 856000;
                                    }
                                    else if (dCapital > 1000000000) //10億
                                    {
                                        drModoshi["C206"] = 577800;
                                    }
                                    else if (dCapital > 100000000)  //1億
                                    {
                                        drModoshi["C206"] = 139100;
                                    }
                                    else if (dCapital > 10000000)   //1千万
                                    {
                                        drModoshi["C206"] = 53500;
                                    }
                                    else
                                    {
                                        drModoshi["C206"] = 21400;
                                    }
                                    break;
                                case 5:
                                    if (dCapital > 5000000000M)   //50億
                                    {
                                        drModoshi["C206"] = 864000;
                                    }
                                    else if (dCapital > 1000000000) //10億
                                    {
                                        drModoshi["C206"] = 583200;
                                    }
                                    else if (dCapital > 100000000)  //1億
                                    {
                                        drModoshi["C206"] = 140400;
                                    }
                                    else if (dCapital > 10000000)   //1千万
                                    {
                                        drModoshi["C206"] = 54000;
                                    }
                                    else
                                    {
                                        drModoshi["C206"] = 21600;
                                    }
                                    break;
                                // Case 16 alone has a further tier above 10,000,000,000 and picks
                                // between two tables by K01000_T_2_1_7, read as an int and kept in
                                // a decimal.
                                case 16:
                                    decimal dKyokyuTokurei = D["K01000_T_2_1_7"].I;
                                    if (dKyokyuTokurei == 1)  //公共法人
                                    {
                                        if (dCapital > 10000000000M)   //100億
                                        {
                                            drModoshi["C206"] = 900000;
                                        }
                                        else if (dCapital > 5000000000M)   //50億
                                        {
                                            drModoshi["C206"] = 880000;
                                        }
                                        else if (dCapital > 1000000000) //10億
                                        {
                                            drModoshi["C206"] = 580500;
                                        }
                                        else if (dCapital > 100000000)  //1億
                                        {
                                            drModoshi["C206"] = 136500;
                                        }
                                        else if (dCapital > 10000000)   //1千万
                                        {
                                            drModoshi["C206"] = 52500;
                                        }
                                        else
                                        {
                                            drModoshi["C206"] = 21000;
                                        }
                                    }
                                    else  //特例的な適用事業所
                                    {
                                        if (dCapital > 10000000000M)   //100億
                                        {
                                            drModoshi["C206"] = 880000;
                                        }
                                        else if (dCapital > 5000000000M)   //50億
                                        {
                                            drModoshi["C206"] = 860000;
                                        }
                                        else if (dCapital > 1000000000) //10億
                                        {
                                            drModoshi["C206"] = 567000;
                                        }
                                        else if (dCapital > 100000000)  //1億
                                        {
                                            drModoshi["C206"] = 136500;
                                        }
                                        else if (dCapital > 10000000)   //1千万
                                        {
                                            drModoshi["C206"] = 52500;
                                        }
                                        else
                                        {
                                            drModoshi["C206"] = 21000;
                                        }
                                    }
                                    break;
                                // Case 21 stores the same amounts as the block for cases 3, 4, 6,
                                // 7, 8, 24 and 28.
                                case 21:
                                    if (dCapital > 5000000000M)   //50億
                                    {
                                        drModoshi["C206"] = 880000;
                                    }
                                    else if (dCapital > 1000000000) //10億
                                    {
                                        drModoshi["C206"] = 594000;
                                    }
                                    else if (dCapital > 100000000)  //1億
                                    {
                                        drModoshi["C206"] = 143000;
                                    }
                                    else if (dCapital > 10000000)   //1千万
                                    {
                                        drModoshi["C206"] = 55000;
                                    }
                                    else
                                    {
                                        drModoshi["C206"] = 22000;
                                    }
                                    break;
                                // Every C1 value not listed above lands here, 49 included; 49 with
                                // CKKISO_T_5_1_1 equal to "有" gets 0, since the C207 step then
                                // takes its amount from D instead of C206.
                                default:
                                    if (49 == iShinkoku && D["CKKISO_T_5_1_1"].S == "有")
                                    {
                                        drModoshi["C206"] = 0;
                                    }
                                    else if (dCapital > 5000000000M)   //50億
                                    {
                                        drModoshi["C206"] = 800000;
                                    }
                                    else if (dCapital > 1000000000) //10億
                                    {
                                        drModoshi["C206"] = 540000;
                                    }
                                    else if (dCapital > 100000000)  //1億
                                    {
                                        drModoshi["C206"] = 130000;
                                    }
                                    else if (dCapital > 10000000)   //1千万
                                    {
                                        drModoshi["C206"] = 50000;
                                    }
                                    else
                                    {
                                        drModoshi["C206"] = 20000;
                                    }
                                    break;
                            }
                        }
                        else
                        {
                            // Without both flags C206 is 0, whatever C1 holds.
                            drModoshi["C206"] = 0;
                        }
                    }
                    #endregion

                    if (Utility.DataFieldInputCheck(drModoshi, "C207")) //都合
                    {
                        if (drModoshi["C125"].ToString() == "要" && D["CKYOTU_T_6_1_3"].S == "要")
                        {
                            // C1 of 48, or 49 with CKKISO_T_5_1_1 equal to "有", copies
                            // D["C06430_T_5_8_6"] instead of prorating C206, which is why C206 is
                            // 0 for those cases.
                            if (iShinkoku == 48 || ((iShinkoku == 49) && D["CKKISO_T_5_1_1"].S == "有"))
                            {
                                drModoshi["C207"] = D["C06430_T_5_8_6"].C;
                            }
                            else
                            {
                                // Otherwise C206 is prorated by the C205 month count over 12, so
                                // 20,000 × 6 / 12 = 10,000 before Utility.RoundDown with 2; C205
                                // and C206 must already be set, so this step has to stay after
                                // them.
                                drModoshi["C207"] = Utility.RoundDown(Utility.ToDecimal(drModoshi["C206"]) * Convert.ToDecimal(drModoshi["C205"]) / 12, 2);
                            }
                        }
                        else
                        {
                            drModoshi["C207"] = 0;
                        }
                    }

                    // C208 is written without a gate and adds C204 to C207, closing the first
                    // chain.
                    drModoshi["C208"] = Utility.ToDecimal(drModoshi["C204"]) + Utility.ToDecimal(drModoshi["C207"]);

                    // The second chain tests CKYOTU_T_6_1_2 rather than CKYOTU_T_6_1_3; with it
                    // and C125 both "要", the gated columns are filled from source columns of the
                    // same row.
                    if (drModoshi["C125"].ToString() == "要" && D["CKYOTU_T_6_1_2"].S == "要")//身障者
                    {
                        if (Utility.DataFieldInputCheck(drModoshi, "C259"))
                        {
                            drModoshi["C259"] = Utility.ToDecimal(drModoshi["C78"]) + Utility.ToDecimal(drModoshi["C82"]);
                        }
                        if (Utility.DataFieldInputCheck(drModoshi, "C260"))
                        {
                            drModoshi["C260"] = Utility.ToDecimal(drModoshi["C102"]) + Utility.ToDecimal(drModoshi["C103"]);
                        }
                        if (Utility.DataFieldInputCheck(drModoshi, "C234"))
                        {
                            drModoshi["C234"] = Utility.ToDecimal(drModoshi["C87"]);
                        }
                        if (Utility.DataFieldInputCheck(drModoshi, "C241"))
                        {
                            drModoshi["C241"] = Utility.ToDecimal(drModoshi["C97"]);
                        }
                        if (Utility.DataFieldInputCheck(drModoshi, "C236"))
                        {
                            drModoshi["C236"] = Utility.ToDecimal(drModoshi["C92"]);
                        }
                        if (Utility.DataFieldInputCheck(drModoshi, "C242"))
                        {
                            drModoshi["C242"] = Utility.ToDecimal(drModoshi["C98"]);
                        }
                        if (Utility.DataFieldInputCheck(drModoshi, "C254"))
                        {
                            drModoshi["C254"] = Utility.ToDecimal(drModoshi["C109"]) + Utility.ToDecimal(drModoshi["C114"]);
                        }
                        if (Utility.DataFieldInputCheck(drModoshi, "C255"))
                        {
                            drModoshi["C255"] = Utility.ToDecimal(drModoshi["C110"]) + Utility.ToDecimal(drModoshi["C115"]);
                        }
                        if (Utility.DataFieldInputCheck(drModoshi, "C256"))
                        {
                            drModoshi["C256"] = Utility.ToDecimal(drModoshi["C111"]) + Utility.ToDecimal(drModoshi["C116"]);
                        }
                        if (Utility.DataFieldInputCheck(drModoshi, "C261"))
                        {
                            drModoshi["C261"] = Utility.ToDecimal(drModoshi["C160"]);
                        }
                        if (Utility.DataFieldInputCheck(drModoshi, "C262"))
                        {
                            drModoshi["C262"] = Utility.ToDecimal(drModoshi["C161"]);
                        }
                    }
                    else
                    {
                        // Otherwise each gated column is cleared to 0, so the products and sums
                        // below start from zero for this row.
                        if (Utility.DataFieldInputCheck(drModoshi, "C259"))
                        {
                            drModoshi["C259"] = 0;
                        }
                        if (Utility.DataFieldInputCheck(drModoshi, "C260"))
                        {
                            drModoshi["C260"] = 0;
                        }
                        if (Utility.DataFieldInputCheck(drModoshi, "C234"))
                        {
                            drModoshi["C234"] = 0;
                        }
                        if (Utility.DataFieldInputCheck(drModoshi, "C241"))
                        {
                            drModoshi["C241"] = 0;
                        }
                        if (Utility.DataFieldInputCheck(drModoshi, "C236"))
                        {
                            drModoshi["C236"] = 0;
                        }
                        if (Utility.DataFieldInputCheck(drModoshi, "C242"))
                        {
                            drModoshi["C242"] = 0;
                        }
                        if (Utility.DataFieldInputCheck(drModoshi, "C254"))
                        {
                            drModoshi["C254"] = 0;
                        }
                        if (Utility.DataFieldInputCheck(drModoshi, "C255"))
                        {
                            drModoshi["C255"] = 0;
                        }
                        if (Utility.DataFieldInputCheck(drModoshi, "C256"))
                        {
                            drModoshi["C256"] = 0;
                        }
                        if (Utility.DataFieldInputCheck(drModoshi, "C261"))
                        {
                            drModoshi["C261"] = 0;
                        }
                        if (Utility.DataFieldInputCheck(drModoshi, "C262"))
                        {
                            drModoshi["C262"] = 0;
                        }
                    }

                    // C227, C233 and C235 are not gated; each takes its K01000 amount when
                    // CKYOTU_T_6_1_2 is "要" and either C125 is "要" or its paired column (C259,
                    // C234 or C236) is non-zero.
                    drModoshi["C227"] = ((drModoshi["C125"].ToString() == "要" || Utility.ToDecimal(drModoshi["C259"]) != 0) && D["CKYOTU_T_6_1_2"].S == "要") ? D["K01000_T_1_1_36"].C : 0;
                    drModoshi["C233"] = ((drModoshi["C125"].ToString() == "要" || Utility.ToDecimal(drModoshi["C234"]) != 0) && D["CKYOTU_T_6_1_2"].S == "要") ? D["K01000_T_1_1_37"].C : 0;
                    drModoshi["C235"] = ((drModoshi["C125"].ToString() == "要" || Utility.ToDecimal(drModoshi["C236"]) != 0) && D["CKYOTU_T_6_1_2"].S == "要") ? D["K01000_T_1_1_38"].C : 0;
                    // C248 and C249 apply the percentages C241 and C242 to C234 and C236, so 200 ×
                    // 5 / 100 = 10 before Utility.RoundDown with 2.
                    drModoshi["C248"] = Utility.RoundDown(Utility.ToDecimal(drModoshi["C234"]) * Utility.ToDecimal(drModoshi["C241"]) / 100, 2);
                    drModoshi["C249"] = Utility.RoundDown(Utility.ToDecimal(drModoshi["C236"]) * Utility.ToDecimal(drModoshi["C242"]) / 100, 2);
                    drModoshi["C250"] = Utility.ToDecimal(drModoshi["C260"]) + Utility.ToDecimal(drModoshi["C248"]) + Utility.ToDecimal(drModoshi["C249"]);
                    // C253 subtracts C251, C252, C268 and C270, none of which is computed here,
                    // from C250 and can go negative.
                    drModoshi["C253"] = Utility.ToDecimal(drModoshi["C250"]) - Utility.ToDecimal(drModoshi["C251"]) - Utility.ToDecimal(drModoshi["C252"]) - Utility.ToDecimal(drModoshi["C268"]) - Utility.ToDecimal(drModoshi["C270"]);

                    // C263 repeats the percentage step for C261 and C262; C264 copies it, and C267
                    // subtracts C265 and C266 from that copy.
                    drModoshi["C263"] = Utility.RoundDown(Utility.ToDecimal(drModoshi["C261"]) * Utility.ToDecimal(drModoshi["C262"]) / 100, 2);
                    drModoshi["C264"] = Utility.ToDecimal(drModoshi["C263"]);
                    drModoshi["C267"] = Utility.ToDecimal(drModoshi["C264"]) - Utility.ToDecimal(drModoshi["C265"]) - Utility.ToDecimal(drModoshi["C266"]);

                    // C220 is C253 rounded by Utility.RoundDown with 2 and clamped at zero, and is
                    // written without a gate.
                    drModoshi["C220"] = Utility.NegativeToZero(Utility.RoundDown(Utility.ToDecimal(drModoshi["C253"]), 2));
                    if (Utility.DataFieldInputCheck(drModoshi, "C221"))
                    {
                        // Unlike C202, the quotient of C254 by K01000_T_1_1_11 goes through
                        // Utility.RoundDown with 0 before the multiply by 6, so rounding acts on
                        // the quotient rather than the product; a zero divisor stores 0. C222,
                        // C223 and C258 follow the same pattern.
                        drModoshi["C221"] = D["K01000_T_1_1_11"].C != 0 ? Utility.RoundDown(Utility.RoundDown(Utility.ToDecimal(drModoshi["C254"]) / D["K01000_T_1_1_11"].C, 0) * 6, 2) : 0;
                    }
                    if (Utility.DataFieldInputCheck(drModoshi, "C222"))
                    {
                        drModoshi["C222"] = D["K01000_T_1_1_11"].C != 0 ? Utility.RoundDown(Utility.RoundDown(Utility.ToDecimal(drModoshi["C255"]) / D["K01000_T_1_1_11"].C, 0) * 6, 2) : 0;
                    }
                    if (Utility.DataFieldInputCheck(drModoshi, "C223"))
                    {
                        drModoshi["C223"] = D["K01000_T_1_1_11"].C != 0 ? Utility.RoundDown(Utility.RoundDown(Utility.ToDecimal(drModoshi["C256"]) / D["K01000_T_1_1_11"].C, 0) * 6, 2) : 0;
                    }

                    // C257 is C267 rounded and clamped at zero, and it feeds C258 the way C201
                    // feeds C202.
                    drModoshi["C257"] = Utility.NegativeToZero(Utility.RoundDown(Utility.ToDecimal(drModoshi["C267"]), 2));
                    if (Utility.DataFieldInputCheck(drModoshi, "C258"))
                    {
                        drModoshi["C258"] = D["K01000_T_1_1_11"].C != 0 ? Utility.RoundDown(Utility.RoundDown(Utility.ToDecimal(drModoshi["C257"]) / D["K01000_T_1_1_11"].C, 0) * 6, 2) : 0;
                    }
                    // C224 sums the four quotient-based amounts C221, C222, C223 and C258; C220 is
                    // not part of this sum.
                    drModoshi["C224"] = Utility.ToDecimal(drModoshi["C221"]) + Utility.ToDecimal(drModoshi["C222"]) + Utility.ToDecimal(drModoshi["C223"]) + Utility.ToDecimal(drModoshi["C258"]);

                    // Like C203, C225 is an existing value that is only rounded here before C226
                    // subtracts it from C224.
                    drModoshi["C225"] = Utility.RoundDown(Utility.ToDecimal(drModoshi["C225"]), 2);
                    drModoshi["C226"] = Utility.ToDecimal(drModoshi["C224"]) - Utility.ToDecimal(drModoshi["C225"]);

                    // EndEdit commits this row's writes before the loop moves on to the next row.
                    drModoshi.EndEdit();

                }   // end for
            }
            catch (Exception ex)
            {
                // Any exception from a row is passed on to the caller, and the EndEdit for that
                // row is not reached.
                throw ex;
            }
        }
        #endregion
    }
}
