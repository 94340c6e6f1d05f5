/*
 * Fills the computed columns of every row of table C060001 in D.T for form C06000. It combines
 * shared values read from D by key with per-row inputs held in the row's own columns. Calculate
 * reads the shared inputs once, then walks the rows in order, opening an edit on each and writing
 * columns in a fixed sequence where later formulas read earlier results. For example, C47 and C50
 * come before C48 and C51, C29 before C33, and the rate columns C93–C98 before the tax columns
 * C99–C106. Many writes are guarded by Utility.DataFieldInputCheck; where it returns false, the
 * stored value is kept and fed forward. CalcHoujinzeiGaku supplies a per-i担税者 limit that the loop
 * scales by the month count.
 */
using System;
using System.Linq;
using System.Data;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// C06000（別表一）計算クラス
    /// </summary>
    public class CorporateTaxCalculator : ICalculate
    {
        /// <summary>
        /// Form名を取得する
        /// </summary>
        public string FormName
        {
            get
            {
                // Fixed form code returned through ICalculate. It does not depend on D or on any
                // row, so it can be read before Calculate runs.
                return "C06000";
            }
        }

        /// <summary>
        /// Form計算ロジック
        /// </summary>
        /// <param name="D">DataManager</param>
        /// <param name="eventArgs_">EventArgs</param>
        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            // All the work runs inside this try, including the enum parse before the loop and
            // every row edit. The catch only rethrows, so a failure on any row stops the loop.
            // Rows after it are left untouched, while rows already finished keep their new values.
            try
            {
                // iLoop indexes the rows of C060001. iCnt is reused later as a scratch holder for
                // each date part before it is formatted with two digits.
                int iLoop = 0;
                int iCnt = 0;

                // ar always points at the row being edited. Every column read and write below goes
                // through it until EndEdit closes the edit.
                DataRow ar = null;

                #region 共通項目
                // Read once before the loop and shared by every row. It fills C26 in B欄 and stands
                // in for C46 and C49 when the fuel flag is off. Copied into d第二十六回公表日付, it is also
                // the amount compared with the month-scaled limit in the C28, C47 and C50 rules.
                decimal d公表日付 = D["CKYOTU_T_1_1_7"].C;                           // 【共通】入力項目：公表日付
                // Used in two places per row. It is the first test for i担税者 6 and 8 in C28. As
                // 公表日付以降, its size picks the tier in the C39 tables, and the C206 tables read it
                // directly.
                decimal d第二十五回公表日付 = D["CKYOTU_T_8_1_6"].C;                  // 【共通】入力項目：第二十五回公表日付
                // Divisor and multiplier for all month scaling. With 12 the thresholds below equal
                // their nominal amounts. With 0, every threshold and 法人税額計算割合 become 0, so any
                // positive compared amount exceeds them. C202 and C221–C258 test for 0 before
                // dividing.
                decimal d期中月数 = D["K01000_T_3_1_1"].C;                            // 自計可能項目：期中月数
                decimal d設立年月日 = D["H05010_T_3_5_5"].C;                          // H05010項目：設立年月日
                // d資本金 drives only the C28, C47 and C50 tests. The rate columns from C93 onward
                // use d資本金税通 instead, which may come from a different key depending on the
                // start-date comparison.
                decimal d資本金 = D["H05010_T_3_5_1"].C;                              // H05010項目：資本金
                #endregion

                #region 控除対象所得税額等相当額の計算に使用する項目
                // The diesel price is used three times per row: as a multiplier of C11 for C46 and
                // C27, and of C12 for C49. Each product keeps three decimals.
                decimal d今期税平均小売価格_軽油 = D["CKKISO_T_2_1_2"].C;            // 【計算書(横)】入力項目：今期税平均小売価格_軽油
                decimal d今期税平均小売価格_ガソリン = D["CKKISO_T_3_1_1"].C;        // 【計算書(横)】入力項目：今期税平均小売価格_ガソリン
                // The truncated copy becomes d所得, the amount compared with the monthly thresholds
                // in the rate tables. C65 receives the untruncated value instead.
                decimal d今期税平均小売価格_ガソリン_切捨て = Utility.RoundDown(d今期税平均小売価格_ガソリン, 3);  // 【計算書(横)】入力項目：今期税平均小売価格_ガソリン　小数点以下三位未満切捨て
                // Each flag is true only for an exact string match. An empty or differently
                // spelled value, including one with extra spaces, makes it false and sends the row
                // down the non-flag branches.
                bool b燃料石炭ガス = D["CKKISO_T_1_1_4"].S == "該当";               // 【計算書(横)】入力項目：燃料石炭ガス
                // b揮発油, b輸入揮発油 and b課税標準量相違 together decide whether the Z-1 columns multiply
                // per-unit values from D by C13 and C14 or copy fixed values. b揮発油 alone also does
                // this when D["CKYOTU_T_3_1_2"] is nonzero.
                bool b揮発油 = D["CKKISO_T_1_1_5"].S == "該当";                      // 【計算書(横)】入力項目：揮発油
                bool b輸入揮発油 = D["CKKISO_T_1_1_6"].S == "該当";                  // 【計算書(横)】入力項目：輸入揮発油
                bool b課税標準量相違 = D["CKKISO_T_1_1_8"].S == "不一致";           // 【計算書(横)】入力項目：課税標準量相違
                // b免税 matters only for i担税者 49. It zeroes C39 and C206 and switches C40 and C207
                // to values read from D instead of the prorating formula.
                bool b免税 = D["CKKISO_T_5_1_1"].S == "有";                          // 【計算書(横)】入力項目：免税
                #endregion

                #region 法人税額の計算に使用する項目
                JigyozeiKubun k事業税区分 = JigyozeiKubun.その他の法人;
                // An empty input keeps the default その他の法人. The later 合計の補正 step compares the raw
                // string, not the enum, so an empty value defaults here but matches no branch
                // there.
                if (D["CKYOTU_T_6_1_1"].S != string.Empty)
                {
                    // A non-empty value must spell an enum member exactly, because this Enum.Parse
                    // overload is case-sensitive and throws on an unknown name. The throw happens
                    // before the loop, so no row is changed when it fails.
                    k事業税区分 = (JigyozeiKubun)Enum.Parse(typeof(JigyozeiKubun), D["CKYOTU_T_6_1_1"].S);              // 【共通】入力項目：事業税_区分
                }

                // The mapped value is compared with 修正 and 確定 inside the loop. A few later tests
                // read the raw D["X_SHINKOKUKBNkubunCD"] code instead and compare it with 2 or 3.
                ShinkokuKubunCD s_事業税計算書区分 = LambdaMainProperty.ShinkokuKubun(D["X_SHINKOKUKBNkubunCD"].I);    // 【TAX】プロパティ：申告区分
                #endregion

                // 期中月数で月割りした判定金額
                decimal d月割2500万 = 25000000m * d期中月数 / 12;
                // Each amount is scaled by months/12 before any comparison. For 6 months,
                // 30,000,000 × 6 / 12 = 15,000,000. All tests against these values use strict
                // greater-than, so an amount exactly equal to a threshold takes the lower rate.
                decimal d月割3000万 = 30000000m * d期中月数 / 12;
                decimal d月割4000万 = 40000000m * d期中月数 / 12;
                decimal d月割5000万 = 50000000m * d期中月数 / 12;
                decimal d月割7000万 = 70000000m * d期中月数 / 12;
                // d月割1億4000万 is used only by the i担税者 26 rules for C97 and C708. There it is
                // compared with RoundDown(D["C06520_T_1_1_10"], 3) rather than with d所得.
                decimal d月割1億4000万 = 140000000m * d期中月数 / 12;
                decimal d月割1億5000万 = 150000000m * d期中月数 / 12;

                // The row count is read once. Each pass reads and writes only the current row plus
                // values from D, so no row depends on another row's results and the order of rows
                // does not change any value.
                int i仕入合計数 = D.T.Tables["C060001"].Rows.Count;
                for (iLoop = 0; iLoop < i仕入合計数; iLoop++)
                {
                    ar = D.T.Tables["C060001"].Rows[iLoop];
                    // BeginEdit holds the row's changes as proposed values and defers DataRow
                    // change events until EndEdit at the bottom of this loop body.
                    ar.BeginEdit();

                    // Scratch difference reused for the T欄 and W欄 results. It is redeclared as 0
                    // at the start of each row.
                    decimal d揮発油税揮発油課税対象外外国船舶用 = 0;

                    #region B欄　入力

                    // When the check returns true, C26 is overwritten with d公表日付. When it returns
                    // false, the existing C26 is kept and still feeds C29 and C613 below.
                    if (Utility.DataFieldInputCheck(ar, "C26"))
                    {
                        ar["C26"] = d公表日付;                           // 自動計算可能項目：B欄　公表価格
                    }
                    #endregion

                    // A C1 holding DBNull or an empty string gives i担税者 0, which falls to the
                    // default branch of every switch. A non-numeric value makes int.Parse throw,
                    // which ends the whole run through the catch.
                    int i担税者 = int.Parse(ar["C1"].ToString() == "" ? "0" : ar["C1"].ToString());

                    // The limit depends only on i担税者, so rows with the same code get the same
                    // limit. It is scaled to the period length on the next line.
                    decimal d法人税額控除限度額 = this.CalcHoujinzeiGaku(i担税者, D);

                    // Month-scaled limit. With the default 10,000,000 and 6 months, 10,000,000 × 6
                    // / 12 = 5,000,000. A d第二十六回公表日付 above 5,000,000 then selects the higher rate
                    // in C28, C47 and C50.
                    decimal 法人税額計算割合 = d法人税額控除限度額 * d期中月数 / 12;

                    // Holds the same value as d公表日付. The C28, C47 and C50 rules compare this copy
                    // with 法人税額計算割合.
                    decimal d第二十六回公表日付 = d公表日付;

                    #region D欄　入力
                    if (Utility.DataFieldInputCheck(ar, "C28"))
                    {
                        // The default, 14 and 26 pick 4.0 when capital exceeds their own bound
                        // (100,000,000, 200,000,000 or 300,000,000) or the copied amount exceeds
                        // 法人税額計算割合, else 3.2. Code 19 tests capital only and 22 is always 3.2.
                        // Code 27 raises to 4.2 instead of 4.0, and 34 needs both tests true.
                        switch (i担税者)
                        {
                            case 6:
                            case 8:
                                // For 6 and 8 the capital test is replaced by d第二十五回公表日付 above
                                // 100,000,000. An amount of 150,000,000 gives 4.0 even when the
                                // limit test fails.
                                ar["C28"] = (d第二十五回公表日付 > 100000000 || d第二十六回公表日付 > 法人税額計算割合) ? 4.0m : 3.2m;
                                break;
                            case 14:
                                ar["C28"] = (d資本金 > 200000000 || d第二十六回公表日付 > 法人税額計算割合) ? 4.0m : 3.2m;
                                break;
                            case 19:
                                ar["C28"] = (d資本金 > 100000000) ? 4.0m : 3.2m;
                                break;
                            case 22:
                                ar["C28"] = 3.2m;
                                break;
                            case 26:
                                ar["C28"] = (d資本金 > 300000000 || d第二十六回公表日付 > 法人税額計算割合) ? 4.0m : 3.2m;
                                break;
                            case 27:
                                ar["C28"] = (d資本金 > 100000000 || d第二十六回公表日付 > 法人税額計算割合) ? 4.2m : 3.2m;
                                break;
                            case 34:
                                // Code 34 joins the two tests with &&. Capital 50,000,000 with an
                                // amount over the limit gives 4.0, but capital 10,000,000 gives
                                // 3.2 whatever the amount.
                                ar["C28"] = (d資本金 > 20000000 && d第二十六回公表日付 > 法人税額計算割合) ? 4.0m : 3.2m;
                                break;
                            case 48:
                            case 49:
                                // Codes 48 and 49 get 0 here. Their rates live in C47 and C50
                                // instead, which feed C48 and C51.
                                ar["C28"] = 0;
                                break;
                            default:
                                ar["C28"] = (d資本金 > 100000000 || d第二十六回公表日付 > 法人税額計算割合) ? 4.0m : 3.2m;
                                break;
                        }
                    }
                    #endregion

                    #region 税率
                    if (Utility.DataFieldInputCheck(ar, "C47"))
                    {
                        // Only 48 and 49 get a nonzero C47: 16.3 or 12.9, by the same
                        // capital-or-limit test as the default C28 rule. Every other code gets
                        // 0.0, which makes C48 zero.
                        switch (i担税者)
                        {
                            case 48:
                            case 49:
                                ar["C47"] = (d資本金 > 100000000 || d第二十六回公表日付 > 法人税額計算割合) ? 16.3m : 12.9m;
                                break;
                            default:
                                ar["C47"] = 0.0m;
                                break;
                        }
                    }

                    if (Utility.DataFieldInputCheck(ar, "C50"))
                    {
                        // C50 mirrors C47 with 4.2 or 3.2 for 48 and 49 and 0.0 for other codes.
                        // It must be set before C51 reads it further down.
                        ar["C50"] = 0;
                        switch (i担税者)
                        {
                            case 48:
                            case 49:
                                ar["C50"] = (d資本金 > 100000000 || d第二十六回公表日付 > 法人税額計算割合) ? 4.2m : 3.2m;
                                break;
                            default:
                                ar["C50"] = 0.0m;
                                break;
                        }
                    }
                    #endregion

                    #region E欄　入力
                    // C46 and C49 are the two base amounts for codes 48 and 49, built from C11 and
                    // C12. With the fuel flag, each is the diesel price times the quantity, kept
                    // to three decimals. Without it, a nonzero quantity copies d公表日付 and a zero
                    // quantity gives 0. Other codes always get 0.
                    if (Utility.DataFieldInputCheck(ar, "C46"))
                    {
                        if (i担税者 == 48 || i担税者 == 49)
                        {
                            if (b燃料石炭ガス)
                            {
                                // Unboxing with (decimal) requires C11 to hold a decimal object;
                                // DBNull or another numeric type makes the cast throw. Example:
                                // price 150.5 times 1,000 gives 150,500.000.
                                ar["C46"] = Utility.RoundDown(d今期税平均小売価格_軽油 * (decimal)ar["C11"], 3);
                            }
                            else
                            {
                                // Without the flag, the quantity only acts as a switch: any
                                // nonzero C11 yields the same d公表日付, whatever its size.
                                ar["C46"] = ((decimal)ar["C11"] != 0) ? d公表日付 : 0;
                            }
                        }
                        else
                        {
                            ar["C46"] = 0;
                        }
                    }

                    if (Utility.DataFieldInputCheck(ar, "C48"))
                    {
                        // Tax for the first base: C46 × C47 / 100 with decimals dropped. C46 of
                        // 1,000,000 at 16.3 gives 163,000. C47 must already be set, which is why
                        // the 税率 region runs before this one.
                        ar["C48"] = Utility.RoundDown((decimal)ar["C46"] * (decimal)ar["C47"] / 100, 0);
                    }

                    if (Utility.DataFieldInputCheck(ar, "C49"))
                    {
                        if (i担税者 == 48 || i担税者 == 49)
                        {
                            if (b燃料石炭ガス)
                            {
                                // Same rule as C46 but driven by C12. The two bases stay separate
                                // so each can carry its own rate from C47 and C50.
                                ar["C49"] = Utility.RoundDown(d今期税平均小売価格_軽油 * (decimal)ar["C12"], 3);
                            }
                            else
                            {
                                ar["C49"] = ((decimal)ar["C12"] != 0) ? d公表日付 : 0;
                            }
                        }
                        else
                        {
                            ar["C49"] = 0;
                        }
                    }

                    if (Utility.DataFieldInputCheck(ar, "C51"))
                    {
                        // Second base taxed the same way: C49 × C50 / 100 at zero decimals. C49 of
                        // 1,000,000 at 4.2 gives 42,000.
                        ar["C51"] = Utility.RoundDown((decimal)ar["C49"] * (decimal)ar["C50"] / 100, 0);
                    }
                    #endregion

                    #region C欄　計算

                    if (Utility.DataFieldInputCheck(ar, "C27"))
                    {
                        // C27 depends on the fuel flag first. With it, 48 and 49 add their two
                        // bases, and other codes recompute the diesel price times C11. Without it,
                        // C27 is 0 for every code, and C29 falls back to C26.
                        if (b燃料石炭ガス)
                        {
                            if (i担税者 == 48 || i担税者 == 49)
                            {
                                ar["C27"] = (decimal)ar["C46"] + (decimal)ar["C49"];       // 自動計算可能項目：C欄　公表価格
                            }
                            else
                            {
                                ar["C27"] = Utility.RoundDown(d今期税平均小売価格_軽油 * (decimal)ar["C11"], 3);       // 自動計算可能項目：C欄　公表価格
                            }
                        }
                        else
                        {
                            ar["C27"] = 0;
                        }
                    }
                    #endregion

                    #region G欄　計算

                    // C29 is reached three ways. Codes 48 and 49 add the two truncated taxes C48
                    // and C51. Other codes with the fuel flag take C27 × C28 / 100. All remaining
                    // cases take C26 × C28 / 100 when C11 is nonzero, else 0. Example: C26 of
                    // 5,000,000 at 3.2 gives 160,000.
                    if (Utility.DataFieldInputCheck(ar, "C29"))
                    {
                        if (i担税者 == 48 || i担税者 == 49)
                        {
                            ar["C29"] = (decimal)ar["C48"] + (decimal)ar["C51"];
                        }
                        else if (b燃料石炭ガス)
                        {
                            // No truncation is applied here, so C29 may carry many decimals. The
                            // cut happens when C33 is formed.
                            ar["C29"] = (decimal)ar["C27"] * (decimal)ar["C28"] / 100;
                        }
                        else
                        {
                            ar["C29"] = ((decimal)ar["C11"] != 0) ? (decimal)ar["C26"] * (decimal)ar["C28"] / 100 : 0;
                        }
                    }
                    #endregion

                    #region M欄　計算

                    if (Utility.DataFieldInputCheck(ar, "C33"))
                    {
                        // C33 subtracts C180, C30 and C31 from C29 and keeps two decimals. It can
                        // go negative, and a negative value carries straight into C37.
                        ar["C33"] = Utility.RoundDown((decimal)ar["C29"] - (decimal)ar["C180"] - (decimal)ar["C30"] - (decimal)ar["C31"], 2);
                    }
                    #endregion

                    #region 各項目の小数点調整
                    // This pattern is used for many paired inputs below. When the check returns
                    // true the column is reset to 0. Otherwise the stored value is kept but cut to
                    // two decimals, so C129 always sums values with at most two decimals.
                    if (Utility.DataFieldInputCheck(ar, "C127"))
                    {
                        ar["C127"] = 0;
                    }
                    else
                    {
                        ar["C127"] = Utility.RoundDown((decimal)ar["C127"], 2);
                    }

                    if (Utility.DataFieldInputCheck(ar, "C128"))
                    {
                        ar["C128"] = 0;
                    }
                    else
                    {
                        ar["C128"] = Utility.RoundDown((decimal)ar["C128"], 2);
                    }

                    if (Utility.DataFieldInputCheck(ar, "C129"))
                    {
                        // C129 is the sum of the two adjusted parts. It becomes the default for
                        // C34 on the next step.
                        ar["C129"] = (decimal)ar["C127"] + (decimal)ar["C128"];
                    }

                    // C34 takes the C129 sum unless its own check returns false. In that case its
                    // stored value, cut to two decimals, is what C37 subtracts.
                    if (Utility.DataFieldInputCheck(ar, "C34"))
                    {
                        ar["C34"] = (decimal)ar["C129"];
                    }
                    else
                    {
                        ar["C34"] = Utility.RoundDown((decimal)ar["C34"], 2);    // 小数点調整
                    }
                    #endregion

                    #region T欄　計算

                    if (Utility.DataFieldInputCheck(ar, "C37"))
                    {
                        // T欄 difference: C33 − C34 − C35. A positive result is cut to two
                        // decimals; zero or a negative result is stored unrounded. Positive values
                        // feed C43 and C147, while a negative value is left out of C43 and counted
                        // in the refund C59 instead.
                        d揮発油税揮発油課税対象外外国船舶用 = (decimal)ar["C33"] - (decimal)ar["C34"] - (decimal)ar["C35"];
                        ar["C37"] = (d揮発油税揮発油課税対象外外国船舶用 > 0) ? Utility.RoundDown(d揮発油税揮発油課税対象外外国船舶用, 2) : d揮発油税揮発油課税対象外外国船舶用;
                    }

                    #endregion

                    #region U欄　計算

                    if (Utility.DataFieldInputCheck(ar, "C38"))
                    {
                        // When C6 is 1, C38 is copied from D["K01000_T_3_1_2"]. Otherwise it is a
                        // month count built from the row's own fields and capped by C7.
                        if ((int)ar["C6"] == 1)
                        {
                            ar["C38"] = D["K01000_T_3_1_2"].C;
                        }
                        else
                        {
                            // C15/C16 and C18/C19 are combined as year and month pairs through the
                            // ×12. Example: (31 − 30) × 12 + (3 − 4) = 11. The (int) casts require
                            // each field to hold an int.
                            int i差異月数 = ((int)ar["C18"] - (int)ar["C15"]) * 12 + ((int)ar["C19"] - (int)ar["C16"]);

                            // Adds a month when C17 is 1 and Utility.IsYMLastDay_Wareki returns
                            // true for C18, C19, C20. Continuing the example, 11 becomes 12.
                            if ((int)ar["C17"] == 1 && Utility.IsYMLastDay_Wareki((int)ar["C18"], (int)ar["C19"], (int)ar["C20"]))
                            {
                                i差異月数 = i差異月数 + 1;
                            }

                            // Takes a month away when C17 is not 1, the last-day check is false,
                            // and C17 exceeds C20 + 1. C17 of 15 with C20 of 10 qualifies; C17 of
                            // 11 with C20 of 10 does not.
                            if ((int)ar["C17"] != 1 && !Utility.IsYMLastDay_Wareki((int)ar["C18"], (int)ar["C19"], (int)ar["C20"]) && (int)ar["C17"] > (int)ar["C20"] + 1)
                            {
                                i差異月数 = i差異月数 - 1;
                            }

                            // Order matters here: a span of exactly 0 is raised to 1 before
                            // negatives are clamped, so 0 gives 1 but −2 gives 0. The result is
                            // then capped by C7, so a span of 14 with C7 of 12 stores 12.
                            if (i差異月数 == 0) i差異月数 = 1;
                            if (i差異月数 < 0) i差異月数 = 0;  // 日付誤り等によるマイナスはゼロ

                            // The span is used while it is at most C7. Beyond that, C7 caps
                            // it. Both branches produce a decimal.
                            ar["C38"] = ((decimal)ar["C7"] >= i差異月数) ? (decimal)i差異月数 : (decimal)ar["C7"];
                        }
                    }

                    #endregion

                    #region V-A欄

                    // 公表日付以降 takes the d第二十五回公表日付 amount. Its size picks the tier in every C39
                    // table below.
                    decimal 公表日付以降 = d第二十五回公表日付;

                    if (Utility.DataFieldInputCheck(ar, "C39"))
                    {
                        // Each table uses the same bounds with strict greater-than: above
                        // 5,000,000,000, above 1,000,000,000, above 100,000,000, above 10,000,000,
                        // else the lowest. An amount of exactly 100,000,000 therefore lands in the
                        // fourth tier. Only code 16 adds a sixth bound at 10,000,000,000.
                        switch (i担税者)
                        {
                            case 27:
                                // Example for 27: an amount of 300,000,000 is above 100,000,000
                                // but not above 1,000,000,000, so C39 = 260,000.
                                if (公表日付以降 > 5000000000)
                                { ar["C39"] = 1600000; }
                                else if (公表日付以降 > 1000000000)
                                { ar["C39"] = 1080000; }
                                else if (公表日付以降 > 100000000)
                                { ar["C39"] = 260000;  }
                                else if (公表日付以降 > 10000000)
                                { ar["C39"] = 75000;  }
                                else
                                { ar["C39"] = 20000;   }
                                break;

                            case 39:
                                if (公表日付以降 > 5000000000)
                                { ar["C39"] = 800500; }
                                else if (公表日付以降 > 1000000000)
                                { ar["C39"] = 540500; }
                                else if (公表日付以降 > 100000000)
                                { ar["C39"] = 130500; }
                                else if (公表日付以降 > 10000000)
                                { ar["C39"] = 50500; }
                                else
                                { ar["C39"] = 20500; }
                                break;

                            // Nineteen codes share this table. Codes not listed in any case,
                            // including 0 from an empty C1, use the default table at the end.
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
                                // Example for this group: 20,000,000 is above 10,000,000 only,
                                // giving 52,500; 8,000,000 gives the lowest value, 21,000.
                                if (公表日付以降 > 5000000000)
                                { ar["C39"] = 840000; }
                                else if (公表日付以降 > 1000000000)
                                { ar["C39"] = 567000; }
                                else if (公表日付以降 > 100000000)
                                { ar["C39"] = 136500; }
                                else if (公表日付以降 > 10000000)
                                { ar["C39"] = 52500;  }
                                else
                                { ar["C39"] = 21000;  }
                                break;

                            // Code 48 always gets 0 here. Its C40 is read from D rather than
                            // prorated from C39.
                            case 48:
                                ar["C39"] = 0;
                                break;

                            case 3:
                            case 4:
                            case 6:
                            case 7:
                            case 8:
                            case 21:
                            case 24:
                            case 28:
                                // Same five tiers with this group's amounts. For example,
                                // 6,000,000,000 gives 880,000 and 500,000,000 gives 143,000.
                                if (公表日付以降 > 5000000000)
                                { ar["C39"] = 880000; }
                                else if (公表日付以降 > 1000000000)
                                { ar["C39"] = 594000; }
                                else if (公表日付以降 > 100000000)
                                { ar["C39"] = 143000; }
                                else if (公表日付以降 > 10000000)
                                { ar["C39"] = 55000;  }
                                else
                                { ar["C39"] = 22000;  }
                                break;

                            case 25:
                                if (公表日付以降 > 5000000000)
                                { ar["C39"] = 888000; }
                                else if (公表日付以降 > 1000000000)
                                { ar["C39"] = 599400; }
                                else if (公表日付以降 > 100000000)
                                { ar["C39"] = 144300; }
                                else if (公表日付以降 > 10000000)
                                { ar["C39"] = 55500;  }
                                else
                                { ar["C39"] = 22200;  }
                                break;

                            case 9:
                            case 10:
                            case 38:
                                if (公表日付以降 > 5000000000)
                                { ar["C39"] = 856000; }
                                else if (公表日付以降 > 1000000000)
                                { ar["C39"] = 577800; }
                                else if (公表日付以降 > 100000000)
                                { ar["C39"] = 139100; }
                                else if (公表日付以降 > 10000000)
                                { ar["C39"] = 53500; }
                                else
                                { ar["C39"] = 21400; }
                                break;

                            case 5:
                                if (公表日付以降 > 5000000000)
                                { ar["C39"] = 864000; }
                                else if (公表日付以降 > 1000000000)
                                { ar["C39"] = 583200; }
                                else if (公表日付以降 > 100000000)
                                { ar["C39"] = 140400; }
                                else if (公表日付以降 > 10000000)
                                { ar["C39"] = 54000;  }
                                else
                                { ar["C39"] = 21600;  }
                                break;

                            case 16:
                                // Code 16 picks between two six-tier tables by whether
                                // D["K01000_T_2_1_7"] equals 1. The two tables agree for amounts
                                // of 1,000,000,000 or less and differ only above it.
                                if (D["K01000_T_2_1_7"].I == 1)
                                {
                                    if (公表日付以降 > 10000000000)
                                    { ar["C39"] = 900000; }
                                    else if (公表日付以降 > 5000000000)
                                    { ar["C39"] = 880000; }
                                    else if (公表日付以降 > 1000000000)
                                    { ar["C39"] = 580500; }
                                    else if (公表日付以降 > 100000000)
                                    { ar["C39"] = 136500; }
                                    else if (公表日付以降 > 10000000)
                                    { ar["C39"] = 52500; }
                                    else
                                    { ar["C39"] = 21000; }
                                }
                                else
                                {
                                    if (公表日付以降 > 10000000000)
                                    { ar["C39"] = 880000; }
                                    else if (公表日付以降 > 5000000000)
                                    { ar["C39"] = 860000; }
                                    else if (公表日付以降 > 1000000000)
                                    { ar["C39"] = 567000; }
                                    else if (公表日付以降 > 100000000)
                                    { ar["C39"] = 136500; }
                                    else if (公表日付以降 > 10000000)
                                    { ar["C39"] = 52500; }
                                    else
                                    { ar["C39"] = 21000; }
                                }
                                break;

                            case 49:
                                // For 49, b免税 overrides every tier and sets 0. Otherwise 49 uses
                                // the same amounts as the default table.
                                if (b免税)
                                { ar["C39"] = 0; }
                                else if (公表日付以降 > 5000000000)
                                { ar["C39"] = 800000; }
                                else if (公表日付以降 > 1000000000)
                                { ar["C39"] = 540000; }
                                else if (公表日付以降 > 100000000)
                                { ar["C39"] = 130000; }
                                else if (公表日付以降 > 10000000)
                                { ar["C39"] = 50000;  }
                                else
                                { ar["C39"] = 20000;  }
                                break;

                            default:
                                // Default table, also used when i担税者 is 0 or any code not listed
                                // above. For example, 300,000,000 gives 130,000.
                                if (公表日付以降 > 5000000000)
                                { ar["C39"] = 800000; }
                                else if (公表日付以降 > 1000000000)
                                { ar["C39"] = 540000; }
                                else if (公表日付以降 > 100000000)
                                { ar["C39"] = 130000; }
                                else if (公表日付以降 > 10000000)
                                { ar["C39"] = 50000;  }
                                else
                                { ar["C39"] = 20000;  }
                                break;
                        }
                    }
                    #endregion

                    #region V-B欄

                    if (Utility.DataFieldInputCheck(ar, "C40"))
                    {
                        // C40 is the annual C39 prorated over C38 months: RoundDown(C39 × C38 /
                        // 12, 2). For example, 130,000 × 7 / 12 = 75,833.333…, stored as
                        // 75,833.33. Code 48, and 49 with b免税, take D["C06430_T_5_8_6"] instead.
                        if (i担税者 == 48 || (i担税者 == 49 && b免税))
                        {
                            ar["C40"] = D["C06430_T_5_8_6"].C;
                        }
                        else
                        {
                            // Convert.ToDecimal reads C38 whether it holds a decimal from the
                            // month count or another numeric type from D, where a plain (decimal)
                            // unbox would need an exact decimal.
                            ar["C40"] = Utility.RoundDown((decimal)ar["C39"] * Convert.ToDecimal(ar["C38"]) / 12, 2);
                        }
                    }
                    #endregion

                    #region N欄

                    // Same zero-or-truncate pattern as C127–C34. C130 and C131 sum into C132,
                    // which becomes C41 unless C41's own check returns false.
                    if (Utility.DataFieldInputCheck(ar, "C130"))
                    {
                        ar["C130"] = 0;
                    }
                    else
                    {
                        ar["C130"] = Utility.RoundDown((decimal)ar["C130"], 2); // 小数点調整
                    }

                    if (Utility.DataFieldInputCheck(ar, "C131"))
                    {
                        ar["C131"] = 0;
                    }
                    else
                    {
                        ar["C131"] = Utility.RoundDown((decimal)ar["C131"], 2);
                    }

                    if (Utility.DataFieldInputCheck(ar, "C132"))
                    {
                        ar["C132"] = (decimal)ar["C130"] + (decimal)ar["C131"];
                    }

                    if (Utility.DataFieldInputCheck(ar, "C41"))
                    {
                        ar["C41"] = (decimal)ar["C132"];
                    }
                    else
                    {
                        ar["C41"] = Utility.RoundDown((decimal)ar["C41"], 2);   // 小数点調整
                    }
                    #endregion

                    #region W欄　計算

                    if (Utility.DataFieldInputCheck(ar, "C42"))
                    {
                        // W欄 mirrors T欄: C40 − C41, with positive values cut to two decimals and
                        // zero or negative values stored as is.
                        d揮発油税揮発油課税対象外外国船舶用 = (decimal)ar["C40"] - (decimal)ar["C41"];
                        ar["C42"] = (d揮発油税揮発油課税対象外外国船舶用 > 0) ? Utility.RoundDown(d揮発油税揮発油課税対象外外国船舶用, 2) : d揮発油税揮発油課税対象外外国船舶用;
                    }

                    if (Utility.DataFieldInputCheck(ar, "C43"))
                    {
                        // C43 adds only the positive parts. For example, C37 of −500 and C42 of
                        // 200 give 200; the −500 reappears in the refund C59 for a 確定 return.
                        ar["C43"] = ((decimal)ar["C37"] > 0 ? (decimal)ar["C37"] : 0) + ((decimal)ar["C42"] > 0 ? (decimal)ar["C42"] : 0);
                    }
                    #endregion

                    #region Y欄　計算

                    // For a 修正 return, C44 is forced to 0 without the input check, so a stored C44
                    // is overwritten. If C45 is then computed, it equals C43.
                    if (s_事業税計算書区分 == ShinkokuKubunCD.修正)
                    {
                        ar["C44"] = 0;
                    }

                    if (Utility.DataFieldInputCheck(ar, "C45"))
                    {
                        ar["C45"] = (decimal)ar["C43"] - (decimal)ar["C44"];
                    }
                    #endregion

                    #region 控除可能法定額等の所得税額の計算

                    #region Z-1(Ⅰ)欄　計算
                    if (Utility.DataFieldInputCheck(ar, "C65"))
                    {
                        // C65 gets the raw gasoline price. The three-decimal copy is kept
                        // separately for the rate comparisons.
                        ar["C65"] = d今期税平均小売価格_ガソリン;
                    }

                    // The six check results are taken once and reused by all branches below. Each
                    // column is written at most once per row, and only when its check returned
                    // true here.
                    bool b上記以外課税標準量         = Utility.DataFieldInputCheck(ar, "C66");
                    bool b石炭等の量課税標準量       = Utility.DataFieldInputCheck(ar, "C70");
                    bool b石油ガスの質量課税標準量   = Utility.DataFieldInputCheck(ar, "C74");
                    bool b特定石油ガスの質量課税標準量 = Utility.DataFieldInputCheck(ar, "C79");
                    bool b液化天然ガスの容積課税標準量 = Utility.DataFieldInputCheck(ar, "C84");
                    bool b地熱水の質量等課税標準量    = Utility.DataFieldInputCheck(ar, "C89");

                    // When D["CKYOTU_T_3_1_2"] is 0, any of the three flags makes each column a
                    // CKKISO_T_4_1 odd key times C13, at three decimals. Failing that, a nonzero
                    // C13 or C14 copies the CKKISO_T_3_1 values, and otherwise the columns get 0.
                    // The nonzero case differs: only b揮発油 triggers the multiply, and only C13 is
                    // tested for the copy.
                    if (D["CKYOTU_T_3_1_2"].C == 0)
                    {
                        if (b揮発油 || b輸入揮発油 || b課税標準量相違)
                        {
                            // Example: a per-unit value of 2.5 and C13 of 1,000 give 2,500.000 for
                            // C66.
                            if (b上記以外課税標準量) { ar["C66"] = Utility.RoundDown(D["CKKISO_T_4_1_1"].C * (decimal)ar["C13"], 3); }
                            if (b石炭等の量課税標準量) { ar["C70"] = Utility.RoundDown(D["CKKISO_T_4_1_3"].C * (decimal)ar["C13"], 3); }
                            if (b石油ガスの質量課税標準量) { ar["C74"] = Utility.RoundDown(D["CKKISO_T_4_1_5"].C * (decimal)ar["C13"], 3); }
                            if (b特定石油ガスの質量課税標準量) { ar["C79"] = Utility.RoundDown(D["CKKISO_T_4_1_7"].C * (decimal)ar["C13"], 3); }
                            if (b液化天然ガスの容積課税標準量) { ar["C84"] = Utility.RoundDown(D["CKKISO_T_4_1_9"].C * (decimal)ar["C13"], 3); }
                            if (b地熱水の質量等課税標準量) { ar["C89"] = Utility.RoundDown(D["CKKISO_T_4_1_11"].C * (decimal)ar["C13"], 3); }
                        }
                        else if ((decimal)ar["C13"] != 0 || (decimal)ar["C14"] != 0)
                        {
                            // The copy branch ignores the quantities and takes the D values as
                            // they are, so C13 of 1 and C13 of 1,000 store the same amount.
                            if (b上記以外課税標準量) { ar["C66"] = D["CKKISO_T_3_1_3"].C; }
                            if (b石炭等の量課税標準量) { ar["C70"] = D["CKKISO_T_3_1_5"].C; }
                            if (b石油ガスの質量課税標準量) { ar["C74"] = D["CKKISO_T_3_1_6"].C; }
                            if (b特定石油ガスの質量課税標準量) { ar["C79"] = D["CKKISO_T_3_1_7"].C; }
                            if (b液化天然ガスの容積課税標準量) { ar["C84"] = D["CKKISO_T_3_1_8"].C; }
                            if (b地熱水の質量等課税標準量) { ar["C89"] = D["CKKISO_T_3_1_9"].C; }
                        }
                        else
                        {
                            // With no flag and both quantities zero, every checked column is
                            // cleared, so values left from an earlier calculation do not survive.
                            if (b上記以外課税標準量) { ar["C66"] = 0; }
                            if (b石炭等の量課税標準量) { ar["C70"] = 0; }
                            if (b石油ガスの質量課税標準量) { ar["C74"] = 0; }
                            if (b特定石油ガスの質量課税標準量) { ar["C79"] = 0; }
                            if (b液化天然ガスの容積課税標準量) { ar["C84"] = 0; }
                            if (b地熱水の質量等課税標準量) { ar["C89"] = 0; }
                        }
                    }
                    else if (b揮発油)
                    {
                        // This is the D["CKYOTU_T_3_1_2"]-nonzero side. It reaches the multiply
                        // only through b揮発油; b輸入揮発油 or b課税標準量相違 alone falls through to the C13
                        // test below.
                        if (b上記以外課税標準量) { ar["C66"] = Utility.RoundDown(D["CKKISO_T_4_1_1"].C * (decimal)ar["C13"], 3); }
                        if (b石炭等の量課税標準量) { ar["C70"] = Utility.RoundDown(D["CKKISO_T_4_1_3"].C * (decimal)ar["C13"], 3); }
                        if (b石油ガスの質量課税標準量) { ar["C74"] = Utility.RoundDown(D["CKKISO_T_4_1_5"].C * (decimal)ar["C13"], 3); }
                        if (b特定石油ガスの質量課税標準量) { ar["C79"] = Utility.RoundDown(D["CKKISO_T_4_1_7"].C * (decimal)ar["C13"], 3); }
                        if (b液化天然ガスの容積課税標準量) { ar["C84"] = Utility.RoundDown(D["CKKISO_T_4_1_9"].C * (decimal)ar["C13"], 3); }
                        if (b地熱水の質量等課税標準量) { ar["C89"] = Utility.RoundDown(D["CKKISO_T_4_1_11"].C * (decimal)ar["C13"], 3); }
                    }
                    else if ((decimal)ar["C13"] != 0)
                    {
                        // Unlike the zero case, only C13 is tested here, so a nonzero C14 with C13
                        // of 0 gives 0 for these columns.
                        if (b上記以外課税標準量) { ar["C66"] = D["CKKISO_T_3_1_3"].C; }
                        if (b石炭等の量課税標準量) { ar["C70"] = D["CKKISO_T_3_1_5"].C; }
                        if (b石油ガスの質量課税標準量) { ar["C74"] = D["CKKISO_T_3_1_6"].C; }
                        if (b特定石油ガスの質量課税標準量) { ar["C79"] = D["CKKISO_T_3_1_7"].C; }
                        if (b液化天然ガスの容積課税標準量) { ar["C84"] = D["CKKISO_T_3_1_8"].C; }
                        if (b地熱水の質量等課税標準量) { ar["C89"] = D["CKKISO_T_3_1_9"].C; }
                    }
                    else
                    {
                        if (b上記以外課税標準量) { ar["C66"] = 0; }
                        if (b石炭等の量課税標準量) { ar["C70"] = 0; }
                        if (b石油ガスの質量課税標準量) { ar["C74"] = 0; }
                        if (b特定石油ガスの質量課税標準量) { ar["C79"] = 0; }
                        if (b液化天然ガスの容積課税標準量) { ar["C84"] = 0; }
                        if (b地熱水の質量等課税標準量) { ar["C89"] = 0; }
                    }
                    #endregion

                    #region Z-1(Ⅱ)欄　計算

                    bool bガソリンの容積課税標準量 = Utility.DataFieldInputCheck(ar, "C67");
                    bool bナフサ等の質量課税標準量 = Utility.DataFieldInputCheck(ar, "C71");
                    bool b石油化学製品の質量課税標準量 = Utility.DataFieldInputCheck(ar, "C75");
                    bool b揮発油の容積課税標準量 = Utility.DataFieldInputCheck(ar, "C80");
                    bool b航空機燃料の容積課税標準量 = Utility.DataFieldInputCheck(ar, "C85");
                    bool b原油の容積課税標準量 = Utility.DataFieldInputCheck(ar, "C90");

                    // The second half (C67, C71, C75, C80, C85, C90) uses the even-numbered
                    // CKKISO_T_4_1 keys times C14, and only in the first case above. Every other
                    // case, including a nonzero D["CKYOTU_T_3_1_2"], writes 0 when the check
                    // allows it.
                    if (D["CKYOTU_T_3_1_2"].C == 0 && (b揮発油 || b輸入揮発油 || b課税標準量相違))
                    {
                        if (bガソリンの容積課税標準量) { ar["C67"] = Utility.RoundDown(D["CKKISO_T_4_1_2"].C * (decimal)ar["C14"], 3); }
                        if (bナフサ等の質量課税標準量) { ar["C71"] = Utility.RoundDown(D["CKKISO_T_4_1_4"].C * (decimal)ar["C14"], 3); }
                        if (b石油化学製品の質量課税標準量) { ar["C75"] = Utility.RoundDown(D["CKKISO_T_4_1_6"].C * (decimal)ar["C14"], 3); }
                        if (b揮発油の容積課税標準量) { ar["C80"] = Utility.RoundDown(D["CKKISO_T_4_1_8"].C * (decimal)ar["C14"], 3); }
                        if (b航空機燃料の容積課税標準量) { ar["C85"] = Utility.RoundDown(D["CKKISO_T_4_1_10"].C * (decimal)ar["C14"], 3); }
                        if (b原油の容積課税標準量) { ar["C90"] = Utility.RoundDown(D["CKKISO_T_4_1_12"].C * (decimal)ar["C14"], 3); }
                    }
                    else
                    {
                        if (bガソリンの容積課税標準量) { ar["C67"] = 0; }
                        if (bナフサ等の質量課税標準量) { ar["C71"] = 0; }
                        if (b石油化学製品の質量課税標準量) { ar["C75"] = 0; }
                        if (b揮発油の容積課税標準量) { ar["C80"] = 0; }
                        if (b航空機燃料の容積課税標準量) { ar["C85"] = 0; }
                        if (b原油の容積課税標準量) { ar["C90"] = 0; }
                    }
                    #endregion

                    #region V欄　計算
                    // Each V欄 pair adds the two halves: C68 = C66 + C67, C72 = C70 + C71, C76 =
                    // C74 + C75. The 控除可能 column after each then subtracts its own amount (C173,
                    // C174, C175), keeps three decimals and passes through Utility.NegativeToZero.
                    // Example: C68 of 12,000.5 less C173 of 2,000 gives 10,000.5.
                    if (Utility.DataFieldInputCheck(ar, "C68"))
                    {
                        ar["C68"] = (decimal)ar["C66"] + (decimal)ar["C67"];              // 自動計算可能項目：V欄　計
                    }

                    if (Utility.DataFieldInputCheck(ar, "C69"))
                    {
                        ar["C69"] = Utility.NegativeToZero(Utility.RoundDown((decimal)ar["C68"] - (decimal)ar["C173"], 3));   // 自動計算可能項目：V欄　⑤のうち控除可能法定額
                    }

                    if (Utility.DataFieldInputCheck(ar, "C72"))
                    {
                        ar["C72"] = (decimal)ar["C70"] + (decimal)ar["C71"];              // 自動計算可能項目：V欄　計
                    }

                    if (Utility.DataFieldInputCheck(ar, "C73"))
                    {
                        ar["C73"] = Utility.NegativeToZero(Utility.RoundDown((decimal)ar["C72"] - (decimal)ar["C174"], 3));   // 自動計算可能項目：V欄　⑤のうち控除可能法定額
                    }

                    if (Utility.DataFieldInputCheck(ar, "C76"))
                    {
                        ar["C76"] = (decimal)ar["C74"] + (decimal)ar["C75"];              // 自動計算可能項目：V欄　計
                    }

                    if (Utility.DataFieldInputCheck(ar, "C77"))
                    {
                        ar["C77"] = Utility.NegativeToZero(Utility.RoundDown((decimal)ar["C76"] - (decimal)ar["C175"], 3));   // 自動計算可能項目：V欄　⑤のうち控除可能法定額
                    }

                    if (Utility.DataFieldInputCheck(ar, "C179"))
                    {
                        // C179 totals the three gross sums and C78 the three 控除可能 results. Any
                        // difference between them later forces C150 to 1.
                        ar["C179"] = (decimal)ar["C68"] + (decimal)ar["C72"] + (decimal)ar["C76"];
                    }

                    if (Utility.DataFieldInputCheck(ar, "C78"))
                    {
                        ar["C78"] = (decimal)ar["C69"] + (decimal)ar["C73"] + (decimal)ar["C77"];
                    }
                    #endregion

                    #region V-2(Ⅱ)欄　計算
                    if (Utility.DataFieldInputCheck(ar, "C81"))
                    {
                        // Same scheme for the next group: C81 = C79 + C80, and C82 subtracts C176.
                        // C81 against C82 is the second comparison that can force C150.
                        ar["C81"] = (decimal)ar["C79"] + (decimal)ar["C80"];    // 自動計算可能項目：V欄　計
                    }

                    if (Utility.DataFieldInputCheck(ar, "C82"))
                    {
                        ar["C82"] = Utility.NegativeToZero(Utility.RoundDown((decimal)ar["C81"] - (decimal)ar["C176"], 3));   // 自動計算可能項目：V欄　⑤のうち控除可能法定額
                    }

                    if (Utility.DataFieldInputCheck(ar, "C83"))
                    {
                        // C83 and C88 come from D only for 外形標準課税法人 and are 0 for every other
                        // kind.
                        ar["C83"] = (k事業税区分 == JigyozeiKubun.外形標準課税法人) ? D["C06520_T_1_1_10"].C : 0;
                    }

                    //C86欄　計
                    ar["C86"] = (decimal)ar["C84"] + (decimal)ar["C85"];

                    // C86 above is written without a check, so it always equals C84 + C85 before
                    // C87 subtracts C177.
                    if (Utility.DataFieldInputCheck(ar, "C87"))
                    {
                        ar["C87"] = Utility.NegativeToZero(Utility.RoundDown((decimal)ar["C86"] - (decimal)ar["C177"], 3));   // 自動計算可能項目：V欄　⑤のうち控除可能法定額
                    }

                    if (Utility.DataFieldInputCheck(ar, "C88"))
                    {
                        ar["C88"] = (k事業税区分 == JigyozeiKubun.外形標準課税法人) ? D["C06520_T_1_2_9"].C : 0;
                    }

                    if (Utility.DataFieldInputCheck(ar, "C91"))
                    {
                        // C91 = C89 + C90, and C92 subtracts C178 with the same three-decimal and
                        // Utility.NegativeToZero steps as the other 控除可能 columns.
                        ar["C91"] = (decimal)ar["C89"] + (decimal)ar["C90"];    // 自動計算可能項目：V欄　計
                    }

                    if (Utility.DataFieldInputCheck(ar, "C92"))
                    {
                        ar["C92"] = Utility.NegativeToZero(Utility.RoundDown((decimal)ar["C91"] - (decimal)ar["C178"], 3));   // 自動計算可能項目：V欄　⑤のうち控除可能法定額
                    }

                    // d控除可能額計 decides i控除可能額有 in the C150 region. The same sum is computed again
                    // there as dＡ欄の合計.
                    decimal d控除可能額計 = (decimal)ar["C78"] + (decimal)ar["C82"];
                    #endregion
                    #endregion

                    #region 法人税額の計算

                    if (Utility.DataFieldInputCheck(ar, "C150"))
                    {
                        // C150 is set to 0 first, so a kind matched by none of the C150 branches
                        // leaves it at 0.
                        ar["C150"] = 0;
                    }

                    //************************************日付処理*************************************************
                    iCnt = D["X_JIGYONENDOFROMyy"].I;
                    // Year, month and day are each padded to at least two digits, joined and
                    // parsed as one number. Year 30, month 4, day 1 become "300401", i.e. 300401,
                    // so a later date compares as a larger number while every part stays below
                    // 100.
                    string s開始日年 = iCnt.ToString("D2");
                    iCnt = D["X_JIGYONENDOFROMmm"].I;
                    string s開始日月 = iCnt.ToString("D2");
                    iCnt = D["X_JIGYONENDOFROMdd"].I;
                    string s開始日日 = iCnt.ToString("D2");

                    decimal d事業年度開始日 = decimal.Parse(s開始日年 + s開始日月 + s開始日日);

                    // The 施行日 is built the same way from D["CKYOTU_T_7_1_2"] to
                    // D["CKYOTU_T_7_1_4"], so both values share one numeric layout.
                    iCnt = D["CKYOTU_T_7_1_2"].I;
                    string s施行日年 = iCnt.ToString("D2");
                    iCnt = D["CKYOTU_T_7_1_3"].I;
                    string s施行日月 = iCnt.ToString("D2");
                    iCnt = D["CKYOTU_T_7_1_4"].I;
                    string s施行日日 = iCnt.ToString("D2");

                    // If all three parts are 0, the string is "000000" and d施行日 is 0. The next
                    // line routes that case to the H05010 capital.
                    decimal d施行日 = decimal.Parse(s施行日年 + s施行日月 + s施行日日);

                    // Uses D["H05010_T_3_5_1"] (the same key as d資本金) when d施行日 is 0 or the start
                    // is on or before it, else D["CKYOTU_T_7_1_5"]. Example: start 300401 with 施行日
                    // 300301 picks CKYOTU_T_7_1_5.
                    decimal d資本金税通 = (d施行日 == 0 || d事業年度開始日 <= d施行日) ? D["H05010_T_3_5_1"].C : D["CKYOTU_T_7_1_5"].C;

                    // The larger of two values, each kept to three decimals. Only the i担税者 26
                    // rules for C98 and C709 read it, against a fixed 160,000,000 that is not
                    // month-scaled.
                    decimal d課税標準法人税額 = Math.Max(Utility.RoundDown(D["C06520_T_2_4_2"].C + D["C06523_T_2_1_6"].C - D["C06523_T_2_1_4"].C, 3), Utility.RoundDown(D["C06520_T_2_4_3"].C, 3));

                    // d所得 is the truncated CKKISO_T_3_1_1 value read before the loop, so it is the
                    // same for every row.
                    decimal d所得 = d今期税平均小売価格_ガソリン_切捨て;
                    // b特別法人 alone zeroes the third rate in C95 and C153. b特別法人等 groups both kinds
                    // for the tables they share.
                    bool b特別法人 = k事業税区分 == JigyozeiKubun.特別法人;
                    bool b特別法人等 = k事業税区分 == JigyozeiKubun.特別法人 || k事業税区分 == JigyozeiKubun.特定の協同組合等;

                    #region C93
                    if (Utility.DataFieldInputCheck(ar, "C93"))
                    {
                        // Rate tables C93–C96 share one shape: the kind picks a block and i担税者
                        // picks a row. Many rows choose a raised rate when d資本金税通 exceeds a
                        // capital bound or d所得 exceeds a month-scaled bound. A kind outside the
                        // three blocks leaves the column unchanged.
                        if (k事業税区分 == JigyozeiKubun.その他の法人)
                        {
                            switch (i担税者)
                            {
                                case 4:
                                    // Example: capital 50,000,000 and d所得 25,000,000. With 12
                                    // months, d月割4000万 is 40,000,000 and C93 = 3.4. With 6 months
                                    // it is 20,000,000, which 25,000,000 exceeds, so C93 = 3.65.
                                    ar["C93"] = (d資本金税通 > 100000000 || d所得 > d月割4000万) ? 3.6500m : 3.4000m;
                                    break;
                                case 14:
                                    // Code 14 has its own capital bound of 200,000,000, income
                                    // bound d月割1億5000万 and raised rate 3.638.
                                    ar["C93"] = (d資本金税通 > 200000000 || d所得 > d月割1億5000万) ? 3.6380m : 3.4000m;
                                    break;
                                case 22:
                                    ar["C93"] = (d資本金税通 > 100000000 || d所得 > d月割3000万) ? 3.6500m : 3.4000m;
                                    break;
                                case 23:
                                    ar["C93"] = (d資本金税通 > 100000000 || d所得 > d月割5000万) ? 3.5500m : 3.4000m;
                                    break;
                                case 26:
                                    ar["C93"] = (d資本金税通 > 300000000 || d所得 > d月割4000万) ? 3.6500m : 3.4000m;
                                    break;
                                case 27:
                                    ar["C93"] = (d資本金税通 > 100000000 || d所得 > d月割5000万) ? 3.6500m : 3.4000m;
                                    break;
                                case 28:
                                    ar["C93"] = (d資本金税通 > 100000000 || d所得 > d月割7000万) ? 3.6500m : 3.4000m;
                                    break;
                                case 48:
                                case 49:
                                    // Codes 48 and 49 use the lowest income bound, d月割2500万. With
                                    // 12 months, d所得 above 25,000,000 already raises C93 to 3.65.
                                    ar["C93"] = (d資本金税通 > 100000000 || d所得 > d月割2500万) ? 3.6500m : 3.4000m;
                                    break;
                                default:
                                    ar["C93"] = 3.4000m;
                                    break;
                            }
                        }
                        else if (b特別法人等)
                        {
                            // In this block, codes 23, 27, 48 and 49 test d所得 only, so capital
                            // alone no longer lifts their rate. The other rows use the same tests
                            // and values as the その他の法人 block.
                            switch (i担税者)
                            {
                                case 4:
                                    ar["C93"] = (d資本金税通 > 100000000 || d所得 > d月割4000万) ? 3.6500m : 3.4000m;
                                    break;
                                case 14:
                                    ar["C93"] = (d資本金税通 > 200000000 || d所得 > d月割1億5000万) ? 3.6380m : 3.4000m;
                                    break;
                                case 22:
                                    ar["C93"] = (d資本金税通 > 100000000 || d所得 > d月割3000万) ? 3.6500m : 3.4000m;
                                    break;
                                case 23:
                                    ar["C93"] = (d所得 > d月割5000万) ? 3.5500m : 3.4000m;
                                    break;
                                case 26:
                                    ar["C93"] = (d資本金税通 > 300000000 || d所得 > d月割4000万) ? 3.6500m : 3.4000m;
                                    break;
                                case 27:
                                    ar["C93"] = (d所得 > d月割5000万) ? 3.6500m : 3.4000m;
                                    break;
                                case 28:
                                    ar["C93"] = (d資本金税通 > 100000000 || d所得 > d月割7000万) ? 3.6500m : 3.4000m;
                                    break;
                                case 48:
                                case 49:
                                    ar["C93"] = (d所得 > d月割2500万) ? 3.6500m : 3.4000m;
                                    break;
                                default:
                                    ar["C93"] = 3.4000m;
                                    break;
                            }
                        }
                        else if (k事業税区分 == JigyozeiKubun.外形標準課税法人)
                        {
                            // 外形標準課税法人 rates are fixed per code, except 14 and 26, which keep the
                            // capital-or-income test with 0.375/0.300 and 0.395/0.300.
                            switch (i担税者)
                            {
                                case 4:
                                case 27:
                                case 28:
                                case 48:
                                case 49:
                                    ar["C93"] = 0.3950m;
                                    break;
                                case 14:
                                    ar["C93"] = (d資本金税通 > 200000000 || d所得 > d月割1億5000万) ? 0.3750m : 0.3000m;
                                    break;
                                case 22:
                                    ar["C93"] = 0.4900m;
                                    break;
                                case 23:
                                    ar["C93"] = 0.4140m;
                                    break;
                                case 26:
                                    ar["C93"] = (d資本金税通 > 300000000 || d所得 > d月割4000万) ? 0.3950m : 0.3000m;
                                    break;
                                default:
                                    ar["C93"] = 0.3000m;
                                    break;
                            }
                        }
                    }
                    #endregion

                    #region C94
                    if (Utility.DataFieldInputCheck(ar, "C94"))
                    {
                        // C94 follows the C93 tests row for row with its own rates. The base and
                        // raised values are 5.1/5.465 in the その他の法人 block and 4.6/4.93 in the
                        // 特別法人等 block.
                        if (k事業税区分 == JigyozeiKubun.その他の法人)
                        {
                            switch (i担税者)
                            {
                                case 4:
                                    ar["C94"] = (d資本金税通 > 100000000 || d所得 > d月割4000万) ? 5.4650m : 5.1000m;
                                    break;
                                case 14:
                                    ar["C94"] = (d資本金税通 > 200000000 || d所得 > d月割1億5000万) ? 5.4570m : 5.1000m;
                                    break;
                                case 22:
                                    ar["C94"] = (d資本金税通 > 100000000 || d所得 > d月割3000万) ? 5.4650m : 5.1000m;
                                    break;
                                case 23:
                                    ar["C94"] = (d資本金税通 > 100000000 || d所得 > d月割5000万) ? 5.3190m : 5.1000m;
                                    break;
                                case 26:
                                    ar["C94"] = (d資本金税通 > 300000000 || d所得 > d月割4000万) ? 5.4650m : 5.1000m;
                                    break;
                                case 27:
                                    ar["C94"] = (d資本金税通 > 100000000 || d所得 > d月割5000万) ? 5.4650m : 5.1000m;
                                    break;
                                case 28:
                                    ar["C94"] = (d資本金税通 > 100000000 || d所得 > d月割7000万) ? 5.4650m : 5.1000m;
                                    break;
                                case 48:
                                case 49:
                                    ar["C94"] = (d資本金税通 > 100000000 || d所得 > d月割2500万) ? 5.4650m : 5.1000m;
                                    break;
                                default:
                                    ar["C94"] = 5.1000m;
                                    break;
                            }
                        }
                        else if (b特別法人等)
                        {
                            switch (i担税者)
                            {
                                case 4:
                                    ar["C94"] = (d資本金税通 > 100000000 || d所得 > d月割4000万) ? 4.9300m : 4.6000m;
                                    break;
                                case 14:
                                    ar["C94"] = (d資本金税通 > 200000000 || d所得 > d月割1億5000万) ? 4.9220m : 4.6000m;
                                    break;
                                case 22:
                                    ar["C94"] = (d資本金税通 > 100000000 || d所得 > d月割3000万) ? 4.9300m : 4.6000m;
                                    break;
                                case 23:
                                    ar["C94"] = (d所得 > d月割5000万) ? 4.7980m : 4.6000m;
                                    break;
                                case 26:
                                    ar["C94"] = (d資本金税通 > 300000000 || d所得 > d月割4000万) ? 4.9300m : 4.6000m;
                                    break;
                                case 27:
                                    ar["C94"] = (d所得 > d月割5000万) ? 4.9300m : 4.6000m;
                                    break;
                                case 28:
                                    ar["C94"] = (d資本金税通 > 100000000 || d所得 > d月割7000万) ? 4.9300m : 4.6000m;
                                    break;
                                case 48:
                                case 49:
                                    ar["C94"] = (d所得 > d月割2500万) ? 4.9300m : 4.6000m;
                                    break;
                                default:
                                    ar["C94"] = 4.6000m;
                                    break;
                            }
                        }
                        else if (k事業税区分 == JigyozeiKubun.外形標準課税法人)
                        {
                            switch (i担税者)
                            {
                                case 4:
                                case 27:
                                case 28:
                                case 48:
                                case 49:
                                    ar["C94"] = 0.6350m;
                                    break;
                                case 14:
                                    ar["C94"] = (d資本金税通 > 200000000 || d所得 > d月割1億5000万) ? 0.6250m : 0.5000m;
                                    break;
                                case 22:
                                    ar["C94"] = 0.7750m;
                                    break;
                                case 23:
                                    ar["C94"] = 0.6650m;
                                    break;
                                case 26:
                                    ar["C94"] = (d資本金税通 > 300000000 || d所得 > d月割4000万) ? 0.6350m : 0.5000m;
                                    break;
                                default:
                                    ar["C94"] = 0.5000m;
                                    break;
                            }
                        }
                    }
                    #endregion

                    #region C95
                    if (Utility.DataFieldInputCheck(ar, "C95"))
                    {
                        // C95 uses the same conditions as C93. The その他の法人 values match C96's, 6.7
                        // raised to 7.18, with code-specific raises for 14 and 23.
                        if (k事業税区分 == JigyozeiKubun.その他の法人)
                        {
                            switch (i担税者)
                            {
                                case 4:
                                    ar["C95"] = (d資本金税通 > 100000000 || d所得 > d月割4000万) ? 7.1800m : 6.7000m;
                                    break;
                                case 14:
                                    ar["C95"] = (d資本金税通 > 200000000 || d所得 > d月割1億5000万) ? 7.1690m : 6.7000m;
                                    break;
                                case 22:
                                    ar["C95"] = (d資本金税通 > 100000000 || d所得 > d月割3000万) ? 7.1800m : 6.7000m;
                                    break;
                                case 23:
                                    ar["C95"] = (d資本金税通 > 100000000 || d所得 > d月割5000万) ? 6.9880m : 6.7000m;
                                    break;
                                case 26:
                                    ar["C95"] = (d資本金税通 > 300000000 || d所得 > d月割4000万) ? 7.1800m : 6.7000m;
                                    break;
                                case 27:
                                    ar["C95"] = (d資本金税通 > 100000000 || d所得 > d月割5000万) ? 7.1800m : 6.7000m;
                                    break;
                                case 28:
                                    ar["C95"] = (d資本金税通 > 100000000 || d所得 > d月割7000万) ? 7.1800m : 6.7000m;
                                    break;
                                case 48:
                                case 49:
                                    ar["C95"] = (d資本金税通 > 100000000 || d所得 > d月割2500万) ? 7.1800m : 6.7000m;
                                    break;
                                default:
                                    ar["C95"] = 6.7000m;
                                    break;
                            }
                        }
                        else if (b特別法人等)
                        {
                            // d基本税率 is 0 for 特別法人 and 5.5 for 特定の協同組合等. Each raised value also
                            // collapses to 0 for 特別法人, so 特別法人 rows always get 0 in C95.
                            decimal d基本税率 = b特別法人 ? 0.00000m : 5.5000m;
                            switch (i担税者)
                            {
                                case 4:
                                    ar["C95"] = (d資本金税通 > 100000000 || d所得 > d月割4000万) ? (b特別法人 ? 0.00000m : 5.8950m) : d基本税率;
                                    break;
                                case 14:
                                    ar["C95"] = (d資本金税通 > 200000000 || d所得 > d月割1億5000万) ? (b特別法人 ? 0.00000m : 5.8850m) : d基本税率;
                                    break;
                                case 22:
                                    ar["C95"] = (d資本金税通 > 100000000 || d所得 > d月割3000万) ? (b特別法人 ? 0.00000m : 5.8950m) : d基本税率;
                                    break;
                                case 23:
                                    // For 23 in this block, only d所得 above d月割5000万 raises the
                                    // 特定の協同組合等 rate to 5.737.
                                    ar["C95"] = (d所得 > d月割5000万) ? (b特別法人 ? 0.00000m : 5.7370m) : d基本税率;
                                    break;
                                case 26:
                                    ar["C95"] = (d資本金税通 > 300000000 || d所得 > d月割4000万) ? (b特別法人 ? 0.00000m : 5.8950m) : d基本税率;
                                    break;
                                case 27:
                                    ar["C95"] = (d所得 > d月割5000万) ? (b特別法人 ? 0.00000m : 5.8950m) : d基本税率;
                                    break;
                                case 28:
                                    ar["C95"] = (d資本金税通 > 100000000 || d所得 > d月割7000万) ? (b特別法人 ? 0.00000m : 5.8950m) : d基本税率;
                                    break;
                                case 48:
                                case 49:
                                    ar["C95"] = (d所得 > d月割2500万) ? (b特別法人 ? 0.00000m : 5.9000m) : d基本税率;
                                    break;
                                default:
                                    ar["C95"] = d基本税率;
                                    break;
                            }
                        }
                        else if (k事業税区分 == JigyozeiKubun.外形標準課税法人)
                        {
                            switch (i担税者)
                            {
                                case 4:
                                case 27:
                                case 28:
                                case 48:
                                case 49:
                                    ar["C95"] = 0.8800m;
                                    break;
                                case 14:
                                    ar["C95"] = (d資本金税通 > 200000000 || d所得 > d月割1億5000万) ? 0.8750m : 0.7000m;
                                    break;
                                case 22:
                                    ar["C95"] = 1.0600m;
                                    break;
                                case 23:
                                    ar["C95"] = 0.9160m;
                                    break;
                                case 26:
                                    ar["C95"] = (d資本金税通 > 300000000 || d所得 > d月割4000万) ? 0.8800m : 0.7000m;
                                    break;
                                default:
                                    ar["C95"] = 0.7000m;
                                    break;
                            }
                        }
                    }
                    #endregion

                    #region C96
                    if (Utility.DataFieldInputCheck(ar, "C96"))
                    {
                        // C96 repeats the C93 tests with rates 6.7/7.18 for その他の法人 and 4.6/4.93
                        // for 特別法人等. These base values are the ones the 合計の補正 region compares
                        // against when D["CKYOTU_T_3_1_1"] is not 1.
                        if (k事業税区分 == JigyozeiKubun.その他の法人)
                        {
                            switch (i担税者)
                            {
                                case 4:
                                    ar["C96"] = (d資本金税通 > 100000000 || d所得 > d月割4000万) ? 7.1800m : 6.7000m;
                                    break;
                                case 14:
                                    ar["C96"] = (d資本金税通 > 200000000 || d所得 > d月割1億5000万) ? 7.1690m : 6.7000m;
                                    break;
                                case 22:
                                    ar["C96"] = (d資本金税通 > 100000000 || d所得 > d月割3000万) ? 7.1800m : 6.7000m;
                                    break;
                                case 23:
                                    ar["C96"] = (d資本金税通 > 100000000 || d所得 > d月割5000万) ? 6.9880m : 6.7000m;
                                    break;
                                case 26:
                                    ar["C96"] = (d資本金税通 > 300000000 || d所得 > d月割4000万) ? 7.1800m : 6.7000m;
                                    break;
                                case 27:
                                    ar["C96"] = (d資本金税通 > 100000000 || d所得 > d月割5000万) ? 7.1800m : 6.7000m;
                                    break;
                                case 28:
                                    ar["C96"] = (d資本金税通 > 100000000 || d所得 > d月割7000万) ? 7.1800m : 6.7000m;
                                    break;
                                case 48:
                                case 49:
                                    ar["C96"] = (d資本金税通 > 100000000 || d所得 > d月割2500万) ? 7.1800m : 6.7000m;
                                    break;
                                default:
                                    ar["C96"] = 6.7000m;
                                    break;
                            }
                        }
                        else if (b特別法人等)
                        {
                            switch (i担税者)
                            {
                                case 4:
                                    ar["C96"] = (d資本金税通 > 100000000 || d所得 > d月割4000万) ? 4.9300m : 4.6000m;
                                    break;
                                case 14:
                                    ar["C96"] = (d資本金税通 > 200000000 || d所得 > d月割1億5000万) ? 4.9220m : 4.6000m;
                                    break;
                                case 22:
                                    ar["C96"] = (d資本金税通 > 100000000 || d所得 > d月割3000万) ? 4.9300m : 4.6000m;
                                    break;
                                case 23:
                                    ar["C96"] = (d所得 > d月割5000万) ? 4.7980m : 4.6000m;
                                    break;
                                case 26:
                                    ar["C96"] = (d資本金税通 > 300000000 || d所得 > d月割4000万) ? 4.9300m : 4.6000m;
                                    break;
                                case 27:
                                    ar["C96"] = (d所得 > d月割5000万) ? 4.9300m : 4.6000m;
                                    break;
                                case 28:
                                    ar["C96"] = (d資本金税通 > 100000000 || d所得 > d月割7000万) ? 4.9300m : 4.6000m;
                                    break;
                                case 48:
                                case 49:
                                    ar["C96"] = (d所得 > d月割2500万) ? 4.9300m : 4.6000m;
                                    break;
                                default:
                                    ar["C96"] = 4.6000m;
                                    break;
                            }
                        }
                        else if (k事業税区分 == JigyozeiKubun.外形標準課税法人)
                        {
                            switch (i担税者)
                            {
                                case 4:
                                case 27:
                                case 28:
                                case 48:
                                case 49:
                                    ar["C96"] = 0.8800m;
                                    break;
                                case 14:
                                    ar["C96"] = (d資本金税通 > 200000000 || d所得 > d月割1億5000万) ? 0.8750m : 0.7000m;
                                    break;
                                case 22:
                                    ar["C96"] = 1.0600m;
                                    break;
                                case 23:
                                    ar["C96"] = 0.9160m;
                                    break;
                                case 26:
                                    ar["C96"] = (d資本金税通 > 300000000 || d所得 > d月割4000万) ? 0.8800m : 0.7000m;
                                    break;
                                default:
                                    ar["C96"] = 0.7000m;
                                    break;
                            }
                        }
                    }
                    #endregion

                    #region C97, C98
                    if (Utility.DataFieldInputCheck(ar, "C97"))
                    {
                        // C97 and C98 are 0.0 for every kind except 外形標準課税法人. Within that kind,
                        // code 26 tests other amounts: RoundDown(D["C06520_T_1_1_10"], 3) against
                        // d月割1億4000万 for C97, and d課税標準法人税額 against 160,000,000 for C98.
                        if (k事業税区分 == JigyozeiKubun.その他の法人)
                        {
                            ar["C97"] = 0.0m;
                        }
                        else if (b特別法人等)
                        {
                            ar["C97"] = 0.0m;
                        }
                        else if (k事業税区分 == JigyozeiKubun.外形標準課税法人)
                        {
                            switch (i担税者)
                            {
                                case 4:
                                case 27:
                                case 28:
                                case 48:
                                case 49:
                                    ar["C97"] = 1.2600m;
                                    break;
                                case 14:
                                    ar["C97"] = (d資本金税通 > 200000000 || d所得 > d月割1億5000万) ? 1.2600m : 1.2000m;
                                    break;
                                case 22:
                                    ar["C97"] = 1.2240m;
                                    break;
                                case 23:
                                    ar["C97"] = 1.2144m;
                                    break;
                                case 26:
                                    ar["C97"] = (d資本金税通 > 300000000 || Utility.RoundDown(D["C06520_T_1_1_10"].C, 3) > d月割1億4000万) ? 1.2600m : 1.2000m;
                                    break;
                                default:
                                    ar["C97"] = 1.2000m;
                                    break;
                            }
                        }
                    }

                    if (Utility.DataFieldInputCheck(ar, "C98"))
                    {
                        if (k事業税区分 == JigyozeiKubun.その他の法人)
                        {
                            ar["C98"] = 0.0m;
                        }
                        else if (b特別法人等)
                        {
                            ar["C98"] = 0.0m;
                        }
                        else if (k事業税区分 == JigyozeiKubun.外形標準課税法人)
                        {
                            switch (i担税者)
                            {
                                case 4:
                                case 27:
                                case 28:
                                case 48:
                                case 49:
                                    ar["C98"] = 0.5250m;
                                    break;
                                case 14:
                                    ar["C98"] = (d資本金税通 > 200000000 || d所得 > d月割1億5000万) ? 0.5250m : 0.5000m;
                                    break;
                                case 22:
                                    ar["C98"] = 0.5100m;
                                    break;
                                case 23:
                                    ar["C98"] = 0.5060m;
                                    break;
                                case 26:
                                    // A d課税標準法人税額 of 160,000,000 exactly keeps 0.5 here, because
                                    // the test is strict.
                                    ar["C98"] = (d資本金税通 > 300000000 || d課税標準法人税額 > 160000000) ? 0.5250m : 0.5000m;
                                    break;
                                default:
                                    ar["C98"] = 0.5000m;
                                    break;
                            }
                        }
                    }
                    #endregion

                    #region C150
                    // i控除可能額有 is 1 only when C78 + C82 is above 0. A row with nothing deductible
                    // therefore never gets C150 = 1 from the tables below.
                    int i控除可能額有 = (d控除可能額計 > 0) ? 1 : 0;

                    if (Utility.DataFieldInputCheck(ar, "C150"))
                    {
                        // The tests repeat the C93 conditions code by code, so C150 takes i控除可能額有
                        // where C93 moved off its block's base rate and 0 where C93 took the base.
                        // For 外形標準課税法人, codes 22 and 23 get the flag directly because their C93 is
                        // fixed above the base.
                        if (k事業税区分 == JigyozeiKubun.その他の法人)
                        {
                            switch (i担税者)
                            {
                                case 4:
                                    ar["C150"] = (d資本金税通 > 100000000 || d所得 > d月割4000万) ? i控除可能額有 : 0;
                                    break;
                                case 14:
                                    ar["C150"] = (d資本金税通 > 200000000 || d所得 > d月割1億5000万) ? i控除可能額有 : 0;
                                    break;
                                case 22:
                                    ar["C150"] = (d資本金税通 > 100000000 || d所得 > d月割3000万) ? i控除可能額有 : 0;
                                    break;
                                case 23:
                                    ar["C150"] = (d資本金税通 > 100000000 || d所得 > d月割5000万) ? i控除可能額有 : 0;
                                    break;
                                case 26:
                                    ar["C150"] = (d資本金税通 > 300000000 || d所得 > d月割4000万) ? i控除可能額有 : 0;
                                    break;
                                case 27:
                                    ar["C150"] = (d資本金税通 > 100000000 || d所得 > d月割5000万) ? i控除可能額有 : 0;
                                    break;
                                case 28:
                                    ar["C150"] = (d資本金税通 > 100000000 || d所得 > d月割7000万) ? i控除可能額有 : 0;
                                    break;
                                case 48:
                                case 49:
                                    ar["C150"] = (d資本金税通 > 100000000 || d所得 > d月割2500万) ? i控除可能額有 : 0;
                                    break;
                                default:
                                    ar["C150"] = 0;
                                    break;
                            }
                        }
                        else if (b特別法人等)
                        {
                            switch (i担税者)
                            {
                                case 4:
                                    ar["C150"] = (d資本金税通 > 100000000 || d所得 > d月割4000万) ? i控除可能額有 : 0;
                                    break;
                                case 14:
                                    ar["C150"] = (d資本金税通 > 200000000 || d所得 > d月割1億5000万) ? i控除可能額有 : 0;
                                    break;
                                case 22:
                                    ar["C150"] = (d資本金税通 > 100000000 || d所得 > d月割3000万) ? i控除可能額有 : 0;
                                    break;
                                case 23:
                                    ar["C150"] = (d所得 > d月割5000万) ? i控除可能額有 : 0;
                                    break;
                                case 26:
                                    ar["C150"] = (d資本金税通 > 300000000 || d所得 > d月割4000万) ? i控除可能額有 : 0;
                                    break;
                                case 27:
                                    ar["C150"] = (d所得 > d月割5000万) ? i控除可能額有 : 0;
                                    break;
                                case 28:
                                    ar["C150"] = (d資本金税通 > 100000000 || d所得 > d月割7000万) ? i控除可能額有 : 0;
                                    break;
                                case 48:
                                case 49:
                                    ar["C150"] = (d所得 > d月割2500万) ? i控除可能額有 : 0;
                                    break;
                                default:
                                    ar["C150"] = 0;
                                    break;
                            }
                        }
                        else if (k事業税区分 == JigyozeiKubun.外形標準課税法人)
                        {
                            switch (i担税者)
                            {
                                case 4:
                                case 22:
                                case 23:
                                case 27:
                                case 28:
                                case 48:
                                case 49:
                                    ar["C150"] = i控除可能額有;
                                    break;
                                case 14:
                                    ar["C150"] = (d資本金税通 > 200000000 || d所得 > d月割1億5000万) ? i控除可能額有 : 0;
                                    break;
                                case 26:
                                    ar["C150"] = (d資本金税通 > 300000000 || d所得 > d月割4000万) ? i控除可能額有 : 0;
                                    break;
                                default:
                                    ar["C150"] = 0;
                                    break;
                            }
                        }
                    }
                    #endregion

                    #region 合計の補正

                    // These corrections run without the C150 check. With a positive C78 + C82,
                    // they compare the stored rate with the block's base rate using the raw
                    // D["CKYOTU_T_6_1_1"] string. An empty string, which defaulted k事業税区分 to
                    // その他の法人, matches no branch here.
                    decimal dＡ欄の合計 = ((decimal)ar["C78"] + (decimal)ar["C82"]);

                    if (dＡ欄の合計 > 0)
                    {
                        if (D["CKYOTU_T_6_1_1"].S == "その他の法人")
                        {
                            // When D["CKYOTU_T_3_1_1"] is 1 the code checks C93; any other value
                            // checks C96. Because the stored rate is compared, a C93 kept from
                            // input at 3.5 sets C150 to 1 even where the table branch gave 0.
                            if (D["CKYOTU_T_3_1_1"].I == 1)
                            {
                                if ((decimal)ar["C93"] != 3.4m) { ar["C150"] = 1; }
                            }
                            else
                            {
                                if ((decimal)ar["C96"] != 6.7m) { ar["C150"] = 1; }
                            }
                        }
                        else if (D["CKYOTU_T_6_1_1"].S == "特別法人" || D["CKYOTU_T_6_1_1"].S == "特定の協同組合等")
                        {
                            if (D["CKYOTU_T_3_1_1"].I == 1)
                            {
                                if ((decimal)ar["C93"] != 3.4m) { ar["C150"] = 1; }
                            }
                            else
                            {
                                if ((decimal)ar["C96"] != 4.6m) { ar["C150"] = 1; }
                            }
                        }
                        else if (D["CKYOTU_T_6_1_1"].S == "外形標準課税法人")
                        {
                            if (D["CKYOTU_T_3_1_1"].I == 1)
                            {
                                if ((decimal)ar["C93"] != 0.3m) { ar["C150"] = 1; }
                            }
                            else
                            {
                                if ((decimal)ar["C96"] != 0.7m) { ar["C150"] = 1; }
                            }
                        }
                    }

                    // Apart from the rate tests, any gap between gross and deductible totals (C179
                    // against C78, C81 against C82) forces C150 to 1, even when C78 + C82 is 0.
                    if ((decimal)ar["C179"] != (decimal)ar["C78"])
                    {
                        ar["C150"] = 1;
                    }
                    if ((decimal)ar["C81"] != (decimal)ar["C82"])
                    {
                        ar["C150"] = 1;
                    }

                    #endregion

                    #region 税額
                    // 小数点第３位以下の端数は切り捨てます。

                    if (Utility.DataFieldInputCheck(ar, "C99"))
                    {
                        // Each tax is base × rate / 100 at two decimals: C69 of 1,000,000 at 3.65
                        // gives 36,500.00. The bases are the 控除可能 columns C69, C73, C77, C82, C87
                        // and C92, each paired with C93 to C98 in that order.
                        ar["C99"] = Utility.RoundDown((decimal)ar["C69"] * (decimal)ar["C93"] / 100, 2);
                    }

                    if (Utility.DataFieldInputCheck(ar, "C100"))
                    {
                        ar["C100"] = Utility.RoundDown((decimal)ar["C73"] * (decimal)ar["C94"] / 100, 2);
                    }

                    if (Utility.DataFieldInputCheck(ar, "C101"))
                    {
                        ar["C101"] = Utility.RoundDown((decimal)ar["C77"] * (decimal)ar["C95"] / 100, 2);
                    }

                    if (Utility.DataFieldInputCheck(ar, "C102"))
                    {
                        // C102 groups the first three taxes. C103 stays outside it because the
                        // later split treats C102 + C103 as one group and C104, C105 as two more.
                        ar["C102"] = (decimal)ar["C99"] + (decimal)ar["C100"] + (decimal)ar["C101"];
                    }

                    if (Utility.DataFieldInputCheck(ar, "C103"))
                    {
                        ar["C103"] = Utility.RoundDown((decimal)ar["C82"] * (decimal)ar["C96"] / 100, 2);
                    }

                    if (Utility.DataFieldInputCheck(ar, "C104"))
                    {
                        ar["C104"] = Utility.RoundDown((decimal)ar["C87"] * (decimal)ar["C97"] / 100, 2);
                    }

                    if (Utility.DataFieldInputCheck(ar, "C105"))
                    {
                        ar["C105"] = Utility.RoundDown((decimal)ar["C92"] * (decimal)ar["C98"] / 100, 2);
                    }

                    if (Utility.DataFieldInputCheck(ar, "C106"))
                    {
                        // C106 is the full tax before reductions. C182 and C718 both start from
                        // it.
                        ar["C106"] = (decimal)ar["C102"] + (decimal)ar["C103"] + (decimal)ar["C104"] + (decimal)ar["C105"];
                    }
                    #endregion

                    #region 別表1⑯計算
                    // The start year and month decide three things: whether C701 is filled,
                    // whether C718 can be nonzero, and which of the C722–C727 pairs can be
                    // nonzero. Year 31 with month 3 still counts as before the year 31, month 4
                    // boundary.
                    int i開始年 = D["X_JIGYONENDOFROMyy"].I;
                    int i開始月 = D["X_JIGYONENDOFROMmm"].I;

                    if (i開始年 < 31 || i開始年 == 31 && i開始月 < 4)
                    {
                        // C701 gets D["C06520_T_1_1_10"] only for a start before year 31, month 4.
                        // Later starts give 0, which also zeroes C702 and C703.
                        ar["C701"] = D["C06520_T_1_1_10"].C;
                    }
                    else
                    {
                        ar["C701"] = 0;
                    }

                    // C702 holds the month count only when C701 is nonzero, so C703 never divides
                    // by a count taken for an empty C701.
                    ar["C702"] = ((decimal)ar["C701"] != 0) ? D["K01000_T_3_1_1"].I : 0;

                    // Annualizes C701 with zero decimals: RoundDown(C701 × 12 / C702, 0). For
                    // example, 1,500,000,000 over 6 months gives 3,000,000,000. A C702 of 0 gives
                    // 0 instead of dividing.
                    ar["C703"] = ((int)ar["C702"] != 0) ? Utility.RoundDown((decimal)ar["C701"] * 12 / (decimal)(int)ar["C702"], 0) : 0m;

                    if (Utility.DataFieldInputCheck(ar, "C704"))
                    {
                        // C704–C709 are the alternative rates used for C710–C716. Only 外形標準課税法人
                        // gets nonzero values, following the same code rules as its C93–C98 rows.
                        if (k事業税区分 == JigyozeiKubun.外形標準課税法人)
                        {
                            switch (i担税者)
                            {
                                case 4:
                                case 27:
                                case 28:
                                case 48:
                                case 49:
                                    ar["C704"] = 1.7550m;
                                    break;
                                case 14:
                                    ar["C704"] = (d資本金税通 > 200000000 || d所得 > d月割1億5000万) ? 1.7440m : 1.6000m;
                                    break;
                                case 22:
                                    ar["C704"] = 1.7900m;
                                    break;
                                case 23:
                                    ar["C704"] = 1.7140m;
                                    break;
                                case 26:
                                    ar["C704"] = (d資本金税通 > 300000000 || d所得 > d月割4000万) ? 1.7550m : 1.6000m;
                                    break;
                                default:
                                    ar["C704"] = 1.6000m;
                                    break;
                            }
                        }
                        else
                        {
                            ar["C704"] = 0.0000m;
                        }
                    }

                    if (Utility.DataFieldInputCheck(ar, "C705"))
                    {
                        if (k事業税区分 == JigyozeiKubun.外形標準課税法人)
                        {
                            switch (i担税者)
                            {
                                case 4:
                                case 27:
                                case 28:
                                case 48:
                                case 49:
                                    ar["C705"] = 2.5300m;
                                    break;
                                case 14:
                                    ar["C705"] = (d資本金税通 > 200000000 || d所得 > d月割1億5000万) ? 2.5070m : 2.3000m;
                                    break;
                                case 22:
                                    ar["C705"] = 2.5750m;
                                    break;
                                case 23:
                                    ar["C705"] = 2.4650m;
                                    break;
                                case 26:
                                    ar["C705"] = (d資本金税通 > 300000000 || d所得 > d月割4000万) ? 2.5300m : 2.3000m;
                                    break;
                                default:
                                    ar["C705"] = 2.3000m;
                                    break;
                            }
                        }
                        else
                        {
                            ar["C705"] = 0.0000m;
                        }
                    }

                    if (Utility.DataFieldInputCheck(ar, "C706"))
                    {
                        if (k事業税区分 == JigyozeiKubun.外形標準課税法人)
                        {
                            switch (i担税者)
                            {
                                case 4:
                                case 27:
                                case 28:
                                case 48:
                                case 49:
                                    ar["C706"] = 3.4000m;
                                    break;
                                case 14:
                                    ar["C706"] = (d資本金税通 > 200000000 || d所得 > d月割1億5000万) ? 3.3790m : 3.1000m;
                                    break;
                                case 22:
                                    ar["C706"] = 3.4600m;
                                    break;
                                case 23:
                                    ar["C706"] = 3.3160m;
                                    break;
                                case 26:
                                    ar["C706"] = (d資本金税通 > 300000000 || d所得 > d月割4000万) ? 3.4000m : 3.1000m;
                                    break;
                                default:
                                    ar["C706"] = 3.1000m;
                                    break;
                            }
                        }
                        else
                        {
                            ar["C706"] = 0.0000m;
                        }
                    }
                    #endregion

                    #region 別表1⑪⑯
                    if (Utility.DataFieldInputCheck(ar, "C707"))
                    {
                        if (k事業税区分 == JigyozeiKubun.外形標準課税法人)
                        {
                            switch (i担税者)
                            {
                                case 4:
                                case 27:
                                case 28:
                                case 48:
                                case 49:
                                    ar["C707"] = 3.4000m;
                                    break;
                                case 14:
                                    ar["C707"] = (d資本金税通 > 200000000 || d所得 > d月割1億5000万) ? 3.3790m : 3.1000m;
                                    break;
                                case 22:
                                    ar["C707"] = 3.4600m;
                                    break;
                                case 23:
                                    ar["C707"] = 3.3160m;
                                    break;
                                case 26:
                                    ar["C707"] = (d資本金税通 > 300000000 || d所得 > d月割4000万) ? 3.4000m : 3.1000m;
                                    break;
                                default:
                                    ar["C707"] = 3.1000m;
                                    break;
                            }
                        }
                        else
                        {
                            ar["C707"] = 0.0000m;
                        }
                    }
                    #endregion

                    #region 別表1⑱⑳
                    if (Utility.DataFieldInputCheck(ar, "C708"))
                    {
                        if (k事業税区分 == JigyozeiKubun.外形標準課税法人)
                        {
                            switch (i担税者)
                            {
                                case 4:
                                case 27:
                                case 28:
                                case 48:
                                case 49:
                                    ar["C708"] = 0.7560m;
                                    break;
                                case 14:
                                    ar["C708"] = (d資本金税通 > 200000000 || d所得 > d月割1億5000万) ? 0.7560m : 0.7200m;
                                    break;
                                case 22:
                                    ar["C708"] = 0.7440m;
                                    break;
                                case 23:
                                    ar["C708"] = 0.7344m;
                                    break;
                                case 26:
                                    // As in C97, code 26 compares the truncated
                                    // D["C06520_T_1_1_10"] with d月割1億4000万 rather than d所得.
                                    ar["C708"] = (d資本金税通 > 300000000 || Utility.RoundDown(D["C06520_T_1_1_10"].C, 3) > d月割1億4000万) ? 0.7560m : 0.7200m;
                                    break;
                                default:
                                    ar["C708"] = 0.7200m;
                                    break;
                            }
                        }
                        else
                        {
                            ar["C708"] = 0.0000m;
                        }
                    }

                    if (Utility.DataFieldInputCheck(ar, "C709"))
                    {
                        if (k事業税区分 == JigyozeiKubun.外形標準課税法人)
                        {
                            switch (i担税者)
                            {
                                case 4:
                                case 27:
                                case 28:
                                case 48:
                                case 49:
                                    ar["C709"] = 0.3150m;
                                    break;
                                case 14:
                                    ar["C709"] = (d資本金税通 > 200000000 || d所得 > d月割1億5000万) ? 0.3150m : 0.3000m;
                                    break;
                                case 22:
                                    ar["C709"] = 0.3100m;
                                    break;
                                case 23:
                                    ar["C709"] = 0.3060m;
                                    break;
                                case 26:
                                    // As in C98, code 26 compares d課税標準法人税額 with a fixed
                                    // 160,000,000.
                                    ar["C709"] = (d資本金税通 > 300000000 || d課税標準法人税額 > 160000000) ? 0.3150m : 0.3000m;
                                    break;
                                default:
                                    ar["C709"] = 0.3000m;
                                    break;
                            }
                        }
                        else
                        {
                            ar["C709"] = 0.0000m;
                        }
                    }
                    #endregion

                    #region 軽減後税額
                    // C710–C712, C715 and C716 are written without checks. They mirror C99–C101,
                    // C104 and C105 with the C704–C709 rates, and C713 and C717 sum them as C102
                    // and C106 do.
                    ar["C710"] = Utility.RoundDown((decimal)ar["C69"] * (decimal)ar["C704"] / 100, 2);
                    ar["C711"] = Utility.RoundDown((decimal)ar["C73"] * (decimal)ar["C705"] / 100, 2);
                    ar["C712"] = Utility.RoundDown((decimal)ar["C77"] * (decimal)ar["C706"] / 100, 2);
                    ar["C713"] = (decimal)ar["C710"] + (decimal)ar["C711"] + (decimal)ar["C712"];
                    
                    if (Utility.DataFieldInputCheck(ar, "C714"))
                    {
                        // C714 is the only checked member of this group and mirrors C103: C82 ×
                        // C707 / 100 at two decimals.
                        ar["C714"] = Utility.RoundDown((decimal)ar["C82"] * (decimal)ar["C707"] / 100, 2);
                    }

                    ar["C715"] = Utility.RoundDown((decimal)ar["C87"] * (decimal)ar["C708"] / 100, 2);
                    ar["C716"] = Utility.RoundDown((decimal)ar["C92"] * (decimal)ar["C709"] / 100, 2);
                    ar["C717"] = (decimal)ar["C713"] + (decimal)ar["C714"] + (decimal)ar["C715"] + (decimal)ar["C716"];
                    #endregion

                    #region 差額
                    if (D["CKYOTU_T_6_1_1"].S == "外形標準課税法人" && (i開始年 < 31 || i開始年 == 31 && i開始月 < 4))
                    {
                        // C718 is the normal total minus the alternative total. It is filled only
                        // for the raw string 外形標準課税法人 and a start before year 31, month 4,
                        // otherwise 0, and it feeds C722–C727.
                        ar["C718"] = (decimal)ar["C106"] - (decimal)ar["C717"];
                    }
                    else
                    {
                        ar["C718"] = 0;
                    }
                    #endregion
                    
                    // All six are reset for each row, then at most one is filled. The three start
                    // windows do not overlap, and within a window C703 ≤ 3,000,000,000 and
                    // 3,000,000,000 < C703 < 4,000,000,000 exclude each other. C703 of
                    // 4,000,000,000 or more fills none.
                    ar["C722"] = 0;
                    ar["C723"] = 0;
                    if (i開始年 < 29 || i開始年 == 29 && i開始月 < 4)
                    {
                        if ((decimal)ar["C718"] > 0 && (decimal)ar["C703"] <= 3000000000)
                        {
                            // Window before year 29, month 4: three quarters of a positive C718,
                            // rounded up at two decimals by Utility.RoundUp. C718 of 1,000 gives
                            // 750.
                            ar["C722"] = Utility.RoundUp((decimal)ar["C718"] * 3 / 4, 2);
                        }
                        if ((decimal)ar["C718"] > 0 && 3000000000 < (decimal)ar["C703"] && (decimal)ar["C703"] < 4000000000)
                        {
                            // Sliding share between the bounds: C718 × (4,000,000,000 − C703) × 3
                            // / 4,000,000,000. At C703 of 3,000,000,000 it equals the flat 3/4,
                            // and it reaches 0 at 4,000,000,000. At 3,500,000,000 with C718 of
                            // 1,000 it gives 375.
                            ar["C723"] = Utility.RoundUp((decimal)ar["C718"] * (4000000000 - (decimal)ar["C703"]) * 3 / 4000000000, 2);
                        }
                    }

                    ar["C724"] = 0;
                    ar["C725"] = 0;
                    if (i開始年 == 29 && i開始月 >= 4 || i開始年 == 30 && i開始月 < 4)
                    {
                        if ((decimal)ar["C718"] > 0 && (decimal)ar["C703"] <= 3000000000)
                        {
                            // Second window, year 29, month 4 to year 30, month 3: half, so C718
                            // of 1,000 gives 500.
                            ar["C724"] = Utility.RoundUp((decimal)ar["C718"] * 1 / 2, 2);
                        }
                        if ((decimal)ar["C718"] > 0 && 3000000000 < (decimal)ar["C703"] && (decimal)ar["C703"] < 4000000000)
                        {
                            // Dividing by 2,000,000,000 makes this meet the flat half at C703 of
                            // 3,000,000,000. At 3,500,000,000 with C718 of 1,000 it gives 250.
                            ar["C725"] = Utility.RoundUp((decimal)ar["C718"] * (4000000000 - (decimal)ar["C703"]) / 2000000000, 2);
                        }
                    }

                    ar["C726"] = 0;
                    ar["C727"] = 0;
                    if (i開始年 == 30 && i開始月 >= 4 || i開始年 == 31 && i開始月 < 4)
                    {
                        if ((decimal)ar["C718"] > 0 && (decimal)ar["C703"] <= 3000000000)
                        {
                            // Third window, year 30, month 4 to year 31, month 3: a quarter, so
                            // C718 of 1,000 gives 250.
                            ar["C726"] = Utility.RoundUp((decimal)ar["C718"] / 4, 2);
                        }
                        if ((decimal)ar["C718"] > 0 && 3000000000 < (decimal)ar["C703"] && (decimal)ar["C703"] < 4000000000)
                        {
                            // Dividing by 4,000,000,000 makes this meet the flat quarter at
                            // 3,000,000,000. At 3,500,000,000 with C718 of 1,000 it gives 125.
                            ar["C727"] = Utility.RoundUp((decimal)ar["C718"] * (4000000000 - (decimal)ar["C703"]) / 4000000000, 2);
                        }
                    }

                    if (Utility.DataFieldInputCheck(ar, "C721"))
                    {
                        // Sums the six parts unless the raw code D["X_SHINKOKUKBNkubunCD"] is 2,
                        // which gives 0. Since at most one part is nonzero, C721 equals that part.
                        ar["C721"] = (D["X_SHINKOKUKBNkubunCD"].I != 2) ? (decimal)ar["C722"] + (decimal)ar["C723"] + (decimal)ar["C724"] + (decimal)ar["C725"] + (decimal)ar["C726"] + (decimal)ar["C727"] : 0;
                    }

                    // Written without a check: C182 is C106 less C721, C181 and C107, kept to two
                    // decimals. It may be negative.
                    ar["C182"] = Utility.RoundDown((decimal)ar["C106"] - (decimal)ar["C721"] - (decimal)ar["C181"] - (decimal)ar["C107"], 2);
                    #endregion

                    #region 法人税額、地方法人税額、納税充当金の計算 ≪小数点第2位切捨て≫
                    // Four zero-or-truncate pairs form a grid: C133/C134, C136/C137, C139/C140 and
                    // C170/C171. Each pair's sum is C135, C138, C141 or C172. The first members
                    // total C142, the second members C143, and the pair sums C144.
                    if (Utility.DataFieldInputCheck(ar, "C133"))
                    {
                        ar["C133"] = 0;
                    }
                    else
                    {
                        ar["C133"] = Utility.RoundDown((decimal)ar["C133"], 2);    // 小数点調整
                    }

                    if (Utility.DataFieldInputCheck(ar, "C134"))
                    {
                        ar["C134"] = 0;
                    }
                    else
                    {
                        ar["C134"] = Utility.RoundDown((decimal)ar["C134"], 2);    // 小数点調整
                    }

                    if (Utility.DataFieldInputCheck(ar, "C135"))
                    {
                        ar["C135"] = (decimal)ar["C133"] + (decimal)ar["C134"];
                    }

                    if (Utility.DataFieldInputCheck(ar, "C136"))
                    {
                        ar["C136"] = 0;
                    }
                    else
                    {
                        ar["C136"] = Utility.RoundDown((decimal)ar["C136"], 2);    // 小数点調整
                    }

                    if (Utility.DataFieldInputCheck(ar, "C137"))
                    {
                        ar["C137"] = 0;
                    }
                    else
                    {
                        ar["C137"] = Utility.RoundDown((decimal)ar["C137"], 2);    // 小数点調整
                    }

                    if (Utility.DataFieldInputCheck(ar, "C138"))
                    {
                        ar["C138"] = (decimal)ar["C136"] + (decimal)ar["C137"];
                    }

                    if (Utility.DataFieldInputCheck(ar, "C139"))
                    {
                        ar["C139"] = 0;
                    }
                    else
                    {
                        ar["C139"] = Utility.RoundDown((decimal)ar["C139"], 2);    // 小数点調整
                    }

                    if (Utility.DataFieldInputCheck(ar, "C140"))
                    {
                        ar["C140"] = 0;
                    }
                    else
                    {
                        ar["C140"] = Utility.RoundDown((decimal)ar["C140"], 2);    // 小数点調整
                    }

                    if (Utility.DataFieldInputCheck(ar, "C141"))
                    {
                        ar["C141"] = (decimal)ar["C139"] + (decimal)ar["C140"];
                    }

                    if (Utility.DataFieldInputCheck(ar, "C170"))
                    {
                        ar["C170"] = 0;
                    }
                    else
                    {
                        ar["C170"] = Utility.RoundDown((decimal)ar["C170"], 2);    // 小数点調整
                    }

                    if (Utility.DataFieldInputCheck(ar, "C171"))
                    {
                        ar["C171"] = 0;
                    }
                    else
                    {
                        ar["C171"] = Utility.RoundDown((decimal)ar["C171"], 2);    // 小数点調整
                    }

                    if (Utility.DataFieldInputCheck(ar, "C172"))
                    {
                        ar["C172"] = (decimal)ar["C170"] + (decimal)ar["C171"];
                    }

                    if (Utility.DataFieldInputCheck(ar, "C142"))
                    {
                        // C142 adds only the first members, so C142 + C143 equals C144 when all
                        // three are computed from the same pairs.
                        ar["C142"] = (decimal)ar["C133"] + (decimal)ar["C136"] + (decimal)ar["C139"] + (decimal)ar["C170"];  // 自動計算可能項目：小計
                    }

                    if (Utility.DataFieldInputCheck(ar, "C143"))
                    {
                        ar["C143"] = (decimal)ar["C134"] + (decimal)ar["C137"] + (decimal)ar["C140"] + (decimal)ar["C171"];  // 自動計算可能項目：小計
                    }

                    if (Utility.DataFieldInputCheck(ar, "C144"))
                    {
                        ar["C144"] = (decimal)ar["C135"] + (decimal)ar["C138"] + (decimal)ar["C141"] + (decimal)ar["C172"];  // 自動計算可能項目：小計
                    }

                    // C109, C110 and C111 take the pair sums C135, C138 and C141 unless their own
                    // check returns false. C108 adds these three; C172 is left out here and goes
                    // to C165 instead.
                    if (Utility.DataFieldInputCheck(ar, "C109"))
                    {
                        ar["C109"] = (decimal)ar["C135"];
                    }
                    else
                    {
                        ar["C109"] = Utility.RoundDown((decimal)ar["C109"], 2);    // 小数点調整
                    }

                    if (Utility.DataFieldInputCheck(ar, "C110"))
                    {
                        ar["C110"] = (decimal)ar["C138"];
                    }
                    else
                    {
                        ar["C110"] = Utility.RoundDown((decimal)ar["C110"], 2);    // 小数点調整
                    }

                    if (Utility.DataFieldInputCheck(ar, "C111"))
                    {
                        ar["C111"] = (decimal)ar["C141"];
                    }
                    else
                    {
                        ar["C111"] = Utility.RoundDown((decimal)ar["C111"], 2);    // 小数点調整
                    }

                    if (Utility.DataFieldInputCheck(ar, "C108"))
                    {
                        ar["C108"] = (decimal)ar["C109"] + (decimal)ar["C110"] + (decimal)ar["C111"];    // 自動計算可能項目：計
                    }
                    #endregion

                    #region 区分計算
                    // C721 is split over C104 first, then C105. Example: C104 100, C105 50 and
                    // C721 120 give 配分額104 of 100, 配分額105 of 20, and a d超過額 of 30 from C104 + C105
                    // − C721.
                    decimal d配分額104 = Math.Min((decimal)ar["C104"], (decimal)ar["C721"]);
                    decimal d配分額105 = Math.Min((decimal)ar["C105"], (decimal)ar["C721"] - d配分額104);
                    decimal d超過額 = Utility.NegativeToZero((decimal)ar["C104"] + (decimal)ar["C105"] - (decimal)ar["C721"]);
                    // C181 + C107 is then applied in order: to C102 + C103, to what is left of
                    // C104, and to what is left of C105. With C102 + C103 at 500 and C181 + C107
                    // at 520: 充当額1 is 500, 充当額2 is min(0, 20) = 0, and 充当額3 is min(30, 20) = 20.
                    decimal d充当額1 = Math.Min((decimal)ar["C102"] + (decimal)ar["C103"], (decimal)ar["C181"] + (decimal)ar["C107"]);
                    decimal d充当額2 = Math.Min((decimal)ar["C104"] - d配分額104, (decimal)ar["C181"] + (decimal)ar["C107"] - d充当額1);
                    decimal d充当額3 = Math.Min((decimal)ar["C105"] - d配分額105, (decimal)ar["C181"] + (decimal)ar["C107"] - d充当額1 - d充当額2);

                    decimal d控除額計 = 0;
                    decimal d控除額1 = 0;
                    decimal d控除額2 = 0;
                    decimal d控除額3 = 0;

                    // A further amount, up to C112, is taken only when the overall remainder less
                    // C108 is positive. It is spread in the same group order, each step capped by
                    // what the total still allows. Continuing: 500 + 30 − 520 = 10, so with C108
                    // of 0 and C112 of 8, 控除額計 is 8, placed wholly in group three.
                    if (Utility.RoundDown((decimal)ar["C102"] + (decimal)ar["C103"] + d超過額 - (decimal)ar["C181"] - (decimal)ar["C107"], 2) - (decimal)ar["C108"] > 0)
                    {
                        d控除額計 = Math.Min(Utility.RoundDown((decimal)ar["C102"] + (decimal)ar["C103"] + d超過額 - (decimal)ar["C181"] - (decimal)ar["C107"], 2) - (decimal)ar["C108"], (decimal)ar["C112"]);
                        // Each group can take only its own remainder after C109, C110 or C111. In
                        // the example, groups one and two have 0 left, so 控除額1 and 控除額2 stay 0.
                        d控除額1 = Math.Min(Utility.NegativeToZero(Utility.RoundDown((decimal)ar["C102"] + (decimal)ar["C103"] - d充当額1, 2) - (decimal)ar["C109"]), d控除額計);
                        d控除額2 = Math.Min(Utility.NegativeToZero(Utility.RoundDown((decimal)ar["C104"] - d配分額104 - d充当額2, 2) - (decimal)ar["C110"]), d控除額計 - d控除額1);
                        d控除額3 = Math.Min(Utility.NegativeToZero(Utility.RoundDown((decimal)ar["C105"] - d配分額105 - d充当額3, 2) - (decimal)ar["C111"]), d控除額計 - d控除額1 - d控除額2);
                    }

                    if (Utility.DataFieldInputCheck(ar, "C114"))
                    {
                        // Each group's remainder is the group amount less its shares of C721 and
                        // of C181 + C107, then less its C109–C111 entry and its deduction. In the
                        // example, C114 is 0, C115 is 0, and C116 is 10 − 8 = 2.
                        decimal sample = Utility.RoundDown((decimal)ar["C102"] + (decimal)ar["C103"] - d充当額1, 2) - (decimal)ar["C109"] - d控除額1;
                        ar["C114"] = Utility.RoundDown(sample, 2);
                    }

                    if (Utility.DataFieldInputCheck(ar, "C115"))
                    {
                        decimal sample = Utility.RoundDown((decimal)ar["C104"] - d配分額104 - d充当額2, 2) - (decimal)ar["C110"] - d控除額2;
                        ar["C115"] = Utility.RoundDown(sample, 2);
                    }

                    if (Utility.DataFieldInputCheck(ar, "C116"))
                    {
                        decimal sample = Utility.RoundDown((decimal)ar["C105"] - d配分額105 - d充当額3, 2) - (decimal)ar["C111"] - d控除額3;
                        ar["C116"] = Utility.RoundDown(sample, 2);
                    }

                    if (Utility.DataFieldInputCheck(ar, "C113"))
                    {
                        // In the example, C113 is 2, matching the overall remainder of 10 less the
                        // deduction of 8. Without a deduction, these remainders can be negative.
                        ar["C113"] = (decimal)ar["C114"] + (decimal)ar["C115"] + (decimal)ar["C116"];  // 自動計算可能項目：計
                    }
                    #endregion

                    #region 申告区分による中間申告分の調整
                    // Three separate guards, each zeroing one 中間 column for a 修正 return without
                    // the input check.
                    if (s_事業税計算書区分 == ShinkokuKubunCD.修正)
                    {
                        ar["C118"] = 0;
                    }

                    if (s_事業税計算書区分 == ShinkokuKubunCD.修正)
                    {
                        ar["C119"] = 0;
                    }

                    if (s_事業税計算書区分 == ShinkokuKubunCD.修正)
                    {
                        ar["C120"] = 0;
                    }
                    #endregion

                    #region 中間申告分
                    if (Utility.DataFieldInputCheck(ar, "C117"))
                    {
                        // C117 totals C118–C120. C121–C124 subtract them from C113 and from each
                        // group remainder C114–C116.
                        ar["C117"] = (decimal)ar["C118"] + (decimal)ar["C119"] + (decimal)ar["C120"];
                    }

                    if (Utility.DataFieldInputCheck(ar, "C121"))
                    {
                        ar["C121"] = (decimal)ar["C113"] - (decimal)ar["C117"];
                    }

                    if (Utility.DataFieldInputCheck(ar, "C122"))
                    {
                        ar["C122"] = (decimal)ar["C114"] - (decimal)ar["C118"];
                    }

                    if (Utility.DataFieldInputCheck(ar, "C123"))
                    {
                        ar["C123"] = (decimal)ar["C115"] - (decimal)ar["C119"];
                    }

                    if (Utility.DataFieldInputCheck(ar, "C124"))
                    {
                        ar["C124"] = (decimal)ar["C116"] - (decimal)ar["C120"];
                    }
                    #endregion

                    #region 地方法人特別税計算時控除限度額計算
                    // C150 decides the base used further down. When it is 1, the standard rates
                    // C151–C154 apply to the gross totals; when it is 0, C160 simply takes C102 +
                    // C103.
                    if ((int)ar["C150"] == 1)
                    {
                        // These are the base rates of the C93–C96 blocks: 3.4, 5.1, 6.7, 6.7 for
                        // その他の法人; 3.4, 4.6, 5.5 or 0, 4.6 for 特別法人等; and 0.3, 0.5, 0.7, 0.7 for
                        // 外形標準課税法人.
                        if (k事業税区分 == JigyozeiKubun.その他の法人)
                        {
                            if (Utility.DataFieldInputCheck(ar, "C151"))
                            { ar["C151"] = 3.4000m; }
                            if (Utility.DataFieldInputCheck(ar, "C152"))
                            { ar["C152"] = 5.1000m; }
                            if (Utility.DataFieldInputCheck(ar, "C153"))
                            { ar["C153"] = 6.7000m; }
                            if (Utility.DataFieldInputCheck(ar, "C154"))
                            { ar["C154"] = 6.7000m; }
                        }
                        else if (b特別法人等)
                        {
                            if (Utility.DataFieldInputCheck(ar, "C151"))
                            { ar["C151"] = 3.4000m; }
                            if (Utility.DataFieldInputCheck(ar, "C152"))
                            { ar["C152"] = 4.6000m; }
                            if (Utility.DataFieldInputCheck(ar, "C153"))
                            { ar["C153"] = b特別法人 ? 0.0000m : 5.5000m; }
                            if (Utility.DataFieldInputCheck(ar, "C154"))
                            { ar["C154"] = 4.6000m; }
                        }
                        else if (k事業税区分 == JigyozeiKubun.外形標準課税法人)
                        {
                            if (Utility.DataFieldInputCheck(ar, "C151"))
                            { ar["C151"] = 0.3000m; }
                            if (Utility.DataFieldInputCheck(ar, "C152"))
                            { ar["C152"] = 0.5000m; }
                            if (Utility.DataFieldInputCheck(ar, "C153"))
                            { ar["C153"] = 0.7000m; }
                            if (Utility.DataFieldInputCheck(ar, "C154"))
                            { ar["C154"] = 0.7000m; }
                        }
                    }
                    else
                    {
                        // With C150 not equal to 1, all four rates become 0, so C155–C159 and
                        // therefore C158 + C159 are 0. C160 does not use them in that case.
                        if (Utility.DataFieldInputCheck(ar, "C151"))
                        { ar["C151"] = 0.0000m; }
                        if (Utility.DataFieldInputCheck(ar, "C152"))
                        { ar["C152"] = 0.0000m; }
                        if (Utility.DataFieldInputCheck(ar, "C153"))
                        { ar["C153"] = 0.0000m; }
                        if (Utility.DataFieldInputCheck(ar, "C154"))
                        { ar["C154"] = 0.0000m; }
                    }

                    if (Utility.DataFieldInputCheck(ar, "C155"))
                    {
                        // The rates apply to the gross sums C68, C72, C76 and C81, not to the 控除可能
                        // columns used in C99–C103. Example: C68 of 100,000 at 3.4 gives 3,400.00.
                        ar["C155"] = Utility.RoundDown((decimal)ar["C68"] * (decimal)ar["C151"] / 100, 2);
                    }

                    if (Utility.DataFieldInputCheck(ar, "C156"))
                    {
                        ar["C156"] = Utility.RoundDown((decimal)ar["C72"] * (decimal)ar["C152"] / 100, 2);
                    }

                    if (Utility.DataFieldInputCheck(ar, "C157"))
                    {
                        ar["C157"] = Utility.RoundDown((decimal)ar["C76"] * (decimal)ar["C153"] / 100, 2);
                    }

                    if (Utility.DataFieldInputCheck(ar, "C158"))
                    {
                        ar["C158"] = (decimal)ar["C155"] + (decimal)ar["C156"] + (decimal)ar["C157"];
                    }

                    if (Utility.DataFieldInputCheck(ar, "C159"))
                    {
                        ar["C159"] = Utility.RoundDown((decimal)ar["C81"] * (decimal)ar["C154"] / 100, 2);
                    }

                    if (Utility.DataFieldInputCheck(ar, "C160"))
                    {
                        // C160 is C102 + C103 when C150 is 0, otherwise the standard-rate amount
                        // C158 + C159.
                        if ((int)ar["C150"] == 0)
                        {
                            ar["C160"] = (decimal)ar["C102"] + (decimal)ar["C103"];
                        }
                        else
                        {
                            ar["C160"] = (decimal)ar["C158"] + (decimal)ar["C159"];
                        }
                    }

                    if (Utility.DataFieldInputCheck(ar, "C161"))
                    {
                        // The multiplier depends only on the kind: 414.2 for 外形標準課税法人, and 43.2
                        // for every other kind, including the defaulted その他の法人.
                        if (k事業税区分 == JigyozeiKubun.外形標準課税法人)
                        {
                            ar["C161"] = 414.2m;
                        }
                        else
                        {
                            ar["C161"] = 43.2m;
                        }
                    }

                    if (Utility.DataFieldInputCheck(ar, "C162"))
                    {
                        // C162 = C160 × C161 / 100 at two decimals. C160 of 10,000 at 43.2 gives
                        // 4,320.00; at 414.2 it gives 41,420.00.
                        ar["C162"] = Utility.RoundDown((decimal)ar["C160"] * (decimal)ar["C161"] / 100, 2);
                    }

                    if (Utility.DataFieldInputCheck(ar, "C163"))
                    {
                        ar["C163"] = (decimal)ar["C162"];
                    }

                    // Written without a check: C183 = C163 − C164 at two decimals. It is the
                    // amount before C165 and C166 are taken off.
                    ar["C183"] = Utility.RoundDown((decimal)ar["C163"] - (decimal)ar["C164"], 2);

                    if (Utility.DataFieldInputCheck(ar, "C165"))
                    {
                        // C165 defaults to C172, the fourth pair's sum from the grid above.
                        ar["C165"] = (decimal)ar["C172"];
                    }
                    else
                    {
                        ar["C165"] = Utility.RoundDown((decimal)ar["C165"], 2);
                    }

                    if (Utility.DataFieldInputCheck(ar, "C167"))
                    {
                        // sample is the smaller of C166 and Utility.NegativeToZero(C183 − C165),
                        // and C167 is what remains. Example: C183 1,000, C165 300 and C166 500
                        // give sample 500 and C167 200. With C166 of 900, sample is 700 and C167
                        // is 0. A non-positive result is stored unrounded.
                        decimal sample = Math.Min(Utility.NegativeToZero((decimal)ar["C183"] - (decimal)ar["C165"]), (decimal)ar["C166"]);
                        decimal sample1 = (decimal)ar["C183"] - (decimal)ar["C165"] - sample;
                        ar["C167"] = (sample1 > 0) ? Utility.RoundDown(sample1, 2) : sample1;
                    }

                    // Like C44 and C118–C120, C168 is zeroed for a 修正 return whether or not its
                    // check passes. C169 = C167 − C168.
                    if (s_事業税計算書区分 == ShinkokuKubunCD.修正)
                    {
                        ar["C168"] = 0;
                    }

                    if (Utility.DataFieldInputCheck(ar, "C169"))
                    {
                        ar["C169"] = (decimal)ar["C167"] - (decimal)ar["C168"];
                    }
                    #endregion

                    #region 還付金額
                    if (Utility.DataFieldInputCheck(ar, "C59"))
                    {
                        // C59 starts at 0 and is filled only for a 確定 return. It adds the
                        // magnitudes of a negative C37, a negative C42 and a negative C113 + C167.
                        // Example: −500, 200 and −50 give 550.
                        ar["C59"] = 0;

                        if (s_事業税計算書区分 == ShinkokuKubunCD.確定)
                        {
                            ar["C59"] = ((decimal)ar["C37"] < 0) ? Math.Abs((decimal)ar["C37"]) : 0;
                            ar["C59"] = (decimal)ar["C59"] + (((decimal)ar["C42"] < 0) ? Math.Abs((decimal)ar["C42"]) : 0);
                            ar["C59"] = (decimal)ar["C59"] + (((decimal)ar["C113"] + (decimal)ar["C167"] < 0) ? Math.Abs((decimal)ar["C113"] + (decimal)ar["C167"]) : 0);
                        }
                    }
                    #endregion

                    #region 別表1銀行関係
                    // b本店口座 selects the H01010_T_4_2 keys when D["K01000_T_1_1_19"] is 0 or either
                    // of two flags is 1. Otherwise the H01020_T_3_2 keys with the same trailing
                    // numbers feed C61–C64.
                    bool b本店口座 = D["K01000_T_1_1_19"].C == 0 || D["K01000_T_1_1_42"].I == 1 || D["K01000_T_1_1_43"].I == 1;

                    if (Utility.DataFieldInputCheck(ar, "C61"))
                    {
                        if (b本店口座)
                        {
                            // When key _6 is 0, C61 joins _7 and _14. Otherwise it is _11 followed
                            // by 郵便局, or empty when _11 is empty.
                            ar["C61"] = (D["H01010_T_4_2_6"].C == 0) ? D["H01010_T_4_2_7"].S + D["H01010_T_4_2_14"].S : (D["H01010_T_4_2_11"].S != "") ? D["H01010_T_4_2_11"].S + "郵便局" : "";
                        }
                        else
                        {
                            ar["C61"] = (D["H01020_T_3_2_6"].C == 0) ? D["H01020_T_3_2_7"].S + D["H01020_T_3_2_14"].S : (D["H01020_T_3_2_11"].S != "") ? D["H01020_T_3_2_11"].S + "郵便局" : "";
                        }
                    }

                    if (Utility.DataFieldInputCheck(ar, "C62"))
                    {
                        if (b本店口座)
                        {
                            // C62 appends _16 to _8 unless _16 equals 上記以外, in which case _8
                            // stands alone.
                            ar["C62"] = (D["H01010_T_4_2_16"].S != "上記以外") ? D["H01010_T_4_2_8"].S + D["H01010_T_4_2_16"].S : D["H01010_T_4_2_8"].S;
                        }
                        else
                        {
                            ar["C62"] = (D["H01020_T_3_2_16"].S != "上記以外") ? D["H01020_T_3_2_8"].S + D["H01020_T_3_2_16"].S : D["H01020_T_3_2_8"].S;
                        }
                    }

                    if (Utility.DataFieldInputCheck(ar, "C63"))
                    {
                        // C63 copies key _9 from the selected source. The code below reads it back
                        // to derive C145.
                        ar["C63"] = b本店口座 ? D["H01010_T_4_2_9"].S : D["H01020_T_3_2_9"].S;
                    }

                    // C145 is coded from C63 outside any check, after removing half-width and
                    // full-width spaces. '普 通' becomes '普通' and gives 1, empty or DBNull gives 0,
                    // and any unlisted text gives 9.
                    string s預金種類 = ar["C63"].ToString().Replace(" ", "").Replace("　", "");
                    switch (s預金種類)
                    {
                        case "":
                            ar["C145"] = 0;
                            break;

                        case "普通":
                            ar["C145"] = 1;
                            break;

                        case "当座":
                            ar["C145"] = 2;
                            break;

                        case "納税準備":
                            ar["C145"] = 3;
                            break;

                        case "貯蓄":
                            ar["C145"] = 4;
                            break;

                        default:
                            ar["C145"] = 9;
                            break;
                    }

                    if (Utility.DataFieldInputCheck(ar, "C64"))
                    {
                        // C64 mirrors the C61 choice: _10 when _6 is 0, otherwise _12 joined to
                        // _13.
                        if (b本店口座)
                        {
                            ar["C64"] = (D["H01010_T_4_2_6"].C == 0) ? D["H01010_T_4_2_10"].S : D["H01010_T_4_2_12"].S + D["H01010_T_4_2_13"].S;
                        }
                        else
                        {
                            ar["C64"] = (D["H01020_T_3_2_6"].C == 0) ? D["H01020_T_3_2_10"].S : D["H01020_T_3_2_12"].S + D["H01020_T_3_2_13"].S;
                        }
                    }
                    #endregion

                    #region 付表要否

                    if (Utility.DataFieldInputCheck(ar, "C125"))
                    {
                        // C125 is decided in order. D["CKYOTU_T_6_1_2"] equal to 要 with C8 of 1
                        // gives 要. Failing that, D["CKYOTU_T_6_1_3"] equal to 要 gives 要 or 否 by
                        // C8. Otherwise the 6_1_3 string is copied as it is, which may be empty.
                        if (D["CKYOTU_T_6_1_2"].S == "要" && (int)ar["C8"] == 1)
                        {
                            ar["C125"] = "要";
                        }
                        else if (D["CKYOTU_T_6_1_3"].S == "要")
                        {
                            // So 6_1_2 set to 要 with C8 of 0 still reaches this test, and with
                            // 6_1_3 set to 要 it yields 否.
                            ar["C125"] = ((int)ar["C8"] == 1) ? "要" : "否";
                        }
                        else
                        {
                            ar["C125"] = D["CKYOTU_T_6_1_3"].S;
                        }
                    }
                    #endregion

                    #region 別表1㊼_㊾(xmlタグ専用項目)
                    if (Utility.DataFieldInputCheck(ar, "C147"))
                    {
                        // Filled only for raw code 3. Each part is the smaller of the result and
                        // the negated adjustment, through Utility.NegativeToZero. Example: C37 of
                        // 300 with C128 of −200 gives min(300, 200) = 200 for the first part.
                        if (D["X_SHINKOKUKBNkubunCD"].I == 3)
                        {
                            decimal d減少額1 = Utility.NegativeToZero(Math.Min((decimal)ar["C37"], (decimal)ar["C128"] * -1));
                            decimal d減少額2 = Utility.NegativeToZero(Math.Min((decimal)ar["C42"], (decimal)ar["C131"] * -1));
                            ar["C147"] = d減少額1 + d減少額2;
                        }
                        else
                        {
                            ar["C147"] = 0;
                        }
                    }

                    if (Utility.DataFieldInputCheck(ar, "C149"))
                    {
                        // Same shape for C149, with C113 + C169 set against −C143, the
                        // second-member subtotal of the grid.
                        ar["C149"] = (D["X_SHINKOKUKBNkubunCD"].I == 3) ? Utility.NegativeToZero(Math.Min((decimal)ar["C113"] + (decimal)ar["C169"], (decimal)ar["C143"] * -1)) : 0;
                    }
                    #endregion

                    #region 別表一付表欄
                    // These 付表 columns are written without checks on every row. Most divide an
                    // amount by 1,000, so C66 of 2,500,000 becomes 2,500; C609 and C618 each total
                    // three of them.
                    ar["C605"] = (decimal)ar["C13"];
                    ar["C606"] = (decimal)ar["C66"] / 1000;
                    ar["C607"] = (decimal)ar["C70"] / 1000;
                    ar["C608"] = ((decimal)ar["C74"] + (decimal)ar["C79"]) / 1000;
                    ar["C609"] = (decimal)ar["C606"] + (decimal)ar["C607"] + (decimal)ar["C608"];
                    ar["C610"] = (decimal)ar["C84"] / 1000;
                    ar["C611"] = (decimal)ar["C89"] / 1000;
                    // C612 adds the two quantities C11 and C12. Its only use here is as the zero
                    // test in C613.
                    ar["C612"] = (decimal)ar["C11"] + (decimal)ar["C12"];
                    // C613 follows the same flag as C27. With b燃料石炭ガス it is C27 / 1,000; otherwise
                    // it is C26 / 1,000 when C11 + C12 is nonzero, else 0.
                    ar["C613"] = b燃料石炭ガス
                        ? ((decimal)ar["C27"] / 1000)
                        : ((decimal)ar["C612"] != 0) ? (decimal)ar["C26"] / 1000 : 0;
                    // C614 copies C14 only when D["CKYOTU_T_3_1_2"] is 0, the same case in which
                    // C67 and its siblings can be nonzero.
                    ar["C614"] = (D["CKYOTU_T_3_1_2"].C == 0) ? (decimal)ar["C14"] : 0;
                    ar["C615"] = (decimal)ar["C67"] / 1000;
                    ar["C616"] = (decimal)ar["C71"] / 1000;
                    ar["C617"] = ((decimal)ar["C75"] + (decimal)ar["C80"]) / 1000;
                    ar["C618"] = (decimal)ar["C615"] + (decimal)ar["C616"] + (decimal)ar["C617"];
                    ar["C619"] = (decimal)ar["C85"] / 1000;
                    ar["C620"] = (decimal)ar["C90"] / 1000;
                    #endregion

                    #region 別表1付表の税額計算
                    // The (string) cast requires C125 to hold a string. Both C125 and
                    // D["CKYOTU_T_6_1_3"] must be 要 for this part; otherwise every checked column
                    // in it is reset to 0 in the else branch.
                    if ((string)ar["C125"] == "要" && D["CKYOTU_T_6_1_3"].S == "要")
                    {
                        if (Utility.DataFieldInputCheck(ar, "C209"))
                        {
                            ar["C209"] = D["CKYOTU_T_1_1_1"].C;
                        }

                        if (Utility.DataFieldInputCheck(ar, "C210"))
                        {
                            ar["C210"] = D["CKYOTU_T_1_1_7"].C;
                        }
                        
                        if (Utility.DataFieldInputCheck(ar, "C211"))
                        {
                            // C211 restarts from C29 before any of the C33 subtractions, so the 付表
                            // recomputes its own net amount below.
                            ar["C211"] = (decimal)ar["C29"];
                        }

                        if (Utility.DataFieldInputCheck(ar, "C216"))
                        {
                            // C216 subtracts C35 in addition to the three amounts used for C33.
                            // Positive results are cut to two decimals; non-positive ones are
                            // stored as they are.
                            decimal sample = (decimal)ar["C211"] - (decimal)ar["C180"] - (decimal)ar["C30"] - (decimal)ar["C31"] - (decimal)ar["C35"];
                            ar["C216"] = (sample > 0) ? Utility.RoundDown(sample, 2) : sample;
                        }

                        if (Utility.DataFieldInputCheck(ar, "C217"))
                        {
                            // C217 is C211 prorated by C209 / C210 at zero decimals and never
                            // above C211; a C210 of 0 gives C211 itself. Example: 160,000 × 3 / 12
                            // = 40,000.
                            ar["C217"] = ((decimal)ar["C210"] != 0) ? Math.Min(Utility.RoundDown((decimal)ar["C211"] * (decimal)ar["C209"] / (decimal)ar["C210"], 0), (decimal)ar["C211"]) : (decimal)ar["C211"];
                        }

                        if (Utility.DataFieldInputCheck(ar, "C218"))
                        {
                            ar["C218"] = (decimal)ar["C216"] - (decimal)ar["C217"];
                        }

                        if (Utility.DataFieldInputCheck(ar, "C201"))
                        {
                            // C201 keeps two decimals of C218 via Utility.NegativeToZero, and C202
                            // scales it to six months. For example, 120,000 over 12 months gives
                            // 60,000, and zero months give 0 instead of dividing.
                            ar["C201"] = Utility.NegativeToZero(Utility.RoundDown((decimal)ar["C218"], 2));
                        }

                        if (Utility.DataFieldInputCheck(ar, "C202"))
                        {
                            ar["C202"] = (d期中月数 != 0) ? Utility.RoundDown((decimal)ar["C201"] * 6 / d期中月数, 2) : 0;
                        }

                        if (Utility.DataFieldInputCheck(ar, "C204"))
                        {
                            ar["C204"] = (decimal)ar["C202"];
                        }

                        // C205 is fixed at 6 and serves as the month multiplier in C207.
                        if (Utility.DataFieldInputCheck(ar, "C205"))
                        {
                            ar["C205"] = 6;
                        }

                        if (Utility.DataFieldInputCheck(ar, "C206"))
                        {
                            // C206 repeats the C39 tables on d第二十五回公表日付 with two differences. Code
                            // 16 always uses the table of the K01000_T_2_1_7 = 1 branch, and code
                            // 49 with b免税 is handled inside the default branch.
                            switch (i担税者)
                            {
                                case 27:
                                    if (d第二十五回公表日付 > 5000000000) { ar["C206"] = 1600000; }
                                    else if (d第二十五回公表日付 > 1000000000) { ar["C206"] = 1080000; }
                                    else if (d第二十五回公表日付 > 100000000) { ar["C206"] = 260000; }
                                    else if (d第二十五回公表日付 > 10000000) { ar["C206"] = 75000; }
                                    else { ar["C206"] = 20000; }
                                    break;

                                case 39:
                                    if (d第二十五回公表日付 > 5000000000) { ar["C206"] = 800500; }
                                    else if (d第二十五回公表日付 > 1000000000) { ar["C206"] = 540500; }
                                    else if (d第二十五回公表日付 > 100000000) { ar["C206"] = 130500; }
                                    else if (d第二十五回公表日付 > 10000000) { ar["C206"] = 50500; }
                                    else { ar["C206"] = 20500; }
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
                                    if (d第二十五回公表日付 > 5000000000) { ar["C206"] = 840000; }
                                    else if (d第二十五回公表日付 > 1000000000) { ar["C206"] = 567000; }
                                    else if (d第二十五回公表日付 > 100000000) { ar["C206"] = 136500; }
                                    else if (d第二十五回公表日付 > 10000000) { ar["C206"] = 52500; }
                                    else { ar["C206"] = 21000; }
                                    break;

                                case 48:
                                    // As in C39, 48 gets 0, and C207 reads its amount from D.
                                    ar["C206"] = 0;
                                    break;

                                case 3:
                                case 4:
                                case 6:
                                case 7:
                                case 8:
                                case 21:
                                case 24:
                                case 28:
                                    if (d第二十五回公表日付 > 5000000000) { ar["C206"] = 880000; }
                                    else if (d第二十五回公表日付 > 1000000000) { ar["C206"] = 594000; }
                                    else if (d第二十五回公表日付 > 100000000) { ar["C206"] = 143000; }
                                    else if (d第二十五回公表日付 > 10000000) { ar["C206"] = 55000; }
                                    else { ar["C206"] = 22000; }
                                    break;

                                case 25:
                                    if (d第二十五回公表日付 > 5000000000) { ar["C206"] = 888000; }
                                    else if (d第二十五回公表日付 > 1000000000) { ar["C206"] = 599400; }
                                    else if (d第二十五回公表日付 > 100000000) { ar["C206"] = 144300; }
                                    else if (d第二十五回公表日付 > 10000000) { ar["C206"] = 55500; }
                                    else { ar["C206"] = 22200; }
                                    break;

                                case 5:
                                    if (d第二十五回公表日付 > 5000000000) { ar["C206"] = 864000; }
                                    else if (d第二十五回公表日付 > 1000000000) { ar["C206"] = 583200; }
                                    else if (d第二十五回公表日付 > 100000000) { ar["C206"] = 140400; }
                                    else if (d第二十五回公表日付 > 10000000) { ar["C206"] = 54000; }
                                    else { ar["C206"] = 21600; }
                                    break;

                                case 9:
                                case 10:
                                case 38:
                                    if (d第二十五回公表日付 > 5000000000) { ar["C206"] = 856000; }
                                    else if (d第二十五回公表日付 > 1000000000) { ar["C206"] = 577800; }
                                    else if (d第二十五回公表日付 > 100000000) { ar["C206"] = 139100; }
                                    else if (d第二十五回公表日付 > 10000000) { ar["C206"] = 53500; }
                                    else { ar["C206"] = 21400; }
                                    break;

                                case 16:
                                    if (d第二十五回公表日付 > 10000000000) { ar["C206"] = 900000; }
                                    else if (d第二十五回公表日付 > 5000000000) { ar["C206"] = 880000; }
                                    else if (d第二十五回公表日付 > 1000000000) { ar["C206"] = 580500; }
                                    else if (d第二十五回公表日付 > 100000000) { ar["C206"] = 136500; }
                                    else if (d第二十五回公表日付 > 10000000) { ar["C206"] = 52500; }
                                    else { ar["C206"] = 21000; }
                                    break;

                                default:
                                    // Code 49 without b免税 falls to the same amounts as every
                                    // unlisted code, e.g. 130,000 for 300,000,000.
                                    if (i担税者 == 49 && b免税) { ar["C206"] = 0; }
                                    else if (d第二十五回公表日付 > 5000000000) { ar["C206"] = 800000; }
                                    else if (d第二十五回公表日付 > 1000000000) { ar["C206"] = 540000; }
                                    else if (d第二十五回公表日付 > 100000000) { ar["C206"] = 130000; }
                                    else if (d第二十五回公表日付 > 10000000) { ar["C206"] = 50000; }
                                    else { ar["C206"] = 20000; }
                                    break;
                            }
                        }

                        if (Utility.DataFieldInputCheck(ar, "C207"))
                        {
                            // C207 = C206 × C205 / 12 at two decimals, e.g. 130,000 × 6 / 12 =
                            // 65,000. Code 48, and 49 with b免税, read D["C06430_T_5_10_1"] instead,
                            // as C40 does with its own key.
                            ar["C207"] = (i担税者 == 48 || (i担税者 == 49 && b免税))
                                ? D["C06430_T_5_10_1"].C
                                : Utility.RoundDown((decimal)ar["C206"] * (int)ar["C205"] / 12, 2);
                        }

                        if (Utility.DataFieldInputCheck(ar, "C208"))
                        {
                            // C208 adds the six-month amount C204 and the prorated C207.
                            ar["C208"] = (decimal)ar["C204"] + (decimal)ar["C207"];
                        }
                    }
                    else
                    {
                        // When either condition fails, each guarded 付表 column is reset to 0, so no
                        // amount from an earlier calculation remains.
                        if (Utility.DataFieldInputCheck(ar, "C209"))
                        { ar["C209"] = 0; }

                        if (Utility.DataFieldInputCheck(ar, "C210"))
                        { ar["C210"] = 0; }

                        if (Utility.DataFieldInputCheck(ar, "C211"))
                        { ar["C211"] = 0; }

                        if (Utility.DataFieldInputCheck(ar, "C216"))
                        { ar["C216"] = 0; }

                        if (Utility.DataFieldInputCheck(ar, "C217"))
                        { ar["C217"] = 0; }

                        if (Utility.DataFieldInputCheck(ar, "C218"))
                        { ar["C218"] = 0; }

                        if (Utility.DataFieldInputCheck(ar, "C201"))
                        { ar["C201"] = 0; }

                        if (Utility.DataFieldInputCheck(ar, "C202"))
                        { ar["C202"] = 0; }

                        if (Utility.DataFieldInputCheck(ar, "C204"))
                        { ar["C204"] = 0; }

                        if (Utility.DataFieldInputCheck(ar, "C205"))
                        { ar["C205"] = 0; }

                        if (Utility.DataFieldInputCheck(ar, "C206"))
                        { ar["C206"] = 0; }

                        if (Utility.DataFieldInputCheck(ar, "C207"))
                        { ar["C207"] = 0; }

                        if (Utility.DataFieldInputCheck(ar, "C208"))
                        { ar["C208"] = 0; }
                    }
                    #endregion

                    #region 別表1付表の法人税額
                    // This 法人税額 part needs C125 and D["CKYOTU_T_6_1_2"] both equal to 要. It
                    // regroups earlier results as C109 + C114, C110 + C115, C111 + C116 and C165 +
                    // C167.
                    if ((string)ar["C125"] == "要" && D["CKYOTU_T_6_1_2"].S == "要")
                    {
                        if (Utility.DataFieldInputCheck(ar, "C254"))
                        {
                            ar["C254"] = (decimal)ar["C109"] + (decimal)ar["C114"];
                        }

                        if (Utility.DataFieldInputCheck(ar, "C255"))
                        {
                            ar["C255"] = (decimal)ar["C110"] + (decimal)ar["C115"];
                        }

                        if (Utility.DataFieldInputCheck(ar, "C256"))
                        {
                            ar["C256"] = (decimal)ar["C111"] + (decimal)ar["C116"];
                        }

                        if (Utility.DataFieldInputCheck(ar, "C253"))
                        {
                            // C253 totals the three group amounts. C220 then keeps two decimals of
                            // it through Utility.NegativeToZero.
                            ar["C253"] = (decimal)ar["C254"] + (decimal)ar["C255"] + (decimal)ar["C256"];
                        }

                        if (Utility.DataFieldInputCheck(ar, "C267"))
                        {
                            ar["C267"] = (decimal)ar["C165"] + (decimal)ar["C167"];
                        }

                        if (Utility.DataFieldInputCheck(ar, "C220"))
                        {
                            ar["C220"] = Utility.NegativeToZero(Utility.RoundDown((decimal)ar["C253"], 2));
                        }

                        if (Utility.DataFieldInputCheck(ar, "C221"))
                        {
                            // Division happens before multiplying by 6, with a cut to whole units
                            // in between. C254 of 1,000,005 over 12 months is 83,333.75, cut to
                            // 83,333, and times 6 gives 499,998 rather than 500,002.5. Zero months
                            // give 0.
                            ar["C221"] = (d期中月数 != 0)
                                ? Utility.RoundDown(Utility.RoundDown((decimal)ar["C254"] / d期中月数, 0) * 6, 2)
                                : 0;
                        }

                        if (Utility.DataFieldInputCheck(ar, "C222"))
                        {
                            ar["C222"] = (d期中月数 != 0)
                                ? Utility.RoundDown(Utility.RoundDown((decimal)ar["C255"] / d期中月数, 0) * 6, 2)
                                : 0;
                        }

                        if (Utility.DataFieldInputCheck(ar, "C223"))
                        {
                            ar["C223"] = (d期中月数 != 0)
                                ? Utility.RoundDown(Utility.RoundDown((decimal)ar["C256"] / d期中月数, 0) * 6, 2)
                                : 0;
                        }
                        
                        if (Utility.DataFieldInputCheck(ar, "C257"))
                        {
                            // C257 passes C267 through Utility.NegativeToZero before the same
                            // six-month scaling in C258.
                            ar["C257"] = Utility.NegativeToZero((decimal)ar["C267"]);
                        }

                        if (Utility.DataFieldInputCheck(ar, "C258"))
                        {
                            ar["C258"] = (d期中月数 != 0)
                                ? Utility.RoundDown(Utility.RoundDown((decimal)ar["C257"] / d期中月数, 0) * 6, 2)
                                : 0;
                        }

                        if (Utility.DataFieldInputCheck(ar, "C224"))
                        {
                            // C224 adds the three scaled group amounts and C258. C226 copies it.
                            ar["C224"] = (decimal)ar["C221"] + (decimal)ar["C222"] + (decimal)ar["C223"] + (decimal)ar["C258"];
                        }

                        if (Utility.DataFieldInputCheck(ar, "C226"))
                        {
                            ar["C226"] = (decimal)ar["C224"];
                        }
                    }
                    else
                    {
                        // Guarded columns are reset to 0 when either 要 condition fails.
                        if (Utility.DataFieldInputCheck(ar, "C254"))
                        { ar["C254"] = 0; }

                        if (Utility.DataFieldInputCheck(ar, "C255"))
                        { ar["C255"] = 0; }

                        if (Utility.DataFieldInputCheck(ar, "C256"))
                        { ar["C256"] = 0; }

                        if (Utility.DataFieldInputCheck(ar, "C253"))
                        { ar["C253"] = 0; }

                        if (Utility.DataFieldInputCheck(ar, "C267"))
                        { ar["C267"] = 0; }

                        if (Utility.DataFieldInputCheck(ar, "C220"))
                        { ar["C220"] = 0; }

                        if (Utility.DataFieldInputCheck(ar, "C221"))
                        { ar["C221"] = 0; }

                        if (Utility.DataFieldInputCheck(ar, "C222"))
                        { ar["C222"] = 0; }

                        if (Utility.DataFieldInputCheck(ar, "C223"))
                        { ar["C223"] = 0; }

                        if (Utility.DataFieldInputCheck(ar, "C257"))
                        { ar["C257"] = 0; }

                        if (Utility.DataFieldInputCheck(ar, "C258"))
                        { ar["C258"] = 0; }

                        if (Utility.DataFieldInputCheck(ar, "C224"))
                        { ar["C224"] = 0; }

                        if (Utility.DataFieldInputCheck(ar, "C226"))
                        { ar["C226"] = 0; }
                    }
                    #endregion

                    // EndEdit commits the row's proposed values and raises the deferred change
                    // events. It is reached only if every step for this row succeeded.
                    ar.EndEdit();
                }
            }
            catch (Exception E)
            {
                // Rethrows to the caller. Rows already finished keep their new values.
                throw E;
            }
        }

        #region 関数
        /// <summary>
        /// 担税者ごとの法人税額控除限度額
        /// </summary>
        /// <param name="Kencd_">担税者</param>
        /// <param name="dataManager_">DataManager</param>
        /// <returns>控除限度額</returns>
        private decimal CalcHoujinzeiGaku(int Kencd_, DataManager dataManager_)
        {
            // Returns a fixed limit per i担税者. Code 14 gives 40,000,000 and 25 gives 50,000,000.
            // Code 26 gives 16,000,000, while 27 and 28 give 20,000,000. Codes 23 and 33 give
            // 15,000,000, 19 and 22 give 0, and all other codes give 10,000,000. A 0 limit makes
            // 法人税額計算割合 0, so any positive d公表日付 passes the limit test.
            switch (Kencd_)
            {
                case 14:
                    return 40000000;

                case 19:
                    return 0;

                case 22:
                    return 0;

                case 23:
                    return 15000000;

                case 25:
                    return 50000000;

                case 26:
                    return 16000000;

                case 27:
                    return 20000000;

                case 28:
                    return 20000000;

                case 33:
                    return 15000000;

                default:
                    return 10000000;
            }
        }
        #endregion


    }
}
