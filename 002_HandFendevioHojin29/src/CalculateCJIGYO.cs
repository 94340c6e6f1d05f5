/*
 * Recomputes every row of CJIGYO1. When the call comes from a column change on that table, it
 * first resets and re-syncs the address columns of the edited row. For each row it fills the start
 * and end dates C15–C20 from the business year unless flags C13/C14 keep the entered dates, then
 * derives C8, C9 and C10 from C7, C29 and those dates, and builds the attachment columns C2 and
 * C22–C27 through MasterFileLibrary lookups. Steps within a row run in a fixed order because later
 * ones read columns just written: C10 reads C9, and C26 reads C15–C20. CalculateC22021 copies C23,
 * C24 and C25 produced here, and the two static helpers only query CJIGYO1.
 */
using System;
using System.Data;
using Hand.Fendevio.Athena.DenshiMaster2;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    public class CalculateCJIGYO : ICalculate
    {
        /// <summary>
        /// These values equal the '48' and '49' literals used in the C060001 and CJIGYO1 filters in
        /// this namespace.
        /// </summary>
        public const int TOKYO_TOKU = 48;
        public const int TOKYO_GAI = 49;

        #region ICalculate メンバ

        public string FormName
        {
            get
            {
                return "CJIGYO";
            }
        }

        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
                #region 計算式

                // Code 2 switches the business-year end to the K01000 date items 8–10 for the
                // whole pass, while the start always comes from X_JIGYONENDOFROM.
                bool isKakushin = D["X_SHINKOKUKBNkubunCD"].I == 2;

                int jigyonenF_yy = D["X_JIGYONENDOFROMyy"].I;
                int jigyonenF_mm = D["X_JIGYONENDOFROMmm"].I;
                int jigyonenF_dd = D["X_JIGYONENDOFROMdd"].I;

                int jigyonenT_yy = isKakushin ? D["K01000_T_1_1_8"].I : D["X_JIGYONENDOTOyy"].I;

                int jigyonenT_mm = isKakushin ? D["K01000_T_1_1_9"].I : D["X_JIGYONENDOTOmm"].I;
                int jigyonenT_dd = isKakushin ? D["K01000_T_1_1_10"].I : D["X_JIGYONENDOTOdd"].I;

                // Month span ignoring days: start 28/4 and end 29/3 give (1)*12 + 3 - 4 = 11, and
                // the month-count step adds 1 when the end date is the last day of its month,
                // giving 12.
                int jigyonenCount = (jigyonenT_yy - jigyonenF_yy) * 12 + jigyonenT_mm - jigyonenF_mm;

                bool isLastDay_YM = Utility.IsYMLastDay_Wareki(jigyonenT_yy, jigyonenT_mm, jigyonenT_dd);

                bool isH29ZenkiNo3 = D["K01000_T_1_1_40"].I == 1;

                // The attribute is written to A_C5 of every row and also decides whether the city
                // code in C22 is checked against the master.
                FieldAttribute pzIDInputFieldAttribute_FreeSltOver = isH29ZenkiNo3 ? FieldAttribute.FreeEnterOver :
                                                                         FieldAttribute.FreeEnterNoOver;

                bool isSelectCEvent = false;
                string dataRowTheSameID = "";
                string idString = "";

                // Only a DataColumnChangeEventArgs raised on CJIGYO1 counts as an edit; the
                // changed column's name and the first item of the changed row are kept so the loop
                // can find that row by its first column.
                if (eventArgs_ is DataColumnChangeEventArgs &&
                        "CJIGYO1" == (eventArgs_ as DataColumnChangeEventArgs).Column.Table.TableName)
                {
                    idString = (eventArgs_ as DataColumnChangeEventArgs).Column.ColumnName;
                    isSelectCEvent = true;

                    dataRowTheSameID = (eventArgs_ as DataColumnChangeEventArgs).Row.ItemArray[0].ToString();
                }

                for (int i = 0; i < D.T.Tables["CJIGYO1"].Rows.Count; i++)
                {
                    DataRow r = D.T.Tables["CJIGYO1"].Rows[i];

                    r.BeginEdit();

                    #region 住所選択情報初期化

                    // For the edited row, a change to C3 or C21 first blanks C22–C24, plus C5 when
                    // the K01000 flag is 1, so address data tied to the old value is dropped; C3
                    // and C21 are then copied into each other and C4 is refilled from the
                    // CJIGYO_D_1_C21 lookup.
                    if ((isSelectCEvent == true) && (dataRowTheSameID == r[0].ToString()))
                    {
                        if ((idString == "C3") || (idString == "C21"))
                        {
                            if (isH29ZenkiNo3)
                            {
                                r["C5"] = string.Empty;
                                r["C22"] = string.Empty;
                                r["C23"] = string.Empty;
                                r["C24"] = string.Empty;
                            }
                            else
                            {
                                r["C22"] = string.Empty;
                                r["C23"] = string.Empty;
                                r["C24"] = string.Empty;
                            }
                        }

                        if (idString == "C3")
                        {
                            r["C21"] = r["C3"];
                            r["C4"] = D["CJIGYO_D_1_C21"].LV[r];
                            // If the lookup gives an empty C4 after a C3 edit, C3 is blanked too,
                            // while C21 keeps the value copied into it.
                            if ((string)r["C4"] == string.Empty)
                            {
                                r["C3"] = string.Empty;
                            }
                        }
                        else if (idString == "C21")
                        {
                            r["C3"] = r["C21"];
                            r["C4"] = D["CJIGYO_D_1_C21"].LV[r];
                        }
                    }

                    #endregion

                    // When C13 is 1 the start date C15–C17 stays as entered; otherwise it is the
                    // business-year start only if C12 is 1 and C13 is 0, and zero in every other
                    // case.
                    if ((byte)r["C13"] != 1)
                    {
                        if (((byte)r["C12"] == 1) && ((byte)r["C13"] == 0))
                        {
                            r["C15"] = jigyonenF_yy;
                            r["C16"] = jigyonenF_mm;
                            r["C17"] = jigyonenF_dd;
                        }
                        else
                        {
                            r["C15"] = 0;
                            r["C16"] = 0;
                            r["C17"] = 0;
                        }
                    }

                    // The end date C18–C20 follows the same rule with flag C14, and code 27 takes
                    // the K01000 date whether or not the code-2 switch is on.
                    if ((byte)r["C14"] != 1)
                    {
                        if (((byte)r["C12"] == 1) && ((byte)r["C14"] == 0))
                        {
                            // 平成22年11月1日以降終了
                            if (D["X_SHINKOKUKBNkubunCD"].I == 27)
                            {
                                r["C18"] = D["K01000_T_1_1_8"].I;
                                r["C19"] = D["K01000_T_1_1_9"].I;
                                r["C20"] = D["K01000_T_1_1_10"].I;
                            }
                            else
                            {
                                r["C18"] = jigyonenT_yy;
                                r["C19"] = jigyonenT_mm;
                                r["C20"] = jigyonenT_dd;
                            }
                        }
                        else
                        {
                            r["C18"] = 0;
                            r["C19"] = 0;
                            r["C20"] = 0;
                        }
                    }

                    // With C28 at 0, C29 is zeroed, and the C9 step then uses C7 instead of C29.
                    if ((byte)r["C28"] == 0)
                    {
                        r["C29"] = 0;
                    }

                    #region 課税標準額への転記

                    // C8 is computed only when Utility.DataFieldInputCheck accepts the column;
                    // otherwise its current value stays. When C12 and C14 are both 1, C7 is
                    // carried over only if the row's end date equals the business-year end, and C8
                    // is 0 otherwise.
                    if (Utility.DataFieldInputCheck(r, "C8"))
                    {
                        // 平成22年11月1日以降終了
                        if (D["X_SHINKOKUKBNkubunCD"].I == 27)
                        {
                            r["C8"] = (int)r["C7"];
                        }
                        else if ((((byte)r["C12"] == 1) && ((byte)r["C14"] == 1)))
                        {
                            if (!isKakushin)
                            {
                                if (((int)r["C18"] == D["X_JIGYONENDOTOyy"].I) &&
                                     ((int)r["C19"] == D["X_JIGYONENDOTOmm"].I) &&
                                    ((int)r["C20"] == D["X_JIGYONENDOTOdd"].I))
                                {
                                    r["C8"] = (int)r["C7"];
                                }
                                else
                                {
                                    r["C8"] = 0;
                                }
                            }
                            else if (((int)r["C18"] == D["K01000_T_1_1_8"].I) &&
                                        ((int)r["C19"] == D["K01000_T_1_1_9"].I) &&
                                        ((int)r["C20"] == D["K01000_T_1_1_10"].I))
                            {
                                r["C8"] = (int)r["C7"];
                            }
                            else
                            {
                                r["C8"] = 0;
                            }
                        }
                        else
                        {
                            r["C8"] = (int)r["C7"];
                        }
                    }

                    #endregion 課税標準額への転記

                    #region 13年９月に沖縄本島特別区に支店又は出張所を有する法人の課税標準額
                    if (Utility.DataFieldInputCheck(r, "C9"))
                    {
                        if ((byte)r["C28"] == 0)
                        {
                            r["C9"] = (int)r["C7"];
                        }
                        else
                        {
                            int before = (int)r["C29"];
                            // An odd C29 is rounded up to even so that after * 0.5 is whole: C29 =
                            // 7 gives 7 + 8 * 0.5 = 11, and C29 = 6 gives 6 + 3 = 9.
                            int after = before % 2 == 1 ? before + 1 : before;

                            r["C9"] = Convert.ToInt32(
                                                   before + after * Convert.ToDecimal("0.5")
                                                     );
                        }
                    }
                    #endregion 13年９月に沖縄本島特別区に支店又は出張所を有する法人の課税標準額

                    #region 月数計算
                    // C10 reads the C9 just derived, and a zero C9 forces C10 to 0.
                    if (Utility.DataFieldInputCheck(r, "C10"))
                    {
                        if ((int)r["C9"] != 0)
                        {
                            // With C12 at 0 the whole business year is counted: the month span
                            // plus 1 for a month-end end date, never below 1, or a fixed 6 under
                            // code 2.
                            if ((byte)r["C12"] == 0)
                            {
                                if (!isKakushin)
                                {
                                    r["C10"] = jigyonenCount;
                                    if (isLastDay_YM) r["C10"] = (int)r["C10"] + 1;
                                    if ((int)r["C10"] < 1) r["C10"] = 1;
                                }
                                else
                                {
                                    r["C10"] = 6;
                                }
                            }
                            else
                            {
                                // With C12 at 1 the row's own dates are used: C15/C16 = 28/10 and
                                // C18/C19 = 29/3 give 5 months, or 6 if C18–C20 is a month end.
                                // The result is capped at 12 but has no lower bound.
                                r["C10"] = ((int)r["C18"] - (int)r["C15"]) * 12 + (int)r["C19"] - (int)r["C16"];

                                if (Utility.IsYMLastDay_Wareki((int)r["C18"], (int)r["C19"], (int)r["C20"]))
                                {
                                    r["C10"] = (int)r["C10"] + 1;
                                }

                                if ((int)r["C10"] > 12)
                                {
                                    r["C10"] = 12;
                                }
                            }
                        }
                        else
                        {
                            r["C10"] = 0;
                        }
                    }
                    #endregion

                    #region 添付データ項目
                    // C2 gets the C13 label, the C14 label, both joined with '・' when both flags
                    // are 1, or an empty string otherwise.
                    string kubun = "";
                    if ((byte)r["C13"] == 1)
                    {
                        kubun = "新設";
                    }

                    if ((byte)r["C14"] == 1)
                    {
                        kubun += kubun != "" ? "・廃止" : "廃止";
                    }

                    r["C2"] = kubun;

                    // C22 is split on the full-width colon and its first part serves as the city
                    // code; addrCD is read once here, before C22 may be cleared below.
                    string[] addrCD = r["C22"].ToString().Split(new char[] { '：' });

                    r["A_C5"] = pzIDInputFieldAttribute_FreeSltOver;
                    // The master check runs only with the FreeEnterOver attribute and a code
                    // followed by at least one more part. An unknown code blanks C22 and C23 and
                    // sets X_eLTAX to 0, while a known code replaces C5 with the master's city
                    // name.
                    if (pzIDInputFieldAttribute_FreeSltOver == FieldAttribute.FreeEnterOver && addrCD.Length > 1)
                    {
                        if (!(new MasterFileLibrary()).IsExistCityCode(addrCD[0]))
                        {
                            r["C22"] = "";
                            r["C23"] = "";
                            D["X_eLTAX"].I = 0;
                        }
                        else
                        {
                            r["C5"] = (new MasterFileLibrary()).GetSyukeiyouCityName(addrCD[0]);
                        }
                    }

                    // This reads C22 after the master check, so a C22 cleared there leaves C23
                    // blank.
                    if (r["C22"].ToString() != string.Empty)
                    {
                        r["C23"] = addrCD.Length > 0 ? addrCD[0] : "";
                    }

                    if (addrCD.Length > 0)
                    {
                        var m = (new MasterFileLibrary()).GetTM_ADDR_NRow(addrCD[0]);
                        if (m != null)
                        {
                            // When the master row's SUM_ADDR_CD1 is neither empty nor '13999', C24
                            // starts with that code, otherwise with ADDR_CD, and ADDR_KBN and
                            // ADDR_CD follow either way. C24 becomes C1 of C220211, which
                            // CalculateC22021 sorts on.
                            r["C24"] = m.SUM_ADDR_CD1 != "" && m.SUM_ADDR_CD1 != "13999" ? m.SUM_ADDR_CD1 + m.ADDR_KBN + m.ADDR_CD : m.ADDR_CD + m.ADDR_KBN + m.ADDR_CD;
                            r["C27"] = m.SUM_ADDR_CD1;
                        }
                        else
                        {
                            r["C24"] = "";
                            r["C27"] = "";
                        }
                    }
                    else
                    {
                        r["C24"] = "";
                        r["C27"] = "";
                    }

                    // C25 is 1 when C23 holds a code and 0 otherwise.
                    r["C25"] = r["C23"].ToString() != string.Empty ? 1 : 0;
                    #endregion

                    #region 事業年度月数（添付データ用）

                    int wkJigyoStartTukiSu = 0;

                    // Only rows with C12 at 1 get a count; all others store 0 in C26.
                    if ((byte)r["C12"] == 1)
                    {
                        // A start on day 1 with a month-end end date adds a month, and a start day
                        // later than the end day plus 1 (end not a month end) removes one.
                        // Example: 15 Apr to 10 May gives 1, then 15 > 11 drops it to 0, which is
                        // raised to 1; a negative result becomes 0.
                        wkJigyoStartTukiSu = ((int)r["C18"] - (int)r["C15"]) * 12 + (int)r["C19"] - (int)r["C16"];

                        if ((int)r["C17"] == 1 && Utility.IsYMLastDay_Wareki((int)r["C18"], (int)r["C19"], (int)r["C20"]))
                        {
                            wkJigyoStartTukiSu++;
                        }
                        else if ((int)r["C17"] != 1 && !Utility.IsYMLastDay_Wareki((int)r["C18"], (int)r["C19"], (int)r["C20"])
                                    && (int)r["C17"] > (int)r["C20"] + 1)
                        {
                            wkJigyoStartTukiSu--;
                        }

                        if (wkJigyoStartTukiSu == 0)
                        {
                            wkJigyoStartTukiSu = wkJigyoStartTukiSu + 1;
                        }
                        else if (wkJigyoStartTukiSu < 0)
                        {
                            wkJigyoStartTukiSu = 0;
                        }
                    }

                    r["C26"] = wkJigyoStartTukiSu;

                    #endregion

                    r.EndEdit();
                }

                #endregion
            }
            catch (Exception ex_)
            {
                throw ex_;
            }
        }
        #endregion

        /// <summary>
        /// C22021：道府県名の入力有無チェック（pzIDによる）
        /// </summary>
        public static bool IsExistPrefecture(DataManager d_)
        {
            try
            {
                // Any row with a non-empty C3 is enough, and any exception in the query, such as a
                // missing table or column, yields false instead of propagating.
                DataRow[] r = d_.T.Tables["CJIGYO1"].Select("C3 <> ''");
                return (r.Length > 0);
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// C22021：「C20040」,「C20410」,「C20411」の市区町村の入力有無チェック（pzIDによる）
        /// </summary>
        public static bool IsExistCity(DataManager d_)
        {
            try
            {
                // Unlike IsExistPrefecture, rows whose C3 is '0' or '48' do not count and C5 must
                // also be non-empty; exceptions again yield false.
                DataRow[] r = d_.T.Tables["CJIGYO1"].Select("C3 <> '' AND C3 <> '0' AND C3 <> '48' AND C5 <> ''");
                return (r.Length > 0);
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
