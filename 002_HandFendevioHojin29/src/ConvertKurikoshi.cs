/*
 * Prepares the tables and fields held in a DataManager for carry-forward data, with every method
 * working only on the DataManager passed in. NewDataProc moves current values into previous-value
 * columns across four XBRL tables. PreExecute1 sets a message flag from fiscal-period bounds, then
 * either drops CJIGYO1 rows or exchanges period fields, depending on a division code. PostExecute
 * deletes one field. OldExecute protects or read-only-marks fields, rewrites the labels in two
 * tables and clears columns in several others.
 */
namespace Hand.Fendevio.Hojin29
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Windows.Forms;
    using Hand.Fendevio.Lambda;

    public partial class ConvertKurikoshi
    {

        /************************************************
         * 電子申告から繰越可能な税務申告データへ変換します。
         ************************************************/
        public static void NewDataProc(DataManager D)
        {
            try {

                // Only XBRLBS is tested, so if it is empty the other three tables are left
                // untouched even when they hold rows.
                if (D.T.Tables["XBRLBS"].Rows.Count != 0) {
                    string[] xbrl = { "XBRLBS", "XBRLPL", "XBRLSC", "XBRLSE" };
                    string xTable;
                    for (int i = 0; i < xbrl.Length; i++) {
                        xTable = xbrl[i];
                        foreach (DataRow dr in D.T.Tables[xTable].Rows) {
                            dr.BeginEdit();
                            // Value is copied into PrevValue before Value is cleared; reversing
                            // the two lines would lose it. ToString turns a DBNull into an empty
                            // string.
                            dr["PrevValue"] = dr["Value"].ToString();
                            dr["Value"] = string.Empty;
                            // The user-entered value is carried over in the same way, in the same
                            // order.
                            dr["UserPrevValue"] = dr["UserValue"].ToString();
                            dr["UserValue"] = string.Empty;
                            dr.EndEdit();
                        }
                    }
                }
            }
            catch (Exception ex) {
                throw ex;
            }
        }

        public static void PreExecute1(DataManager D)
        {
            try
            {
                // Code 27 takes the else branch, which reads a different pair of fields for the
                // start of the period and also exchanges the period fields.
                if (D["X_SHINKOKUKBNkubunCD"].I != 27)
                {
                    // && binds tighter than ||, so B1 is true when the start year is below 26, or
                    // is 26 with a month below 10. yy=26 and mm=9 give true, while yy=26 and mm=10
                    // give false.
                    bool B1 = (D["X_JIGYONENDOFROMyy"].I < 26 ||D["X_JIGYONENDOFROMyy"].I == 26 &&  D["X_JIGYONENDOFROMmm"].I < 10);
                    // mm*31+dd packs the month and day into one comparable number, and 309 equals
                    // 9*31+30. An end of 26/9/30 gives 309 and passes, 26/9/29 gives 308 and
                    // fails, and 26/10/1 gives 311 and passes.
                    bool B2 = (D["X_JIGYONENDOTOyy"].I > 26 || D["X_JIGYONENDOTOyy"].I == 26 && D["X_JIGYONENDOTOmm"].I * 31 + D["X_JIGYONENDOTOdd"].I >= 309);

                    // The flag is only ever set to 1 here and is never reset to 0, so a value set
                    // earlier survives.
                    if (B1)
                    {
                        if (B2)
                        {
                            D["C20000_MSG_FLG"].I = 1;  //メッセージを出力
                        }
                    }
                    // Select returns a separate array of the matching rows, so removing those rows
                    // inside the loop does not change the collection being iterated.
                    DataRow[] drs = D.T.Tables[("CJIGYO1")].Select("C14 = 1");
                    int cou = drs.Length;
                    if (cou > 0)
                    {
                        for (int i = 0; i < cou; i++)
                        {
                            D.T.Tables[("CJIGYO1")].Rows.Remove(drs[i]);
                        }
                        // This call is made only when at least one row was removed.
                        Utility.ResetVIEWIDX(D.T.Tables["CJIGYO1"], "VIEWIDX");
                    }
                }
                else
                {
                    bool B1 = (D["K01000_T_1_1_27"].I < 26 || D["K01000_T_1_1_27"].I == 26 && D["K01000_T_1_1_28"].I < 10);

                    bool B2 = (D["X_JIGYONENDOFROMyy"].I > 26 || D["X_JIGYONENDOFROMyy"].I == 26 && D["X_JIGYONENDOFROMmm"].I >= 10);

                    if (B1)
                    {
                        if (B2)
                        {
                            D["C20000_MSG_FLG"].I = 1;  //メッセージを出力
                        }
                    }
                    D["K01000_T_2_1_1"].SS = D["X_JIGYONENDOFROMyy"].S;
                    D["K01000_T_2_1_2"].SS = D["X_JIGYONENDOFROMmm"].S;
                    D["K01000_T_2_1_3"].SS = D["X_JIGYONENDOFROMdd"].S;
                    D["K01000_T_2_1_4"].SS = D["X_JIGYONENDOTOyy"].S;
                    D["K01000_T_2_1_5"].SS = D["X_JIGYONENDOTOmm"].S;
                    D["K01000_T_2_1_6"].SS = D["X_JIGYONENDOTOdd"].S;

                    // The source fields are _27, _28 and _29 for the start and _31, _32 and _33
                    // for the end; _30 is not used.
                    D["X_JIGYONENDOFROMyy"].SS = D["K01000_T_1_1_27"].S;
                    D["X_JIGYONENDOFROMmm"].SS = D["K01000_T_1_1_28"].S;
                    D["X_JIGYONENDOFROMdd"].SS = D["K01000_T_1_1_29"].S;
                    D["X_JIGYONENDOTOyy"].SS = D["K01000_T_1_1_31"].S;
                    D["X_JIGYONENDOTOmm"].SS = D["K01000_T_1_1_32"].S;
                    D["X_JIGYONENDOTOdd"].SS = D["K01000_T_1_1_33"].S;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static void PostExecute(DataManager D)
        {
            try
            {
                // Field deletion runs inside the same rethrowing try/catch as the other methods.
                D.DeleteField("H05020_T_2_7_5");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /*****************************************
             *  変換後のアクセスレベル補完処理
             *****************************************/
        public static void OldExecute(DataManager D)
        {
            try {
                // *** 別表６（１）
                D["KZDAIR_T_2_1_13"].A = FieldAttribute.Protect;	// C9
                D["H06020_T_2_2_2"].A = FieldAttribute.Protect;	// C7

                // *** 別表６（６）
                D["H06260_T_1_2_7"].A = FieldAttribute.Protect;	// C11
                D["H06260_T_1_2_8"].A = FieldAttribute.Protect;	// C11

                D["H06260_T_2_5_1"].A = FieldAttribute.Protect;	// C8
                D["H06260_T_2_5_2"].A = FieldAttribute.Protect;	// C8

                D["H07010_T_3_1_1"].A = FieldAttribute.Protect; //C1
                D["H07010_T_3_1_2"].A = FieldAttribute.Protect; //C1
                D["H07010_T_3_1_3"].A = FieldAttribute.Protect; //C1
                D["H07010_T_3_1_12"].A = FieldAttribute.Protect;    //C1
                D["H07010_T_3_1_5"].A = FieldAttribute.Protect; //C1

                D["H07010_T_3_2_1"].A = FieldAttribute.Protect; //C2
                D["H07010_T_3_2_2"].A = FieldAttribute.Protect; //C2
                D["H07010_T_3_2_11"].A = FieldAttribute.Protect;    //C2
                D["H07010_T_3_2_4"].A = FieldAttribute.Protect; //C2

                D["H07010_T_3_3_2"].A = FieldAttribute.Protect; //C3
                D["H07010_T_3_3_3"].A = FieldAttribute.Protect; //C4
                D["H07010_T_3_3_4"].A = FieldAttribute.Protect; //C12

                // Every row of H150001 has its A_C5 column set to Protect, rather than a single
                // field being set.
                foreach (DataRow dr in D.T.Tables["H150001"].Rows) {
                    dr.BeginEdit();
                    dr["A_C5"] = FieldAttribute.Protect;
                    dr.EndEdit();
                }
                // *** 別表１５（２）
                D["H15000_T_1_1_3"].A = FieldAttribute.ReadOnly;
                // *** 概況書
                D["KZDAIR_T_5_2_1"].SS = "1";
                D["H03010_T_1_2_9"].A = FieldAttribute.ReadOnly; //C8

                // *** 別表６（１）Ｈ２８．４．１以後終了事業年度分　「配(H28.1.1以後)」等を「配」等に書き換え
                foreach (DataRow dr in D.T.Tables["H060101"].Rows) {
                    dr.BeginEdit();

                    switch ((string)dr["C1"])
                    {
                        case "配(H28.1.1以後)":
                            dr["C1"] = "配";
                            break;
                        case "投(H28.1.1以後)":
                            dr["C1"] = "投";
                            break;
                        case "割(H28.1.1以後)":
                            dr["C1"] = "割";
                            break;
                        default:
                            dr["C1"] = "";
                            break;
                    }
                    dr.EndEdit();
                }

                // *** 別表６（１）Ｈ２８．３．３１以前終了事業年度分　「配(H28.1.1以後)」等を「配」等に書き換え
                foreach (DataRow dr in D.T.Tables["H060102"].Rows) {
                    dr.BeginEdit();

                    switch ((string)dr["C1"])
                    {
                        case "配(H28.1.1以後)":
                            dr["C1"] = "配";
                            break;
                        case "投(H28.1.1以後)":
                            dr["C1"] = "投";
                            break;
                        case "割(H28.1.1以後)":
                            dr["C1"] = "割";
                            break;
                        default:
                            dr["C1"] = "";
                            break;
                    }
                    dr.EndEdit();
                }

                {
                    // The empty filter selects every row, sorted by VIEWIDX. Only the first 33
                    // rows in that order (i = 0..32) are cleared: with 40 rows, 33 are cleared and
                    // 7 keep their values.
                    DataRow[] drs = D.T.Tables[("HTEKIY1")].Select("", "VIEWIDX");
                    int cou = drs.Length;
                    for (int i = 0; i < cou; i++) {
                        drs[i].BeginEdit();
                        // BeginEdit and EndEdit still run on rows past the 33rd, but those rows
                        // are not changed.
                        if (33 > i ) {
                            {
                                drs[i]["C1"]=""; 
                                drs[i]["C2"] = "";
                                drs[i]["C3"] = "";
                                drs[i]["C4"] = "";
                                drs[i]["C5"] = "";
                                drs[i]["C6"] = "";
                                drs[i]["C9"] = "";
                            }
                        }
                        drs[i].EndEdit();
                    }
                }


                // C37 and C38 are cleared in every row of HT00411.
                foreach (DataRow dr in D.T.Tables[("HT00411")].Rows) {
                    dr.BeginEdit();
                    dr["C37"] = "";
                    dr["C38"] = "";
                    dr.EndEdit();
                }

                // C1 and C2 are cleared in every row of HT00321.
                foreach (DataRow dr in D.T.Tables[("HT00321")].Rows) {
                    dr.BeginEdit();
                    dr["C1"] = "";
                    dr["C2"] = "";
                    dr.EndEdit();
                }

                // C1, C44 and C45 are cleared in every row of HT00331.
                foreach (DataRow dr in D.T.Tables[("HT00331")].Rows) {
                    dr.BeginEdit();
                    dr["C1"] = "";
                    dr["C44"] = "";
                    dr["C45"] = "";
                    dr.EndEdit();
                }


            }
            catch (Exception ex) {
                throw ex;
            }
        }
    }
}
