/*
 * Builds the HTEKIY1 table, whose first 33 rows each carry one special tax measure: a sheet
 * number, a の part, category codes, a measure number, an amount read from another form in the
 * DataManager, a fixed label and an edit attribute for every column. Calculate first stores an
 * industry code from GetGyousyuBangou, then asks for 45 rows, sorts them by VIEWIDX and rewrites
 * rows 0 to 32 with one switch case per position. Row 0 alone goes on to a block that picks its
 * codes from the K01000 small-company flags. A last pass reduces every non-empty C6 to its digits,
 * padded to five places. SetDefaultValue is a static starter that acts only while the table has
 * fewer than 45 rows and writes fixed values without reading any other form.
 */
using System;
using System.Data;
using System.Linq;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// Implements ICalculate for the form whose key FormName returns. The class has no fields, so
    /// every result depends only on the DataManager passed in, and one instance can serve any
    /// number of documents. SetDefaultValue does nothing once HTEKIY1 holds 45 or more rows, so it
    /// only changes a table that Calculate has not yet filled to that size.
    /// </summary>
    public class CalculateHTEKIY : ICalculate
    {
        /// <summary>
        /// Empty constructor; the object carries no state, so creating it has no side effects and
        /// nothing has to be set before Calculate is called.
        /// </summary>
        public CalculateHTEKIY()
        {
        }

        /// <summary>
        /// Returns the fixed key HTEKIY. It is the same text that prefixes the HTEKIY field
        /// constants and the HTEKIY1 detail table, which ties this calculator to that form's data.
        /// </summary>
        public string FormName
        {
            get
            {
                return "HTEKIY";
            }
        }

        /// <summary>
        /// Rewrites the whole special-measures table from the current DataManager. eventArgs_ is
        /// never read, so two calls on unchanged data give the same rows. The steps run in a fixed
        /// order: the industry code is stored, the rows are created and sorted, rows 0 to 32 are
        /// rewritten, and only then is C6 normalised. That last pass therefore sees the measure
        /// numbers this call has just written.
        /// </summary>
        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            // Any exception below, whether a missing table, a failed cast of an A_C column or a
            // bad conversion, is caught at the end and thrown on to the caller. Rows already
            // closed with EndEdit keep their new values when that happens.
            try
            {
                // Stores the two-digit industry code found for the name in HTEKIY.T_1_1_1. A name
                // that is unknown, empty or missing gives an empty string, and that empty string
                // is written as it is, replacing any earlier code.
                D[HTEKIY.T_1_1_2].SS = GetGyousyuBangou(D);

                // Requests 45 rows in HTEKIY1 before any row is indexed. The loop below reads
                // rows[0] to rows[32] directly, so after this call the table must hold at least 33
                // rows, or rows[i] throws IndexOutOfRangeException and the whole calculation
                // fails.
                D.CreateInitDBRows("HTEKIY1", 45);
                // An empty filter selects every row, and the sort on VIEWIDX fixes their order.
                // rows[i] is therefore the row at display position i, not the row at insertion
                // position i. Each case below belongs to one position, so changing VIEWIDX values
                // moves a measure onto a different row.
                DataRow[] rows = D.T.Tables["HTEKIY1"].Select("", "VIEWIDX");
                // Only positions 0 to 32 are rewritten. Rows from 33 onward keep their contents,
                // except for the C6 pass at the end. Every case ends with continue except case 0,
                // which ends with break and is therefore the only one that reaches the block after
                // the switch.
                for (int i = 0; i < 33; i++)
                {
                    // The index is matched as text, so each label is the decimal form of a row
                    // position. Every value from 0 to 32 has its own case, so this loop never
                    // takes the default branch.
                    switch (i.ToString())
                    {
                        // Row 0 is the small-company tax rate entry. Its BeginEdit is closed by
                        // the EndEdit after the switch, not inside this case, because break passes
                        // the row on to the K01000 block, which may still rewrite C3, C4, C6 and
                        // C7.
                        case "0":
                            //★中小企業者等の法人税率の特例
                            rows[i].BeginEdit();

                            //--拡充->特になし
                            rows[i]["C9"] = "";

                            //別表六の帳票用(別表)
                            rows[i]["C1"] = "42";

                            //別表六の枝番号用(の)
                            rows[i]["C2"] = "の3の2";

                            //主表控除番号
                            rows[i]["C5"] = "";

                            // When K01000.T_1_1_19 is 0, the row gets C3 1, C4 1 and C6 00380,
                            // plus the H01010.T_2_1_2 amount if the input check allows it. For any
                            // other value, C3, C4, C6 and C7 are left for the block after the
                            // switch. If none of that block's tests pass either, the row keeps
                            // whatever an earlier run left there.
                            if (D[K01000.T_1_1_19].C == 0)
                            {
                                //控除区分①
                                //-必須欄
                                //控除可能額の集計に使用
                                rows[i]["C3"] = "1";

                                //控除区分②
                                //-控除可能額の集計には使用しない
                                rows[i]["C4"] = "1";

                                //措置法番号
                                rows[i]["C6"] = "00380";

                                //控除適用額（入力）->H01010.T_2_1_2
                                if (Utility.DataFieldInputCheck(rows[i], "C7"))
                                    rows[i]["C7"] = D[H01010.T_2_1_2].C;
                            }

                            //中小法人の特例
                            rows[i]["C8"] = "中小企業者等の法人税率の特例";
                            // This is break, not continue, because it is the only way into the
                            // post-switch block. With continue, row 0 would stay in edit mode with
                            // its column attributes unset, and none of the small-company codes
                            // would be chosen.
                            break;

                        // Row 1 is the first research deduction entry, and its measure number
                        // follows K01000.T_2_1_7. A value of exactly 1 takes the current branch;
                        // 0, 2 or any other value takes the old-law branch, which also writes the
                        // old-law label into C9.
                        case "1":
                            //★試験研究を行った場合の特別控除
                            rows[i].BeginEdit();
                            //(平成29年3月31日•平成31年3月31日までの間に終了する)

                            if (D[K01000.T_2_1_7].I == 1)
                            {
                                // Current branch: C9 is cleared and C6 becomes 00595. The cleared
                                // C9 replaces an old-law label left by an earlier run that took
                                // the other branch.
                                rows[i]["C9"] = "";
                                rows[i]["C6"] = "00595";
                            }
                            else
                            {
                                // Old-law branch: C9 gets the fixed old-law label and C6 becomes
                                // 00563. The category code is not switched in this row; it is 1 on
                                // both paths.
                                rows[i]["C9"] = "平成29年旧措置法";
                                rows[i]["C6"] = "00563";
                            }
                            // The columns written after the branch are the same for both outcomes.
                            // C4 and C5 are set to empty strings on every run, so anything stored
                            // in them earlier is discarded.
                            rows[i]["C1"] = "42";
                            rows[i]["C2"] = "の4";
                            rows[i]["C3"] = "1";
                            rows[i]["C4"] = "";
                            rows[i]["C5"] = "";

                            // The amount is H06310.T_1_1_17 only when H06310.T_5_1_1 reads exactly
                            // 選択. Any other text, including an empty one, gives 0. For example, 選択
                            // with 1,500,000 stores 1,500,000, while a blank selector stores 0
                            // even if T_1_1_17 holds a value. Neither is written when
                            // DataFieldInputCheck returns false for C7.
                            if (Utility.DataFieldInputCheck(rows[i], "C7"))
                                rows[i]["C7"] = D[H06310.T_5_1_1].S == "選択" ? D[H06310.T_1_1_17].C : 0;

                            // C8 is a fixed label naming the measure and its source sheet line. It
                            // is rewritten on every run, so any other text in C8 is replaced at
                            // the next calculation, even though its attribute is EDIT.
                            rows[i]["C8"] = "試験研究を行った場合の特別控除　別表六（六）「22」";
                            //強制入力行
                            rows[i]["A_C9"] = FieldAttribute.EDIT;
                            // Each A_Cn column holds the FieldAttribute for the matching Cn. Here
                            // the attributes of C1 to C6, C8 and C9 are set to EDIT outright,
                            // whatever they were before, so this part of the layout is reset on
                            // each calculation.
                            rows[i]["A_C1"] = FieldAttribute.EDIT;
                            rows[i]["A_C2"] = FieldAttribute.EDIT;
                            rows[i]["A_C3"] = FieldAttribute.EDIT;
                            rows[i]["A_C4"] = FieldAttribute.EDIT;
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            rows[i]["A_C6"] = FieldAttribute.EDIT;
                            //控除額の計算に使用するのでプロテクトとして入力不可に
                            if ((FieldAttribute)rows[i]["A_C7"] != FieldAttribute.INPUT)
                                rows[i]["A_C7"] = FieldAttribute.PROTECT;

                            // A_C7 has just become PROTECT unless it already held INPUT. A column
                            // marked INPUT keeps that attribute through every recalculation, while
                            // DataFieldInputCheck decides separately whether the C7 value itself
                            // is replaced.
                            rows[i]["A_C8"] = FieldAttribute.EDIT;
                            // EndEdit commits the pending column changes of this row together. The
                            // continue after it skips the block that is meant only for row 0.
                            rows[i].EndEdit();
                            continue;

                        // Row 2 is the second research deduction entry. Unlike row 1, the
                        // K01000.T_2_1_7 switch here also changes the category code: exactly 1
                        // gives C6 00596 with C3 3, and any other value gives the old-law label,
                        // C6 00564 and C3 2.
                        case "2":
                            //★試験研究を行った場合の特別控除
                            rows[i].BeginEdit();
                            //(平成29年4月1日から平成32年3月末までの間に終了する)
                            if (D[K01000.T_2_1_7].I == 1)
                            {
                                rows[i]["C9"] = "";
                                rows[i]["C6"] = "00596";
                                rows[i]["C3"] = "3";
                            }
                            else
                            {
                                rows[i]["C9"] = "平成29年旧措置法";
                                rows[i]["C6"] = "00564";
                                rows[i]["C3"] = "2";
                            }
                            // The columns written after the branch are identical for both
                            // outcomes. C4 and C5 are emptied on every run, just as in row 1.
                            rows[i]["C1"] = "42";
                            rows[i]["C2"] = "の4";
                            rows[i]["C4"] = "";
                            rows[i]["C5"] = "";

                            // Same selection rule as row 1, but on H06320. The amount is T_1_1_9
                            // when T_4_1_1 reads 選択 and 0 otherwise, and neither is written when
                            // DataFieldInputCheck refuses C7.
                            if (Utility.DataFieldInputCheck(rows[i], "C7"))
                                rows[i]["C7"] = D[H06320.T_4_1_1].S == "選択" ? D[H06320.T_1_1_9].C : 0;

                            rows[i]["C8"] = "試験研究を行った場合の特別控除　別表六（七）「18」";
                            //強制入力行
                            rows[i]["A_C9"] = FieldAttribute.EDIT;
                            // The attribute block matches row 1: every column but C7 is set to
                            // EDIT, and A_C7 becomes PROTECT unless it is INPUT.
                            rows[i]["A_C1"] = FieldAttribute.EDIT;
                            rows[i]["A_C2"] = FieldAttribute.EDIT;
                            rows[i]["A_C3"] = FieldAttribute.EDIT;
                            rows[i]["A_C4"] = FieldAttribute.EDIT;
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            rows[i]["A_C6"] = FieldAttribute.EDIT;
                            //控除額の計算に使用するのでプロテクトとして入力不可に
                            if ((FieldAttribute)rows[i]["A_C7"] != FieldAttribute.INPUT)
                                rows[i]["A_C7"] = FieldAttribute.PROTECT;

                            rows[i]["A_C8"] = FieldAttribute.EDIT;
                            rows[i].EndEdit();
                            continue;

                        // Row 3 has no branches. It writes sheet 42 の4, category 6, an empty
                        // second category, measure 00565, and the amount from H06510.T_1_2_5 when
                        // the input check allows it.
                        case "3":
                            //★試験研究を行った場合の特別控除（基礎研究所）
                            rows[i].BeginEdit();

                            //--拡充->特になし
                            rows[i]["C9"] = "";

                            //別表六の帳票用(別表)
                            rows[i]["C1"] = "42";

                            //別表六の枝番号用(の)
                            rows[i]["C2"] = "の4";

                            //控除区分①
                            rows[i]["C3"] = "6";
                            //控除区分②
                            rows[i]["C4"] = "";

                            //主表控除番号
                            rows[i]["C5"] = "";

                            //措置法番号
                            rows[i]["C6"] = "00565";

                            //控除適用額（入力）->H06510_T_1_2_5
                            if (Utility.DataFieldInputCheck(rows[i], "C7"))
                                rows[i]["C7"] = D[H06510.T_1_2_5].C;

                            // The label names the research deduction together with its sub-sheet
                            // line. The attribute block that follows is the same as in rows 1 and
                            // 2, including the rule that keeps an INPUT attribute on C7.
                            rows[i]["C8"] = "試験研究を行った場合の特別控除　別表六（八）「10」";

                            //強制入力行
                            rows[i]["A_C9"] = FieldAttribute.EDIT;
                            rows[i]["A_C1"] = FieldAttribute.EDIT;
                            rows[i]["A_C2"] = FieldAttribute.EDIT;
                            rows[i]["A_C3"] = FieldAttribute.EDIT;
                            rows[i]["A_C4"] = FieldAttribute.EDIT;
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            rows[i]["A_C6"] = FieldAttribute.EDIT;
                            //控除額の計算に使用するのでプロテクトとして入力不可に
                            if ((FieldAttribute)rows[i]["A_C7"] != FieldAttribute.INPUT)
                                rows[i]["A_C7"] = FieldAttribute.PROTECT;

                            rows[i]["A_C8"] = FieldAttribute.EDIT;
                            rows[i].EndEdit();
                            continue;

                        // Row 4 chooses its codes by comparing two amounts on H06330, not by a
                        // K01000 flag. The C7 amount comes from H06330.T_2_2_9 whichever way the
                        // comparison goes.
                        case "4":
                            //★試験研究を行った場合の特別控除（試験研究費の総額）
                            rows[i].BeginEdit();

                            //別表六の帳票用(別表)
                            rows[i]["C1"] = "42";

                            //別表六の枝番号用(の)
                            rows[i]["C2"] = "の4";

                            //主表控除番号
                            rows[i]["C5"] = "";

                            // A tie takes the first branch. With T_2_1_8 = 500 and T_2_2_8 = 500,
                            // the row gets the old-law label, C3 4, C4 1 and C6 00486. With 400
                            // against 500, it gets an empty C9, C3 7, an empty C4 and C6 00012.
                            if (D[H06330.T_2_1_8].C >= D[H06330.T_2_2_8].C)
                            {
                                rows[i]["C9"] = "平成29年旧措置法";
                                //控除区分①
                                rows[i]["C3"] = "4";
                                //控除区分②
                                rows[i]["C4"] = "1";
                                //措置法番号
                                rows[i]["C6"] = "00486";
                            }
                            else
                            {
                                //--拡充->特になし
                                rows[i]["C9"] = "";
                                //控除区分①
                                rows[i]["C3"] = "7";
                                //控除区分②
                                rows[i]["C4"] = "";
                                //措置法番号
                                rows[i]["C6"] = "00012";
                            }

                            //控除適用額（入力）->H06330_T_2_2_9
                            if (Utility.DataFieldInputCheck(rows[i], "C7"))
                                rows[i]["C7"] = D[H06330.T_2_2_9].C;


                            // Both branches have already written C3, C4, C6 and C9, so nothing
                            // from an earlier run survives in those columns for this row.
                            rows[i]["C8"] = "試験研究を行った場合の特別控除　別表六（九）「22」";

                            //強制入力行
                            rows[i]["A_C9"] = FieldAttribute.EDIT;
                            rows[i]["A_C1"] = FieldAttribute.EDIT;
                            rows[i]["A_C2"] = FieldAttribute.EDIT;
                            rows[i]["A_C3"] = FieldAttribute.EDIT;
                            rows[i]["A_C4"] = FieldAttribute.EDIT;
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            rows[i]["A_C6"] = FieldAttribute.EDIT;
                            //控除額の計算に使用するのでプロテクトとして入力不可に
                            if ((FieldAttribute)rows[i]["A_C7"] != FieldAttribute.INPUT)
                                rows[i]["A_C7"] = FieldAttribute.PROTECT;

                            rows[i]["A_C8"] = FieldAttribute.EDIT;
                            rows[i].EndEdit();
                            continue;

                        // Rows 5, 6 and 7 all sit on sheet 42 の6 and read different fields of
                        // H06090: T_1_1_5, T_1_1_26 and T_1_1_14. Their C3 and C6 codes set them
                        // apart, and row 6 also carries the old-law label in C9.
                        case "5":
                            //★機械等を取得した場合の特別控除（基礎研究所）
                            rows[i].BeginEdit();

                            //--拡充->特になし
                            rows[i]["C9"] = "";

                            //別表六の帳票用(別表)
                            rows[i]["C1"] = "42";

                            //別表六の枝番号用(の)
                            rows[i]["C2"] = "の6";

                            //控除区分①
                            rows[i]["C3"] = "2";
                            //控除区分②
                            rows[i]["C4"] = "";

                            //主表控除番号
                            rows[i]["C5"] = "";

                            //措置法番号
                            rows[i]["C6"] = "00043";

                            //控除適用額（入力）->H06090_T_1_1_5
                            if (Utility.DataFieldInputCheck(rows[i], "C7"))
                                rows[i]["C7"] = D[H06090.T_1_1_5].C;

                            rows[i]["C8"] = "中小企業者等の機械等の特別控除　別表六（十二）「16」";

                            //強制入力行
                            rows[i]["A_C9"] = FieldAttribute.EDIT;
                            rows[i]["A_C1"] = FieldAttribute.EDIT;
                            rows[i]["A_C2"] = FieldAttribute.EDIT;
                            rows[i]["A_C3"] = FieldAttribute.EDIT;
                            rows[i]["A_C4"] = FieldAttribute.EDIT;
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            rows[i]["A_C6"] = FieldAttribute.EDIT;
                            //控除額の計算に使用するのでプロテクトとして入力不可に
                            if ((FieldAttribute)rows[i]["A_C7"] != FieldAttribute.INPUT)
                                rows[i]["A_C7"] = FieldAttribute.PROTECT;

                            rows[i]["A_C8"] = FieldAttribute.EDIT;
                            rows[i].EndEdit();
                            continue;

                        // Row 6 always carries the old-law label. It checks no flag, unlike rows
                        // 1, 2, 24 and 29, which switch on K01000.T_2_1_7.
                        case "6":
                            //★機械等を取得した場合の特別控除（平成29年4月1日から平成32年3月末までの間に終了する事業年度）
                            rows[i].BeginEdit();

                            // The label is written on every run, so this row's C9 always holds the
                            // old-law text after a calculation, whatever it held before.
                            rows[i]["C9"] = "平成29年旧措置法";


                            //別表六の帳票用(別表)
                            rows[i]["C1"] = "42";

                            //別表六の枝番号用(の)
                            rows[i]["C2"] = "の6";

                            //控除区分①
                            rows[i]["C3"] = "4";
                            //控除区分②
                            rows[i]["C4"] = "";

                            //主表控除番号
                            rows[i]["C5"] = "";

                            //措置法番号
                            rows[i]["C6"] = "00492";

                            //控除適用額（入力）->H06090_T_1_1_26
                            if (Utility.DataFieldInputCheck(rows[i], "C7"))
                                rows[i]["C7"] = D[H06090.T_1_1_26].C;

                            rows[i]["C8"] = "中小企業者等の機械等の特別控除　別表六（十二）「22」";

                            //強制入力行
                            rows[i]["A_C9"] = FieldAttribute.EDIT;
                            rows[i]["A_C1"] = FieldAttribute.EDIT;
                            rows[i]["A_C2"] = FieldAttribute.EDIT;
                            rows[i]["A_C3"] = FieldAttribute.EDIT;
                            rows[i]["A_C4"] = FieldAttribute.EDIT;
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            rows[i]["A_C6"] = FieldAttribute.EDIT;
                            //控除額の計算に使用するのでプロテクトとして入力不可に
                            if ((FieldAttribute)rows[i]["A_C7"] != FieldAttribute.INPUT)
                                rows[i]["A_C7"] = FieldAttribute.PROTECT;

                            rows[i]["A_C8"] = FieldAttribute.EDIT;
                            rows[i].EndEdit();
                            continue;

                        // Row 7 clears C9 and uses category 3 with measure 00044. The amount is
                        // H06090.T_1_1_14, written only when DataFieldInputCheck allows C7.
                        case "7":
                            //★機械等を取得した場合の特別控除（その他の事業所用）
                            rows[i].BeginEdit();

                            //--拡充->特になし
                            rows[i]["C9"] = "";


                            //別表六の帳票用(別表)
                            rows[i]["C1"] = "42";

                            //別表六の枝番号用(の)
                            rows[i]["C2"] = "の6";

                            //控除区分①
                            rows[i]["C3"] = "3";
                            //控除区分②
                            rows[i]["C4"] = "";

                            //主表控除番号
                            rows[i]["C5"] = "";

                            //措置法番号
                            rows[i]["C6"] = "00044";

                            //控除適用額（入力）->H06090_T_1_1_14
                            if (Utility.DataFieldInputCheck(rows[i], "C7"))
                                rows[i]["C7"] = D[H06090.T_1_1_14].C;

                            rows[i]["C8"] = "中小企業者等の機械等の特別控除　別表六（十二）「27」";

                            //強制入力行
                            rows[i]["A_C9"] = FieldAttribute.EDIT;
                            rows[i]["A_C1"] = FieldAttribute.EDIT;
                            rows[i]["A_C2"] = FieldAttribute.EDIT;
                            rows[i]["A_C3"] = FieldAttribute.EDIT;
                            rows[i]["A_C4"] = FieldAttribute.EDIT;
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            rows[i]["A_C6"] = FieldAttribute.EDIT;
                            //控除額の計算に使用するのでプロテクトとして入力不可に
                            if ((FieldAttribute)rows[i]["A_C7"] != FieldAttribute.INPUT)
                                rows[i]["A_C7"] = FieldAttribute.PROTECT;

                            rows[i]["A_C8"] = FieldAttribute.EDIT;
                            rows[i].EndEdit();
                            continue;

                        // Row 8 is on sheet 52 の2. Like row 27, it guards C3 the same way as C7:
                        // the category code 1 is written only when DataFieldInputCheck allows C3,
                        // and A_C3 becomes PROTECT unless it is already INPUT.
                        case "8":
                            //★特別償却不足額がある場合の償却限度額の計算の特例
                            rows[i].BeginEdit();

                            //--拡充->特になし
                            rows[i]["C9"] = "";

                            //別表六の帳票用(別表)
                            rows[i]["C1"] = "52";

                            //別表六の枝番号用(の)
                            rows[i]["C2"] = "の2";

                            //控除区分①
                            if (Utility.DataFieldInputCheck(rows[i], "C3"))
                                rows[i]["C3"] = "1";
                            //控除区分②
                            rows[i]["C4"] = "";

                            //主表控除番号
                            rows[i]["C5"] = "";

                            //措置法番号
                            rows[i]["C6"] = "00187";

                            //控除適用額（入力）
                            if (Utility.DataFieldInputCheck(rows[i], "C7"))
                                rows[i]["C7"] = (D[H16010.T_2_1_29].C + D[H16020.T_2_1_32].C);

                            // The C7 set just above is the plain sum of H16010.T_2_1_29 and
                            // H16020.T_2_1_32. For example, 300,000 and 200,000 store 500,000, and
                            // the sum is stored as it is, without clamping.
                            rows[i]["C8"] = "特別償却不足額がある場合の償却限度額の計算の特例";


                            //強制入力行
                            rows[i]["A_C1"] = FieldAttribute.EDIT;
                            rows[i]["A_C2"] = FieldAttribute.EDIT;
                            // A_C3 gets the same INPUT-keeping treatment as A_C7 in this row,
                            // because C3 itself was written only under the input check.
                            if ((FieldAttribute)rows[i]["A_C3"] != FieldAttribute.INPUT)
                                rows[i]["A_C3"] = FieldAttribute.PROTECT;
                            rows[i]["A_C4"] = FieldAttribute.EDIT;
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            rows[i]["A_C6"] = FieldAttribute.EDIT;
                            //控除額の計算に使用するのでプロテクトとして入力不可に
                            if ((FieldAttribute)rows[i]["A_C7"] != FieldAttribute.INPUT)
                                rows[i]["A_C7"] = FieldAttribute.PROTECT;

                            rows[i]["A_C8"] = FieldAttribute.EDIT;
                            rows[i]["A_C9"] = FieldAttribute.EDIT;
                            rows[i].EndEdit();
                            continue;

                        // Row 9 is on sheet 57 の9, with category 3, measure 00392 and the amount
                        // from H11012.T_1_1_7. Its attribute block sets every column but C7 to
                        // EDIT.
                        case "9":
                            //★中小企業等の貸倒引当金の特例
                            rows[i].BeginEdit();

                            //--拡充->特になし
                            rows[i]["C9"] = "";

                            //別表六の帳票用(別表)
                            rows[i]["C1"] = "57";

                            //別表六の枝番号用(の)
                            rows[i]["C2"] = "の9";

                            //控除区分①
                            rows[i]["C3"] = "3";
                            //控除区分②
                            rows[i]["C4"] = "";

                            //主表控除番号
                            rows[i]["C5"] = "";

                            //措置法番号
                            rows[i]["C6"] = "00392";

                            //控除適用額（入力）->H11012_T_1_1_7
                            if (Utility.DataFieldInputCheck(rows[i], "C7"))
                                rows[i]["C7"] = D[H11012.T_1_1_7].C;

                            //-直課行を使用
                            rows[i]["C8"] = "中小企業等の貸倒引当金の特例　別表十一（一の二）「7」";
                            //強制入力行
                            rows[i]["A_C9"] = FieldAttribute.EDIT;
                            rows[i]["A_C1"] = FieldAttribute.EDIT;
                            rows[i]["A_C2"] = FieldAttribute.EDIT;
                            rows[i]["A_C3"] = FieldAttribute.EDIT;
                            rows[i]["A_C4"] = FieldAttribute.EDIT;
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            rows[i]["A_C6"] = FieldAttribute.EDIT;
                            //控除額の計算に使用するのでプロテクトとして入力不可に
                            if ((FieldAttribute)rows[i]["A_C7"] != FieldAttribute.INPUT)
                                rows[i]["A_C7"] = FieldAttribute.PROTECT;

                            rows[i]["A_C8"] = FieldAttribute.EDIT;
                            rows[i].EndEdit();
                            continue;

                        // Row 10 writes no C3 and no C6, so whatever those columns held before is
                        // left in place. C2 is written as an empty string because this sheet 59
                        // entry carries no の part. The amount is H04000.T_12_1_1.
                        case "10":
                            //★新鉱床探鉱費又は海外新鉱床探鉱費の特別控除
                            rows[i].BeginEdit();

                            //--拡充->特になし
                            rows[i]["C9"] = "";

                            //別表六の帳票用(別表)
                            rows[i]["C1"] = "59";

                            //別表六の枝番号用(の)
                            rows[i]["C2"] = "";

                            //控除区分②
                            rows[i]["C4"] = "";

                            //主表控除番号
                            rows[i]["C5"] = "";

                            //控除適用額（入力）
                            if (Utility.DataFieldInputCheck(rows[i], "C7"))
                                rows[i]["C7"] = D[H04000.T_12_1_1].C;

                            rows[i]["C8"] = "新鉱床探鉱費又は海外新鉱床探鉱費の特別控除";

                            //強制入力行
                            rows[i]["A_C1"] = FieldAttribute.EDIT;
                            rows[i]["A_C2"] = FieldAttribute.EDIT;
                            // DISABLE is applied to C3 and C6, the two columns this row leaves
                            // unwritten. Rows 12, 14, 15 and 21 follow the same pattern: each
                            // disables exactly the columns it skips.
                            rows[i]["A_C3"] = FieldAttribute.DISABLE;
                            rows[i]["A_C4"] = FieldAttribute.EDIT;
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            rows[i]["A_C6"] = FieldAttribute.DISABLE;
                            //控除額の計算に使用するのでプロテクトとして入力不可に
                            if ((FieldAttribute)rows[i]["A_C7"] != FieldAttribute.INPUT)
                                rows[i]["A_C7"] = FieldAttribute.PROTECT;

                            rows[i]["A_C8"] = FieldAttribute.EDIT;
                            rows[i]["A_C9"] = FieldAttribute.EDIT;
                            rows[i].EndEdit();
                            continue;

                        // Row 11 negates H04000.T_6_1_8 before passing it to
                        // Utility.NegativeToZero, so a source of -1,200 is handed over as 1,200
                        // and a source of 800 as -800. The rest of the row is fixed: sheet 59 の2,
                        // category 1, measure 00484.
                        case "11":
                            //★対外船舶運航事業を営む法人の日本船舶の収入金額の課税の特例
                            rows[i].BeginEdit();

                            //--拡充->特になし
                            rows[i]["C9"] = "";

                            //別表六の帳票用(別表)
                            rows[i]["C1"] = "59";

                            //別表六の枝番号用(の)
                            rows[i]["C2"] = "の2";

                            //控除区分①
                            rows[i]["C3"] = "1";
                            //控除区分②
                            rows[i]["C4"] = "";

                            //主表控除番号
                            rows[i]["C5"] = "";

                            //措置法番号
                            rows[i]["C6"] = "00484";

                            //控除適用額（入力）->H04000_T_6_1_8
                            if (Utility.DataFieldInputCheck(rows[i], "C7"))
                                rows[i]["C7"] = Utility.NegativeToZero(D[H04000.T_6_1_8].C * -1);

                            rows[i]["C8"] = "対外船舶運航事業を営む法人の日本船舶の収入金額の課税の特例";

                            //強制入力行
                            rows[i]["A_C1"] = FieldAttribute.EDIT;
                            // Every column here except C7 is EDIT. This row writes all of C1 to
                            // C6, C8 and C9, so none of them needs to be disabled.
                            rows[i]["A_C2"] = FieldAttribute.EDIT;
                            rows[i]["A_C3"] = FieldAttribute.EDIT;
                            rows[i]["A_C4"] = FieldAttribute.EDIT;
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            rows[i]["A_C6"] = FieldAttribute.EDIT;
                            //控除額の計算に使用するのでプロテクトとして入力不可に
                            if ((FieldAttribute)rows[i]["A_C7"] != FieldAttribute.INPUT)
                                rows[i]["A_C7"] = FieldAttribute.PROTECT;

                            rows[i]["A_C8"] = FieldAttribute.EDIT;
                            rows[i]["A_C9"] = FieldAttribute.EDIT;
                            rows[i].EndEdit();
                            continue;

                        // Row 12 writes only C1, C2, C5, C7 and C8. C3, C4, C6 and C9 keep their
                        // earlier contents and are marked DISABLE below. C2 is written as an empty
                        // string for this sheet 60 entry, and the amount is H04000.T_6_1_2.
                        case "12":
                            //★沖縄の認定法人の特別控除
                            rows[i].BeginEdit();

                            //別表六の帳票用(別表)
                            rows[i]["C1"] = "60";

                            //別表六の枝番号用(の)
                            rows[i]["C2"] = "";

                            //主表控除番号
                            rows[i]["C5"] = "";

                            //控除適用額（入力）->H04000_T_6_1_2
                            if (Utility.DataFieldInputCheck(rows[i], "C7"))
                                rows[i]["C7"] = D[H04000.T_6_1_2].C;

                            rows[i]["C8"] = "沖縄の認定法人の特別控除";

                            //強制入力行
                            rows[i]["A_C1"] = FieldAttribute.EDIT;
                            rows[i]["A_C2"] = FieldAttribute.EDIT;
                            rows[i]["A_C3"] = FieldAttribute.DISABLE;
                            rows[i]["A_C4"] = FieldAttribute.DISABLE;
                            // C5 stays EDIT even though this row only ever writes an empty string
                            // to it. The four columns the row skips are the ones set to DISABLE
                            // here and in the lines that follow.
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            //-直課行では使用していない
                            rows[i]["A_C6"] = FieldAttribute.DISABLE;
                            //控除額の計算に使用するのでプロテクトとして入力不可に
                            if ((FieldAttribute)rows[i]["A_C7"] != FieldAttribute.INPUT)
                                rows[i]["A_C7"] = FieldAttribute.PROTECT;

                            rows[i]["A_C8"] = FieldAttribute.EDIT;
                            rows[i]["A_C9"] = FieldAttribute.DISABLE;
                            rows[i].EndEdit();
                            continue;

                        // Row 13 is on sheet 66 の11, with category 1, measure 00374 and the amount
                        // from H10070.T_6_1_1. The C9 label is cleared on each run.
                        case "13":
                            //★特定の基金に対する負担金等の損金算入の特例
                            rows[i].BeginEdit();

                            //--拡充->特になし
                            rows[i]["C9"] = "";

                            //別表六の帳票用(別表)
                            rows[i]["C1"] = "66";

                            //別表六の枝番号用(の)
                            rows[i]["C2"] = "の11";

                            //控除区分①
                            rows[i]["C3"] = "1";
                            //控除区分②
                            rows[i]["C4"] = "";

                            //主表控除番号
                            rows[i]["C5"] = "";

                            //措置法番号
                            rows[i]["C6"] = "00374";

                            //控除適用額（入力）
                            if (Utility.DataFieldInputCheck(rows[i], "C7"))
                                rows[i]["C7"] = D[H10070.T_6_1_1].C;

                            rows[i]["C8"] = "特定の基金に対する負担金等の損金算入の特例";

                            //強制入力行
                            rows[i]["A_C1"] = FieldAttribute.EDIT;
                            rows[i]["A_C2"] = FieldAttribute.EDIT;
                            rows[i]["A_C3"] = FieldAttribute.EDIT;
                            rows[i]["A_C4"] = FieldAttribute.EDIT;
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            rows[i]["A_C6"] = FieldAttribute.EDIT;
                            //控除額の計算に使用するのでプロテクトとして入力不可に
                            if ((FieldAttribute)rows[i]["A_C7"] != FieldAttribute.INPUT)
                                rows[i]["A_C7"] = FieldAttribute.PROTECT;

                            rows[i]["A_C8"] = FieldAttribute.EDIT;
                            rows[i]["A_C9"] = FieldAttribute.EDIT;
                            rows[i].EndEdit();
                            continue;

                        // Rows 14 and 15 share sheet 66 の11の2 and differ only in C3 (1 against 2)
                        // and in the H14020 field they read (T_1_2_3 against T_4_1_2). Neither row
                        // writes C6 or C9; both columns are disabled below.
                        case "14":
                            //★認定ＮＰＯ法人の寄附金の損金算入等の特例（所等）
                            rows[i].BeginEdit();

                            //別表六の帳票用(別表)
                            rows[i]["C1"] = "66";

                            //別表六の枝番号用(の)
                            rows[i]["C2"] = "の11の2";

                            //控除区分①
                            rows[i]["C3"] = "1";
                            //控除区分②
                            rows[i]["C4"] = "";

                            //主表控除番号
                            rows[i]["C5"] = "";

                            //控除適用額（入力）->H14020_T_1_2_3
                            if (Utility.DataFieldInputCheck(rows[i], "C7"))
                                rows[i]["C7"] = (D[H14020.T_1_2_3].C);

                            rows[i]["C8"] = "認定ＮＰＯ法人の寄附金の損金算入等の特例　別表十四(二)「26」";

                            //強制入力行
                            rows[i]["A_C1"] = FieldAttribute.EDIT;
                            rows[i]["A_C2"] = FieldAttribute.EDIT;
                            rows[i]["A_C3"] = FieldAttribute.EDIT;
                            rows[i]["A_C4"] = FieldAttribute.EDIT;
                            // C5 is the last EDIT column before the two DISABLE ones. C6 and C9
                            // are the columns this row never writes.
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            //-直課行では使用していない
                            rows[i]["A_C6"] = FieldAttribute.DISABLE;
                            //控除額の計算に使用するのでプロテクトとして入力不可に
                            if ((FieldAttribute)rows[i]["A_C7"] != FieldAttribute.INPUT)
                                rows[i]["A_C7"] = FieldAttribute.PROTECT;

                            rows[i]["A_C8"] = FieldAttribute.EDIT;
                            rows[i]["A_C9"] = FieldAttribute.DISABLE;
                            rows[i].EndEdit();
                            continue;

                        // Row 15 is the second of the pair. Its category 2 and the H14020.T_4_1_2
                        // amount are the only values that differ from row 14.
                        case "15":
                            //★認定ＮＰＯ法人の寄附金の損金算入等の特例（指定寄附金）
                            rows[i].BeginEdit();

                            //別表六の帳票用(別表)
                            rows[i]["C1"] = "66";

                            //別表六の枝番号用(の)
                            rows[i]["C2"] = "の11の2";

                            //控除区分①
                            rows[i]["C3"] = "2";
                            //控除区分②
                            rows[i]["C4"] = "";

                            //主表控除番号
                            rows[i]["C5"] = "";

                            //控除適用額（入力）->H14020_T_4_1_2
                            if (Utility.DataFieldInputCheck(rows[i], "C7"))
                                rows[i]["C7"] = (D[H14020.T_4_1_2].C);

                            rows[i]["C8"] = "認定ＮＰＯ法人の寄附金の損金算入等の特例　別表十四(二)「42」";

                            //強制入力行
                            rows[i]["A_C1"] = FieldAttribute.EDIT;
                            rows[i]["A_C2"] = FieldAttribute.EDIT;
                            rows[i]["A_C3"] = FieldAttribute.EDIT;
                            rows[i]["A_C4"] = FieldAttribute.EDIT;
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            //直課行では使用していない
                            rows[i]["A_C6"] = FieldAttribute.DISABLE;
                            //控除額の計算に使用するのでプロテクトとして入力不可に
                            if ((FieldAttribute)rows[i]["A_C7"] != FieldAttribute.INPUT)
                                rows[i]["A_C7"] = FieldAttribute.PROTECT;

                            rows[i]["A_C8"] = FieldAttribute.EDIT;
                            rows[i]["A_C9"] = FieldAttribute.DISABLE;
                            rows[i].EndEdit();
                            continue;

                        // Rows 16 to 20 all sit on sheet 67 with category 1. They differ in the の
                        // part (empty, の3, の5, の6 and の7), the measure number and the source
                        // field. Row 16 takes its amount from H10070.T_1_2_3.
                        case "16":
                            //★社会保険診療報酬の所得の計算の特例
                            rows[i].BeginEdit();

                            //--拡充->特になし
                            rows[i]["C9"] = "";

                            //別表六の帳票用(別表)
                            rows[i]["C1"] = "67";


                            //別表六の枝番号用(の)
                            rows[i]["C2"] = "";

                            //控除区分①
                            rows[i]["C3"] = "1";
                            //控除区分②
                            rows[i]["C4"] = "";

                            //主表控除番号
                            rows[i]["C5"] = "";

                            //措置法番号
                            rows[i]["C6"] = "00485";

                            //控除適用額（入力）->H10070_T_1_2_3
                            if (Utility.DataFieldInputCheck(rows[i], "C7"))
                                rows[i]["C7"] = D[H10070.T_1_2_3].C;

                            rows[i]["C8"] = "社会保険診療報酬の所得の計算の特例";

                            //強制入力行
                            rows[i]["A_C1"] = FieldAttribute.EDIT;
                            rows[i]["A_C2"] = FieldAttribute.EDIT;
                            rows[i]["A_C3"] = FieldAttribute.EDIT;
                            rows[i]["A_C4"] = FieldAttribute.EDIT;
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            rows[i]["A_C6"] = FieldAttribute.EDIT;
                            //控除額の計算に使用するのでプロテクトとして入力不可に
                            if ((FieldAttribute)rows[i]["A_C7"] != FieldAttribute.INPUT)
                                rows[i]["A_C7"] = FieldAttribute.PROTECT;

                            rows[i]["A_C8"] = FieldAttribute.EDIT;
                            rows[i]["A_C9"] = FieldAttribute.EDIT;
                            rows[i].EndEdit();
                            continue;

                        // Row 17 uses sheet 67 の3, measure 00376 and the amount from
                        // H10070.T_2_2_3, the same form row 13 reads but a different field.
                        case "17":
                            //★農地所有適格法人の肉用牛の売却に係る所得の課税の特例
                            rows[i].BeginEdit();

                            //--拡充->特になし
                            rows[i]["C9"] = "";

                            //別表六の帳票用(別表)
                            rows[i]["C1"] = "67";

                            //別表六の枝番号用(の)
                            rows[i]["C2"] = "の3";

                            //控除区分①
                            rows[i]["C3"] = "1";
                            //控除区分②
                            rows[i]["C4"] = "";

                            //主表控除番号
                            rows[i]["C5"] = "";

                            //措置法番号
                            rows[i]["C6"] = "00376";

                            //控除適用額（入力）->H10070_T_2_2_3
                            if (Utility.DataFieldInputCheck(rows[i], "C7"))
                                rows[i]["C7"] = D[H10070.T_2_2_3].C;

                            rows[i]["C8"] = "農地所有適格法人の肉用牛の売却に係る所得の課税の特例";

                            //強制入力行
                            rows[i]["A_C1"] = FieldAttribute.EDIT;
                            rows[i]["A_C2"] = FieldAttribute.EDIT;
                            rows[i]["A_C3"] = FieldAttribute.EDIT;
                            rows[i]["A_C4"] = FieldAttribute.EDIT;
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            rows[i]["A_C6"] = FieldAttribute.EDIT;
                            //控除額の計算に使用するのでプロテクトとして入力不可に
                            if ((FieldAttribute)rows[i]["A_C7"] != FieldAttribute.INPUT)
                                rows[i]["A_C7"] = FieldAttribute.PROTECT;

                            rows[i]["A_C8"] = FieldAttribute.EDIT;
                            rows[i]["A_C9"] = FieldAttribute.EDIT;
                            rows[i].EndEdit();
                            continue;

                        // Row 18 uses sheet 67 の5, measure 00277 and the amount from
                        // H16070.T_1_1_1, written only when DataFieldInputCheck allows C7.
                        case "18":
                            //★中小企業者等の少額減価償却資産の取得価額の損金算入の特例
                            rows[i].BeginEdit();

                            //--拡充->特になし
                            rows[i]["C9"] = "";

                            //別表六の帳票用(別表)
                            rows[i]["C1"] = "67";

                            //別表六の枝番号用(の)
                            rows[i]["C2"] = "の5";

                            //控除区分①
                            rows[i]["C3"] = "1";
                            //控除区分②
                            rows[i]["C4"] = "";

                            //主表控除番号
                            rows[i]["C5"] = "";

                            //措置法番号
                            rows[i]["C6"] = "00277";

                            //控除適用額（入力）
                            if (Utility.DataFieldInputCheck(rows[i], "C7"))
                                rows[i]["C7"] = D[H16070.T_1_1_1].C;

                            rows[i]["C8"] = "中小企業者等の少額減価償却資産の取得価額の損金算入の特例";

                            //強制入力行
                            rows[i]["A_C1"] = FieldAttribute.EDIT;
                            rows[i]["A_C2"] = FieldAttribute.EDIT;
                            rows[i]["A_C3"] = FieldAttribute.EDIT;
                            rows[i]["A_C4"] = FieldAttribute.EDIT;
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            rows[i]["A_C6"] = FieldAttribute.EDIT;
                            //控除額の計算に使用するのでプロテクトとして入力不可に
                            if ((FieldAttribute)rows[i]["A_C7"] != FieldAttribute.INPUT)
                                rows[i]["A_C7"] = FieldAttribute.PROTECT;

                            rows[i]["A_C8"] = FieldAttribute.EDIT;
                            rows[i]["A_C9"] = FieldAttribute.EDIT;
                            rows[i].EndEdit();
                            continue;

                        // Row 19 uses sheet 67 の6, measure 00278 and the amount from
                        // H08000.T_7_1_4. Row 20 reads the same form through a conditional choice.
                        case "19":
                            //★特定株式投信の収益の分配に係る受取配当等の益金不算入の特例
                            rows[i].BeginEdit();

                            //--拡充->特になし
                            rows[i]["C9"] = "";

                            //別表六の帳票用(別表)
                            rows[i]["C1"] = "67";

                            //別表六の枝番号用(の)
                            rows[i]["C2"] = "の6";

                            //控除区分①
                            rows[i]["C3"] = "1";
                            //控除区分②
                            rows[i]["C4"] = "";

                            //主表控除番号
                            rows[i]["C5"] = "";

                            //措置法番号
                            rows[i]["C6"] = "00278";

                            //控除適用額（入力）->H08000_T_7_1_4
                            if (Utility.DataFieldInputCheck(rows[i], "C7"))
                                rows[i]["C7"] = D[H08000.T_7_1_4].C;

                            rows[i]["C8"] = "特定株式投信の収益の分配に係る受取配当等の益金不算入の特例";

                            //強制入力行
                            rows[i]["A_C1"] = FieldAttribute.EDIT;
                            rows[i]["A_C2"] = FieldAttribute.EDIT;
                            rows[i]["A_C3"] = FieldAttribute.EDIT;
                            rows[i]["A_C4"] = FieldAttribute.EDIT;
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            rows[i]["A_C6"] = FieldAttribute.EDIT;
                            //控除額の計算に使用するのでプロテクトとして入力不可に
                            if ((FieldAttribute)rows[i]["A_C7"] != FieldAttribute.INPUT)
                                rows[i]["A_C7"] = FieldAttribute.PROTECT;

                            rows[i]["A_C8"] = FieldAttribute.EDIT;
                            rows[i]["A_C9"] = FieldAttribute.EDIT;
                            rows[i].EndEdit();
                            continue;

                        // Row 20's amount is not a single field copy: it depends on a flag and a
                        // comparison on H08000, both evaluated only when DataFieldInputCheck
                        // allows C7.
                        case "20":
                            //★保険会社の受取配当等の益金不算入の特例
                            rows[i].BeginEdit();

                            //--拡充->特になし
                            rows[i]["C9"] = "";

                            //別表六の帳票用(別表)
                            rows[i]["C1"] = "67";

                            //別表六の枝番号用(の)
                            rows[i]["C2"] = "の7";

                            //控除区分①
                            rows[i]["C3"] = "1";
                            //控除区分②
                            rows[i]["C4"] = "";

                            //主表控除番号
                            rows[i]["C5"] = "";

                            //措置法番号
                            rows[i]["C6"] = "00583";

                            //控除適用額（入力）
                            if (Utility.DataFieldInputCheck(rows[i], "C7"))
                            {
                                // An amount is derived only when H08000.T_6_1_2 is exactly 1. Any
                                // other value, including 0 or 2, stores 0 in C7.
                                if (D[H08000.T_6_1_2].I == 1)
                                {
                                    // The choice depends on comparing T_1_1_12 with T_1_2_12. With
                                    // 50 and 70, the strict less-than holds and T_1_2_17 is
                                    // stored. With 70 and 50, or with equal values, T_1_1_16 is
                                    // stored instead.
                                    rows[i]["C7"] = (D[H08000.T_1_1_12].C < D[H08000.T_1_2_12].C) ? D[H08000.T_1_2_17].C : D[H08000.T_1_1_16].C;
                                }
                                else
                                {
                                    // This 0 replaces any earlier amount, so switching the flag
                                    // away from 1 clears the row's amount at the next calculation.
                                    rows[i]["C7"] = 0;
                                }
                            }

                            rows[i]["C8"] = "保険会社の受取配当等の益金不算入の特例";

                            //強制入力行
                            rows[i]["A_C1"] = FieldAttribute.EDIT;
                            rows[i]["A_C2"] = FieldAttribute.EDIT;
                            rows[i]["A_C3"] = FieldAttribute.EDIT;
                            rows[i]["A_C4"] = FieldAttribute.EDIT;
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            rows[i]["A_C6"] = FieldAttribute.EDIT;
                            //控除額の計算に使用するのでプロテクトとして入力不可に
                            if ((FieldAttribute)rows[i]["A_C7"] != FieldAttribute.INPUT)
                                rows[i]["A_C7"] = FieldAttribute.PROTECT;

                            rows[i]["A_C8"] = FieldAttribute.EDIT;
                            rows[i]["A_C9"] = FieldAttribute.EDIT;
                            rows[i].EndEdit();
                            continue;

                        // Row 21 writes no C1, C2 or C6; those three columns are marked DISABLE
                        // below. C3 is fixed at 1, C9 is cleared, and the amount is
                        // H04000.T_8_1_2.
                        case "21":
                            //★特定目的会社等に係る課税の特例
                            rows[i].BeginEdit();

                            //--拡充->特になし
                            rows[i]["C9"] = "";

                            //控除区分①
                            rows[i]["C3"] = "1";
                            //控除区分②
                            rows[i]["C4"] = "";

                            //主表控除番号
                            rows[i]["C5"] = "";

                            //控除適用額（入力）
                            if (Utility.DataFieldInputCheck(rows[i], "C7"))
                                rows[i]["C7"] = D[H04000.T_8_1_2].C;

                            rows[i]["C8"] = "特定目的会社等に係る課税の特例";

                            //強制入力行
                            //-直課行では使用していない
                            rows[i]["A_C1"] = FieldAttribute.DISABLE;
                            // C2 is disabled together with C1 and C6, the three columns this row
                            // leaves unwritten. C3, C4 and C5 stay EDIT.
                            rows[i]["A_C2"] = FieldAttribute.DISABLE;
                            rows[i]["A_C3"] = FieldAttribute.EDIT;
                            rows[i]["A_C4"] = FieldAttribute.EDIT;
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            rows[i]["A_C6"] = FieldAttribute.DISABLE;
                            //控除額の計算に使用するのでプロテクトとして入力不可に
                            if ((FieldAttribute)rows[i]["A_C7"] != FieldAttribute.INPUT)
                                rows[i]["A_C7"] = FieldAttribute.PROTECT;

                            rows[i]["A_C8"] = FieldAttribute.EDIT;
                            rows[i]["A_C9"] = FieldAttribute.EDIT;
                            rows[i].EndEdit();
                            continue;

                        // Row 22 is the first of three rows (22, 29 and 30) on sheet 42 の12. Their
                        // amounts come from H06260 and share one selector, H06260.T_3_1_1.
                        case "22":
                            //★雇用者の数が増加した場合の特別控除
                            rows[i].BeginEdit();

                            //--拡充->特になし
                            rows[i]["C9"] = "";

                            //別表六の枝番号用(の)
                            rows[i]["C2"] = "の12";

                            //措置法番号
                            rows[i]["C6"] = "00588";

                            //別表六の帳票用(別表)
                            rows[i]["C1"] = "42";

                            //控除区分①
                            rows[i]["C3"] = "1";
                            //控除区分②
                            rows[i]["C4"] = "";

                            //主表控除番号
                            rows[i]["C5"] = "";

                            //控除適用額（入力）->H06260_T_1_4_8 
                            if (Utility.DataFieldInputCheck(rows[i], "C7"))
                                rows[i]["C7"] = (D[H06260.T_3_1_1].S == "選択" ? D[H06260.T_1_4_8].C : 0);

                            // The amount written above is T_1_4_8 only when T_3_1_1 reads 選択. Rows
                            // 29 and 30 test the same selector, so clearing it sets all three
                            // amounts to 0 at once, wherever the input check lets C7 be written.
                            rows[i]["C8"] = "雇用者の数が増加した場合の特別控除　別表六（十九）「14」";

                            //強制入力行
                            rows[i]["A_C1"] = FieldAttribute.EDIT;
                            rows[i]["A_C2"] = FieldAttribute.EDIT;
                            rows[i]["A_C3"] = FieldAttribute.EDIT;
                            rows[i]["A_C4"] = FieldAttribute.EDIT;
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            rows[i]["A_C6"] = FieldAttribute.EDIT;
                            //控除額の計算に使用するのでプロテクトとして入力不可に
                            if ((FieldAttribute)rows[i]["A_C7"] != FieldAttribute.INPUT)
                                rows[i]["A_C7"] = FieldAttribute.PROTECT;

                            rows[i]["A_C8"] = FieldAttribute.EDIT;
                            rows[i]["A_C9"] = FieldAttribute.EDIT;
                            rows[i].EndEdit();
                            continue;

                        // Row 23 is on sheet 61 with an empty の part, category 1, measure 00594
                        // and the amount from H04000.T_6_1_6.
                        case "23":
                            //★国家戦略特別区域における指定法人の課税の特例
                            rows[i].BeginEdit();

                            //--拡充->特になし
                            rows[i]["C9"] = "";

                            //別表六の帳票用(別表)
                            rows[i]["C1"] = "61";

                            //別表六の枝番号用(の)
                            rows[i]["C2"] = "";

                            //控除区分①
                            rows[i]["C3"] = "1";
                            //控除区分②
                            rows[i]["C4"] = "";

                            //主表控除番号
                            rows[i]["C5"] = "";

                            //措置法番号
                            rows[i]["C6"] = "00594";

                            //控除適用額（入力）
                            if (Utility.DataFieldInputCheck(rows[i], "C7"))
                                rows[i]["C7"] = D[H04000.T_6_1_6].C;

                            rows[i]["C8"] = "国家戦略特別区域における指定法人の課税の特例";

                            //強制入力行
                            rows[i]["A_C1"] = FieldAttribute.EDIT;
                            rows[i]["A_C2"] = FieldAttribute.EDIT;
                            rows[i]["A_C3"] = FieldAttribute.EDIT;
                            rows[i]["A_C4"] = FieldAttribute.EDIT;
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            rows[i]["A_C6"] = FieldAttribute.EDIT;
                            //控除額の計算に使用するのでプロテクトとして入力不可に
                            if ((FieldAttribute)rows[i]["A_C7"] != FieldAttribute.INPUT)
                                rows[i]["A_C7"] = FieldAttribute.PROTECT;

                            rows[i]["A_C8"] = FieldAttribute.EDIT;
                            rows[i]["A_C9"] = FieldAttribute.EDIT;
                            rows[i].EndEdit();
                            continue;

                        // Row 24 follows K01000.T_2_1_7 like rows 1, 2 and 29, but here the flag
                        // also changes the の part. Exactly 1 gives の12の5 with C6 00605; any other
                        // value gives の12の4, the old-law label and C6 00450.
                        case "24":
                            //★雇用者給与等支給額が増加した場合の特別控除（２８年３月号開発）
                            rows[i].BeginEdit();
                            //(平成29年3月31日•平成31年3月31日までの間に終了する)

                            if (D[K01000.T_2_1_7].I == 1)
                            {
                                rows[i]["C9"] = "";
                                rows[i]["C2"] = "の12の5";
                                rows[i]["C6"] = "00605";
                            }
                            else
                            {
                                rows[i]["C9"] = "平成29年旧措置法";
                                rows[i]["C2"] = "の12の4";
                                rows[i]["C6"] = "00450";
                            }
                            // C1, C3, C4 and C5 are the same on both paths. Only C2, C6 and C9
                            // depend on the flag.
                            rows[i]["C1"] = "42";
                            rows[i]["C3"] = "1";
                            rows[i]["C4"] = "";
                            rows[i]["C5"] = "";

                            // The amount is H06200.T_1_4_6 when H06200.T_5_1_1 reads 選択, and 0
                            // otherwise. Neither is written when DataFieldInputCheck refuses C7.
                            if (Utility.DataFieldInputCheck(rows[i], "C7"))
                                rows[i]["C7"] = D[H06200.T_5_1_1].S == "選択" ? D[H06200.T_1_4_6].C : 0;

                            // Unlike most rows, this label names no source sheet line. It is still
                            // rewritten on every run.
                            rows[i]["C8"] = "雇用者給与等支給額が増加した場合の特別控除";
                            //強制入力行
                            rows[i]["A_C1"] = FieldAttribute.EDIT;
                            rows[i]["A_C2"] = FieldAttribute.EDIT;
                            rows[i]["A_C3"] = FieldAttribute.EDIT;
                            rows[i]["A_C4"] = FieldAttribute.EDIT;
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            rows[i]["A_C6"] = FieldAttribute.EDIT;
                            //控除額の計算に使用するのでプロテクトとして入力不可に
                            if ((FieldAttribute)rows[i]["A_C7"] != FieldAttribute.INPUT)
                                rows[i]["A_C7"] = FieldAttribute.PROTECT;

                            rows[i]["A_C8"] = FieldAttribute.EDIT;
                            rows[i]["A_C9"] = FieldAttribute.EDIT;
                            rows[i].EndEdit();
                            continue;

                        // Rows 25 and 26 share sheet 42 の12の3 and the same C8 label. They are told
                        // apart only by C3 (2 against 3), C6 (00448 against 00449) and the H06490
                        // field they read (T_1_1_7 against T_1_1_12).
                        case "25":
                            //★特定中小企業者等が経営改善設備を取得した場合の特別控除（２８年３月号開発）
                            rows[i].BeginEdit();

                            //--拡充->特になし
                            rows[i]["C9"] = "";

                            //別表六の帳票用(別表)
                            rows[i]["C1"] = "42";

                            //別表六の枝番号用(の)
                            rows[i]["C2"] = "の12の3";

                            //控除区分①
                            rows[i]["C3"] = "2";
                            //控除区分②
                            rows[i]["C4"] = "";

                            //主表控除番号
                            rows[i]["C5"] = "";

                            //措置法番号
                            rows[i]["C6"] = "00448";

                            //控除適用額（入力）->H06490_T_1_1_7
                            if (Utility.DataFieldInputCheck(rows[i], "C7"))
                                rows[i]["C7"] = D[H06490.T_1_1_7].C;

                            //-直課行を使用
                            rows[i]["C8"] = "特定中小企業者等が経営改善設備を取得した場合の特別控除";
                            //強制入力行
                            rows[i]["A_C1"] = FieldAttribute.EDIT;
                            rows[i]["A_C2"] = FieldAttribute.EDIT;
                            rows[i]["A_C3"] = FieldAttribute.EDIT;
                            rows[i]["A_C4"] = FieldAttribute.EDIT;
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            rows[i]["A_C6"] = FieldAttribute.EDIT;
                            //控除額の計算に使用するのでプロテクトとして入力不可に
                            if ((FieldAttribute)rows[i]["A_C7"] != FieldAttribute.INPUT)
                                rows[i]["A_C7"] = FieldAttribute.PROTECT;

                            rows[i]["A_C8"] = FieldAttribute.EDIT;
                            rows[i]["A_C9"] = FieldAttribute.EDIT;
                            rows[i].EndEdit();
                            continue;

                        // Row 26 is the second of the pair. Since its label matches row 25, only
                        // its codes and its amount field show which entry it is.
                        case "26":
                            //★特定中小企業者等が経営改善設備を取得した場合の特別控除（２８年３月号開発）
                            rows[i].BeginEdit();

                            //--拡充->特になし
                            rows[i]["C9"] = "";

                            //別表六の帳票用(別表)
                            rows[i]["C1"] = "42";

                            //別表六の枝番号用(の)
                            rows[i]["C2"] = "の12の3";

                            //控除区分①
                            rows[i]["C3"] = "3";
                            //控除区分②
                            rows[i]["C4"] = "";

                            //主表控除番号
                            rows[i]["C5"] = "";

                            //措置法番号
                            rows[i]["C6"] = "00449";

                            //控除適用額（入力）->H06490_T_1_1_12
                            if (Utility.DataFieldInputCheck(rows[i], "C7"))
                                rows[i]["C7"] = D[H06490.T_1_1_12].C;

                            //-直課行を使用
                            rows[i]["C8"] = "特定中小企業者等が経営改善設備を取得した場合の特別控除";
                            //強制入力行
                            rows[i]["A_C1"] = FieldAttribute.EDIT;
                            rows[i]["A_C2"] = FieldAttribute.EDIT;
                            rows[i]["A_C3"] = FieldAttribute.EDIT;
                            rows[i]["A_C4"] = FieldAttribute.EDIT;
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            rows[i]["A_C6"] = FieldAttribute.EDIT;
                            //控除額の計算に使用するのでプロテクトとして入力不可に
                            if ((FieldAttribute)rows[i]["A_C7"] != FieldAttribute.INPUT)
                                rows[i]["A_C7"] = FieldAttribute.PROTECT;

                            rows[i]["A_C8"] = FieldAttribute.EDIT;
                            rows[i]["A_C9"] = FieldAttribute.EDIT;
                            rows[i].EndEdit();
                            continue;

                        // Row 27 carries its own old-law label in C9. Like row 8, it writes its C3
                        // category 7 only when DataFieldInputCheck allows C3. The amount is
                        // H06500.T_1_1_12.
                        case "27":
                            //★生産性向上設備等を取得した場合の特別控除（２８年３月号開発）
                            rows[i].BeginEdit();
                            //(注1)「平成34年3月31日」は、認定を受けた投資計画期間(注2)における平成34年3月31日以前に終了する特定事業年度について適用され

                            rows[i]["C9"] = "平成28年旧措置法";

                            //別表六の帳票用(別表)
                            rows[i]["C1"] = "42";

                            //別表六の枝番号用(の)
                            rows[i]["C2"] = "の12の5";

                            //控除区分①
                            if (Utility.DataFieldInputCheck(rows[i], "C3"))
                                rows[i]["C3"] = "7";
                            //控除区分②
                            rows[i]["C4"] = "";

                            //主表控除番号
                            rows[i]["C5"] = "";

                            //措置法番号
                            rows[i]["C6"] = "00517";

                            //控除適用額（入力）->H06500_T_1_1_12
                            if (Utility.DataFieldInputCheck(rows[i], "C7"))
                                rows[i]["C7"] = D[H06500.T_1_1_12].C;

                            //-直課行を使用
                            rows[i]["C8"] = "生産性向上設備等を取得した場合の特別控除";
                            //強制入力行
                            rows[i]["A_C1"] = FieldAttribute.EDIT;
                            rows[i]["A_C2"] = FieldAttribute.EDIT;
                            // This is the same INPUT-keeping rule as in row 8. A C3 already marked
                            // INPUT keeps that attribute; otherwise the column becomes PROTECT,
                            // matching the guarded write of C3 above.
                            if ((FieldAttribute)rows[i]["A_C3"] != FieldAttribute.INPUT)
                                rows[i]["A_C3"] = FieldAttribute.PROTECT;

                            rows[i]["A_C4"] = FieldAttribute.EDIT;
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            rows[i]["A_C6"] = FieldAttribute.EDIT;
                            //控除額の計算に使用するのでプロテクトとして入力不可に
                            if ((FieldAttribute)rows[i]["A_C7"] != FieldAttribute.INPUT)
                                rows[i]["A_C7"] = FieldAttribute.PROTECT;

                            rows[i]["A_C8"] = FieldAttribute.EDIT;
                            rows[i]["A_C9"] = FieldAttribute.EDIT;
                            rows[i].EndEdit();
                            continue;

                        // Row 28 is on sheet 65, with category 10 and measure 00582. Its amount is
                        // a sum over the H140401 detail table, not a single field.
                        case "28":
                            //★換地処分等に伴い資産を取得した場合の課税の特例
                            rows[i].BeginEdit();

                            //--拡充->特になし
                            rows[i]["C9"] = "";

                            //別表六の帳票用(別表)
                            rows[i]["C1"] = "65";

                            //別表六の枝番号用(の)
                            rows[i]["C2"] = "";

                            //控除区分①
                            rows[i]["C3"] = "10";
                            //控除区分②
                            rows[i]["C4"] = "";

                            //主表控除番号
                            rows[i]["C5"] = "";

                            //措置法番号
                            rows[i]["C6"] = "00582";

                            //控除適用額（入力）
                            if (Utility.DataFieldInputCheck(rows[i], "C7"))
                            {
                                // DataTable.Compute sums C19 over the rows whose C25 equals 換地処分等.
                                // Matches of 120,000 and 80,000 return 200,000. With no matching
                                // row it returns DBNull, whose text form is an empty string.
                                string kenz = D.T.Tables["H140401"].Compute("Sum(C19)", "C25 = '換地処分等'").ToString();
                                // The empty-text test turns the no-match case into 0. Any other
                                // result is parsed by Convert.ToDecimal using the current culture,
                                // the same culture that produced the text from Compute.
                                rows[i]["C7"] = (!string.IsNullOrEmpty(kenz)) ? Convert.ToDecimal(kenz) : 0;
                            }

                            rows[i]["C8"] = "換地処分等に伴い資産を取得した場合の課税の特例";

                            //強制入力行
                            rows[i]["A_C1"] = FieldAttribute.EDIT;
                            rows[i]["A_C2"] = FieldAttribute.EDIT;
                            rows[i]["A_C3"] = FieldAttribute.EDIT;
                            rows[i]["A_C4"] = FieldAttribute.EDIT;
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            rows[i]["A_C6"] = FieldAttribute.EDIT;
                            //控除額の計算に使用するのでプロテクトとして入力不可に
                            if ((FieldAttribute)rows[i]["A_C7"] != FieldAttribute.INPUT)
                                rows[i]["A_C7"] = FieldAttribute.PROTECT;

                            rows[i]["A_C8"] = FieldAttribute.EDIT;
                            rows[i]["A_C9"] = FieldAttribute.EDIT;
                            rows[i].EndEdit();
                            continue;

                        // Row 29 switches C6 on K01000.T_2_1_7: 00600 for exactly 1, otherwise
                        // 00571 with the old-law label. It reads H06260.T_5_2_12 under the shared
                        // 選択 test, and C3 is 2 on both paths.
                        case "29":
                            //★雇用者の数が増加した場合の特別控除（２８年３月号開発）
                            rows[i].BeginEdit();
                            //(平成29年3月31日•平成31年3月31日までの間に終了する)

                            if (D[K01000.T_2_1_7].I == 1)
                            {
                                rows[i]["C9"] = "";
                                rows[i]["C6"] = "00600";
                            }
                            else
                            {
                                rows[i]["C9"] = "平成29年旧措置法";
                                rows[i]["C6"] = "00571";
                            }
                            // Sheet, の part, category and the emptied C4 and C5 are the same for
                            // both flag values. Only C6 and C9 follow the switch.
                            rows[i]["C1"] = "42";
                            rows[i]["C2"] = "の12";
                            rows[i]["C3"] = "2";
                            rows[i]["C4"] = "";
                            rows[i]["C5"] = "";

                            // The amount is T_5_2_12 when H06260.T_3_1_1 reads 選択, and 0
                            // otherwise. This is the same selector that controls rows 22 and 30.
                            if (Utility.DataFieldInputCheck(rows[i], "C7"))
                                rows[i]["C7"] = D[H06260.T_3_1_1].S == "選択" ? D[H06260.T_5_2_12].C : 0;

                            rows[i]["C8"] = "雇用者の数が増加した場合の特別控除　別表六（十九）「27」";
                            //強制入力行
                            rows[i]["A_C1"] = FieldAttribute.EDIT;
                            rows[i]["A_C2"] = FieldAttribute.EDIT;
                            rows[i]["A_C3"] = FieldAttribute.EDIT;
                            rows[i]["A_C4"] = FieldAttribute.EDIT;
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            rows[i]["A_C6"] = FieldAttribute.EDIT;
                            //控除額の計算に使用するのでプロテクトとして入力不可に
                            if ((FieldAttribute)rows[i]["A_C7"] != FieldAttribute.INPUT)
                                rows[i]["A_C7"] = FieldAttribute.PROTECT;

                            rows[i]["A_C8"] = FieldAttribute.EDIT;
                            rows[i]["A_C9"] = FieldAttribute.EDIT;
                            rows[i].EndEdit();
                            continue;

                        // Row 30 has no flag switch. It writes C3 3 and C6 00572, and takes
                        // H06260.T_6_2_11 under the same selector as rows 22 and 29.
                        case "30":
                            //★雇用者の数が増加した場合の特別控除（地方活力向上地域等特定業務施設整備計画）
                            rows[i].BeginEdit();


                            //--拡充->特になし
                            rows[i]["C9"] = "";

                            //別表六の帳票用(別表)
                            rows[i]["C1"] = "42";

                            //別表六の枝番号用(の)
                            rows[i]["C2"] = "の12";

                            //控除区分①
                            rows[i]["C3"] = "3";
                            //控除区分②
                            rows[i]["C4"] = "";

                            //主表控除番号
                            rows[i]["C5"] = "";

                            //措置法番号
                            rows[i]["C6"] = "00572";

                            //控除適用額（入力）
                            if (Utility.DataFieldInputCheck(rows[i], "C7"))
                                rows[i]["C7"] = D[H06260.T_3_1_1].S == "選択" ? D[H06260.T_6_2_11].C : 0;

                            rows[i]["C8"] = "雇用者の数が増加した場合の特別控除　別表六（十九）「37」";

                            //強制入力行
                            rows[i]["A_C1"] = FieldAttribute.EDIT;
                            rows[i]["A_C2"] = FieldAttribute.EDIT;
                            rows[i]["A_C3"] = FieldAttribute.EDIT;
                            rows[i]["A_C4"] = FieldAttribute.EDIT;
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            rows[i]["A_C6"] = FieldAttribute.EDIT;
                            //控除額の計算に使用するのでプロテクトとして入力不可に
                            if ((FieldAttribute)rows[i]["A_C7"] != FieldAttribute.INPUT)
                                rows[i]["A_C7"] = FieldAttribute.PROTECT;

                            rows[i]["A_C8"] = FieldAttribute.EDIT;
                            rows[i]["A_C9"] = FieldAttribute.EDIT;
                            rows[i].EndEdit();
                            continue;

                        // Rows 31 and 32 share sheet 42 の12の4 and differ only in C3 (2 against 3),
                        // C6 (00603 against 00604) and the H06520 field they read (T_1_1_8 against
                        // T_1_1_13).
                        case "31":
                            //★中小企業者等の特定経営力向上設備等控除（経営力向上設備等(2年目以降の設備取得）
                            rows[i].BeginEdit();

                            //--拡充->特になし
                            rows[i]["C9"] = "";

                            //別表六の帳票用(別表)
                            rows[i]["C1"] = "42";

                            //別表六の枝番号用(の)
                            rows[i]["C2"] = "の12の4";

                            //控除区分①
                            rows[i]["C3"] = "2";
                            //控除区分②
                            rows[i]["C4"] = "";

                            //主表控除番号
                            rows[i]["C5"] = "";

                            //措置法番号
                            rows[i]["C6"] = "00603";

                            //控除適用額（入力）->H06520_T_1_1_8
                            if (Utility.DataFieldInputCheck(rows[i], "C7"))
                                rows[i]["C7"] = D[H06520.T_1_1_8].C;

                            rows[i]["C8"] = "中小企業者等の特定経営力向上設備等控除　別表六(二十二)「17」";

                            //強制入力行
                            rows[i]["A_C1"] = FieldAttribute.EDIT;
                            rows[i]["A_C2"] = FieldAttribute.EDIT;
                            rows[i]["A_C3"] = FieldAttribute.EDIT;
                            rows[i]["A_C4"] = FieldAttribute.EDIT;
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            rows[i]["A_C6"] = FieldAttribute.EDIT;
                            //控除額の計算に使用するのでプロテクトとして入力不可に
                            if ((FieldAttribute)rows[i]["A_C7"] != FieldAttribute.INPUT)
                                rows[i]["A_C7"] = FieldAttribute.PROTECT;

                            rows[i]["A_C8"] = FieldAttribute.EDIT;
                            rows[i]["A_C9"] = FieldAttribute.EDIT;
                            rows[i].EndEdit();
                            continue;

                        // Row 32 is the last position the loop rewrites. Rows after it are touched
                        // only by the C6 pass that follows.
                        case "32":
                            //★中小企業者等の特定経営力向上設備等控除（経営力向上設備等(解体費等の付随費用に係る設備）
                            rows[i].BeginEdit();

                            //--拡充->特になし
                            rows[i]["C9"] = "";

                            //別表六の帳票用(別表)
                            rows[i]["C1"] = "42";

                            //別表六の枝番号用(の)
                            rows[i]["C2"] = "の12の4";

                            //控除区分①
                            rows[i]["C3"] = "3";
                            //控除区分②
                            rows[i]["C4"] = "";

                            //主表控除番号
                            rows[i]["C5"] = "";

                            //措置法番号
                            rows[i]["C6"] = "00604";

                            //控除適用額（入力）->H06520_T_1_1_13
                            if (Utility.DataFieldInputCheck(rows[i], "C7"))
                                rows[i]["C7"] = D[H06520.T_1_1_13].C;

                            rows[i]["C8"] = "中小企業者等の特定経営力向上設備等控除　別表六(二十二)「22」";

                            //強制入力行
                            rows[i]["A_C1"] = FieldAttribute.EDIT;
                            rows[i]["A_C2"] = FieldAttribute.EDIT;
                            rows[i]["A_C3"] = FieldAttribute.EDIT;
                            rows[i]["A_C4"] = FieldAttribute.EDIT;
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            rows[i]["A_C6"] = FieldAttribute.EDIT;
                            //控除額の計算に使用するのでプロテクトとして入力不可に
                            if ((FieldAttribute)rows[i]["A_C7"] != FieldAttribute.INPUT)
                                rows[i]["A_C7"] = FieldAttribute.PROTECT;

                            rows[i]["A_C8"] = FieldAttribute.EDIT;
                            rows[i]["A_C9"] = FieldAttribute.EDIT;
                            rows[i].EndEdit();
                            continue;

                        // The loop reaches no index without a case, so this branch is not taken.
                        // If it were, continue would skip the row-0 block just as the other cases
                        // do.
                        default:
                            continue;
                    }

                    // 中小企業
                    //-税額特例を選択している場合
                    if (D[K01000.T_1_1_19].C == 1)
                    {
                        //-特別試験研究費、特別基礎研究費を含んでいる場合
                        if (D[K01000.T_1_1_42].C == 1 || D[K01000.T_1_1_43].C == 1)
                        {
                            // Only row 0 reaches this point. The first branch requires
                            // K01000.T_1_1_19 = 1 together with T_1_1_42 or T_1_1_43 equal to 1.
                            // It gives C3 1, C4 2, C6 00381 and the H01010.T_2_1_2 amount that
                            // case 0 uses when the flag is 0.
                            rows[i]["C3"] = "1";
                            rows[i]["C4"] = "2";
                            rows[i]["C6"] = "00381";
                            if (Utility.DataFieldInputCheck(rows[i], "C7"))
                                rows[i]["C7"] = D[H01010.T_2_1_2].C;
                        }

                    }

                    //-中小企業者等に該当する法人
                    if (D[K01000.T_1_1_19].C == 1 || D[K01000.T_1_1_19].C == 2)
                    {
                        //-特別試験研究費、特別基礎研究費を含んでいない場合
                        //-中小企業者等の法人特例選択ボタンが未選択(試験研究費の適用を受けない）
                        if (D[K01000.T_1_1_42].C == 0 &&
                            D[K01000.T_1_1_43].C == 0 &&
                            D[K01000.T_1_1_22].C == 0)
                        {
                            // The second branch requires T_1_1_19 to be 1 or 2, with T_1_1_42,
                            // T_1_1_43 and T_1_1_22 all 0. It cannot overlap the first branch,
                            // which needs 42 or 43 to be 1. It gives C3 1, C4 3, C6 00382 and the
                            // amount H01020.T_6_2_5.
                            rows[i]["C3"] = "1";
                            rows[i]["C4"] = "3";
                            rows[i]["C6"] = "00382";
                            if (Utility.DataFieldInputCheck(rows[i], "C7"))
                                rows[i]["C7"] = D[H01020.T_6_2_5].C;
                        }
                    }

                    // The third branch requires T_1_1_19 = 2 and T_1_1_22 = 1. T_1_1_22 rules out
                    // the second branch and T_1_1_19 rules out the first, so at most one branch
                    // writes row 0. Trace: 2, 0, 0, 1 for 19, 42, 43 and 22 fail the first two
                    // tests and end here with C3 2, an empty C4 and C6 00384.
                    if (D[K01000.T_1_1_19].C == 2 &&
                        D[K01000.T_1_1_22].C == 1)
                    {
                        rows[i]["C3"] = "2";
                        rows[i]["C4"] = "";
                        rows[i]["C6"] = "00384";
                        if (Utility.DataFieldInputCheck(rows[i], "C7"))
                            rows[i]["C7"] = D[H01020.T_6_2_1].C;
                    }

                    //強制入力行
                    rows[i]["A_C1"] = FieldAttribute.EDIT;
                    // These attributes are written for row 0 whichever branch ran. That includes
                    // T_1_1_19 = 1 with T_1_1_22 = 1 and both 42 and 43 at 0, where no branch
                    // matches and the codes from an earlier run stay.
                    rows[i]["A_C2"] = FieldAttribute.EDIT;
                    rows[i]["A_C3"] = FieldAttribute.EDIT;
                    rows[i]["A_C4"] = FieldAttribute.EDIT;
                    rows[i]["A_C5"] = FieldAttribute.EDIT;
                    rows[i]["A_C6"] = FieldAttribute.EDIT;
                    //控除額の計算に使用するのでプロテクトとして入力不可に
                    if ((FieldAttribute)rows[i]["A_C7"] != FieldAttribute.INPUT)
                        rows[i]["A_C7"] = FieldAttribute.PROTECT;

                    rows[i]["A_C8"] = FieldAttribute.EDIT;
                    rows[i]["A_C9"] = FieldAttribute.EDIT;
                    // Closes the edit opened in case 0. This is the only EndEdit for row 0.
                    rows[i].EndEdit();
                }

                // This second pass covers every selected row, not just 0 to 32, so C6 values in
                // rows from 33 onward are normalised too. A DBNull C6 converts to an empty string
                // and is skipped like an empty one.
                for (int i = 0; i < rows.Length; i++)
                {
                    string tmp = rows[i]["C6"].ToString();
                    if (tmp != string.Empty)
                    {
                        // Any exception here is swallowed for that row alone. A failing row keeps
                        // its C6 unchanged, and the pass moves on to the next row.
                        try
                        {
                            String code = String.Empty;
                            // The pattern is tested on one character at a time, so it works as a
                            // check for the ASCII digits 0 to 9. Full-width digits, letters and
                            // punctuation are all dropped.
                            System.Text.RegularExpressions.Regex numberCheck = new System.Text.RegularExpressions.Regex("^[0-9]+$");
                            for (Int32 j = 0; j < tmp.Length; j++)
                            {
                                // Example: a C6 of No.43 keeps only 4 and 3, giving 43.
                                if (numberCheck.IsMatch(tmp[j].ToString()))
                                {
                                    code += tmp[j];
                                }
                            }
                            // Padding applies only when at least one digit survived. 43 becomes
                            // 00043 and 00492 is unchanged. A value of six or more digits keeps
                            // its full length, because PadLeft never truncates.
                            if (code != string.Empty)
                            {
                                code = code.PadLeft(5, '0');
                            }
                            // The result is written back even when it is empty, so a C6 with no
                            // digits at all, such as abc, ends up cleared.
                            rows[i].BeginEdit();
                            rows[i]["C6"] = code;
                            rows[i].EndEdit();
                        }
                        catch
                        { }
                    }
                }
            }
            catch (Exception ex)
            {
                // Passes the caught exception on to the caller of Calculate. Rows already
                // committed with EndEdit are not rolled back.
                throw ex;
            }
        }

        // <summary>
        // 見知ら数値の場合は初期値を求める
        // </summary>
        public static void SetDefaultValue(DataManager D)
        {
            // Acts only while HTEKIY1 has fewer than 45 rows, so it fills a new or short table and
            // leaves a full one unchanged. Being static, it needs no instance and can run before
            // any call to Calculate.
            if (D.T.Tables["HTEKIY1"].Rows.Count < 45)
            {
                // Sets HTEKIY.T_1_1_3 to the text 0 before any rows are built, and only on the
                // short-table path.
                D[HTEKIY.T_1_1_3].SS = "0";
                // Uses the same row request and VIEWIDX ordering as Calculate, so a default
                // written at position i lands on the row that Calculate's case i rewrites later.
                D.CreateInitDBRows("HTEKIY1", 45);
                DataRow[] rows = D.T.Tables["HTEKIY1"].Select("", "VIEWIDX");
                // Walks every selected row, but the switch has no default, so rows from index 33
                // onward pass through unchanged.
                for (int i = 0; i < rows.Length; i++)
                {
                    switch (i.ToString())
                    {
                        // Unlike Calculate, these cases write only fixed values. No other form is
                        // read, C7 and C5 are never written, and A_C7 is assigned directly,
                        // without the INPUT check that Calculate applies.
                        case "0":
                            rows[i].BeginEdit();
                            rows[i]["C1"] = "42";
                            rows[i]["C2"] = "の3の2";
                            rows[i]["C3"] = "1";
                            rows[i]["C4"] = "1";
                            rows[i]["C6"] = "00380";
                            rows[i]["C8"] = "中小企業者等の法人税率の特例";
                            rows[i]["A_C9"] = FieldAttribute.EDIT;
                            rows[i]["A_C1"] = FieldAttribute.EDIT;
                            rows[i]["A_C2"] = FieldAttribute.EDIT;
                            rows[i]["A_C3"] = FieldAttribute.EDIT;
                            rows[i]["A_C4"] = FieldAttribute.EDIT;
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            rows[i]["A_C6"] = FieldAttribute.EDIT;
                            rows[i]["A_C7"] = FieldAttribute.PROTECT;
                            rows[i]["A_C8"] = FieldAttribute.EDIT;
                            rows[i].EndEdit();
                            break;
                        // Row 1 starts with the old-law values: the label, C3 1 and C6 00563.
                        // These match Calculate's branch for a K01000.T_2_1_7 value other than 1.
                        case "1":
                            rows[i].BeginEdit();
                            rows[i]["C9"] = "平成29年旧措置法";
                            rows[i]["C1"] = "42";
                            rows[i]["C2"] = "の4";
                            rows[i]["C3"] = "1";
                            rows[i]["C6"] = "00563";
                            rows[i]["C8"] = "試験研究を行った場合の特別控除　別表六（六）「22」";
                            rows[i]["A_C9"] = FieldAttribute.EDIT;
                            rows[i]["A_C1"] = FieldAttribute.EDIT;
                            rows[i]["A_C2"] = FieldAttribute.EDIT;
                            rows[i]["A_C3"] = FieldAttribute.EDIT;
                            rows[i]["A_C4"] = FieldAttribute.EDIT;
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            rows[i]["A_C6"] = FieldAttribute.EDIT;
                            rows[i]["A_C7"] = FieldAttribute.PROTECT;
                            rows[i]["A_C8"] = FieldAttribute.EDIT;
                            rows[i].EndEdit();
                            break;
                        // Row 2 starts on the old-law branch too, with C3 2 and C6 00564, as
                        // Calculate writes when the flag is not 1.
                        case "2":
                            rows[i].BeginEdit();
                            rows[i]["C9"] = "平成29年旧措置法";
                            rows[i]["C1"] = "42";
                            rows[i]["C2"] = "の4";
                            rows[i]["C3"] = "2";
                            rows[i]["C6"] = "00564";
                            rows[i]["C8"] = "試験研究を行った場合の特別控除　別表六（七）「18」";
                            rows[i]["A_C9"] = FieldAttribute.EDIT;
                            rows[i]["A_C1"] = FieldAttribute.EDIT;
                            rows[i]["A_C2"] = FieldAttribute.EDIT;
                            rows[i]["A_C3"] = FieldAttribute.EDIT;
                            rows[i]["A_C4"] = FieldAttribute.EDIT;
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            rows[i]["A_C6"] = FieldAttribute.EDIT;
                            rows[i]["A_C7"] = FieldAttribute.PROTECT;
                            rows[i]["A_C8"] = FieldAttribute.EDIT;
                            rows[i].EndEdit();
                            break;
                        case "3":
                            rows[i].BeginEdit();
                            rows[i]["C1"] = "42";
                            rows[i]["C2"] = "の4";
                            rows[i]["C3"] = "6";
                            rows[i]["C6"] = "00565";
                            rows[i]["C8"] = "試験研究を行った場合の特別控除　別表六（八）「10」";
                            rows[i]["A_C9"] = FieldAttribute.EDIT;
                            rows[i]["A_C1"] = FieldAttribute.EDIT;
                            rows[i]["A_C2"] = FieldAttribute.EDIT;
                            rows[i]["A_C3"] = FieldAttribute.EDIT;
                            rows[i]["A_C4"] = FieldAttribute.EDIT;
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            rows[i]["A_C6"] = FieldAttribute.EDIT;
                            rows[i]["A_C7"] = FieldAttribute.PROTECT;
                            rows[i]["A_C8"] = FieldAttribute.EDIT;
                            rows[i].EndEdit();
                            break;
                        // Row 4 gets fixed starting codes. Calculate replaces all of C3, C4 and C6
                        // for this row on its first run, whichever way its H06330 comparison goes.
                        case "4":
                            rows[i].BeginEdit();
                            rows[i]["C1"] = "42";
                            rows[i]["C2"] = "の4";
                            rows[i]["C3"] = "7";
                            rows[i]["C4"] = "1";
                            rows[i]["C6"] = "00012";
                            rows[i]["C8"] = "試験研究を行った場合の特別控除　別表六（九）「22」";
                            rows[i]["A_C9"] = FieldAttribute.EDIT;
                            rows[i]["A_C1"] = FieldAttribute.EDIT;
                            rows[i]["A_C2"] = FieldAttribute.EDIT;
                            rows[i]["A_C3"] = FieldAttribute.EDIT;
                            rows[i]["A_C4"] = FieldAttribute.EDIT;
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            rows[i]["A_C6"] = FieldAttribute.EDIT;
                            rows[i]["A_C7"] = FieldAttribute.PROTECT;
                            rows[i]["A_C8"] = FieldAttribute.EDIT;
                            rows[i].EndEdit();
                            break;
                        case "5":
                            rows[i].BeginEdit();
                            rows[i]["C9"] = "";
                            rows[i]["C1"] = "42";
                            rows[i]["C2"] = "の6";
                            rows[i]["C3"] = "2";
                            rows[i]["C6"] = "00043";
                            rows[i]["C8"] = "中小企業者等の機械等の特別控除　別表六（十二）「16」";
                            rows[i]["A_C9"] = FieldAttribute.EDIT;
                            rows[i]["A_C1"] = FieldAttribute.EDIT;
                            rows[i]["A_C2"] = FieldAttribute.EDIT;
                            rows[i]["A_C3"] = FieldAttribute.EDIT;
                            rows[i]["A_C4"] = FieldAttribute.EDIT;
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            rows[i]["A_C6"] = FieldAttribute.EDIT;
                            rows[i]["A_C7"] = FieldAttribute.PROTECT;
                            rows[i]["A_C8"] = FieldAttribute.EDIT;
                            rows[i].EndEdit();
                            break;
                        case "6":
                            rows[i].BeginEdit();
                            rows[i]["C9"] = "平成29年旧措置法";
                            rows[i]["C1"] = "42";
                            rows[i]["C2"] = "の6";
                            rows[i]["C3"] = "4";
                            rows[i]["C6"] = "00492";
                            rows[i]["C8"] = "中小企業者等の機械等の特別控除　別表六（十二）「22」";
                            rows[i]["A_C9"] = FieldAttribute.EDIT;
                            rows[i]["A_C1"] = FieldAttribute.EDIT;
                            rows[i]["A_C2"] = FieldAttribute.EDIT;
                            rows[i]["A_C3"] = FieldAttribute.EDIT;
                            rows[i]["A_C4"] = FieldAttribute.EDIT;
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            rows[i]["A_C6"] = FieldAttribute.EDIT;
                            rows[i]["A_C7"] = FieldAttribute.PROTECT;
                            rows[i]["A_C8"] = FieldAttribute.EDIT;
                            rows[i].EndEdit();
                            break;
                        case "7":
                            rows[i].BeginEdit();
                            rows[i]["C1"] = "42";
                            rows[i]["C2"] = "の6";
                            rows[i]["C3"] = "3";
                            rows[i]["C6"] = "00044";
                            rows[i]["C8"] = "中小企業者等の機械等の特別控除　別表六（十二）「27」";
                            rows[i]["A_C9"] = FieldAttribute.EDIT;
                            rows[i]["A_C1"] = FieldAttribute.EDIT;
                            rows[i]["A_C2"] = FieldAttribute.EDIT;
                            rows[i]["A_C3"] = FieldAttribute.EDIT;
                            rows[i]["A_C4"] = FieldAttribute.EDIT;
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            rows[i]["A_C6"] = FieldAttribute.EDIT;
                            rows[i]["A_C7"] = FieldAttribute.PROTECT;
                            rows[i]["A_C8"] = FieldAttribute.EDIT;
                            rows[i].EndEdit();
                            break;
                        // Row 8's A_C3 is set to PROTECT directly here. Calculate later keeps it
                        // unless it has become INPUT.
                        case "8":
                            rows[i].BeginEdit();
                            rows[i]["C9"] = "";
                            rows[i]["C1"] = "52";
                            rows[i]["C2"] = "の2";
                            rows[i]["C3"] = "1";
                            rows[i]["C6"] = "00187";
                            rows[i]["C8"] = "特別償却不足額がある場合の償却限度額の計算の特例";
                            rows[i]["A_C9"] = FieldAttribute.EDIT;
                            rows[i]["A_C1"] = FieldAttribute.EDIT;
                            rows[i]["A_C2"] = FieldAttribute.EDIT;
                            rows[i]["A_C3"] = FieldAttribute.PROTECT;
                            rows[i]["A_C4"] = FieldAttribute.EDIT;
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            rows[i]["A_C6"] = FieldAttribute.EDIT;
                            rows[i]["A_C7"] = FieldAttribute.PROTECT;
                            rows[i]["A_C8"] = FieldAttribute.EDIT;
                            rows[i].EndEdit();
                            break;
                        case "9":
                            rows[i].BeginEdit();
                            rows[i]["C1"] = "57";
                            rows[i]["C2"] = "の9";
                            rows[i]["C3"] = "3";
                            rows[i]["C6"] = "00392";
                            rows[i]["C8"] = "中小企業等の貸倒引当金の特例　別表十一（一の二）「7」";
                            rows[i]["A_C9"] = FieldAttribute.EDIT;
                            rows[i]["A_C1"] = FieldAttribute.EDIT;
                            rows[i]["A_C2"] = FieldAttribute.EDIT;
                            rows[i]["A_C3"] = FieldAttribute.EDIT;
                            rows[i]["A_C4"] = FieldAttribute.EDIT;
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            rows[i]["A_C6"] = FieldAttribute.EDIT;
                            rows[i]["A_C7"] = FieldAttribute.PROTECT;
                            rows[i]["A_C8"] = FieldAttribute.EDIT;
                            rows[i].EndEdit();
                            break;
                        // Row 10 writes only C1 and C8 and disables C3 and C6, the same columns
                        // Calculate leaves unwritten for this row.
                        case "10":
                            rows[i].BeginEdit();
                            rows[i]["C1"] = "59";
                            rows[i]["C8"] = "新鉱床探鉱費又は海外新鉱床探鉱費の特別控除";
                            rows[i]["A_C9"] = FieldAttribute.EDIT;
                            rows[i]["A_C1"] = FieldAttribute.EDIT;
                            rows[i]["A_C2"] = FieldAttribute.EDIT;
                            rows[i]["A_C3"] = FieldAttribute.DISABLE;
                            rows[i]["A_C4"] = FieldAttribute.EDIT;
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            rows[i]["A_C6"] = FieldAttribute.DISABLE;
                            rows[i]["A_C7"] = FieldAttribute.PROTECT;
                            rows[i]["A_C8"] = FieldAttribute.EDIT;
                            rows[i].EndEdit();
                            break;
                        case "11":
                            rows[i].BeginEdit();
                            rows[i]["C1"] = "59";
                            rows[i]["C2"] = "の2";
                            rows[i]["C3"] = "1";
                            rows[i]["C6"] = "00484";
                            rows[i]["C8"] = "対外船舶運航事業を営む法人の日本船舶の収入金額の課税の特例";
                            rows[i]["A_C9"] = FieldAttribute.EDIT;
                            rows[i]["A_C1"] = FieldAttribute.EDIT;
                            rows[i]["A_C2"] = FieldAttribute.EDIT;
                            rows[i]["A_C3"] = FieldAttribute.EDIT;
                            rows[i]["A_C4"] = FieldAttribute.EDIT;
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            rows[i]["A_C6"] = FieldAttribute.EDIT;
                            rows[i]["A_C7"] = FieldAttribute.PROTECT;
                            rows[i]["A_C8"] = FieldAttribute.EDIT;
                            rows[i].EndEdit();
                            break;
                        // Row 12 disables C3, C4, C6 and C9 from the start, matching the four
                        // columns Calculate never writes for it.
                        case "12":
                            rows[i].BeginEdit();
                            rows[i]["C1"] = "60";
                            rows[i]["C8"] = "沖縄の認定法人の特別控除";
                            rows[i]["A_C9"] = FieldAttribute.DISABLE;
                            rows[i]["A_C1"] = FieldAttribute.EDIT;
                            rows[i]["A_C2"] = FieldAttribute.EDIT;
                            rows[i]["A_C3"] = FieldAttribute.DISABLE;
                            rows[i]["A_C4"] = FieldAttribute.DISABLE;
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            rows[i]["A_C6"] = FieldAttribute.DISABLE;
                            rows[i]["A_C7"] = FieldAttribute.PROTECT;
                            rows[i]["A_C8"] = FieldAttribute.EDIT;
                            rows[i].EndEdit();
                            break;
                        case "13":
                            rows[i].BeginEdit();
                            rows[i]["C1"] = "66";
                            rows[i]["C2"] = "の11";
                            rows[i]["C3"] = "1";
                            rows[i]["C8"] = "特定の基金に対する負担金等の損金算入の特例";
                            rows[i]["A_C9"] = FieldAttribute.EDIT;
                            rows[i]["A_C1"] = FieldAttribute.EDIT;
                            rows[i]["A_C2"] = FieldAttribute.EDIT;
                            rows[i]["A_C3"] = FieldAttribute.EDIT;
                            rows[i]["A_C4"] = FieldAttribute.EDIT;
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            rows[i]["A_C6"] = FieldAttribute.EDIT;
                            rows[i]["A_C7"] = FieldAttribute.PROTECT;
                            rows[i]["A_C8"] = FieldAttribute.EDIT;
                            rows[i].EndEdit();
                            break;
                        case "14":
                            rows[i].BeginEdit();
                            rows[i]["C1"] = "66";
                            rows[i]["C2"] = "の11の2";
                            rows[i]["C3"] = "1";
                            rows[i]["C8"] = "認定ＮＰＯ法人の寄附金の損金算入等の特例　別表十四(二)「26」";
                            rows[i]["A_C9"] = FieldAttribute.DISABLE;
                            rows[i]["A_C1"] = FieldAttribute.EDIT;
                            rows[i]["A_C2"] = FieldAttribute.EDIT;
                            rows[i]["A_C3"] = FieldAttribute.EDIT;
                            rows[i]["A_C4"] = FieldAttribute.EDIT;
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            rows[i]["A_C6"] = FieldAttribute.DISABLE;
                            rows[i]["A_C7"] = FieldAttribute.PROTECT;
                            rows[i]["A_C8"] = FieldAttribute.EDIT;
                            rows[i].EndEdit();
                            break;
                        case "15":
                            rows[i].BeginEdit();
                            rows[i]["C1"] = "66";
                            rows[i]["C2"] = "の11の2";
                            rows[i]["C3"] = "2";
                            rows[i]["C8"] = "認定ＮＰＯ法人の寄附金の損金算入等の特例　別表十四(二)「42」";
                            rows[i]["A_C9"] = FieldAttribute.DISABLE;
                            rows[i]["A_C1"] = FieldAttribute.EDIT;
                            rows[i]["A_C2"] = FieldAttribute.EDIT;
                            rows[i]["A_C3"] = FieldAttribute.EDIT;
                            rows[i]["A_C4"] = FieldAttribute.EDIT;
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            rows[i]["A_C6"] = FieldAttribute.DISABLE;
                            rows[i]["A_C7"] = FieldAttribute.PROTECT;
                            rows[i]["A_C8"] = FieldAttribute.EDIT;
                            rows[i].EndEdit();
                            break;
                        case "16":
                            rows[i].BeginEdit();
                            rows[i]["C1"] = "67";
                            rows[i]["C3"] = "1";
                            rows[i]["C6"] = "00485";
                            rows[i]["C8"] = "社会保険診療報酬の所得の計算の特例";
                            rows[i]["A_C9"] = FieldAttribute.EDIT;
                            rows[i]["A_C1"] = FieldAttribute.EDIT;
                            rows[i]["A_C2"] = FieldAttribute.EDIT;
                            rows[i]["A_C3"] = FieldAttribute.EDIT;
                            rows[i]["A_C4"] = FieldAttribute.EDIT;
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            rows[i]["A_C6"] = FieldAttribute.EDIT;
                            rows[i]["A_C7"] = FieldAttribute.PROTECT;
                            rows[i]["A_C8"] = FieldAttribute.EDIT;
                            rows[i].EndEdit();
                            break;
                        case "17":
                            rows[i].BeginEdit();
                            rows[i]["C1"] = "67";
                            rows[i]["C2"] = "の3";
                            rows[i]["C3"] = "1";
                            rows[i]["C6"] = "00376";
                            rows[i]["C8"] = "農地所有適格法人の肉用牛の売却に係る所得の課税の特例";
                            rows[i]["A_C9"] = FieldAttribute.EDIT;
                            rows[i]["A_C1"] = FieldAttribute.EDIT;
                            rows[i]["A_C2"] = FieldAttribute.EDIT;
                            rows[i]["A_C3"] = FieldAttribute.EDIT;
                            rows[i]["A_C4"] = FieldAttribute.EDIT;
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            rows[i]["A_C6"] = FieldAttribute.EDIT;
                            rows[i]["A_C7"] = FieldAttribute.PROTECT;
                            rows[i]["A_C8"] = FieldAttribute.EDIT;
                            rows[i].EndEdit();
                            break;
                        case "18":
                            rows[i].BeginEdit();
                            rows[i]["C1"] = "67";
                            rows[i]["C2"] = "の5";
                            rows[i]["C3"] = "1";
                            rows[i]["C6"] = "00277";
                            rows[i]["C8"] = "中小企業者等の少額減価償却資産の取得価額の損金算入の特例";
                            rows[i]["A_C9"] = FieldAttribute.EDIT;
                            rows[i]["A_C1"] = FieldAttribute.EDIT;
                            rows[i]["A_C2"] = FieldAttribute.EDIT;
                            rows[i]["A_C3"] = FieldAttribute.EDIT;
                            rows[i]["A_C4"] = FieldAttribute.EDIT;
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            rows[i]["A_C6"] = FieldAttribute.EDIT;
                            rows[i]["A_C7"] = FieldAttribute.PROTECT;
                            rows[i]["A_C8"] = FieldAttribute.EDIT;
                            rows[i].EndEdit();
                            break;
                        case "19":
                            rows[i].BeginEdit();
                            rows[i]["C1"] = "67";
                            rows[i]["C2"] = "の6";
                            rows[i]["C3"] = "1";
                            rows[i]["C8"] = "特定株式投信の収益の分配に係る受取配当等の益金不算入の特例";
                            rows[i]["A_C1"] = FieldAttribute.EDIT;
                            rows[i]["A_C2"] = FieldAttribute.EDIT;
                            rows[i]["A_C3"] = FieldAttribute.EDIT;
                            rows[i]["A_C4"] = FieldAttribute.EDIT;
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            rows[i]["A_C6"] = FieldAttribute.EDIT;
                            rows[i]["A_C7"] = FieldAttribute.PROTECT;
                            rows[i]["A_C8"] = FieldAttribute.EDIT;
                            rows[i]["A_C9"] = FieldAttribute.EDIT;
                            rows[i].EndEdit();
                            break;
                        // Calculate later rewrites this row's C8 with its own fixed label, and
                        // also rewrites A_C7 and A_C8. The text and attributes set here hold only
                        // until the first calculation.
                        case "20":
                            rows[i].BeginEdit();
                            rows[i]["C1"] = "67";
                            rows[i]["C2"] = "の7";
                            rows[i]["C3"] = "1";
                            rows[i]["C6"] = "00583";
                            rows[i]["C8"] = "保険会社の受取配当の益金不算入等の特例";
                            rows[i]["A_C1"] = FieldAttribute.EDIT;
                            rows[i]["A_C2"] = FieldAttribute.EDIT;
                            rows[i]["A_C3"] = FieldAttribute.EDIT;
                            rows[i]["A_C4"] = FieldAttribute.EDIT;
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            rows[i]["A_C6"] = FieldAttribute.EDIT;
                            rows[i]["A_C7"] = FieldAttribute.EDIT;
                            rows[i]["A_C8"] = FieldAttribute.PROTECT;
                            rows[i]["A_C9"] = FieldAttribute.EDIT;
                            rows[i].EndEdit();
                            break;
                        // Row 21 starts with C1, C2 and C6 disabled, the same three columns
                        // Calculate disables and never fills.
                        case "21":
                            rows[i].BeginEdit();
                            rows[i]["C3"] = "1";
                            rows[i]["C8"] = "特定目的会社等に係る課税の特例";
                            rows[i]["A_C9"] = FieldAttribute.EDIT;
                            rows[i]["A_C1"] = FieldAttribute.DISABLE;
                            rows[i]["A_C2"] = FieldAttribute.DISABLE;
                            rows[i]["A_C3"] = FieldAttribute.EDIT;
                            rows[i]["A_C4"] = FieldAttribute.EDIT;
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            rows[i]["A_C6"] = FieldAttribute.DISABLE;
                            rows[i]["A_C7"] = FieldAttribute.PROTECT;
                            rows[i]["A_C8"] = FieldAttribute.EDIT;
                            rows[i].EndEdit();
                            break;
                        case "22":
                            rows[i].BeginEdit();
                            rows[i]["C1"] = "42";
                            rows[i]["C2"] = "の12";
                            rows[i]["C3"] = "1";
                            rows[i]["C6"] = "00588";
                            rows[i]["C8"] = "雇用者の数が増加した場合の特別控除　別表六（十九）「14」";
                            rows[i]["A_C9"] = FieldAttribute.EDIT;
                            rows[i]["A_C1"] = FieldAttribute.EDIT;
                            rows[i]["A_C2"] = FieldAttribute.EDIT;
                            rows[i]["A_C3"] = FieldAttribute.EDIT;
                            rows[i]["A_C4"] = FieldAttribute.EDIT;
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            rows[i]["A_C6"] = FieldAttribute.EDIT;
                            rows[i]["A_C7"] = FieldAttribute.PROTECT;
                            rows[i]["A_C8"] = FieldAttribute.EDIT;
                            rows[i].EndEdit();
                            break;
                        case "23":
                            rows[i].BeginEdit();
                            rows[i]["C1"] = "61";
                            rows[i]["C3"] = "1";
                            rows[i]["C6"] = "00594";
                            rows[i]["C8"] = "国家戦略特別区域における指定法人の課税の特例";
                            rows[i]["A_C9"] = FieldAttribute.EDIT;
                            rows[i]["A_C1"] = FieldAttribute.EDIT;
                            rows[i]["A_C2"] = FieldAttribute.EDIT;
                            rows[i]["A_C3"] = FieldAttribute.EDIT;
                            rows[i]["A_C4"] = FieldAttribute.EDIT;
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            rows[i]["A_C6"] = FieldAttribute.EDIT;
                            rows[i]["A_C7"] = FieldAttribute.PROTECT;
                            rows[i]["A_C8"] = FieldAttribute.EDIT;
                            rows[i].EndEdit();
                            break;
                        // Row 24 starts on the old-law の12の4 with C6 00450, matching Calculate's
                        // branch for a flag other than 1. The C9 label is not written here.
                        case "24":
                            rows[i].BeginEdit();
                            rows[i]["C1"] = "42";
                            rows[i]["C2"] = "の12の4";
                            rows[i]["C3"] = "1";
                            rows[i]["C6"] = "00450";
                            rows[i]["C8"] = "雇用者給与等支給額が増加した場合の特別控除";
                            rows[i]["A_C9"] = FieldAttribute.EDIT;
                            rows[i]["A_C1"] = FieldAttribute.EDIT;
                            rows[i]["A_C2"] = FieldAttribute.EDIT;
                            rows[i]["A_C3"] = FieldAttribute.EDIT;
                            rows[i]["A_C4"] = FieldAttribute.EDIT;
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            rows[i]["A_C6"] = FieldAttribute.EDIT;
                            rows[i]["A_C7"] = FieldAttribute.PROTECT;
                            rows[i]["A_C8"] = FieldAttribute.EDIT;
                            rows[i].EndEdit();
                            break;
                        case "25":
                            rows[i].BeginEdit();
                            rows[i]["C1"] = "42";
                            rows[i]["C2"] = "の12の3";
                            rows[i]["C3"] = "2";
                            rows[i]["C6"] = "00448";
                            rows[i]["C8"] = "特定中小企業者等が経営改善設備を取得した場合の特別控除";
                            rows[i]["A_C9"] = FieldAttribute.EDIT;
                            rows[i]["A_C1"] = FieldAttribute.EDIT;
                            rows[i]["A_C2"] = FieldAttribute.EDIT;
                            rows[i]["A_C3"] = FieldAttribute.EDIT;
                            rows[i]["A_C4"] = FieldAttribute.EDIT;
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            rows[i]["A_C6"] = FieldAttribute.EDIT;
                            rows[i]["A_C7"] = FieldAttribute.PROTECT;
                            rows[i]["A_C8"] = FieldAttribute.EDIT;
                            rows[i].EndEdit();
                            break;
                        case "26":
                            rows[i].BeginEdit();
                            rows[i]["C1"] = "42";
                            rows[i]["C2"] = "の12の3";
                            rows[i]["C3"] = "3";
                            rows[i]["C6"] = "00449";
                            rows[i]["C8"] = "特定中小企業者等が経営改善設備を取得した場合の特別控除";
                            rows[i]["A_C9"] = FieldAttribute.EDIT;
                            rows[i]["A_C1"] = FieldAttribute.EDIT;
                            rows[i]["A_C2"] = FieldAttribute.EDIT;
                            rows[i]["A_C3"] = FieldAttribute.EDIT;
                            rows[i]["A_C4"] = FieldAttribute.EDIT;
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            rows[i]["A_C6"] = FieldAttribute.EDIT;
                            rows[i]["A_C7"] = FieldAttribute.PROTECT;
                            rows[i]["A_C8"] = FieldAttribute.EDIT;
                            rows[i].EndEdit();
                            break;
                        // Row 27's C3 and A_C3 are both set here. Calculate writes C3 again only
                        // when DataFieldInputCheck allows it, so this starting value can remain
                        // after a calculation.
                        case "27":
                            rows[i].BeginEdit();
                            rows[i]["C1"] = "42";
                            rows[i]["C2"] = "の12の5";
                            rows[i]["C3"] = "8";
                            rows[i]["C6"] = "00517";
                            rows[i]["C8"] = "生産性向上設備等を取得した場合の特別控除";
                            rows[i]["A_C9"] = FieldAttribute.EDIT;
                            rows[i]["A_C1"] = FieldAttribute.EDIT;
                            rows[i]["A_C2"] = FieldAttribute.EDIT;
                            rows[i]["A_C3"] = FieldAttribute.PROTECT;
                            rows[i]["A_C4"] = FieldAttribute.EDIT;
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            rows[i]["A_C6"] = FieldAttribute.EDIT;
                            rows[i]["A_C7"] = FieldAttribute.PROTECT;
                            rows[i]["A_C8"] = FieldAttribute.EDIT;
                            rows[i].EndEdit();
                            break;
                        case "28":
                            rows[i].BeginEdit();
                            rows[i]["C1"] = "65";
                            rows[i]["C3"] = "10";
                            rows[i]["C6"] = "00582";
                            rows[i]["C8"] = "換地処分等に伴い資産を取得した場合の課税の特例";
                            rows[i]["A_C9"] = FieldAttribute.EDIT;
                            rows[i]["A_C1"] = FieldAttribute.EDIT;
                            rows[i]["A_C2"] = FieldAttribute.EDIT;
                            rows[i]["A_C3"] = FieldAttribute.EDIT;
                            rows[i]["A_C4"] = FieldAttribute.EDIT;
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            rows[i]["A_C6"] = FieldAttribute.EDIT;
                            rows[i]["A_C7"] = FieldAttribute.PROTECT;
                            rows[i]["A_C8"] = FieldAttribute.EDIT;
                            rows[i].EndEdit();
                            break;
                        // Row 29 starts on the old-law branch with the label, C3 2 and C6 00571,
                        // as Calculate writes when K01000.T_2_1_7 is not 1.
                        case "29":
                            rows[i].BeginEdit();
                            rows[i]["C9"] = "平成29年旧措置法";
                            rows[i]["C1"] = "42";
                            rows[i]["C2"] = "の12";
                            rows[i]["C3"] = "2";
                            rows[i]["C6"] = "00571";
                            rows[i]["C8"] = "雇用者の数が増加した場合の特別控除　別表六（十九）「27」";
                            rows[i]["A_C9"] = FieldAttribute.EDIT;
                            rows[i]["A_C1"] = FieldAttribute.EDIT;
                            rows[i]["A_C2"] = FieldAttribute.EDIT;
                            rows[i]["A_C3"] = FieldAttribute.EDIT;
                            rows[i]["A_C4"] = FieldAttribute.EDIT;
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            rows[i]["A_C6"] = FieldAttribute.EDIT;
                            rows[i]["A_C7"] = FieldAttribute.PROTECT;
                            rows[i]["A_C8"] = FieldAttribute.EDIT;
                            rows[i].EndEdit();
                            break;
                        case "30":
                            rows[i].BeginEdit();
                            rows[i]["C1"] = "42";
                            rows[i]["C2"] = "の12";
                            rows[i]["C3"] = "3";
                            rows[i]["C6"] = "00572";
                            rows[i]["C8"] = "雇用者の数が増加した場合の特別控除　別表六（十九）「37」";
                            rows[i]["A_C9"] = FieldAttribute.EDIT;
                            rows[i]["A_C1"] = FieldAttribute.EDIT;
                            rows[i]["A_C2"] = FieldAttribute.EDIT;
                            rows[i]["A_C3"] = FieldAttribute.EDIT;
                            rows[i]["A_C4"] = FieldAttribute.EDIT;
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            rows[i]["A_C6"] = FieldAttribute.EDIT;
                            rows[i]["A_C7"] = FieldAttribute.PROTECT;
                            rows[i]["A_C8"] = FieldAttribute.EDIT;
                            rows[i].EndEdit();
                            break;
                        case "31":
                            rows[i].BeginEdit();
                            rows[i]["C1"] = "42";
                            rows[i]["C2"] = "の12の4";
                            rows[i]["C3"] = "2";
                            rows[i]["C6"] = "00603";
                            rows[i]["C8"] = "中小企業者等の特定経営力向上設備等控除　別表六(二十二)「17」";
                            rows[i]["A_C9"] = FieldAttribute.EDIT;
                            rows[i]["A_C1"] = FieldAttribute.EDIT;
                            rows[i]["A_C2"] = FieldAttribute.EDIT;
                            rows[i]["A_C3"] = FieldAttribute.EDIT;
                            rows[i]["A_C4"] = FieldAttribute.EDIT;
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            rows[i]["A_C6"] = FieldAttribute.EDIT;
                            rows[i]["A_C7"] = FieldAttribute.PROTECT;
                            rows[i]["A_C8"] = FieldAttribute.EDIT;
                            rows[i].EndEdit();
                            break;
                        case "32":
                            rows[i].BeginEdit();
                            rows[i]["C1"] = "42";
                            rows[i]["C2"] = "の12の4";
                            rows[i]["C3"] = "3";
                            rows[i]["C6"] = "00604";
                            rows[i]["C8"] = "中小企業者等の特定経営力向上設備等控除　別表六(二十二)「22」";
                            rows[i]["A_C9"] = FieldAttribute.EDIT;
                            rows[i]["A_C1"] = FieldAttribute.EDIT;
                            rows[i]["A_C2"] = FieldAttribute.EDIT;
                            rows[i]["A_C3"] = FieldAttribute.EDIT;
                            rows[i]["A_C4"] = FieldAttribute.EDIT;
                            rows[i]["A_C5"] = FieldAttribute.EDIT;
                            rows[i]["A_C6"] = FieldAttribute.EDIT;
                            rows[i]["A_C7"] = FieldAttribute.PROTECT;
                            rows[i]["A_C8"] = FieldAttribute.EDIT;
                            rows[i].EndEdit();
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 業種番号の取得
        /// </summary>
        /// <param name="D"></param>
        /// <returns></returns>
        private string GetGyousyuBangou(DataManager D)
        {
            // Starts as an empty string, so a name with no matching case returns empty text rather
            // than null.
            string gyousyu = "";
            // The try covers the read of HTEKIY.T_1_1_1 and the switch. Any exception from the
            // read is swallowed, and the empty string is returned.
            try
            {
                // An exact, case-sensitive match on the industry name. A null value matches no
                // case, because a switch on a null string takes only a case null label. A name
                // with an extra space or a different comma also falls through to the empty result.
                switch (D[HTEKIY.T_1_1_1].S)
                {
                    // Codes rise in blocks by industry group: manufacturing 01 to 29, wholesale 31
                    // to 39, retail 41 to 49, construction 51 and 52, transport and utilities 61
                    // to 69, services 71 to 79, farming, fishing and mining 81 to 86, finance 87
                    // to 90, real estate 91 and other 99. Numbers between these blocks never come
                    // out of this method.
                    case "食料品製造業": gyousyu = "01"; break;
                    case "製糸、紡績、ねん糸業": gyousyu = "02"; break;
                    case "織物業": gyousyu = "03"; break;
                    case "ニット製造業": gyousyu = "04"; break;
                    case "染色整理業": gyousyu = "05"; break;
                    case "その他の繊維工業": gyousyu = "06"; break;
                    case "衣服、その他の繊維製品製造業": gyousyu = "07"; break;
                    case "木材、木製品製造業": gyousyu = "08"; break;
                    case "家具、装備品製造業": gyousyu = "09"; break;
                    case "パルプ、紙、紙製品製造業": gyousyu = "10"; break;
                    case "新聞業、出版業又は印刷業": gyousyu = "11"; break;
                    case "化学工業": gyousyu = "12"; break;
                    case "石油製品製造業": gyousyu = "13"; break;
                    case "石炭製品製造業": gyousyu = "14"; break;
                    case "ゴム製品製造業": gyousyu = "15"; break;
                    case "皮革、同製品製造業": gyousyu = "16"; break;
                    case "窯業又は土石製品製造業": gyousyu = "17"; break;
                    case "鉄鋼業": gyousyu = "18"; break;
                    case "非鉄金属製造業": gyousyu = "19"; break;
                    case "金属製品製造業": gyousyu = "20"; break;
                    case "機械製造業": gyousyu = "21"; break;
                    case "産業用電気機械器具製造業": gyousyu = "22"; break;
                    case "民生用電気機械器具電球製造業": gyousyu = "23"; break;
                    case "通信機械器具製造業": gyousyu = "24"; break;
                    case "輸送用機械器具製造業": gyousyu = "25"; break;
                    case "理化学機械器具等製造業": gyousyu = "26"; break;
                    case "光学機械器具等製造業": gyousyu = "27"; break;
                    case "時計、同部品製造業": gyousyu = "28"; break;
                    case "その他の製造業": gyousyu = "29"; break;
                    case "飲食料品卸売業": gyousyu = "31"; break;
                    case "繊維品卸売業": gyousyu = "32"; break;
                    case "建築材料卸売業": gyousyu = "33"; break;
                    case "家具、建具、じゅう器卸売業": gyousyu = "34"; break;
                    case "医薬品、化粧品卸売業": gyousyu = "35"; break;
                    case "機械器具卸売業": gyousyu = "36"; break;
                    case "鉱物、金属材料卸売業": gyousyu = "37"; break;
                    case "貿易業": gyousyu = "38"; break;
                    case "その他の卸売業": gyousyu = "39"; break;
                    case "飲食料品小売業": gyousyu = "41"; break;
                    case "織物小売業": gyousyu = "42"; break;
                    case "衣服、身の回り品小売業": gyousyu = "43"; break;
                    case "家具、建具、じゅう器小売業": gyousyu = "44"; break;
                    case "医薬品、化粧品小売業": gyousyu = "45"; break;
                    case "百貨店": gyousyu = "46"; break;
                    case "趣味・娯楽用品等小売業": gyousyu = "47"; break;
                    // Code 48 is skipped: the catch-all retail name maps straight to 49.
                    case "その他の小売業": gyousyu = "49"; break;
                    case "総合建設業": gyousyu = "51"; break;
                    case "職別建設業": gyousyu = "52"; break;
                    case "鉄道業": gyousyu = "61"; break;
                    case "道路旅客運送業": gyousyu = "62"; break;
                    case "道路貨物運送業": gyousyu = "63"; break;
                    case "水運業": gyousyu = "64"; break;
                    case "倉庫業": gyousyu = "65"; break;
                    case "放送業、電信業又は電話業": gyousyu = "66"; break;
                    case "電気供給業": gyousyu = "67"; break;
                    case "ガス業又は熱供給業": gyousyu = "68"; break;
                    case "その他の運輸業、運輸附帯サービス業又は水道業": gyousyu = "69"; break;
                    case "対個人サービス業": gyousyu = "71"; break;
                    case "対事業所サービス業": gyousyu = "72"; break;
                    case "映画業": gyousyu = "73"; break;
                    case "娯楽業": gyousyu = "74"; break;
                    case "その他のサービス業": gyousyu = "75"; break;
                    case "自動車修理業": gyousyu = "76"; break;
                    case "その他の修理業": gyousyu = "77"; break;
                    case "料理・飲食店業": gyousyu = "78"; break;
                    case "旅館業": gyousyu = "79"; break;
                    case "農林業": gyousyu = "81"; break;
                    case "漁業又は水産養殖業": gyousyu = "82"; break;
                    case "金属鉱業": gyousyu = "83"; break;
                    case "石炭鉱業": gyousyu = "84"; break;
                    case "原油・天然ガス鉱業": gyousyu = "85"; break;
                    case "非金属鉱業": gyousyu = "86"; break;
                    case "銀行、信託業": gyousyu = "87"; break;
                    case "その他の金融業": gyousyu = "88"; break;
                    case "証券、商品取引業": gyousyu = "89"; break;
                    case "保険、保険サービス業": gyousyu = "90"; break;
                    case "不動産業": gyousyu = "91"; break;
                    // The catch-all name is a literal case, not a default, so only that exact text
                    // produces 99.
                    case "その他の産業": gyousyu = "99"; break;
                }
            }
            catch
            { }
            // The result is always either a two-character code from the table above or an empty
            // string.
            return gyousyu;
        }
    }
}
