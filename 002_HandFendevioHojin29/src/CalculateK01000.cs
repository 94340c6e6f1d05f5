/*
 * Derives values for the K01000 form from the fields of a DataManager, which is read and written
 * in place by field name. It derives a declaration code, an exemption period that runs from the
 * fiscal-year start date, month counts for the accounting period, input attributes for the capital
 * fields, and era codes and flags for merge printing. Calculate picks one of two branches by
 * whether K01000_T_1_1_2 equals 3. Both branches rewrite the date-part text fields and use
 * CalcEndDay for month lengths. Years are era-relative numbers, and CalcEndDay maps them to
 * calendar years by adding 1988. Later steps read fields that earlier steps wrote, so the order of
 * the assignments matters.
 */
using System;
using System.Windows.Forms;

using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// Exposes the K01000 form's calculation through ICalculate, with FormName returning the fixed
    /// key "K01000".
    /// </summary>
    public class CalculateK01000 : Hand.Fendevio.Lambda.ICalculate
    {
        public string FormName
        {
            get
            {
                return "K01000";
            }
        }

        /// <summary>
        /// 演算
        /// </summary>
        /// <param name="D">ヘッダ情報</param>
        /// <param name="eventArgs_">不使用</param>
        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
            // Any value other than 3 sets the declaration code to T_1_1_2 + 1, so 1 becomes 2 and
            // switches on the exemption-period logic. A value of 3 takes the else branch, where
            // the code is fixed at 27.
            if (D["K01000_T_1_1_2"].C != 3)
            {
                D["X_SHINKOKUKBNkubunCD"].I = D["K01000_T_1_1_2"].I + 1;
                // With code 2, the three exemption end fields are blacked out only while they are
                // NyuryokuKanou, and fields in any other attribute keep it. With any other code,
                // all three are reset to NyuryokuKanou.
                if (D["X_SHINKOKUKBNkubunCD"].I == 2)
                {
                    if (D["K01000_T_1_1_8"].A == FieldAttribute.NyuryokuKanou)
                    {
                        D["K01000_T_1_1_8"].A = FieldAttribute.BlackOut;
                    }
                    if (D["K01000_T_1_1_9"].A == FieldAttribute.NyuryokuKanou)
                    {
                        D["K01000_T_1_1_9"].A = FieldAttribute.BlackOut;
                    }
                    if (D["K01000_T_1_1_10"].A == FieldAttribute.NyuryokuKanou)
                    {
                        D["K01000_T_1_1_10"].A = FieldAttribute.BlackOut;
                    }
                }
                else
                {
                    D["K01000_T_1_1_8"].A = FieldAttribute.NyuryokuKanou;
                    D["K01000_T_1_1_9"].A = FieldAttribute.NyuryokuKanou;
                    D["K01000_T_1_1_10"].A = FieldAttribute.NyuryokuKanou;
                }
                // Each date part's SS text is rebuilt from its numeric C value after it passes
                // through Utility.NegativeToZero.
                D["X_JIGYONENDOFROMyy"].SS = Convert.ToString(Utility.NegativeToZero(D["X_JIGYONENDOFROMyy"].C));
                D["X_JIGYONENDOFROMmm"].SS = Convert.ToString(Utility.NegativeToZero(D["X_JIGYONENDOFROMmm"].C));
                D["X_JIGYONENDOFROMdd"].SS = Convert.ToString(Utility.NegativeToZero(D["X_JIGYONENDOFROMdd"].C));
                D["X_JIGYONENDOTOyy"].SS = Convert.ToString(Utility.NegativeToZero(D["X_JIGYONENDOTOyy"].C));
                D["X_JIGYONENDOTOmm"].SS = Convert.ToString(Utility.NegativeToZero(D["X_JIGYONENDOTOmm"].C));
                D["X_JIGYONENDOTOdd"].SS = Convert.ToString(Utility.NegativeToZero(D["X_JIGYONENDOTOdd"].C));
                D["X_JIGYONENDOFROMera"].C = D["X_JIGYONENDOFROMyy"].C == 0 ? 0 : 4;//0:未入力、4:平成
                D["X_JIGYONENDOTOera"].C = D["X_JIGYONENDOTOyy"].C == 0 ? 0 : 4;//0:未入力、4:平成
                D["X_TEISYUTSUDAYera"].C = D["X_TEISYUTSUDAYyy"].C == 0 ? 0 : 4;//0:未入力、4:平成
                D["K01000_T_1_1_3"].C = D["X_SHINKOKUKBNkubunCD"].I == 2 ? 4 : 0;//4:平成、0:なし
                // The exemption start parts are first reset to zero and filled from the
                // fiscal-year start only for code 2, so every other code leaves them at 0.
                D["K01000_T_1_1_4"].C = 0;//免除年度始年
                D["K01000_T_1_1_5"].C = 0;//免除年度始月
                D["K01000_T_1_1_6"].C = 0;//免除年度始日
                if (D["X_SHINKOKUKBNkubunCD"].I == 2)
                {
                    D["K01000_T_1_1_4"].C = D["X_JIGYONENDOFROMyy"].C;//免除年度始年
                    D["K01000_T_1_1_5"].C = D["X_JIGYONENDOFROMmm"].C;//免除年度始月
                    D["K01000_T_1_1_6"].C = D["X_JIGYONENDOFROMdd"].C;//免除年度始日
                }
                D["K01000_T_1_1_7"].C = D["X_SHINKOKUKBNkubunCD"].I == 2 ? 4 : 0;//4:平成、0:なし
                decimal MenjyoMount = 0;
                if (D["X_SHINKOKUKBNkubunCD"].I == 2)
                {
                    // A period that starts on the 1st ends 5 months later at month end, and any
                    // other start day gives 6 months. A year rollover shows up as a month sum
                    // above 12. For example, start month 10 on day 1 gives 10+5=15, so the end
                    // year is the start year + 1.
                    MenjyoMount = D["X_JIGYONENDOFROMdd"].C == 1 ? 5 : 6;//１日ならば5月足して１年．それ以外は翌月末で足す．
                    if (D["X_JIGYONENDOFROMmm"].C + MenjyoMount > 12)
                    {
                        D["K01000_T_1_1_8"].C = D["X_JIGYONENDOFROMyy"].C + 1;//免除年度終年
                    }
                    else
                    {
                        D["K01000_T_1_1_8"].C = D["X_JIGYONENDOFROMyy"].C;//免除年度終年
                    }
                }
                else
                {
                    D["K01000_T_1_1_8"].C = 0;//免除年度終年
                }
                // Unlike the year step, this one also needs a nonzero start month, so a blank
                // start month gives end month 0. The wrap subtracts 12, so 10+5=15 becomes month 3
                // and 11+6=17 becomes month 5.
                if (D["X_SHINKOKUKBNkubunCD"].I == 2 && D["X_JIGYONENDOFROMmm"].C != 0)
                {
                    MenjyoMount = D["X_JIGYONENDOFROMdd"].C == 1 ? 5 : 6;//１日ならば5月足して１年．それ以外は翌月末で足す．
                    if (D["X_JIGYONENDOFROMmm"].C + MenjyoMount > 12)
                    {
                        D["K01000_T_1_1_9"].C = D["X_JIGYONENDOFROMmm"].C + MenjyoMount - 12;//免除年度終月
                    }
                    else
                    {
                        D["K01000_T_1_1_9"].C = D["X_JIGYONENDOFROMmm"].C + MenjyoMount;//免除年度終月
                    }
                }
                else
                {
                    D["K01000_T_1_1_9"].C = 0;//免除年度終月
                }
                decimal EndDay = 0;
                // CalcEndDay reads fields 8 and 9 written just above, so this step must follow
                // them. An end year of 0 makes EndDay 0.
                if (D["X_SHINKOKUKBNkubunCD"].I == 2 && D["X_JIGYONENDOFROMdd"].C != 0)
                {
                    EndDay = CalcEndDay(D["K01000_T_1_1_8"].C, D["K01000_T_1_1_9"].C);
                    if (D["X_JIGYONENDOFROMdd"].C == 1)
                    {
                        D["K01000_T_1_1_10"].C = EndDay;//免除年度終日
                    }
                    else
                    {
                        // The day before the start day is capped at the end month's length. A 31
                        // Aug start gives 30, and the end month is 8+6-12=2, so the result is 28
                        // or 29.
                        D["K01000_T_1_1_10"].C = D["X_JIGYONENDOFROMdd"].C - 1 < EndDay ? D["X_JIGYONENDOFROMdd"].C - 1 : EndDay;//免除年度終日
                    }
                }
                else
                {
                    D["K01000_T_1_1_10"].C = 0;//免除年度終日
                }
                // Raw calendar-month difference that ignores days. For example, year 28 month 4 to
                // year 29 month 3 gives 1*12 + (3-4) = 11.
                decimal KChange = (D["X_JIGYONENDOTOyy"].C - D["X_JIGYONENDOFROMyy"].C) * 12 + (D["X_JIGYONENDOTOmm"].C - D["X_JIGYONENDOFROMmm"].C);
                //決算期間に含まれる月数(実際に走った月数．事業年度で日単位が指定されている場合「事業年度初日（含む）から事業年度末日（含む）」の月数で＋１を表す．)
                if (D["X_JIGYONENDOTOdd"].C != 0)
                {
                    D["K01000_T_1_1_11"].C = KChange;
                    // One month is added when the end day is at least the start day, so 28/4/1 to
                    // 29/3/31 gives 11+1=12. A negative result is clamped to 0, and a blank end
                    // day gives 0.
                    if (D["X_JIGYONENDOTOdd"].C >= D["X_JIGYONENDOFROMdd"].C)
                    {
                        D["K01000_T_1_1_11"].C = D["K01000_T_1_1_11"].C + 1;//決算期間に含まれる月（日指定時対応）
                    }
                    if (D["K01000_T_1_1_11"].C < 0)
                    {
                        D["K01000_T_1_1_11"].C = 0;//決算期間に含まれる月（日指定時対応）が負数の場合0にして戻す
                    }
                }
                else
                {
                    D["K01000_T_1_1_11"].C = 0;
                }
                //get_決算期間に含まれる月数_決算初日日指定

                if (D["X_JIGYONENDOTOdd"].C != 0)
                {
                    // This count uses a different rule. It adds one only when the period starts on
                    // the 1st and ends on the last day of the end month. It subtracts one when
                    // neither holds and the start day exceeds the end day + 1. A result of 0
                    // becomes 1 and a negative result becomes 0. For example, 28/4/10 to 28/6/5
                    // gives KChange 2, and since 10 > 6 it becomes 1.
                    D["K01000_T_1_1_12"].C = KChange;
                    if (D["X_JIGYONENDOFROMdd"].C == 1 && D["X_JIGYONENDOTOdd"].C == CalcEndDay(D["X_JIGYONENDOTOyy"].C, D["X_JIGYONENDOTOmm"].C))
                    {
                        D["K01000_T_1_1_12"].C = D["K01000_T_1_1_12"].C + 1;//決算期間に含まれる月（日指定時対応）
                    }
                    if (D["X_JIGYONENDOFROMdd"].C != 1 && D["X_JIGYONENDOTOdd"].C != CalcEndDay(D["X_JIGYONENDOTOyy"].C, D["X_JIGYONENDOTOmm"].C) && D["X_JIGYONENDOFROMdd"].C > D["X_JIGYONENDOTOdd"].C + 1)
                    {
                        D["K01000_T_1_1_12"].C = D["K01000_T_1_1_12"].C - 1;//決算期間に含まれる月（日指定時対応）
                    }
                    if (D["K01000_T_1_1_12"].C == 0)
                    {
                        D["K01000_T_1_1_12"].C = 1;//決算期間に含まれる月（日指定時対応）
                    }
                    else if (D["K01000_T_1_1_12"].C < 0)
                    {
                        D["K01000_T_1_1_12"].C = 0;//決算期間に含まれる月（日指定時対応）が負数の場合0にして戻す
                    }
                }
                else
                {
                    D["K01000_T_1_1_12"].C = 0;
                }

                // Three independent checks on T_1_1_19 follow. The value picks which group becomes
                // NyuryokuFuka, and every other group becomes NyuryokuKanou with its amounts reset
                // to 0. So 0 disables 48/20/21/41 but enables and zeroes 42/43 and 22, and a value
                // outside 0–2 enables and zeroes all of them.
                if (D["K01000_T_1_1_19"].C == 0)
                {
                    D["K01000_T_1_1_48"].A = FieldAttribute.NyuryokuFuka;
                    D["K01000_T_1_1_20"].A = FieldAttribute.NyuryokuFuka;
                    D["K01000_T_1_1_21"].A = FieldAttribute.NyuryokuFuka;
                    D["K01000_T_1_1_41"].A = FieldAttribute.NyuryokuFuka;
                }
                else
                {
                    D["K01000_T_1_1_48"].A = FieldAttribute.NyuryokuKanou;
                    D["K01000_T_1_1_20"].A = FieldAttribute.NyuryokuKanou;
                    D["K01000_T_1_1_21"].A = FieldAttribute.NyuryokuKanou;
                    D["K01000_T_1_1_41"].A = FieldAttribute.NyuryokuKanou;
                    D["K01000_T_1_1_48"].C = 0;//出資金の額
                    D["K01000_T_1_1_20"].C = 0;//決算月数
                    D["K01000_T_1_1_21"].C = 0;//賃借対照表計上額
                    D["K01000_T_1_1_41"].C = 0;//資本金の額又は出資金の額計
                }

                if (D["K01000_T_1_1_19"].C == 1)
                {
                    D["K01000_T_1_1_42"].A = FieldAttribute.NyuryokuFuka;
                    D["K01000_T_1_1_43"].A = FieldAttribute.NyuryokuFuka;
                }
                else
                {
                    D["K01000_T_1_1_42"].A = FieldAttribute.NyuryokuKanou;
                    D["K01000_T_1_1_43"].A = FieldAttribute.NyuryokuKanou;
                    D["K01000_T_1_1_42"].C = 0;//資本金の額計
                    D["K01000_T_1_1_43"].C = 0;//出資金の額計
                }
                if (D["K01000_T_1_1_19"].C == 2)
                {
                    D["K01000_T_1_1_22"].A = FieldAttribute.NyuryokuFuka;
                }
                else
                {
                    D["K01000_T_1_1_22"].A = FieldAttribute.NyuryokuKanou;
                    D["K01000_T_1_1_22"].C = 0;//資本金等の額計
                }

                // The year advances only for a 31 December end, so 29/12/31 yields year 30.
                if (D["X_JIGYONENDOTOmm"].C == 12 && D["X_JIGYONENDOTOdd"].C == 31)
                {
                    D["K01000_T_2_1_1"].C = D["X_JIGYONENDOTOyy"].C + 1;//事業年度等終了日_年(差し込み印刷用)
                }
                else
                {
                    D["K01000_T_2_1_1"].C = D["X_JIGYONENDOTOyy"].C;//事業年度等終了日_年(差し込み印刷用)
                }
                // A month-end end date rolls to the 1st of the next month, wrapping 13 to 1:
                // 29/3/31 gives 4/1 and 29/12/31 gives 1/1. Otherwise the day is the end day + 1
                // in the same month.
                if (D["X_JIGYONENDOTOdd"].C == CalcEndDay(D["X_JIGYONENDOTOyy"].C, D["X_JIGYONENDOTOmm"].C))
                {
                    D["K01000_T_2_1_2"].C = D["X_JIGYONENDOTOmm"].C + 1;//事業年度等終了日_月(差し込み印刷用)
                    if (D["K01000_T_2_1_2"].C > 12)
                    {
                        D["K01000_T_2_1_2"].C = 1;//事業年度等終了日_月(差し込み印刷用)
                    }
                    D["K01000_T_2_1_3"].C = 1;//事業年度等終了日_日(差し込み印刷用)
                }
                else
                {
                    D["K01000_T_2_1_2"].C = D["X_JIGYONENDOTOmm"].C;//事業年度等終了日_月(差し込み印刷用)
                    D["K01000_T_2_1_3"].C = D["X_JIGYONENDOTOdd"].C + 1;//事業年度等終了日_日(差し込み印刷用)
                }

                // These fields hold the end year + 1 with the same month. When the end day is a
                // month end, the day becomes that month's last day in the following year, so a
                // February end can move between 28 and 29.
                D["K01000_T_2_1_4"].C = D["X_JIGYONENDOTOyy"].C + 1;//事業年度等終了日の翌日_年(差し込み印刷用)
                D["K01000_T_2_1_5"].C = D["X_JIGYONENDOTOmm"].C;//事業年度等終了日の翌日_月(差し込み印刷用)
                if (D["X_JIGYONENDOTOdd"].C == CalcEndDay(D["X_JIGYONENDOTOyy"].C, D["X_JIGYONENDOTOmm"].C))
                {
                    D["K01000_T_2_1_6"].C = CalcEndDay(D["K01000_T_2_1_4"].C, D["K01000_T_2_1_5"].C);//事業年度等終了日の翌日_日(差し込み印刷用)
                }
                else
                {
                    D["K01000_T_2_1_6"].C = D["X_JIGYONENDOTOdd"].C;//事業年度等終了日の翌日_日(差し込み印刷用)
                }

                // The flag is 1 for a start at or after year 29 month 4 and 0 before it, comparing
                // the era year first and then the month. An all-zero start gives 0.
                if (D["X_JIGYONENDOFROMyy"].C > 29 ||
                    (D["X_JIGYONENDOFROMyy"].C == 29 && D["X_JIGYONENDOFROMmm"].C >= 4))
                {
                    D["K01000_T_2_1_7"].C = 1;//設立事業年度初日_法人税法_平成26年度_施行日以降フラグ(差し込み印刷用)
                }
                else
                {
                    D["K01000_T_2_1_7"].C = 0;//設立事業年度初日_法人税法_平成26年度_施行日以降フラグ(差し込み印刷用)
                }

                if (D["X_JIGYONENDOTOyy"].C > 29 ||
                    (D["X_JIGYONENDOTOyy"].C == 29 && D["X_JIGYONENDOTOmm"].C >= 4))
                {
                    D["K01000_T_2_1_8"].C = 1;//設立事業年度終了日_法人税法_平成26年度_施行日以降フラグ(差し込み印刷用)
                }
                else
                {
                    D["K01000_T_2_1_8"].C = 0;//設立事業年度終了日_法人税法_平成26年度_施行日以降フラグ(差し込み印刷用)
                }

                D["K01000_T_2_1_20"].I = (D["X_JIGYONENDOFROMyy"].I < 28 ? 0 : 1);//遡及適可3

                    // Code 2 fixes both adjusted totals at 6 months. Any other code copies the
                    // month counts computed above, 11 and 12 respectively.
                    if (D["X_SHINKOKUKBNkubunCD"].I == 2)
                {
                    D["K01000_T_3_1_1"].C = 6;//計算対象期間調整月数合計
                }
                else
                {
                    D["K01000_T_3_1_1"].C = D["K01000_T_1_1_11"].C;//計算対象期間調整月数合計
                }
                if (D["X_SHINKOKUKBNkubunCD"].I == 2)
                {
                    D["K01000_T_3_1_2"].C = 6;//計算対象期間調整月数合計
                }
                else
                {
                    D["K01000_T_3_1_2"].C = D["K01000_T_1_1_12"].C;//日指定時対応
                }

                // Copies the capital-class selector used for the attribute switches above.
                D["X_HOJINKUBUN"].C = D["K01000_T_1_1_19"].C;
            }
            else
            {
                // Code 27 branch. It changes no field attributes and always fills the exemption
                // period from the fiscal-year start, without the code-2 and nonzero-part guards.
                // It does not set the T_2_1_1–6 or T_3_1 fields.
                D["X_SHINKOKUKBNkubunCD"].I = 27;
                D["X_JIGYONENDOFROMyy"].SS = Convert.ToString(Utility.NegativeToZero(D["X_JIGYONENDOFROMyy"].C));
                D["X_JIGYONENDOFROMmm"].SS = Convert.ToString(Utility.NegativeToZero(D["X_JIGYONENDOFROMmm"].C));
                D["X_JIGYONENDOFROMdd"].SS = Convert.ToString(Utility.NegativeToZero(D["X_JIGYONENDOFROMdd"].C));
                D["X_JIGYONENDOTOyy"].SS = Convert.ToString(Utility.NegativeToZero(D["X_JIGYONENDOTOyy"].C));
                D["X_JIGYONENDOTOmm"].SS = Convert.ToString(Utility.NegativeToZero(D["X_JIGYONENDOTOmm"].C));
                D["X_JIGYONENDOTOdd"].SS = Convert.ToString(Utility.NegativeToZero(D["X_JIGYONENDOTOdd"].C));
                // T_1_1_52 is T_1_1_25 plus T_1_1_50 minus T_1_1_51.
                D["K01000_T_1_1_52"].C = D["K01000_T_1_1_25"].C + D["K01000_T_1_1_50"].C - D["K01000_T_1_1_51"].C;//100万円以下の金額に関する計算
                // T_1_1_53 has three cases. A current start before year 27 month 4 takes T_1_1_25.
                // When both the prior-year start (T_1_1_27/28) and the current start are at or
                // after year 27 month 4, it takes the larger of T_1_1_49 and T_1_1_52. Every other
                // combination falls back to T_1_1_25.
                if (D["X_JIGYONENDOFROMyy"].I < 27 || (D["X_JIGYONENDOFROMyy"].I == 27 && D["X_JIGYONENDOFROMmm"].I < 4))//施行日前事業年度
                {
                    D["K01000_T_1_1_53"].C = D["K01000_T_1_1_25"].C;//決算月数が12月の場合の控除可能額
                }
                else if (D["K01000_T_1_1_27"].I >= 27 && (D["K01000_T_1_1_27"].I > 27 || D["K01000_T_1_1_28"].I >= 4) && (D["X_JIGYONENDOFROMyy"].I > 27 || (D["X_JIGYONENDOFROMyy"].I == 27 && D["X_JIGYONENDOFROMmm"].I >= 4)))
                //直前事業年度と今回の開始日が施行日以降
                {
                    D["K01000_T_1_1_53"].C = Math.Max(D["K01000_T_1_1_49"].C, D["K01000_T_1_1_52"].C);//決算月数が12月の場合の控除可能額
                }
                else//遡及事業年度だが、直前事業年度が施行日以前
                {
                    D["K01000_T_1_1_53"].C = D["K01000_T_1_1_25"].C;//決算月数が12月の場合の控除可能額
                }
                D["X_JIGYONENDOFROMera"].C = D["X_JIGYONENDOFROMyy"].C == 0 ? 0 : 4;//0:未入力、4:平成
                D["X_JIGYONENDOTOera"].C = D["X_JIGYONENDOTOyy"].C == 0 ? 0 : 4;//0:未入力、4:平成
                D["X_TEISYUTSUDAYera"].C = D["X_TEISYUTSUDAYyy"].C == 0 ? 0 : 4;//0:未入力、4:平成
                // This branch always writes era code 4 to the exemption start and end era fields,
                // whatever the start year.
                D["K01000_T_1_1_3"].C = 4;//4:平成、0:なし
                D["K01000_T_1_1_4"].C = D["X_JIGYONENDOFROMyy"].C;//免除年度始年
                D["K01000_T_1_1_5"].C = D["X_JIGYONENDOFROMmm"].C;//免除年度始月
                D["K01000_T_1_1_6"].C = D["X_JIGYONENDOFROMdd"].C;//免除年度始日
                D["K01000_T_1_1_7"].C = 4;//4:平成、0:なし
                decimal MenjyoMount = 0;
                // Same 5-or-6-month rule as in the first branch, here without the code and
                // nonzero-month checks.
                MenjyoMount = D["X_JIGYONENDOFROMdd"].C == 1 ? 5 : 6;//１日ならば5月足して１年．それ以外は翌月末で足す．
                if (D["X_JIGYONENDOFROMmm"].C + MenjyoMount > 12)
                {
                    D["K01000_T_1_1_8"].C = D["X_JIGYONENDOFROMyy"].C + 1;//免除年度終年
                }
                else
                {
                    D["K01000_T_1_1_8"].C = D["X_JIGYONENDOFROMyy"].C;//免除年度終年
                }
                MenjyoMount = D["X_JIGYONENDOFROMdd"].C == 1 ? 5 : 6;//１日ならば5月足して１年．それ以外は翌月末で足す．
                if (D["X_JIGYONENDOFROMmm"].C + MenjyoMount > 12)
                {
                    D["K01000_T_1_1_9"].C = D["X_JIGYONENDOFROMmm"].C + MenjyoMount - 12;//免除年度終月
                }
                else
                {
                    D["K01000_T_1_1_9"].C = D["X_JIGYONENDOFROMmm"].C + MenjyoMount;//免除年度終月
                }
                decimal EndDay = 0;
                // Field 8 and field 9 must already hold the end year and month before this call.
                // The end day is the month length when the start is on the 1st, and otherwise the
                // start day − 1 capped at that length.
                EndDay = CalcEndDay(D["K01000_T_1_1_8"].C, D["K01000_T_1_1_9"].C);
                if (D["X_JIGYONENDOFROMdd"].C == 1)
                {
                    D["K01000_T_1_1_10"].C = EndDay;//免除年度終日
                }
                else
                {
                    D["K01000_T_1_1_10"].C = D["X_JIGYONENDOFROMdd"].C - 1 < EndDay ? D["X_JIGYONENDOFROMdd"].C - 1 : EndDay;//免除年度終日
                }

                //決算期間に含まれる月数
                decimal LastChange = (D["K01000_T_1_1_31"].C - D["K01000_T_1_1_27"].C) * 12 + (D["K01000_T_1_1_32"].C - D["K01000_T_1_1_28"].C);

                // Era codes for the prior fiscal-year start and end years, where a zero year stays
                // 0 as blank.
                D["K01000_T_1_1_26"].C = D["K01000_T_1_1_27"].C == 0 ? 0 : 4;//0:未入力、4:平成
                D["K01000_T_1_1_30"].C = D["K01000_T_1_1_31"].C == 0 ? 0 : 4;//0:未入力、4:平成

                if (D["X_JIGYONENDOFROMyy"].C > 29 ||
                    (D["X_JIGYONENDOFROMyy"].C == 29 && D["X_JIGYONENDOFROMmm"].C >= 4))
                {
                    D["K01000_T_2_1_7"].C = 1;//設立事業年度初日_法人税法_平成26年度_施行日以降フラグ(差し込み印刷用)
                }
                else
                {
                    D["K01000_T_2_1_7"].C = 0;//設立事業年度初日_法人税法_平成26年度_施行日以降フラグ(差し込み印刷用)
                }
                // The flag compares the prior fiscal-year start (T_1_1_27 year, T_1_1_28 month)
                // against year 20 month 10, year first.
                if (D["K01000_T_1_1_27"].C > 20 || (D["K01000_T_1_1_27"].C == 20 && D["K01000_T_1_1_28"].C >= 10))
                {
                    D["K01000_T_2_1_11"].C = 1;//直前事業年度開始年月日_普通法人優遇措置_施行日以降フラグ(差し込み印刷用)
                }
                else
                {
                    D["K01000_T_2_1_11"].C = 0;//直前事業年度開始年月日_普通法人優遇措置_施行日以降フラグ(差し込み印刷用)
                }

                // Same rule as the other branch, with an era year below 28 giving 0.
                D["K01000_T_2_1_20"].I = (D["X_JIGYONENDOFROMyy"].I < 28 ? 0 : 1);//遡及適可3

                // Same end-date threshold as the other branch, year 29 month 4.
                if (D["X_JIGYONENDOTOyy"].C > 29 ||
                    (D["X_JIGYONENDOTOyy"].C == 29 && D["X_JIGYONENDOTOmm"].C >= 4))
                {
                    D["K01000_T_2_1_8"].C = 1;//設立事業年度終了日_法人税法_平成26年度_施行日以降フラグ(差し込み印刷用)
                }
                else
                {
                    D["K01000_T_2_1_8"].C = 0;//設立事業年度終了日_法人税法_平成26年度_施行日以降フラグ(差し込み印刷用)
                }
            }
            }
            catch (System.Exception exp)
            {
                // Rethrows any exception to the caller. Fields already written before the failure
                // keep their new values, since nothing restores them.
                throw exp;
            }
        }

        #region public static decimal CalcEndDay(decimal Ye_, decimal Mo_) 対象月の最終日を求める
        /// <summary>
        /// 対象月の最終日を求める
        /// </summary>
        /// <param name="Ye_">年(平成20年=20)</param>
        /// <param name="Mo_">月(n月=n)</param>
        /// <returns>日(n日=n)</returns>
        public static decimal CalcEndDay(decimal Ye_, decimal Mo_)
        {
            // A year of zero or below returns 0 for any month, so blank dates give a day of 0 and
            // the callers' comparisons treat it as blank.
            if (Ye_ <= 0)
            {
                return 0;
            }
            // Months outside 1–12 match neither list and fall through to the February leap-year
            // result.
            if (Mo_ == 1 || Mo_ == 3 || Mo_ == 5 || Mo_ == 7 || Mo_ == 8 || Mo_ == 10 || Mo_ == 12)
            {
                return 31;
            }
            if (Mo_ == 4 || Mo_ == 6 || Mo_ == 9 || Mo_ == 11)
            {
                return 30;
            }
            // Era years convert to calendar years by adding 1988. For example, 28 maps to 2016, a
            // leap year, giving 29, and 29 maps to 2017, giving 28. The int cast drops any
            // fraction first.
            if (System.DateTime.IsLeapYear(1988 + (int)Ye_))
            {
                return 29;
            }
            else
            {
                return 28;
            }
        }
        #endregion public static decimal CalcEndDay(decimal Ye_, decimal Mo_) 対象月の最終日を求める
    }
}
