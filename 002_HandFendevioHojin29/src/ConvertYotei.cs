/*
 * Rewrites a loaded data set held by a DataManager in place, through three static methods that
 * each take the manager and return nothing. Execute does most of the work in a fixed order: it
 * drops CJIGYO1 rows whose C14 is 1 and renumbers the rest, folds paired numeric fields into
 * single values or "6"/"0" strings, copies scalar fields, sets attributes, deletes many values,
 * then rewrites per-row columns of three tables. OldExecute applies a separate set of attribute
 * changes, label mappings and column clears, and PostExecute removes one field. The class keeps no
 * state; everything passes through the DataManager argument.
 */
namespace Hand.Fendevio.Hojin29
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using Hand.Fendevio.Lambda;
    using Hand.Fendevio.FendevioCommon2;

    /// <summary>
    /// 予定から改正への変換クラス
    /// </summary>
    public static class ConvertYotei
    {
        #region 確定版データ参照用データ整合処理

        /// <summary>
        /// 最終実行確定版データ参照用データ整合処理
        /// </summary>
        /// <param name="D">データマネージャ</param>
        public static void PostExecute(DataManager D)
        {
            // The only step is removing the named field through DeleteField, which is a different
            // DataManager call from the DeleteValue calls in Execute. Any exception is rethrown as
            // the same object rather than wrapped, as Execute does.
            try
            {
                // 動的なフィールドの削除はここで行っています。
                D.DeleteField("H05020_T_2_7_5");

                return;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 最終実行確定版データ参照用データ整合処理
        /// </summary>
        /// <param name="D">データマネージャ</param>
        public static void OldExecute(DataManager D)
        {
            // The C214 rule at the end of this method is the only step it shares with Execute; the
            // rest touches tables and fields that Execute leaves alone.
            try
            {
                // Attributes are assigned by writing the A property of a field looked up by name
                // in D, and all eighteen scalar fields in this run receive Key.
                D["KZDAIR_T_2_1_13"].A = FieldAttribute.Key;
                D["H06020_T_2_2_2"].A = FieldAttribute.Key;
                D["H06260_T_1_2_7"].A = FieldAttribute.Key;
                D["H06260_T_1_2_8"].A = FieldAttribute.Key;
                D["H06260_T_2_5_1"].A = FieldAttribute.Key;
                D["H06260_T_2_5_2"].A = FieldAttribute.Key;
                D["H07010_T_3_1_1"].A = FieldAttribute.Key;
                D["H07010_T_3_1_2"].A = FieldAttribute.Key;
                D["H07010_T_3_1_3"].A = FieldAttribute.Key;
                D["H07010_T_3_1_12"].A = FieldAttribute.Key;
                D["H07010_T_3_1_5"].A = FieldAttribute.Key;
                D["H07010_T_3_2_1"].A = FieldAttribute.Key;
                D["H07010_T_3_2_2"].A = FieldAttribute.Key;
                D["H07010_T_3_2_11"].A = FieldAttribute.Key;
                D["H07010_T_3_2_4"].A = FieldAttribute.Key;
                D["H07010_T_3_3_2"].A = FieldAttribute.Key;
                D["H07010_T_3_3_3"].A = FieldAttribute.Key;
                D["H07010_T_3_3_4"].A = FieldAttribute.Key;
                // Tables keep attributes per row in columns prefixed A_, so the attribute of C5 on
                // every H150001 row is set to Key through A_C5. An empty table makes this loop do
                // nothing.
                foreach (DataRow dr in D.T.Tables["H150001"].Rows)
                {
                    // Each row change is bracketed by BeginEdit and EndEdit, so the new values are
                    // committed together when EndEdit runs; the same pattern is used for every row
                    // loop in this class.
                    dr.BeginEdit();
                    dr["A_C5"] = FieldAttribute.Key;
                    dr.EndEdit();
                }
                D["H15000_T_1_1_3"].A = FieldAttribute.Zenjigyo;

                // C1 is normalised: the three labels carrying a parenthesised suffix are cut back
                // to their leading character, and every other value becomes an empty string. That
                // includes a value already in the short form, so running this twice leaves C1
                // empty. Example: a row holding the suffixed form of 投 ends up holding 投 alone.
                foreach (DataRow dr in D.T.Tables["H060101"].Rows)
                {
                    dr.BeginEdit();

                    // ToString on a DBNull value yields an empty string, which falls through to
                    // the default branch and stays empty.
                    switch (dr["C1"].ToString())
                    {
                        case @"配(H28.1.1以後)":
                            dr["C1"] = @"配";
                            break;
                        case @"投(H28.1.1以後)":
                            dr["C1"] = "投";
                            break;
                        case @"割(H28.1.1以後)":
                            dr["C1"] = "割";
                            break;
                        default:
                            dr["C1"] = string.Empty;
                            break;
                    }
                    dr.EndEdit();
                }
                // H060102 receives the same C1 mapping as H060101 through its own copy of the
                // switch, so a change to one switch does not change the other.
                foreach (DataRow dr in D.T.Tables["H060102"].Rows)
                {
                    dr.BeginEdit();

                    switch (dr["C1"].ToString())
                    {
                        case @"配(H28.1.1以後)":
                            dr["C1"] = @"配";
                            break;
                        case @"投(H28.1.1以後)":
                            dr["C1"] = "投";
                            break;
                        case @"割(H28.1.1以後)":
                            dr["C1"] = "割";
                            break;
                        default:
                            dr["C1"] = string.Empty;
                            break;
                    }
                    dr.EndEdit();
                }
                D["KZDAIR_T_5_2_1"].SS = "1";

                // Three detail tables are blanked column by column: C37 and C38 here, C1 and C2 in
                // HT00321, and C1, C44 and C45 in HT00331. Other columns in those rows keep their
                // values.
                foreach (DataRow dr in D.T.Tables["HT00411"].Rows)
                {
                    dr.BeginEdit();
                    dr["C37"] = string.Empty;
                    dr["C38"] = string.Empty;
                    dr.EndEdit();
                }
                foreach (DataRow dr in D.T.Tables["HT00321"].Rows)
                {
                    dr.BeginEdit();
                    dr["C1"] = string.Empty;
                    dr["C2"] = string.Empty;
                    dr.EndEdit();
                }
                foreach (DataRow dr in D.T.Tables["HT00331"].Rows)
                {
                    dr.BeginEdit();
                    dr["C1"] = string.Empty;
                    dr["C44"] = string.Empty;
                    dr["C45"] = string.Empty;
                    dr.EndEdit();
                }

                // H03010_T_1_2_9 gets Zenjigyo, the same attribute Execute gives the LITRAN
                // fields.
                D["H03010_T_1_2_9"].A = FieldAttribute.Zenjigyo;

                {
                    // The bare braces only limit the scope of instDr to this block.
                    DataRow[] instDr;
                    // Select with an empty filter returns every row as an array sorted by VIEWIDX
                    // ascending, so index counts display position rather than storage order.
                    instDr = D.T.Tables["HTEKIY1"].Select(string.Empty, "VIEWIDX");
                    for (int index = 0; index < instDr.Length; index++)
                    {
                        instDr[index].BeginEdit();
                        // Only the first 31 rows in display order are cleared. With 40 rows,
                        // positions 0 to 30 lose C1 to C6 and C9, while the last 9 go through
                        // BeginEdit and EndEdit unchanged. C7 and C8 are never touched, and with
                        // fewer than 31 rows every row is cleared.
                        if (index < 31)
                        {
                            instDr[index]["C1"] = string.Empty;
                            instDr[index]["C2"] = string.Empty;
                            instDr[index]["C3"] = string.Empty;
                            instDr[index]["C4"] = string.Empty;
                            instDr[index]["C5"] = string.Empty;
                            instDr[index]["C6"] = string.Empty;
                            instDr[index]["C9"] = string.Empty;
                        }
                        instDr[index].EndEdit();
                    }

                    // C214 mirrors C32 only when the global CKYOTU_T_6_1_3 and the row's own C125
                    // both read 要; otherwise it is set to 0. The (string) cast needs C125 to hold
                    // a string, so a DBNull there throws and ends in the catch below.
                    foreach (DataRow dr in D.T.Tables["C060001"].Rows)
                    {
                        dr.BeginEdit();
                        if (D["CKYOTU_T_6_1_3"].S == "要" && (string)dr["C125"] == "要")
                        {
                            dr["C214"] = dr["C32"];
                        }
                        else
                        {
                            dr["C214"] = 0;
                        }
                        dr.EndEdit();
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 確定版データ参照用データ整合処理
        /// </summary>
        /// <param name="D">データマネージャ</param>
        public static void Execute(DataManager D)
        {
            try
            {
                // 事業所税情報の清算中の事業所はこの段階で削除する
                DataRow[] drDel = D.T.Tables["CJIGYO1"].Select("C14 = 1");
                // Select returns an array of matching rows, so removing those rows from the table
                // inside the loop does not disturb the iteration. This removal has to come before
                // the CJIGYO1 loop near the end of the method, which sets C14 to 0 on every
                // remaining row and would leave nothing to match.
                int drCount = drDel.Length;
                // The removal and the renumbering below both run only when at least one row
                // matched.
                if (drCount > 0)
                {
                    for (int i = 0; i < drCount; i++)
                    {
                        D.T.Tables["CJIGYO1"].Rows.Remove(drDel[i]);
                    }

                    // 表示順の振り直し
                    DataRow[] drV = D.T.Tables["CJIGYO1"].Select(string.Empty, "VIEWIDX");
                    if (drV.Length > 0)
                    {
                        // Survivors are renumbered from 1 in their existing VIEWIDX order, which
                        // closes the gaps left by removal: rows at 2, 5 and 7 become 1, 2 and 3.
                        int i = 1;
                        foreach (DataRow drVS in drV)
                        {
                            drVS.BeginEdit();
                            drVS["VIEWIDX"] = i;
                            drVS.EndEdit();
                            i++;
                        }
                    }
                }

                // 事業税
                for (int i = 1; i <= 12; i++)
                {
                    // 不均等分割法人情報明細
                    D["C06430_T_2_3_" + i.ToString()].SS = D["C06430_T_2_3_" + i.ToString()].I != 0 ? "6" : "0";
                    if (i <= 11)
                    {
                        // 理由別合計
                        D["C06430_T_2_7_" + i.ToString()].SS = D["C06430_T_2_7_" + i.ToString()].I != 0 ? "6" : "0";
                    }
                }

                // 事務所又は事業所の数:納税地
                D["C06430_T_5_2_1"].SS = D["C06430_T_5_2_1"].I + D["C06430_T_5_2_2"].I != 0 ? "6" : "0";

                // 事務所又は事業所の数:共通行
                D["C06430_T_5_2_3"].SS = D["C06430_T_5_2_3"].I + D["C06430_T_5_2_4"].I != 0 ? "6" : "0";

                // 事務所又は事業所の数:計
                D["C06430_T_5_2_5"].SS = D["C06430_T_5_2_5"].I + D["C06430_T_5_2_6"].I != 0 ? "6" : "0";

                // 工場事業場等の数:計
                D["C06430_T_5_2_7"].SS = D["C06430_T_5_2_7"].I + D["C06430_T_5_2_8"].I != 0 ? "6" : "0";

                // 工場事業場に対する資産等の価額:土地
                D["C06430_T_5_3_1"].SS = Convert.ToString(D["C06430_T_5_3_1"].I + D["C06430_T_5_3_2"].I);

                // 工場事業場に対する資産等の価額:家屋
                D["C06430_T_5_3_3"].SS = Convert.ToString(D["C06430_T_5_3_3"].I + D["C06430_T_5_3_4"].I);

                // 工場事業場に対する資産等の価額:償却資産
                D["C06430_T_5_6_1"].SS = D["C06430_T_5_6_1"].I != 0 ? "6" : "0";

                // 工場事業場に対する資産等の価額:資産計
                D["C06430_T_5_6_2"].SS = D["C06430_T_5_6_2"].I + D["C06430_T_5_6_3"].I != 0 ? "6" : "0";

                // 工場事業場に対する資産等の価額:控除すべき負債の額
                D["C06430_T_5_6_4"].SS = D["C06430_T_5_6_4"].I + D["C06430_T_5_6_5"].I != 0 ? "6" : "0";

                // 工場事業場の従業者数:に属する人員
                D["C06430_T_5_7_1"].SS = Convert.ToString(D["C06430_T_5_7_1"].I + D["C06430_T_5_7_2"].I);

                // 工場事業場の従業者数:非課税人員
                D["C06430_T_5_7_3"].SS = Convert.ToString(D["C06430_T_5_7_3"].I + D["C06430_T_5_7_4"].I);

                // 必要になっているフィールドの設定
                D["H18000_T_1_1_1"].SS = D["CKYOTU_T_6_1_3"].S == "要" ? D["H01010_T_1_1_14"].S : "0";
                // Like the line above it, this copies a value only when CKYOTU_T_6_1_3 reads 要 and
                // otherwise stores "0". The K01000 lines that follow copy without a condition,
                // with H05010_T_3_5_1 feeding both K01000_T_1_1_23 and K01000_T_1_1_24.
                D["H18000_T_1_2_1"].SS = D["CKYOTU_T_6_1_3"].S == "要" ? D["H01010_T_8_1_9"].S : "0";
                D["K01000_T_1_1_23"].SS = D["H05010_T_3_5_1"].S;
                D["K01000_T_1_1_24"].SS = D["H05010_T_3_5_1"].S;
                D["K01000_T_1_1_49"].SS = D["CKYOTU_T_8_1_1"].S;
                D["K01000_T_1_1_25"].SS = D["H05010_T_3_5_5"].S;
                D["K01000_T_1_1_50"].SS = D["CKYOTU_T_8_1_3"].S;
                D["K01000_T_1_1_51"].SS = D["CKYOTU_T_8_1_4"].S;
                D["K01000_T_1_1_52"].SS = D["CKYOTU_T_8_1_5"].S;
                D["K01000_T_1_1_53"].SS = D["CKYOTU_T_8_1_6"].S;

                // These six reads take the X_JIGYONENDO temporary fields as they stood when
                // Execute was entered. The same fields are overwritten from K01000_T_2_1_1 to
                // K01000_T_2_1_6 at the end of this method, so moving those writes above this
                // point would copy this run's values instead.
                D["K01000_T_1_1_27"].SS = D["X_JIGYONENDOFROMyy"].S;
                D["K01000_T_1_1_28"].SS = D["X_JIGYONENDOFROMmm"].S;
                D["K01000_T_1_1_29"].SS = D["X_JIGYONENDOFROMdd"].S;
                D["K01000_T_1_1_31"].SS = D["X_JIGYONENDOTOyy"].S;
                D["K01000_T_1_1_32"].SS = D["X_JIGYONENDOTOmm"].S;
                D["K01000_T_1_1_33"].SS = D["X_JIGYONENDOTOdd"].S;
                D["K01000_T_1_1_34"].SS = D["CKYOTU_T_1_1_1"].S;
                D["K01000_T_1_1_35"].SS = D["CKYOTU_T_1_1_7"].S;
                D["K01000_T_1_1_36"].SS = D["CKKISO_T_3_1_1"].S;
                D["K01000_T_1_1_37"].SS = D["C06520_T_1_1_10"].S;
                D["K01000_T_1_1_38"].SS = D["C06520_T_1_2_9"].S;

                // Fixed values are written whatever these fields held before.
                D["NKYOTU_T_1_1_1"].SS = "1";
                D["NKYOTU_T_1_1_3"].SS = "4";

                // The integer value is read, raised by one and stored back as a string, so 2
                // becomes "3"; each call of Execute adds one more.
                D["NKYOTU_T_1_1_7"].SS = Convert.ToString(D["NKYOTU_T_1_1_7"].I + 1);

                // 日付を半年分繰り越す
                HojinUtility.HalfYearKurikoshi(D, "NKYOTU_T_1_1_4", "NKYOTU_T_1_1_5", "NKYOTU_T_1_1_6");
                // Each call passes the year, month and day fields of one date, in that order going
                // by the yy, mm and dd suffixes of this call, and both dates go through the same
                // helper.
                HojinUtility.HalfYearKurikoshi(D, "X_TEISYUTSUDAYyy", "X_TEISYUTSUDAYmm", "X_TEISYUTSUDAYdd");

                // 属性の設定
                D["C06430_T_1_1_2"].A = FieldAttribute.ZenZenTokuteiFugou;
                // From here through the DSOUFU lines, 86 scalar fields receive ZenZenTokuteiFugou.
                // The per-row A_ columns of C060001, C200001 and CJIGYO1 get the same attribute in
                // the loops further down.
                D["C06430_T_1_1_3"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["C06430_T_3_1_1"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["C06430_T_3_1_2"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["C06430_T_3_1_3"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["C06430_T_5_1_1"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["C06430_T_5_1_2"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["C06430_T_5_1_3"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["C06430_T_5_1_4"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["C06430_T_5_4_2"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["C06430_T_5_4_4"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["C06430_T_5_4_6"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["C06430_T_5_4_8"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["C06430_T_5_5_1"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["C06430_T_5_5_2"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["C06430_T_5_5_3"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["C06430_T_5_8_3"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["C06430_T_5_8_5"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["K01000_T_1_1_8"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["K01000_T_1_1_9"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["K01000_T_1_1_10"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["KZDAIR_T_1_1_5"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["KZDAIR_T_1_1_6"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["KZDAIR_T_1_1_7"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["KZDAIR_T_1_1_8"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["KZDAIR_T_1_1_9"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["KZDAIR_T_1_1_10"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["KZDAIR_T_1_1_11"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["KZDAIR_T_1_1_16"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["KZDAIR_T_1_1_17"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["KZDAIR_T_1_1_18"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["KZDAIR_T_2_1_6"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["KZDAIR_T_2_1_7"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["KZDAIR_T_2_1_8"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["KZDAIR_T_2_1_9"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["KZDAIR_T_2_1_10"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["KZDAIR_T_5_2_3"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["KZDAIR_T_5_2_4"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["KZDAIR_T_5_2_5"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["KZDAIR_T_5_2_7"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["KZDAIR_T_5_2_8"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["KZDAIR_T_5_2_9"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["KZTMP1_T_1_1_14"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["KZTMP1_T_1_1_15"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["KZTMP1_T_1_1_16"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["KZTMP1_T_1_1_17"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["KZTMP1_T_1_1_18"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["KZTMP1_T_1_1_19"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["KZTMP1_T_1_1_20"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["KZTMP1_T_1_1_21"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["KZTMP1_T_1_1_22"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["KZTMP1_T_1_1_23"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["KZTMP1_T_1_1_24"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["KZTMP1_T_1_1_25"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["KZTMP1_T_1_1_26"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["KZTMP1_T_1_1_27"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["KZTMP1_T_1_1_30"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["KZTMP1_T_1_1_31"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["KZTMP1_T_1_1_32"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["KZTMP1_T_1_1_33"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["KZTMP1_T_1_1_34"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["KZTMP1_T_1_1_39"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["KZTMP2_T_1_1_14"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["KZTMP2_T_1_1_15"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["KZTMP2_T_1_1_16"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["KZTMP2_T_1_1_17"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["KZTMP2_T_1_1_18"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["KZTMP2_T_1_1_19"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["KZTMP2_T_1_1_20"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["KZTMP2_T_1_1_21"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["KZTMP2_T_1_1_22"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["KZTMP2_T_1_1_23"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["KZTMP2_T_1_1_24"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["KZTMP2_T_1_1_25"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["KZTMP2_T_1_1_26"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["KZTMP2_T_1_1_27"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["KZTMP2_T_1_1_30"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["KZTMP2_T_1_1_31"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["KZTMP2_T_1_1_32"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["KZTMP2_T_1_1_33"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["KZTMP2_T_1_1_34"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["KZTMP2_T_1_1_39"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["DSOUFU_T_1_1_2"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["DSOUFU_T_1_1_3"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["DSOUFU_T_1_1_4"].A = FieldAttribute.ZenZenTokuteiFugou;
                D["DSOUFU_T_1_1_5"].A = FieldAttribute.ZenZenTokuteiFugou;

                // The LITRAN fields get Zenjigyo instead, and K01000_T_1_1_11 is the only field
                // this method marks Key.
                D["LITRAN_T_2_1_14"].A = FieldAttribute.Zenjigyo;
                D["LITRAN_T_2_2_14"].A = FieldAttribute.Zenjigyo;

                D["LITRAN_T_2_4_1"].A = FieldAttribute.Zenjigyo;
                D["LITRAN_T_2_4_19"].A = FieldAttribute.Zenjigyo;
                D["LITRAN_T_2_6_4"].A = FieldAttribute.Zenjigyo;
                D["LITRAN_T_2_6_5"].A = FieldAttribute.Zenjigyo;
                D["LITRAN_T_2_6_6"].A = FieldAttribute.Zenjigyo;
                D["LITRAN_T_2_6_9"].A = FieldAttribute.Zenjigyo;
                D["LITRAN_T_2_6_13"].A = FieldAttribute.Zenjigyo;
                D["LITRAN_T_2_6_15"].A = FieldAttribute.Zenjigyo;
                D["LITRAN_T_2_6_17"].A = FieldAttribute.Zenjigyo;

                D["K01000_T_1_1_11"].A = FieldAttribute.Key;

                // **************************** いらん申告書情報の削除
                D.DeleteValue("C06430_T_4_1_1");
                // The second field of each pair folded earlier, such as C06430_T_5_2_2 or
                // C06430_T_5_7_4, is deleted in this list, so the sums and flags must be computed
                // before this point. In those flag lines + binds tighter than != and the
                // conditional, so 3 plus -3 gives 0 and stores "0". The summed fields keep the
                // number as text, so 1200 plus 300 is stored as "1500".
                D.DeleteValue("C06430_T_4_2_1");
                D.DeleteValue("C06430_T_4_2_2");
                D.DeleteValue("C06430_T_4_2_3");
                D.DeleteValue("C06430_T_4_2_4");
                D.DeleteValue("C06430_T_4_2_5");
                D.DeleteValue("C06430_T_4_2_6");
                D.DeleteValue("C06430_T_4_2_7");
                D.DeleteValue("C06430_T_4_2_8");
                D.DeleteValue("C06430_T_4_2_9");
                D.DeleteValue("C06430_T_4_2_10");
                D.DeleteValue("C06430_T_4_2_11");
                D.DeleteValue("C06430_T_4_2_12");
                D.DeleteValue("C06430_T_4_3_1");
                D.DeleteValue("C06430_T_4_3_2");
                D.DeleteValue("C06430_T_4_3_3");
                D.DeleteValue("C06430_T_4_4_1");
                D.DeleteValue("C06430_T_4_4_2");
                D.DeleteValue("C06430_T_4_4_3");
                D.DeleteValue("C06430_T_5_2_2");
                D.DeleteValue("C06430_T_5_2_4");
                D.DeleteValue("C06430_T_5_2_6");
                D.DeleteValue("C06430_T_5_2_8");
                D.DeleteValue("C06430_T_5_3_2");
                D.DeleteValue("C06430_T_5_3_4");
                D.DeleteValue("C06430_T_5_6_3");
                D.DeleteValue("C06430_T_5_6_5");
                D.DeleteValue("C06430_T_5_7_2");
                D.DeleteValue("C06430_T_5_7_4");
                D.DeleteValue("C06430_T_5_9_1");
                // Only these H18000 values are removed; H18000_T_1_1_1 and H18000_T_1_2_1, set
                // earlier in this method, stay in place.
                D.DeleteValue("H18000_T_1_1_6");
                D.DeleteValue("H18000_T_1_1_9");
                D.DeleteValue("H18000_T_1_1_10");
                D.DeleteValue("H18000_T_1_1_11");
                D.DeleteValue("H18000_T_1_2_6");
                D.DeleteValue("KZDAIR_T_1_1_2");
                D.DeleteValue("KZDAIR_T_1_1_3");
                D.DeleteValue("KZDAIR_T_1_1_4");
                D.DeleteValue("KZDAIR_T_2_1_3");
                D.DeleteValue("KZDAIR_T_2_1_4");
                D.DeleteValue("KZDAIR_T_2_1_5");
                D.DeleteValue("KZDAIR_T_5_1_3");
                D.DeleteValue("KZDAIR_T_5_3_3");
                D.DeleteValue("KZDAIR_T_5_3_4");
                D.DeleteValue("KZDAIR_T_5_3_5");
                D.DeleteValue("KZDAIR_T_5_3_7");
                D.DeleteValue("KZDAIR_T_5_3_8");
                D.DeleteValue("KZDAIR_T_5_3_9");
                D.DeleteValue("KZDAIR_T_5_4_3");
                D.DeleteValue("KZDAIR_T_5_4_4");
                D.DeleteValue("KZDAIR_T_5_4_5");
                D.DeleteValue("KZDAIR_T_5_4_7");
                D.DeleteValue("KZDAIR_T_5_4_8");
                D.DeleteValue("KZDAIR_T_5_4_9");
                D.DeleteValue("KZDAIR_T_5_5_3");
                D.DeleteValue("KZDAIR_T_5_6_3");
                D.DeleteValue("KZDAIR_T_5_7_3");
                D.DeleteValue("KZDAIR_T_5_8_3");
                D.DeleteValue("KZTMP1_T_1_1_4");
                D.DeleteValue("KZTMP1_T_1_1_6");
                D.DeleteValue("KZTMP1_T_1_1_7");
                D.DeleteValue("KZTMP1_T_1_1_8");
                D.DeleteValue("KZTMP1_T_1_1_10");
                D.DeleteValue("KZTMP1_T_1_1_11");
                D.DeleteValue("KZTMP1_T_1_1_12");
                D.DeleteValue("KZTMP1_T_1_1_13");
                D.DeleteValue("KZTMP1_T_1_1_36");
                D.DeleteValue("KZTMP1_T_1_1_37");
                D.DeleteValue("KZTMP1_T_1_1_38");
                D.DeleteValue("KZTMP1_T_3_1_2");
                D.DeleteValue("KZTMP1_T_3_1_3");
                D.DeleteValue("KZTMP1_T_3_2_2");
                D.DeleteValue("KZTMP1_T_3_2_3");
                D.DeleteValue("KZTMP1_T_4_1_1");
                D.DeleteValue("KZTMP1_T_4_1_2");
                D.DeleteValue("KZTMP1_T_5_1_1");
                D.DeleteValue("KZTMP1_T_6_1_1");
                D.DeleteValue("KZTMP1_T_6_1_2");
                D.DeleteValue("KZTMP1_T_6_1_3");
                D.DeleteValue("KZTMP1_T_6_2_2");
                D.DeleteValue("KZTMP1_T_6_2_3");
                D.DeleteValue("KZTMP1_T_6_3_2");
                D.DeleteValue("KZTMP1_T_6_3_3");
                D.DeleteValue("KZTMP1_T_7_1_1");
                D.DeleteValue("KZTMP1_T_7_1_2");
                D.DeleteValue("KZTMP1_T_7_1_3");
                D.DeleteValue("KZTMP1_T_7_2_2");
                D.DeleteValue("KZTMP1_T_7_2_3");
                D.DeleteValue("KZTMP1_T_7_3_2");
                D.DeleteValue("KZTMP1_T_7_3_3");
                D.DeleteValue("KZTMP2_T_1_1_4");
                D.DeleteValue("KZTMP2_T_1_1_6");
                D.DeleteValue("KZTMP2_T_1_1_7");
                D.DeleteValue("KZTMP2_T_1_1_8");
                D.DeleteValue("KZTMP2_T_1_1_10");
                D.DeleteValue("KZTMP2_T_1_1_11");
                D.DeleteValue("KZTMP2_T_1_1_12");
                D.DeleteValue("KZTMP2_T_1_1_13");
                D.DeleteValue("KZTMP2_T_1_1_36");
                D.DeleteValue("KZTMP2_T_1_1_37");
                D.DeleteValue("KZTMP2_T_1_1_38");
                D.DeleteValue("KZTMP2_T_2_1_1");
                D.DeleteValue("KZTMP2_T_2_1_2");
                D.DeleteValue("KZTMP2_T_2_2_1");
                D.DeleteValue("KZTMP2_T_2_2_2");
                D.DeleteValue("KZTMP2_T_3_1_1");
                D.DeleteValue("KZTMP2_T_3_1_2");
                D.DeleteValue("KZTMP2_T_3_1_3");
                D.DeleteValue("KZTMP2_T_3_2_1");
                D.DeleteValue("KZTMP2_T_3_2_2");
                D.DeleteValue("KZTMP2_T_3_2_3");
                D.DeleteValue("KZTMP2_T_3_3_1");
                D.DeleteValue("KZTMP2_T_4_1_1");
                D.DeleteValue("KZTMP2_T_5_1_1");
                D.DeleteValue("KZTMP2_T_6_1_1");
                D.DeleteValue("KZTMP2_T_6_1_2");
                D.DeleteValue("KZTMP2_T_6_1_3");
                D.DeleteValue("KZTMP2_T_6_2_2");
                D.DeleteValue("KZTMP2_T_6_2_3");
                D.DeleteValue("KZTMP2_T_6_3_2");
                D.DeleteValue("KZTMP2_T_6_3_3");
                D.DeleteValue("KZTMP2_T_7_1_1");
                D.DeleteValue("KZTMP2_T_7_1_2");
                D.DeleteValue("KZTMP2_T_7_1_3");
                D.DeleteValue("KZTMP2_T_7_2_2");
                D.DeleteValue("KZTMP2_T_7_2_3");
                D.DeleteValue("KZTMP2_T_7_3_2");
                D.DeleteValue("KZTMP2_T_7_3_3");
                D.DeleteValue("LITRAN_T_2_1_15");
                D.DeleteValue("LITRAN_T_2_2_15");
                // NKYOTU_T_1_1_2 is removed, while its neighbours NKYOTU_T_1_1_1 and
                // NKYOTU_T_1_1_3 keep the fixed values written above.
                D.DeleteValue("NKYOTU_T_1_1_2");
                D.DeleteValue("DSOUFU_T_1_1_6");
                D.DeleteValue("DSOUFU_T_1_1_7");

                // 事業所税情報 数値マスクの削除
                foreach (DataRow dr in D.T.Tables["C060001"].Rows)
                {
                    dr.BeginEdit();
                    // C214 is zeroed first and, as in OldExecute, gets C32 below when both flags
                    // are "要".
                    dr["C214"] = 0;
                    // When both CKYOTU_T_6_1_3 and the row's C125 read 要, five columns are copied:
                    // C180 to C269, C30 to C212, C31 to C213, C32 to C214 and C35 to C215.
                    // Otherwise the four targets other than C214 are zeroed in the else branch.
                    if (D["CKYOTU_T_6_1_3"].S == "要" && (string)dr["C125"] == "要")
                    {
                        dr["C269"] = dr["C180"];
                        dr["C212"] = dr["C30"];
                        dr["C213"] = dr["C31"];
                        dr["C214"] = dr["C32"];
                        dr["C215"] = dr["C35"];
                    }
                    else
                    {
                        dr["C269"] = 0;
                        dr["C212"] = 0;
                        dr["C213"] = 0;
                        dr["C215"] = 0;
                    }
                    // The second group follows the same pattern but is gated by CKYOTU_T_6_1_2, so
                    // one row can have one group copied and the other zeroed. With CKYOTU_T_6_1_3
                    // at 要, CKYOTU_T_6_1_2 at any other value and C125 at 要, C212 receives C30
                    // while C251 becomes 0.
                    if (D["CKYOTU_T_6_1_2"].S == "要" && (string)dr["C125"] == "要")
                    {
                        dr["C270"] = dr["C181"];
                        dr["C251"] = dr["C107"];
                        dr["C252"] = dr["C112"];
                        dr["C268"] = dr["C721"];
                        dr["C265"] = dr["C164"];
                        dr["C266"] = dr["C166"];
                    }
                    else
                    {
                        dr["C270"] = 0;
                        dr["C251"] = 0;
                        dr["C252"] = 0;
                        dr["C268"] = 0;
                        dr["C265"] = 0;
                        dr["C266"] = 0;
                    }
                    // These seven columns are zeroed on every row, whatever either flag says.
                    dr["C219"] = 0;
                    dr["C225"] = 0;
                    dr["C308"] = 0;
                    dr["C313"] = 0;
                    dr["C314"] = 0;
                    dr["C315"] = 0;
                    dr["C316"] = 0;
                    // Each A_ column holds the attribute of the value column with the same number.
                    // These 28 entries are set on every row regardless of the flags above.
                    dr["A_C202"] = FieldAttribute.ZenZenTokuteiFugou;
                    dr["A_C205"] = FieldAttribute.ZenZenTokuteiFugou;
                    dr["A_C206"] = FieldAttribute.ZenZenTokuteiFugou;
                    dr["A_C207"] = FieldAttribute.ZenZenTokuteiFugou;
                    dr["A_C210"] = FieldAttribute.ZenZenTokuteiFugou;
                    dr["A_C211"] = FieldAttribute.ZenZenTokuteiFugou;
                    dr["A_C217"] = FieldAttribute.ZenZenTokuteiFugou;
                    dr["A_C221"] = FieldAttribute.ZenZenTokuteiFugou;
                    dr["A_C222"] = FieldAttribute.ZenZenTokuteiFugou;
                    dr["A_C223"] = FieldAttribute.ZenZenTokuteiFugou;
                    dr["A_C234"] = FieldAttribute.ZenZenTokuteiFugou;
                    dr["A_C236"] = FieldAttribute.ZenZenTokuteiFugou;
                    dr["A_C241"] = FieldAttribute.ZenZenTokuteiFugou;
                    dr["A_C242"] = FieldAttribute.ZenZenTokuteiFugou;
                    dr["A_C254"] = FieldAttribute.ZenZenTokuteiFugou;
                    dr["A_C255"] = FieldAttribute.ZenZenTokuteiFugou;
                    dr["A_C256"] = FieldAttribute.ZenZenTokuteiFugou;
                    dr["A_C258"] = FieldAttribute.ZenZenTokuteiFugou;
                    dr["A_C259"] = FieldAttribute.ZenZenTokuteiFugou;
                    dr["A_C260"] = FieldAttribute.ZenZenTokuteiFugou;
                    dr["A_C261"] = FieldAttribute.ZenZenTokuteiFugou;
                    dr["A_C262"] = FieldAttribute.ZenZenTokuteiFugou;
                    dr["A_C306"] = FieldAttribute.ZenZenTokuteiFugou;
                    dr["A_C307"] = FieldAttribute.ZenZenTokuteiFugou;
                    dr["A_C310"] = FieldAttribute.ZenZenTokuteiFugou;
                    dr["A_C311"] = FieldAttribute.ZenZenTokuteiFugou;
                    dr["A_C312"] = FieldAttribute.ZenZenTokuteiFugou;
                    dr["A_C325"] = FieldAttribute.ZenZenTokuteiFugou;
                    dr.EndEdit();
                }

                // 事業所税情報用紙１ 数値マスクの削除
                foreach (DataRow dr in D.T.Tables["C200001"].Rows)
                {
                    dr.BeginEdit();
                    // C200001 uses its own gate column C97 together with CKYOTU_T_6_1_3.
                    // CKYOTU_T_6_1_2 is not consulted for this table.
                    if (D["CKYOTU_T_6_1_3"].S == "要" && (string)dr["C97"] == "要")
                    {
                        dr["C266"] = dr["C112"];
                        dr["C220"] = dr["C32"];
                        dr["C221"] = dr["C33"];
                        dr["C222"] = dr["C36"];
                    }
                    else
                    {
                        dr["C266"] = 0;
                        dr["C220"] = 0;
                        dr["C221"] = 0;
                        dr["C222"] = 0;
                    }

                    // Each of the eight flags becomes 6 when its text column (C57 to C64) is
                    // non-empty or its integer column (C73 to C80) is nonzero, and 0 otherwise;
                    // C57 empty with C73 = 5 gives C234 = 6. The casts need a string and an int in
                    // those columns, so a DBNull or another numeric type throws.
                    dr["C234"] = (string)dr["C57"] != string.Empty || (int)dr["C73"] != 0 ? 6 : 0;
                    dr["C235"] = (string)dr["C58"] != string.Empty || (int)dr["C74"] != 0 ? 6 : 0;
                    dr["C236"] = (string)dr["C59"] != string.Empty || (int)dr["C75"] != 0 ? 6 : 0;
                    dr["C237"] = (string)dr["C60"] != string.Empty || (int)dr["C76"] != 0 ? 6 : 0;
                    dr["C238"] = (string)dr["C61"] != string.Empty || (int)dr["C77"] != 0 ? 6 : 0;
                    dr["C239"] = (string)dr["C62"] != string.Empty || (int)dr["C78"] != 0 ? 6 : 0;
                    dr["C240"] = (string)dr["C63"] != string.Empty || (int)dr["C79"] != 0 ? 6 : 0;
                    dr["C241"] = (string)dr["C64"] != string.Empty || (int)dr["C80"] != 0 ? 6 : 0;
                    // Source columns move up by 169: C57 to C64 land in C226 to C233, and C73 to
                    // C88 land in C242 to C257. C81 to C88 are therefore copied without a flag of
                    // their own.
                    dr["C226"] = dr["C57"];
                    dr["C227"] = dr["C58"];
                    dr["C228"] = dr["C59"];
                    dr["C229"] = dr["C60"];
                    dr["C230"] = dr["C61"];
                    dr["C231"] = dr["C62"];
                    dr["C232"] = dr["C63"];
                    dr["C233"] = dr["C64"];
                    dr["C242"] = dr["C73"];
                    dr["C243"] = dr["C74"];
                    dr["C244"] = dr["C75"];
                    dr["C245"] = dr["C76"];
                    dr["C246"] = dr["C77"];
                    dr["C247"] = dr["C78"];
                    dr["C248"] = dr["C79"];
                    dr["C249"] = dr["C80"];
                    dr["C250"] = dr["C81"];
                    dr["C251"] = dr["C82"];
                    dr["C252"] = dr["C83"];
                    dr["C253"] = dr["C84"];
                    dr["C254"] = dr["C85"];
                    dr["C255"] = dr["C86"];
                    dr["C256"] = dr["C87"];
                    dr["C257"] = dr["C88"];
                    // Four columns are reset and eleven A_ attributes are set on every row, with
                    // no condition.
                    dr["C203"] = 0;
                    dr["C216"] = 0;
                    dr["C309"] = 0;
                    dr["C310"] = 0;
                    dr["A_C202"] = FieldAttribute.ZenZenTokuteiFugou;
                    dr["A_C205"] = FieldAttribute.ZenZenTokuteiFugou;
                    dr["A_C206"] = FieldAttribute.ZenZenTokuteiFugou;
                    dr["A_C207"] = FieldAttribute.ZenZenTokuteiFugou;
                    dr["A_C210"] = FieldAttribute.ZenZenTokuteiFugou;
                    dr["A_C212"] = FieldAttribute.ZenZenTokuteiFugou;
                    dr["A_C218"] = FieldAttribute.ZenZenTokuteiFugou;
                    dr["A_C219"] = FieldAttribute.ZenZenTokuteiFugou;
                    dr["A_C224"] = FieldAttribute.ZenZenTokuteiFugou;
                    dr["A_C307"] = FieldAttribute.ZenZenTokuteiFugou;
                    dr["A_C308"] = FieldAttribute.ZenZenTokuteiFugou;
                    dr.EndEdit();
                }

                // 事業所税情報 数値マスクの削除
                foreach (DataRow dr in D.T.Tables["CJIGYO1"].Rows)
                {
                    // Every CJIGYO1 row left after the removal at the top has C2 blanked, C12 to
                    // C20 zeroed and A_C8 to A_C10 marked. Zeroing C14 here is why the C14 = 1
                    // filter has to run first.
                    dr.BeginEdit();
                    dr["C2"] = string.Empty;
                    dr["C12"] = 0;
                    dr["C13"] = 0;
                    dr["C14"] = 0;
                    dr["C15"] = 0;
                    dr["C16"] = 0;
                    dr["C17"] = 0;
                    dr["C18"] = 0;
                    dr["C19"] = 0;
                    dr["C20"] = 0;
                    dr["A_C8"] = FieldAttribute.ZenZenTokuteiFugou;
                    dr["A_C9"] = FieldAttribute.ZenZenTokuteiFugou;
                    dr["A_C10"] = FieldAttribute.ZenZenTokuteiFugou;
                    dr.EndEdit();
                }

                // 事業年度読み込み用一時フィールドに保存します。
                D["X_JIGYONENDOFROMyy"].SS = D["K01000_T_2_1_1"].S;
                D["X_JIGYONENDOFROMmm"].SS = D["K01000_T_2_1_2"].S;
                D["X_JIGYONENDOFROMdd"].SS = D["K01000_T_2_1_3"].S;
                D["X_JIGYONENDOTOyy"].SS = D["K01000_T_2_1_4"].S;
                D["X_JIGYONENDOTOmm"].SS = D["K01000_T_2_1_5"].S;
                D["X_JIGYONENDOTOdd"].SS = D["K01000_T_2_1_6"].S;

                // 申告区分を上書きしています。
                D["K01000_T_1_1_2"].SS = "3";
                // This is one of the last writes in the method, and Convert.ToString(27) yields
                // the string "27".
                D["X_SHINKOKUKBNkubunCD"].SS = Convert.ToString(27);
            }
            catch (Exception e)
            {
                // Any failure in the steps above is wrapped in a LambdaException that carries the
                // original as its inner exception, while the other two methods rethrow. This
                // method does not undo changes already made to D before the failure.
                throw new LambdaException("データ変換エラー <ConvertYotei>", e);
            }
            #endregion
        }
    }
}
