/*
 * Computes the shared CKYOTU fields from values that other forms keep in the DataManager. It first
 * looks up row C06500/TIHOU in the MainMenu table to set the local tihou flag. That flag switches
 * the display attributes of the CKYOTU_T_2_1_* fields and zeroes most of their amounts. It then
 * fills summary amounts from either the H01010 or the H01020 fields, depending on K01000 flags. It
 * also derives a classification string in CKYOTU_T_6_1_1 and 要/否 markers in CKYOTU_T_6_1_2 and
 * CKYOTU_T_6_1_3. Later assignments read fields written earlier in the same call, so the order of
 * the statements matters. IsGaikeiHyojun reads CKYOTU_T_6_1_1 and so reflects the most recent
 * Calculate run.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 共通計算クラス
    /// </summary>
    public class CalculateCKYOTU : ICalculate
    {
        #region ICalculate メンバ

        /// <summary>
        /// 共通情報
        /// </summary>
        public string FormName
        {
            get { return "CKYOTU"; }
        }

        /// <summary>
        /// 計算処理
        /// </summary>
        /// <param name="D"></param>
        /// <param name="eventArgs_"></param>
        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
                #region 地方公共団体に係る法人区分により申告書表示文字列の取得

                // メインメニューより地方公共団体に係る法人（C06500）を取得
                DataRow[] wr = D.T.Tables["MainMenu"].Select("ID = 'C06500' AND KUBUN = 'TIHOU'");
                bool tihou = false;

                // tihou stays false when no row matches or when VISIBLE is false. The cast to bool
                // throws if VISIBLE holds DBNull or a non-boolean value.
                if (wr.Length > 0)
                {
                    if ((bool)wr[0]["VISIBLE"] == true)
                    {
                        tihou = true;
                    }
                }
                // When tihou is true, all six T_2_1_1..6 fields become Hyouji. Otherwise fields 1,
                // 2, 5 and 6 change to Hikari only if they are currently Hyouji, and keep any
                // other attribute. Fields 3 and 4 become Nyuryoku unconditionally.
                if (tihou == true)
                {
                    // 申告書別表1(3) の人格無法人及び人格のない社団等であるの表示
                    D["CKYOTU_T_2_1_1"].A = FieldAttribute.Hyouji;

                    // 申告書別表1(3) の人格無法人及び人格のない社団等の収益事業を行うものであるの表示
                    D["CKYOTU_T_2_1_2"].A = FieldAttribute.Hyouji;

                    // 申告書別表1(3) の連結事業年度の表示
                    D["CKYOTU_T_2_1_3"].A = FieldAttribute.Hyouji;

                    // 申告書別表1(3) の連結申告法人であるの表示
                    D["CKYOTU_T_2_1_4"].A = FieldAttribute.Hyouji;

                    // 申告書別表1(3) の連結グループ内の他の内国法人の数の表示
                    D["CKYOTU_T_2_1_5"].A = FieldAttribute.Hyouji;

                    // 申告書別表1(3) の解散していることの表示
                    D["CKYOTU_T_2_1_6"].A = FieldAttribute.Hyouji;
                }
                else
                {
                    // 申告書別表1(3) の人格無法人及び人格のない社団等であるの非表示
                    if (D["CKYOTU_T_2_1_1"].A == FieldAttribute.Hyouji)
                        D["CKYOTU_T_2_1_1"].A = FieldAttribute.Hikari;

                    // 申告書別表1(3) の人格無法人及び人格のない社団等の収益事業を行うものであるの非表示
                    if (D["CKYOTU_T_2_1_2"].A == FieldAttribute.Hyouji)
                        D["CKYOTU_T_2_1_2"].A = FieldAttribute.Hikari;

                    // 申告書別表1(3) の連結グループ内の他の内国法人の数の非表示
                    if (D["CKYOTU_T_2_1_5"].A == FieldAttribute.Hyouji)
                        D["CKYOTU_T_2_1_5"].A = FieldAttribute.Hikari;

                    // 申告書別表1(3) の解散していることの非表示
                    if (D["CKYOTU_T_2_1_6"].A == FieldAttribute.Hyouji)
                        D["CKYOTU_T_2_1_6"].A = FieldAttribute.Hikari;

                    // 申告書別表1(3) の連結事業年度
                    D["CKYOTU_T_2_1_3"].A = FieldAttribute.Nyuryoku;

                    // 申告書別表1(3) の連結申告法人である
                    D["CKYOTU_T_2_1_4"].A = FieldAttribute.Nyuryoku;
                }
                #endregion

                #region HojinTemplate

                #region T -相1-1号

                // The source set depends on the test "K01000_T_1_1_19 is zero, or _42 or _43
                // equals 1". When it holds, the H01010 fields are used; otherwise the H01020
                // fields. The same test is repeated for T_1_1_2 and for the T_7_1_7..9 block.
                D["CKYOTU_T_1_1_1"].C =
                    ((D["K01000_T_1_1_19"].C == 0) || (D["K01000_T_1_1_42"].I == 1) || (D["K01000_T_1_1_43"].I == 1))
                    ? (D["H01010_T_1_1_5"].C + D["H01010_T_1_1_7"].C + D["H01010_T_1_1_10"].C)
                    : (D["H01020_T_1_1_10"].C + D["H01020_T_1_1_12"].C + D["H01020_T_1_1_13"].C);


                D["CKYOTU_T_1_1_2"].C =
                    ((D["K01000_T_1_1_19"].C == 0) || (D["K01000_T_1_1_42"].I == 1) || (D["K01000_T_1_1_43"].I == 1))
                    ? (D["H01010_T_1_1_10"].C + D["H01010_T_1_1_11"].C)
                    : (D["H01020_T_1_1_13"].C + D["H01020_T_1_1_14"].C);

                // Each term counts only when its gate holds: a "選択" string match, or a zero
                // control field. Example: H06310_T_5_1_1 = "選択" with T_5_1_2 = 500, H06330_T_1_1_1
                // nonzero, and H06510_T_3_1_1 = 0 with T_1_2_5 = 200 gives 700.
                D["CKYOTU_T_1_1_3"].C =
                    ((D["H06310_T_5_1_1"].S == "選択") ? D["H06310_T_5_1_2"].C : 0) +
                    ((D["H06330_T_1_1_1"].C == 0) ? D["H06330_T_2_2_9"].C : 0) +
                    ((D["H06510_T_3_1_1"].C == 0) ? D["H06510_T_1_2_5"].C : 0);

                // Same gating style as T_1_1_3. The first two terms need both the "選択" match and a
                // zero control field.
                D["CKYOTU_T_1_1_8"].C =
                    (D["H06260_T_3_1_1"].S == "選択" ? ((D["H06260_T_1_1_1"].I == 0) ? D["H06260_T_7_1_1"].C : 0) : 0)
                    + (D["H06200_T_5_1_1"].S == "選択" ? ((D["H06200_T_1_1_1"].C == 0) ? D["H06200_T_1_4_6"].C : 0) : 0)
                    + (D["H06500_T_3_1_1"].C == 0 ? D["H06500_T_1_1_12"].C : 0);

                // T_1_1_9 must come after T_1_1_3 and T_1_1_8, because it sums their freshly
                // computed values.
                D["CKYOTU_T_1_1_9"].C = D["CKYOTU_T_1_1_3"].C + D["CKYOTU_T_1_1_8"].C;

                D["CKYOTU_T_1_1_5"].C = D["C06230_T_1_6_11"].C;

                // T_1_1_6 is not assigned in this method, so it enters with whatever value the
                // field already holds. The result goes through Utility.RoundDown with argument 3,
                // and a negative result becomes 0. Example: 1000 + 200 + 300 - 1600 + 0 = -100,
                // which ends as 0.
                D["CKYOTU_T_1_1_7"].C = Utility.NegativeToZero(Utility.RoundDown(
                    D["CKYOTU_T_1_1_2"].C + D["CKYOTU_T_1_1_3"].C + D["CKYOTU_T_1_1_8"].C -
                    D["CKYOTU_T_1_1_5"].C + D["CKYOTU_T_1_1_6"].C, 3));

                #endregion T

                #region T -相2-1号

                // When tihou is true, the amounts for T_2_1_1, 2, 5, 6, 7 and 8 are all forced to
                // 0. T_2_1_3 and T_2_1_4 are always 0.
                D["CKYOTU_T_2_1_1"].C = (tihou == true) ? 0 : D["H04000_T_7_1_1"].C;
                D["CKYOTU_T_2_1_2"].C = (tihou == true) ? 0 : D["H06010_T_1_2_13"].C - D["H06010_T_1_3_13"].C;
                D["CKYOTU_T_2_1_3"].C = 0;
                D["CKYOTU_T_2_1_4"].C = 0;
                D["CKYOTU_T_2_1_5"].C = (tihou == true) ? 0 : D["H04000_T_6_1_4"].C;

                // Since T_2_1_3 and T_2_1_4 are zero, this works out to 1 + 2 - 5. Example: 800 +
                // 300 - 100 = 1000.
                D["CKYOTU_T_2_1_8"].C = (tihou == true) ? 0 :
             D["CKYOTU_T_2_1_1"].C + D["CKYOTU_T_2_1_2"].C
             + D["CKYOTU_T_2_1_3"].C - D["CKYOTU_T_2_1_4"].C
             - D["CKYOTU_T_2_1_5"].C;

                D["CKYOTU_T_2_1_6"].C = (tihou == true) ? 0 :
                   D["C06900_T_1_3_11"].C + D["C06110_T_1_2_4"].C
                   + D["C06110_T_2_2_5"].C + D["C06110_T_3_3_7"].C;

                // The result is not clamped, so it can be negative. Example: 1000 - 400 = 600, and
                // 1000 - 1200 = -200.
                D["CKYOTU_T_2_1_7"].C = (tihou == true) ? 0 : D["CKYOTU_T_2_1_8"].C - D["CKYOTU_T_2_1_6"].C;

                #endregion

                #region T -相8-1号

                // T_8_1_3 and T_8_1_4 are not computed here and keep their existing values.
                // T_8_1_6 takes the larger of T_8_1_1 and T_8_1_5. Example: max(500, 700) = 700.
                D["CKYOTU_T_8_1_1"].C = D["H05010_T_3_5_1"].C + D["H05010_T_3_5_2"].C;
                D["CKYOTU_T_8_1_2"].C = D["H05010_T_3_5_5"].C;
                D["CKYOTU_T_8_1_5"].C = D["CKYOTU_T_8_1_2"].C + D["CKYOTU_T_8_1_3"].C - D["CKYOTU_T_8_1_4"].C;
                D["CKYOTU_T_8_1_6"].C = Math.Max(D["CKYOTU_T_8_1_1"].C, D["CKYOTU_T_8_1_5"].C);

                #endregion

                #region T -相5|S_1-1号

                // The value 4 is the same one DSOUFU writes under its "チェックON" comment. It is set
                // whenever T_5_1_2 holds any nonzero value.
                D["CKYOTU_T_5_1_1"].C = (D["CKYOTU_T_5_1_2"].C != 0) ? 4 : 0;

                #endregion

                #region T -相7|S-1号

                // T_7_1_6 reads T_7_1_7 before the block below assigns it. It therefore sees the
                // value T_7_1_7 had before this run.
                D["CKYOTU_T_7_1_1"].C = (D["CKYOTU_T_7_1_2"].C != 0) ? 4 : 0;
                D["CKYOTU_T_7_1_6"].C = (D["CKYOTU_T_7_1_7"].C != 0) ? 4 : 0;

                #endregion

                #region T -相7|S-2号

                if ((D["K01000_T_1_1_19"].C == 0) || (D["K01000_T_1_1_42"].I == 1) || (D["K01000_T_1_1_43"].I == 1))
                {
                    D["CKYOTU_T_7_1_7"].C = D["H01010_T_4_2_20"].C;
                    D["CKYOTU_T_7_1_8"].C = D["H01010_T_4_2_21"].C;
                    D["CKYOTU_T_7_1_9"].C = D["H01010_T_4_2_22"].C;
                }
                else
                {
                    D["CKYOTU_T_7_1_7"].C = D["H01020_T_3_2_20"].C;
                    D["CKYOTU_T_7_1_8"].C = D["H01020_T_3_2_21"].C;
                    D["CKYOTU_T_7_1_9"].C = D["H01020_T_3_2_22"].C;
                }

                #endregion

                #region T -相6|S_1-1号

                // The three parts are joined as two-digit strings and parsed as one number.
                // Example: 29, 4, 1 gives "290401", which is 290401. Comparing these numbers
                // follows date order only while every part fits in two digits.
                decimal jigyonendofromYYYYMMDD = Decimal.Parse(
                    D["X_JIGYONENDOFROMyy"].I.ToString("D2") +
                    D["X_JIGYONENDOFROMmm"].I.ToString("D2") +
                    D["X_JIGYONENDOFROMdd"].I.ToString("D2"));

                // Built the same way from T_7_1_2..4. If all three are zero, the result is 0.
                decimal kigyosetsuritsubitsukiji = Decimal.Parse(
                    D["CKYOTU_T_7_1_2"].I.ToString("D2") +
                    D["CKYOTU_T_7_1_3"].I.ToString("D2") +
                    D["CKYOTU_T_7_1_4"].I.ToString("D2"));

                decimal gaikeihyojun = 0;

                // The base is H05010_T_3_5_1 when no date is entered, or when the year start is on
                // or before that date. Otherwise the base is T_7_1_5. Example: 290401 ≤ 300101
                // selects H05010_T_3_5_1.
                if ((kigyosetsuritsubitsukiji == 0) || (jigyonendofromYYYYMMDD <= kigyosetsuritsubitsukiji))
                {
                    gaikeihyojun = D["H05010_T_3_5_1"].C;
                }
                else
                {
                    gaikeihyojun = D["CKYOTU_T_7_1_5"].C;
                }

                // The branches are tested in order and the first match wins. The threshold is
                // strict, so a base of exactly 100000000 does not qualify here.
                if ((gaikeihyojun > 100000000) && (D["K01000_T_1_1_19"].C == 0) && (D["K01000_T_1_1_20"].C == 0) &&
                    (D["K01000_T_1_1_21"].C == 0) && (D["K01000_T_1_1_41"].C == 0))
                {
                    D["CKYOTU_T_6_1_1"].S = JigyozeiKubun.外形標準課税法人.ToString();
                }
                else if ((D["K01000_T_1_1_19"].C == 2) && (D["K01000_T_1_1_22"].C == 1))
                {
                    D["CKYOTU_T_6_1_1"].S = JigyozeiKubun.特定の協同組合等.ToString();
                }
                else if ((D["K01000_T_1_1_19"].C == 2) && (D["K01000_T_1_1_22"].C == 0) ||
                         (D["K01000_T_1_1_19"].C == 0) && (D["K01000_T_1_1_20"].C == 1))
                {
                    D["CKYOTU_T_6_1_1"].S = JigyozeiKubun.特別法人.ToString();
                }
                else
                {
                    D["CKYOTU_T_6_1_1"].S = JigyozeiKubun.その他の法人.ToString();
                }

                // This difference always uses the H01010 fields, whichever source set the test at
                // T_1_1_1 chose.
                decimal kaisha_jigyokazei_son_eki_temp =
                    D["H01010_T_1_1_14"].C - D["H01010_T_1_1_10"].C - D["H01010_T_1_1_7"].C - D["H01010_T_1_1_5"].C;

                // T_6_1_2 is "" unless K01000_T_1_1_19 is 0 and the code is 1 or 3. Under those
                // conditions, any nonzero T_7_1_2..4 gives 否. Otherwise the result is 否 when
                // K01000_T_1_1_20 is 1, 要 for 外形標準課税法人, and the ratio test below for anything
                // else.
                if (D["K01000_T_1_1_19"].I == 0)
                {
                    if ((D["X_SHINKOKUKBNkubunCD"].I == 1) || (D["X_SHINKOKUKBNkubunCD"].I == 3))
                    {
                        if ((D["CKYOTU_T_7_1_2"].C == 0) && (D["CKYOTU_T_7_1_3"].C == 0) &&
                            (D["CKYOTU_T_7_1_4"].C == 0))
                        {
                            if (D["K01000_T_1_1_20"].C == 1)
                            {
                                D["CKYOTU_T_6_1_2"].S = "否";
                            }
                            else if (D["CKYOTU_T_6_1_1"].S == JigyozeiKubun.外形標準課税法人.ToString())
                            {
                                D["CKYOTU_T_6_1_2"].S = "要";
                            }
                            else
                            {
                                if (D["K01000_T_3_1_1"].C != 0)
                                {
                                    // Division happens only when K01000_T_3_1_1 is nonzero. The
                                    // quotient is rounded down, multiplied by 6 and compared
                                    // against 100000. Example: 240000 / 12 = 20000, and 20000 × 6
                                    // = 120000, which gives 要.
                                    if ((Utility.RoundDown(kaisha_jigyokazei_son_eki_temp / D["K01000_T_3_1_1"].C, 0)*6) >
                                        100000)
                                    {
                                        D["CKYOTU_T_6_1_2"].S = "要";
                                    }
                                    else
                                    {
                                        D["CKYOTU_T_6_1_2"].S = "否";
                                    }
                                }
                                else
                                {
                                    D["CKYOTU_T_6_1_2"].S = "否";
                                }
                            }
                        }
                        else
                        {
                            D["CKYOTU_T_6_1_2"].S = "否";
                        }
                    }
                    else
                    {
                        D["CKYOTU_T_6_1_2"].S = "";
                    }
                }
                else
                {
                    D["CKYOTU_T_6_1_2"].S = "";
                }

                // Same structure as T_6_1_2, but without the K01000_T_1_1_20 check and the
                // classification check. The ratio test alone decides between 要 and 否.
                if (D["K01000_T_1_1_19"].C == 0)
                {
                    if ((D["X_SHINKOKUKBNkubunCD"].I == 1) || (D["X_SHINKOKUKBNkubunCD"].I == 3))
                    {
                        if ((D["CKYOTU_T_7_1_2"].C == 0) && (D["CKYOTU_T_7_1_3"].C == 0) &&
                            (D["CKYOTU_T_7_1_4"].C == 0))
                        {
                            if (D["K01000_T_3_1_1"].C != 0)
                            {
                                if ((Utility.RoundDown(kaisha_jigyokazei_son_eki_temp / D["K01000_T_3_1_1"].C, 0)*6) >
                                    100000)
                                {
                                    D["CKYOTU_T_6_1_3"].S = "要";
                                }
                                else
                                {
                                    D["CKYOTU_T_6_1_3"].S = "否";
                                }
                            }
                            else
                            {
                                D["CKYOTU_T_6_1_3"].S = "否";
                            }
                        }
                        else
                        {
                            D["CKYOTU_T_6_1_3"].S = "否";
                        }
                    }
                    else
                    {
                        D["CKYOTU_T_6_1_3"].S = "";
                    }
                }
                else
                {
                    D["CKYOTU_T_6_1_3"].S = "";
                }

                // Only code 1 stores the difference, with negatives clamped to 0. Code 3 and every
                // other code store 0.
                if ((D["K01000_T_1_1_19"].C == 0) && (D["X_SHINKOKUKBNkubunCD"].I == 1))
                {
                    D["CKYOTU_T_6_1_4"].C = Utility.NegativeToZero(kaisha_jigyokazei_son_eki_temp);
                }
                else
                {
                    D["CKYOTU_T_6_1_4"].C = 0;
                }

                #endregion

                #endregion
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// 外形標準課税法人かどうか取得します。
        /// </summary>
        /// <param name="d_">データマネージャ</param>
        /// <returns>法人区分が外形標準課税法人かどうか</returns>
        public static bool IsGaikeiHyojun(DataManager d_)
        {
            // Compares against the enum member's name string. The result is true only once
            // Calculate has written that same string into CKYOTU_T_6_1_1.
            return d_["CKYOTU_T_6_1_1"].S == JigyozeiKubun.外形標準課税法人.ToString();
        }

        #endregion
    }
}
