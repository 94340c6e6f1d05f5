/*
 * Recomputes the H01010 fields held in the DataManager. Calculate first sets which H01010 fields
 * accept input, based on the MainMenu table, the HKANPU form selection and the
 * X_SHINKOKUKBNkubunCD code (1, 2 or 3). It then copies amounts from fields keyed under other form
 * prefixes (H04000, K01000, H05010, H06xxx, H07xxx, HKANPU) and derives the base split, rates, tax
 * amounts, credits and refund totals. Last, it maps the bank-account text choices to numeric
 * codes. The steps must run in this order because later lines read fields written earlier in the
 * same call, such as H01010_T_1_1_1 feeding the 2_1_x split. FormName supplies the key "H01010",
 * and any exception is rethrown to the caller.
 */
using System;
using System.Windows.Forms;
using System.Data;

using Infragistics.Win;

using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// H01010 (別表一一)(一)
    /// </summary>
    public class CalculateH01010 : ICalculate
    {
        #region ICalculate メンバ

        /// <summary>
        /// フォーム名称プロパティ
        /// </summary>
        public string FormName
        {
            // This key matches the prefix of every field that Calculate writes.
            get { return "H01010"; }
        }

        /// <summary>
        /// 計算処理
        /// </summary>
        /// <param name="D">明細書中間情報</param>
        /// <param name="eventArgs_">イベント情報</param>
        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            // Fields are written straight into D as each step runs. A failure at any step, such as
            // a missing table or a failed cast, leaves the earlier fields changed and the later
            // ones untouched.
            try
            {
                //1.CALC_1
                //①合併等の場合の法人税額控除選択されている？
                DataRow[] dataRows_C1 = D.T.Tables["MainMenu"].Select("ID = 'H06020' AND KUBUN = 'HOJIN'");
                // Only the first row matching ID H06020 and KUBUN HOJIN is read. The cast to bool
                // throws if its VISIBLE column holds DBNull. No matching row, or a false VISIBLE,
                // takes the else branch.
                if (dataRows_C1.Length > 0 && (bool)dataRows_C1[0]["VISIBLE"])
                {
                    /* 選択されている場合*/
                    if (D["H01010_T_4_1_2"].A == FieldAttribute.NOT)
                    {
                        // Only a NOT attribute is lifted to SELECT, so a field that an earlier run
                        // left at INPUT or SELECT keeps that state.
                        D["H01010_T_4_1_2"].A = FieldAttribute.SELECT;
                    }
                    if (D["H01010_T_8_1_7"].A == FieldAttribute.NOT)
                    {
                        D["H01010_T_8_1_7"].A = FieldAttribute.SELECT;
                    }
                }
                else
                {   /*選択されていない場合*/
                    // T_4_1_2 and T_8_1_7 are filled later from H06020 fields. Forcing NOT here
                    // keeps those copied values from being edited when the menu row is absent or
                    // hidden.
                    D["H01010_T_4_1_2"].A = FieldAttribute.NOT;
                    D["H01010_T_8_1_7"].A = FieldAttribute.NOT;
                }

                //②還付申告法人？且つ、更正の請求で金融機関情報を使用しない→「中間納付の還付等に係る環付金」金額が入力され、中間納付額が入力されていなければ入力可能
                if (!MenuUtility.IsFormSelected(D, "HKANPU", "HOJIN") || D["X_SHINKOKUKBNkubunCD"].I == 3)
                {
                    // Code 3, or an unselected HKANPU form, locks the field. Its value is later
                    // zeroed unless the code is 1.
                    D["H01010_T_1_2_3"].A = FieldAttribute.NOT;
                }
                else
                {
                    // This uses the same NOT-to-SELECT rule as above, so an INPUT attribute is not
                    // downgraded.
                    if (D["H01010_T_1_2_3"].A == FieldAttribute.NOT)
                    {
                        D["H01010_T_1_2_3"].A = FieldAttribute.SELECT;
                    }
                }

                //③①還付申告法人である、②更正の請求において還付申告法人情報を使用する場合→「金融機関情報へ転記する」に「1：転記する」
                D["H01010_T_1_2_4"].A = D["X_SHINKOKUKBNkubunCD"].I == 2 ? FieldAttribute.INPUT : FieldAttribute.NOT;

                //2.CALC_2
                //①還付申告法人である、②更正の請求において還付申告法人情報を使用する場合以外の場合、入力できないようにする
                if (D["X_SHINKOKUKBNkubunCD"].I == 3)
                {
                    // Only code 3 locks 8_2_1. Any other code keeps or restores a selectable
                    // state, though the value assigned later is nonzero only for code 1.
                    D["H01010_T_8_2_1"].A = FieldAttribute.NOT;
                }
                else
                {
                    if (D["H01010_T_8_2_1"].A == FieldAttribute.NOT)
                    {
                        D["H01010_T_8_2_1"].A = FieldAttribute.SELECT;
                    }
                }

                //①「還付金振込銀行名」を入力した場合に入力必須とする
                if (D["H01010_T_4_2_6"].C == 0)
                {   //未入力なら非活性表示
                    // A zero in 4_2_6 locks the six bank-account fields and opens the three
                    // alternative fields (4_2_11 to 4_2_13). The else branch swaps the two groups,
                    // so exactly one group is editable after this step.
                    D["H01010_T_4_2_7"].A = FieldAttribute.NOT;     //銀行名コード
                    D["H01010_T_4_2_14"].A = FieldAttribute.NOT;    //金融機関区分
                    D["H01010_T_4_2_8"].A = FieldAttribute.NOT;     //本支店コード
                    D["H01010_T_4_2_16"].A = FieldAttribute.NOT;    //本支店後段
                    D["H01010_T_4_2_9"].A = FieldAttribute.NOT;     //預金種類
                    D["H01010_T_4_2_10"].A = FieldAttribute.NOT;    //口座番号
                    D["H01010_T_4_2_11"].A = FieldAttribute.INPUT; //郵便局その他
                    D["H01010_T_4_2_12"].A = FieldAttribute.INPUT;  //通帳記号
                    D["H01010_T_4_2_13"].A = FieldAttribute.INPUT;  //通帳番号
                }
                else
                {   //入力済なら活性表示
                    D["H01010_T_4_2_7"].A = FieldAttribute.INPUT;
                    D["H01010_T_4_2_14"].A = FieldAttribute.INPUT;
                    D["H01010_T_4_2_8"].A = FieldAttribute.INPUT;
                    D["H01010_T_4_2_16"].A = FieldAttribute.INPUT;
                    D["H01010_T_4_2_9"].A = FieldAttribute.INPUT;
                    D["H01010_T_4_2_10"].A = FieldAttribute.INPUT;
                    // This mirrors the branch above: any nonzero 4_2_6, negative included, opens
                    // the bank group and locks the alternative group.
                    D["H01010_T_4_2_11"].A = FieldAttribute.NOT;
                    D["H01010_T_4_2_12"].A = FieldAttribute.NOT;
                    D["H01010_T_4_2_13"].A = FieldAttribute.NOT;
                }

                //3.CALC_3
                //①還付所得税額の所得計算書の金額をセット
                D["H01010_T_1_1_1"].C = D["H04000_T_13_1_1"].C;
                //②課税標準額を転送(別１－１（３）の⑭欄の課税標準額から)
                D["H01010_T_2_1_1"].C = D["K01000_T_3_1_1"].C;

                //4．CALC_4
                //①課税留保所得金額なし⇒税負担軽減措置法第42条の二第１項に規定する中小企業者等の当該事業年度に適応される年８００万円の軽減税率
                decimal MAX_CALCULATE_1 = 0;

                // The reduced-rate path applies only when H05010_T_3_5_1 is at most 100,000,000
                // and both K01000 flags are 0. The same test guards the 2_1_3 split and the choice
                // of 1_1_2, and its opposite, written with equality to 1, guards 2_1_5. If a flag
                // holds a value other than 0 or 1, neither path applies, so 2_1_2, 2_1_3 and 2_1_5
                // all end up zero.
                if ((D["H05010_T_3_5_1"].C <= 100000000) && D["K01000_T_1_1_21"].C == 0 && (D["K01000_T_1_1_48"].I == 0))
                {
                    // The cap is 8,000,000 scaled by K01000_T_3_1_1 over 12. A value of 12 gives
                    // 8,000,000 and a value of 6 gives 4,000,000 before RoundDown with argument 0.
                    MAX_CALCULATE_1 = Utility.RoundDown(8000000M * D["K01000_T_3_1_1"].C / 12, 0);
                    // The portion is the smaller of the amount and the cap. For example, 5,000,000
                    // against a cap of 8,000,000 keeps 5,000,000.
                    D["H01010_T_2_1_2"].C = Math.Min(D["H01010_T_1_1_1"].C, MAX_CALCULATE_1);

                    //②課税標準額が8斬、000、000(月８００万円)を超える場合
                    if (D["H01010_T_1_1_1"].C > 8000000M * D["K01000_T_3_1_1"].C / 12)
                    {
                        //③所得金額が多い 留保所得金額＜税負担軽減措置法第42条の二第１項に規定する中小企業者等の当該事業年度に適応される年８００万円の軽減税率
                        if (Utility.Remainder(D["H01010_T_1_1_1"].C, 3) < Utility.Remainder(MAX_CALCULATE_1, 3))
                        {
                            // This branch compares the Utility.Remainder results (argument 3) of
                            // the amount and the cap. The portion is rounded up when the amount's
                            // result is the smaller one, and down otherwise. The enclosing test
                            // compares against the unrounded product, not the rounded cap.
                            D["H01010_T_2_1_2"].C = Utility.RoundUp(D["H01010_T_2_1_2"].C, 3);
                        }
                        //④所得金額が多いくない 留保所得金額＜税負担軽減措置法第42条の二第１項に規定する中小企業者等の当該事業年度に適応される年８００万円の軽減税率
                        else
                        {
                            D["H01010_T_2_1_2"].C = Utility.RoundDown(D["H01010_T_2_1_2"].C, 3);
                        }
                    }
                    //⑤課税標準額が(月８００万円)を超えない場合
                    else
                    {
                        // When the amount does not exceed the scaled limit, the portion is only
                        // rounded down with argument 3.
                        D["H01010_T_2_1_2"].C = Utility.RoundDown(D["H01010_T_2_1_2"].C, 3);
                    }

                    // Math.Min passes a negative amount straight through, so this clamp is what
                    // keeps the portion from going below zero.
                    D["H01010_T_2_1_2"].C = Utility.NegativeToZero(D["H01010_T_2_1_2"].C);
                }
                else
                {
                    // Outside the reduced-rate conditions nothing is placed in the reduced-rate
                    // portion.
                    D["H01010_T_2_1_2"].C = 0;
                }

                //⑦課税留保所得金額なし⇒年８００万円超
                if ((D["H05010_T_3_5_1"].C <= 100000000) && D["K01000_T_1_1_21"].C == 0 && (D["K01000_T_1_1_48"].I == 0))
                {
                    // The excess is the amount minus the portion computed above, so this must run
                    // after it. For example, 10,000,000 with a portion of 8,000,000 leaves
                    // 2,000,000 before rounding and clamping.
                    D["H01010_T_2_1_3"].C = Utility.NegativeToZero(Utility.RoundDown(D["H01010_T_1_1_1"].C - D["H01010_T_2_1_2"].C, 3));
                }
                else
                {
                    // On this path 2_1_2 is also zero, so the 2_1_4 total below is zero.
                    D["H01010_T_2_1_3"].C = 0;
                }

                //⑧軽減税率が適用される課税標準額
                D["H01010_T_2_1_4"].C = D["H01010_T_2_1_2"].C + D["H01010_T_2_1_3"].C;

                //⑨課留保所得金額あり⇒全額が超
                if ((D["H05010_T_3_5_1"].C > 100000000) || D["K01000_T_1_1_21"].C == 1 || (D["K01000_T_1_1_48"].I == 1))
                {
                    // On the ordinary path the whole amount is rounded down and clamped here. The
                    // reduced-rate test is false whenever this one is true, so 2_1_2 and 2_1_3 are
                    // zero and the amount is not counted twice.
                    D["H01010_T_2_1_5"].C = Utility.NegativeToZero(Utility.RoundDown(D["H01010_T_1_1_1"].C, 3));
                }
                else
                {
                    D["H01010_T_2_1_5"].C = 0;
                }

                //5.CALC_5
                //①⑧の計算
                if (D["X_JIGYONENDOFROMyy"].I > 31 || (D["X_JIGYONENDOFROMyy"].I == 31 && D["X_JIGYONENDOFROMmm"].I >= 4))
                {// H31/4/1以降開始 19 %
                    // Year and month are compared as numbers. A year above 31, or year 31 from
                    // month 4, selects 19; year 31 with month 3 falls through to 15.
                    D["H01010_T_2_2_1"].C = Convert.ToDecimal(19.0);
                }
                else
                {
                    D["H01010_T_2_2_1"].C = Convert.ToDecimal(15.0);
                }

                //②⑩の計算
                if (D["X_JIGYONENDOFROMyy"].I > 30 || (D["X_JIGYONENDOFROMyy"].I == 30 && D["X_JIGYONENDOFROMmm"].I >= 4))
                {// H30/4/1
                    // A year above 30, or year 30 from month 4, gives 23.2 to both rate fields,
                    // otherwise both get 23.4. 2_2_2 is applied to the excess 2_1_3 and 2_2_3 to
                    // the ordinary amount 2_1_5.
                    D["H01010_T_2_2_2"].C = Convert.ToDecimal(23.2);
                    D["H01010_T_2_2_3"].C = Convert.ToDecimal(23.2);
                }
                else
                {// H29/4/1
                    D["H01010_T_2_2_2"].C = Convert.ToDecimal(23.4);
                    D["H01010_T_2_2_3"].C = Convert.ToDecimal(23.4);
                }

                //③⑨算出
                D["H01010_T_2_2_4"].C = Utility.RoundDown(D["H01010_T_2_1_2"].C * D["H01010_T_2_2_1"].C / 100, 0);

                //④個人⑪算出
                D["H01010_T_2_2_5"].C = Utility.RoundDown(D["H01010_T_2_1_3"].C * D["H01010_T_2_2_2"].C / 100, 0);

                //⑤個人計
                D["H01010_T_2_2_6"].C = D["H01010_T_2_2_4"].C + D["H01010_T_2_2_5"].C;

                //⑥普通計
                D["H01010_T_2_2_7"].C = Utility.RoundDown(D["H01010_T_2_1_5"].C * D["H01010_T_2_2_3"].C / 100, 0);

                //③『法人税額』算出
                D["H01010_T_1_1_2"].C = (D["H05010_T_3_5_1"].C <= 100000000) && D["K01000_T_1_1_21"].C == 0 && (D["K01000_T_1_1_48"].I == 0)
                    ? D["H01010_T_2_2_6"].C : D["H01010_T_2_2_7"].C;
                //④『法人税の外国税額の控除税額』算出
                D["H01010_T_1_1_3"].C = 0;
                // Each credit source is added only when its selector text equals 選択 exactly. The
                // total was reset to zero just above, so repeated runs do not accumulate.
                if (D["H06310_T_5_1_1"].S == "選択")
                {
                    D["H01010_T_1_1_3"].C += D["H06310_T_1_1_17"].C;
                }
                if (D["H06320_T_4_1_1"].S == "選択")
                {
                    D["H01010_T_1_1_3"].C += D["H06320_T_1_1_9"].C;
                }
                if (D["H06260_T_3_1_1"].S == "選択")
                {
                    D["H01010_T_1_1_3"].C += D["H06260_T_7_1_1"].C;
                }
                if (D["H06200_T_5_1_1"].S == "選択")
                {
                    D["H01010_T_1_1_3"].C += D["H06200_T_1_4_6"].C;
                }
                // These seven sources are added regardless of any selector, on top of whichever
                // selected sources were included.
                D["H01010_T_1_1_3"].C += D["H06510_T_1_2_5"].C
                                      + D["H06330_T_2_2_9"].C
                                      + D["H06090_T_1_1_15"].C
                                      + D["H06170_T_1_2_10"].C
                                      + D["H06490_T_1_1_13"].C
                                      + D["H06520_T_1_1_14"].C
                                      + D["H06500_T_1_1_12"].C;

                //⑤『法人税額から控除される所得税額』算出
                D["H01010_T_1_1_4"].C = Utility.NegativeToZero(D["H01010_T_1_1_2"].C - D["H01010_T_1_1_3"].C);
                //⑥『法人税額に加算される所得税額」の⑫－「法人税額に加算される所得税額」の⑯』
                D["H01010_T_1_1_6"].SS = Convert.ToString(Utility.RoundDown(D["H01010_T_1_1_6"].C, 3));

                //⑦『法人税額に加算される所得税額』所得税額等欄計　再計算
                D["H01010_T_3_1_1"].SS = Convert.ToString(Utility.RoundDown(D["H01010_T_3_1_1"].C, 1));
                // Each of the three fields is rounded by writing the string of its RoundDown
                // result back through SS: the first two use argument 1 and the third argument 2.
                // The sum below relies on those writes having taken effect.
                D["H01010_T_3_1_2"].SS = Convert.ToString(Utility.RoundDown(D["H01010_T_3_1_2"].C, 1));
                D["H01010_T_3_1_3"].SS = Convert.ToString(Utility.RoundDown(D["H01010_T_3_1_3"].C, 2));
                D["H01010_T_1_1_7"].C = D["H01010_T_3_1_1"].C + D["H01010_T_3_1_2"].C + D["H01010_T_3_1_3"].C;

                //⑧『分配時配当等の金額』合計表④
                D["H01010_T_1_1_8"].C = D["H03010_T_1_2_17"].C;
                //⑨『同上税額』合計表④
                D["H01010_T_1_1_9"].C = D["H03010_T_2_2_4"].C;
                //⑩『法人税額から控除される所得税額』再計算
                D["H01010_T_1_1_10"].SS = Convert.ToString(Utility.RoundDown(D["H01010_T_1_1_10"].C, 2));

                //⑪『法人税額から控除される所得税額』合計
                D["H01010_T_1_1_11"].C = D["H01010_T_1_1_4"].C
                                       + D["H01010_T_1_1_5"].C
                                       + D["H01010_T_1_1_7"].C
                                       + D["H01010_T_1_1_9"].C;

                //⑫『税額控除超過額配当等の控除額』連動
                if (D["X_SHINKOKUKBNkubunCD"].I == 2)
                {
                    // Code 2 forces 1_1_12 and 8_1_8 to "0". Other codes leave their existing
                    // values, which are subtracted in 1_1_13 and 8_1_9.
                    D["H01010_T_1_1_12"].SS = "0";
                }
                if (D["X_SHINKOKUKBNkubunCD"].I == 2)
                {
                    D["H01010_T_8_1_8"].SS = "0";
                }

                //⑬『中間申告分の法人税額（90.（90）＋91.（90）＋92ロ．（90））』⑯'⑰欄
                D["H01010_T_4_1_1"].C = Utility.NegativeToZero(D["H06010_T_1_3_13"].C - D["H06010_T_1_3_15"].C);
                //⑭『当期控除税額（付表五（一）一の⑨計）』連動
                D["H01010_T_4_1_2"].C = D["H06020_T_1_1_23"].C;
                //⑮『中間申告分の法人税額（90.（90）＋91.（90）＋92ロ．（90））』＋『当期控除税額（付表五（一）一の⑨計）』
                D["H01010_T_4_1_3"].C = D["H01010_T_4_1_1"].C + D["H01010_T_4_1_2"].C;

                //⑯⑪-⑫と⑮で少ないほう
                D["H01010_T_1_1_13"].C = Math.Min(D["H01010_T_1_1_10"].C + D["H01010_T_1_1_11"].C - D["H01010_T_1_1_12"].C, D["H01010_T_4_1_3"].C);

                //⑲⑮-⑯
                D["H01010_T_4_1_4"].C = D["H01010_T_1_1_13"].C;
                //⑳普通法人等・「外国法人・事業年度が1年以上」
                D["H01010_T_4_1_5"].C = D["H01010_T_4_1_3"].C - D["H01010_T_4_1_4"].C;

                //⑯'⑪-⑫-⑯
                D["H01010_T_1_1_14"].C = D["H01010_T_1_1_10"].C + D["H01010_T_1_1_11"].C - D["H01010_T_1_1_12"].C - D["H01010_T_1_1_13"].C;
                // Because 1_1_13 is the smaller of the same expression and 4_1_3, this difference
                // is zero whenever the expression is at most 4_1_3. For example, an expression of
                // 500 against 300 leaves 200.
                D["H01010_T_1_1_14"].C = Utility.RoundDown(Utility.NegativeToZero(D["H01010_T_1_1_14"].C), 2);

                //㉒⑳⑱'との少ない方
                D["H01010_T_1_1_15"].C = D["X_SHINKOKUKBNkubunCD"].I != 2 ? D["H05020_T_1_3_1"].C : 0;
                //㉓⑯'-⑯
                D["H01010_T_1_1_16"].C = Utility.NegativeToZero(D["H01010_T_1_1_14"].C - D["H01010_T_1_1_15"].C);

                //⑲『納付税額又は還付請求税額の計算（付表五（一）一の⑯計＋⑪-⑫=⓶）』連動
                D["H01010_T_1_2_1"].C = D["X_SHINKOKUKBNkubunCD"].I != 2
                                      ? D["H01010_T_4_1_5"].C
                                      : Math.Min(D["H01010_T_4_1_5"].C, Math.Min(D["H06010_T_1_3_13"].C, D["H07010_T_3_3_19"].C));
                //⭐『還付金の計算（⑱と㉒の差額欄/⑱と㉒のうち少ない方の金​額）』連動
                D["H01010_T_1_2_2"].C = Utility.NegativeToZero(D["H01010_T_1_1_15"].C - D["H01010_T_1_1_14"].C);
                // Only code 1 copies the HKANPU amount. Every other code gives zero, and the value
                // is passed to 1_2_5 and feeds 8_2_1.
                D["H01010_T_1_2_3"].C = D["X_SHINKOKUKBNkubunCD"].I == 1 ? D["HKANPU_T_2_1_15"].C : 0;//⓵
                D["H01010_T_1_2_4"].C = 0; //⓶
                D["H01010_T_1_2_5"].C = D["H01010_T_1_2_3"].C; //⓷ A76.
                // With 1_2_4 zeroed just above, this total is 1_2_1 plus 1_2_2.
                D["H01010_T_1_2_6"].C = D["H01010_T_1_2_1"].C + D["H01010_T_1_2_2"].C + D["H01010_T_1_2_4"].C;
                // Fields 1_2_7 to 1_2_12 are cleared on every run, so the code-3 formulas below
                // that read 1_2_10, 1_2_11 and 1_2_12 see zero.
                D["H01010_T_1_2_7"].C = 0;
                D["H01010_T_1_2_8"].C = 0;
                D["H01010_T_1_2_9"].C = 0;
                D["H01010_T_1_2_10"].C = 0;
                D["H01010_T_1_2_11"].C = 0;
                D["H01010_T_1_2_12"].C = 0;
                D["H01010_T_1_2_13"].C = D["X_SHINKOKUKBNkubunCD"].I == 3 ? D["H01010_T_1_2_11"].C - D["H01010_T_1_2_5"].C : 0;
                if (D["X_SHINKOKUKBNkubunCD"].I == 3)
                {
                    // For code 3, a nonzero 1_1_16 takes the first formula, which with the zeroed
                    // fields reduces to 1_1_16. Otherwise the result reduces to minus 1_2_6: a
                    // 1_2_6 of 300 gives -300 before RoundDown with argument 2.
                    if (D["H01010_T_1_1_16"].C != 0)
                    {
                        D["H01010_T_1_2_14"].C = Utility.RoundDown(D["H01010_T_1_1_16"].C - D["H01010_T_1_2_10"].C + D["H01010_T_1_2_12"].C, 2);
                    }
                    else
                    {
                        D["H01010_T_1_2_14"].C = Utility.RoundDown(D["H01010_T_1_2_12"].C - D["H01010_T_1_2_6"].C, 2);
                    }
                }
                else
                {
                    D["H01010_T_1_2_14"].C = 0;
                }
                // These mirrors are set after 1_2_13 and 1_2_14 are final, so they carry this
                // run's values.
                D["H01010_T_1_2_19"].C = D["H01010_T_1_2_7"].C;
                D["H01010_T_1_2_20"].C = D["H01010_T_1_2_13"].C;
                D["H01010_T_1_2_21"].C = D["H01010_T_1_2_14"].C;

                //⑳『留保控除額計算書①』連動
                D["H01010_T_1_2_15"].C = D["H07010_T_1_3_19"].C
                                       + D["H07020_T_1_2_6"].C
                                       + D["H07020_T_2_2_5"].C
                                       + D["H07030_T_1_3_2"].C;
                //(13)普通計　ip68.001,005,009,013,017,O56
                D["H01010_T_1_2_16"].C = D["X_SHINKOKUKBNkubunCD"].I != 2 ? D["H07010_T_2_3_3"].C : 0;
                D["H01010_T_1_2_17"].C = 0; //(29)個人計
                D["H01010_T_1_2_18"].C = 0; //(31)普通計

                //（付表一）１の二
                if (D["X_SHINKOKUKBNkubunCD"].I != 2 || D["H01010_T_11_1_1"].I == 0)
                {
                    // Skipped only when the code is 2 and 11_1_1 is nonzero; code 2 with 11_1_1
                    // equal to 0 still fills both fields. The else branch zeroes them, so the 9_1
                    // and 8_1 sums below start from zero.
                    D["H01010_T_8_1_1"].C = D["H01010_T_1_1_4"].C
                                          + D["H01010_T_1_1_5"].C
                                          + D["H01010_T_1_1_7"].C
                                          + D["H01010_T_1_1_10"].C;
                    D["H01010_T_8_1_2"].C = D["H01010_T_1_1_9"].C;
                }
                else
                {
                    D["H01010_T_8_1_1"].C = 0;
                    D["H01010_T_8_1_2"].C = 0;
                }

                //２
                D["H01010_T_9_1_1"].C = Utility.RoundDown(D["H01010_T_8_1_1"].C, 3);
                D["H01010_T_9_1_2"].C = Utility.RoundDown(D["H01010_T_8_1_2"].C, 3);
                // The combined figure is rounded once from the raw sum, so it can differ from
                // 9_1_1 plus 9_1_2, which are rounded separately.
                D["H01010_T_8_1_3"].C = Utility.RoundDown(D["H01010_T_8_1_1"].C + D["H01010_T_8_1_2"].C, 3);

                //③割合
                D["H01010_T_9_2_1"].C = Convert.ToDecimal(4.4);
                // Both ratios are 4.4, used as a percentage. For example, 1,000,000 × 4.4 / 100
                // gives 44,000 before RoundDown with argument 0.
                D["H01010_T_9_2_2"].C = Convert.ToDecimal(4.4);

                // These locals let each computed amount be stored in its 9_3 field and reused for
                // 8_1_4 to 8_1_6 without reading the fields back.
                decimal i_9_3_1, i_9_3_2;

                //③金額
                D["H01010_T_9_3_1"].C = i_9_3_1 = Utility.RoundDown(D["H01010_T_9_1_1"].C * D["H01010_T_9_2_1"].C / 100, 0);
                D["H01010_T_9_3_2"].C = i_9_3_2 = Utility.RoundDown(D["H01010_T_9_1_2"].C * D["H01010_T_9_2_2"].C / 100, 0);

                //計算値を代入
                D["H01010_T_8_1_4"].C = i_9_3_1;
                D["H01010_T_8_1_5"].C = i_9_3_2;
                D["H01010_T_8_1_6"].C = i_9_3_1 + i_9_3_2;

                //３
                if (D["X_SHINKOKUKBNkubunCD"].I != 2 || D["H01010_T_11_1_1"].I == 0)
                {
                    // This uses the same guard as the 8_1_1 block. 8_1_9 subtracts the copied
                    // 8_1_7 and the 8_1_8 value, which is "0" for code 2, from the 8_1_6 total.
                    D["H01010_T_8_1_7"].C = D["H06020_T_5_2_4"].C;
                    D["H01010_T_8_1_9"].C = Utility.RoundDown(D["H01010_T_8_1_6"].C - D["H01010_T_8_1_7"].C - D["H01010_T_8_1_8"].C, 2);
                }
                else
                {
                    D["H01010_T_8_1_7"].C = 0;
                    D["H01010_T_8_1_9"].C = 0;
                }

                //４
                D["H01010_T_8_1_10"].C = D["X_SHINKOKUKBNkubunCD"].I != 2 ? D["H05020_T_1_3_5"].C : 0;
                // 8_1_11 keeps the amount by which 8_1_9 exceeds 8_1_10, and 8_2_2 below keeps the
                // reverse; both are clamped, so at most one is positive. 8_2_1, for code 1 only,
                // applies the same 4.4% as the literal 0.044 to 1_2_3, capped by HKANPU_T_5_2_1.
                // For example, 100,000 gives 4,400 before rounding.
                D["H01010_T_8_1_11"].C = Utility.NegativeToZero(D["H01010_T_8_1_9"].C - D["H01010_T_8_1_10"].C);

                //４の二
                D["H01010_T_8_2_1"].C = D["X_SHINKOKUKBNkubunCD"].I == 1
                                      ? Math.Min(Utility.RoundDown(D["H01010_T_1_2_3"].C * 0.044M, 0), D["HKANPU_T_5_2_1"].C)
                                      : 0;
                // For code 2 both 8_1_10 and this field are zero.
                D["H01010_T_8_2_2"].C = D["X_SHINKOKUKBNkubunCD"].I != 2 ? Utility.NegativeToZero(D["H01010_T_8_1_10"].C - D["H01010_T_8_1_9"].C) : 0;

                //５の二
                //	１	雑所得税額欄（42.上欄(1)＋42.下欄(1)④）
                D["H01010_T_10_1_1"].C = 0;

                //	２	源泉分利子等及び配当等の所得税額欄（42.上欄②＋42.下欄（1）②＋42.下欄（1）⑤）
                D["H01010_T_10_1_2"].C = 0;

                //	３	計 ①＋②
                D["H01010_T_10_1_3"].C = Utility.RoundDown(D["H01010_T_10_1_1"].C + D["H01010_T_10_1_2"].C, 3);

                //	４	                                             転記
                D["H01010_T_10_1_4"].C = 0;
                //	５                   	                    	転記
                D["H01010_T_10_1_5"].C = 0;
                //	６		                	                    転記
                D["H01010_T_10_1_6"].C = 0;

                // 再計算
                if (D["X_SHINKOKUKBNkubunCD"].I == 3)
                {
                    //	７	所得税額合計 ③＋⑤＋⑦-⑨+⑥
                    D["H01010_T_10_1_7"].C = Utility.RoundDown((D["H01010_T_8_1_11"].C != 0
                                           ? D["H01010_T_8_1_11"].C - D["H01010_T_10_1_4"].C + D["H01010_T_10_1_5"].C + D["H01010_T_10_1_6"].C
                                           : D["H01010_T_10_1_5"].C - D["H01010_T_8_2_2"].C + D["H01010_T_10_1_6"].C - D["H01010_T_8_2_1"].C), 2);
                    // For code 3 the 10_1 inputs used above are all zero, so 10_1_7 depends only
                    // on 8_1_11 or, when that is zero, on minus 8_2_2 and 8_2_1. It is then copied
                    // with the other 10_1 results into the 8_2 fields.
                    D["H01010_T_8_2_3"].C = D["H01010_T_10_1_1"].C;
                    D["H01010_T_8_2_4"].C = D["H01010_T_10_1_2"].C;
                    D["H01010_T_8_2_5"].C = D["H01010_T_10_1_3"].C;
                    D["H01010_T_8_2_6"].C = D["H01010_T_10_1_7"].C;
                }
                else
                {
                    // Every code other than 3 zeroes the same five fields.
                    D["H01010_T_10_1_7"].C = 0;
                    D["H01010_T_8_2_3"].C = 0;
                    D["H01010_T_8_2_4"].C = 0;
                    D["H01010_T_8_2_5"].C = 0;
                    D["H01010_T_8_2_6"].C = 0;
                }
                //５の二  マウス等で手入力した項目の補正計算

                //1.本店所在地
                D["H01010_T_4_2_1"].C = D["H04000_T_1_3_1"].C;

                //①還付金プルダウン項目
                //預金種類に入力がある場合、「4：その他」と常時判定
                D["H01010_T_4_2_2"].C = (D["H01010_T_4_2_3"].C != 0) ? 4 : 0;
                // Any nonzero value in 4_2_3 or 4_2_20 sets its code field to 4, and zero sets it
                // to 0.
                D["H01010_T_4_2_19"].C = (D["H01010_T_4_2_20"].C != 0) ? 4 : 0;

                //普通預金以下未使用項目の領域使用
                for (int i = 7; i <= 16; i++)
                {
                    // The loop writes S for indices 7 through 16, except 15, which holds the
                    // numeric code derived from 4_2_14 below.
                    if (i != 15)    //金融機関区分番号は計算式で使用する
                    {
                        D["H01010_T_4_2_" + Convert.ToString(i)].S = "";
                    }
                }
                // Each switch turns a text choice into a numeric code. There is no default branch,
                // so unmatched text leaves the target field's previous value in place.
                switch (D["H01010_T_4_2_14"].S)
                {
                    case "":
                        D["H01010_T_4_2_15"].C = 0;
                        break;
                    case "銀行":
                        D["H01010_T_4_2_15"].C = 1;
                        break;
                    case "金庫":
                        D["H01010_T_4_2_15"].C = 2;
                        break;
                    case "組合":
                        D["H01010_T_4_2_15"].C = 3;
                        break;
                    case "農協":
                        D["H01010_T_4_2_15"].C = 4;
                        break;
                    case "漁協":
                        D["H01010_T_4_2_15"].C = 5;
                        break;
                }
                // Office-type text maps to 1 through 5, and 上記以外 maps to 9.
                switch (D["H01010_T_4_2_16"].S)
                {
                    case "":
                        D["H01010_T_4_2_17"].C = 0;
                        break;
                    case "本店":
                        D["H01010_T_4_2_17"].C = 1;
                        break;
                    case "支店":
                        D["H01010_T_4_2_17"].C = 2;
                        break;
                    case "本所":
                        D["H01010_T_4_2_17"].C = 3;
                        break;
                    case "支所":
                        D["H01010_T_4_2_17"].C = 4;
                        break;
                    case "出張所":
                        D["H01010_T_4_2_17"].C = 5;
                        break;
                    case "上記以外":
                        D["H01010_T_4_2_17"].C = 9;
                        break;
                }
                // Account-type text maps to 1 through 6, and その他 maps to 9.
                switch (D["H01010_T_4_2_9"].S)
                {
                    case "":
                        D["H01010_T_4_2_18"].C = 0;
                        break;
                    case "普通":
                        D["H01010_T_4_2_18"].C = 1;
                        break;
                    case "当座":
                        D["H01010_T_4_2_18"].C = 2;
                        break;
                    case "納税準備":
                        D["H01010_T_4_2_18"].C = 3;
                        break;
                    case "通知":
                        D["H01010_T_4_2_18"].C = 4;
                        break;
                    case "別段":
                        D["H01010_T_4_2_18"].C = 5;
                        break;
                    case "貯蓄":
                        D["H01010_T_4_2_18"].C = 6;
                        break;
                    case "その他":
                        D["H01010_T_4_2_18"].C = 9;
                        break;
                }

                //② 控除所得税等の計表（付表２）（７欄の金額が０円以外⇒　有)
                if (D["X_SHINKOKUKBNkubunCD"].I == 2)
                {
                    // Code 2 blanks the flag. Otherwise it becomes 有 when any HTEKIY1 row has a
                    // nonzero C7, and 無 when none do, including when the table has no rows.
                    D["H01010_T_5_2_2"].S = "";
                }
                else
                {
                    if (D.T.Tables["HTEKIY1"].Select("C7 <> 0").Length > 0)
                    {
                        D["H01010_T_5_2_2"].S = "有";
                    }
                    else
                    {
                        D["H01010_T_5_2_2"].S = "無";
                    }
                }

                //（付表６（一）　100％子法人等（特定信託財産）に関する付表）
                if (D["K01000_T_1_1_19"].I == 1 && D["K01000_T_1_1_43"].I == 1)
                {
                    // Flags 19 and 43 both equal to 1 give 1, and flag 19 at 0 with flag 41 at 1
                    // gives 2. Any other combination, such as flag 19 at 1 with flag 43 at 0,
                    // gives 0.
                    D["H01010_T_7_1_1"].I = 1;
                }
                else if (D["K01000_T_1_1_19"].I == 0 && D["K01000_T_1_1_41"].I == 1)
                {
                    D["H01010_T_7_1_1"].I = 2;
                }
                else
                {
                    D["H01010_T_7_1_1"].I = 0;
                }
            }
            catch (Exception error_)
            {
                throw error_;
            }
        }
        #endregion
    }
}
