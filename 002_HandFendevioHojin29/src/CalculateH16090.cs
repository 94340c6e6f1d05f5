/*
 * Fills the H16090 form by setting two flag fields and copying K01000_T_3_1_1 into H16090_T_1_1_9.
 * It then works through each detail row of table H160901, deriving that row's columns and adding
 * them into the H16090_T_2_1_* totals. ClearFields must run first because the totals are built
 * with +=, so skipping it would add this run onto the previous one. Columns C16, C17 and C35 are
 * recomputed only when their A_C* attribute equals FieldAttribute.F. Otherwise the stored value is
 * kept and still feeds later columns and totals.
 */
using System;
using System.Data;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// CalculateH16090 の概要の説明です。
    /// </summary>
    public class CalculateH16090 : ICalculate
    {
        public string FormName
        {
            get { return "H16090"; }
        }

        /// <summary>
        /// Works in place on D: it reads and writes D's named fields through .C and the rows of
        /// D.T's tables, and returns nothing.
        /// </summary>
        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
                // Candidate for C35. It is reset to 0 at the start of each row's F branch, so a
                // previous row's value never carries over.
                decimal A_1 = 0;

                // テーブル計算項目初期化
                ClearFields(D);

                // Ｈ１６０９０
                // （１）欠損金の損金算入額等の計算
                //    １項

                // １項（繰戻額）
                // 請求書上の発行年月日が入力されているか否かにより判定
                D["H16090_T_1_1_1"].C = ((D["H16090_T_1_1_2"].C != 0) ? (decimal)4 : (decimal)0);

                // １項（繰戻額）
                // 請求書上の発行年月日が入力されているか否かにより判定
                D["H16090_T_1_1_5"].C = ((D["H16090_T_1_1_6"].C != 0) ? (decimal)4 : (decimal)0);

                // 「７」より転記（手入力の場合があります）
                D["H16090_T_1_1_9"].C = D["K01000_T_3_1_1"].C;

                // Each row reads only its own columns plus H16090_T_1_1_9. An empty table
                // therefore leaves every total at the 0 set by ClearFields.
                for (int i = 0; i < D.T.Tables["H160901"].Rows.Count; i++)
                {
                    DataRow acceptV = D.T.Tables["H160901"].Rows[i];
                    // BeginEdit and EndEdit bracket all column writes of the row, so they are
                    // committed as one edit.
                    acceptV.BeginEdit();

                    // 請求書上の発行年月日が入力されているか否かにより判定
                    acceptV["C6"] = ((int)acceptV["C7"] != 0) ? 4 : 0;

                    // C14 is written before C15, C17, C18 and C40 because all of them read it.
                    acceptV["C14"] = (decimal)acceptV["C12"] + (decimal)acceptV["C13"];

                    // The difference C11 − C14 is passed through Utility.NegativeToZero.
                    acceptV["C15"] = Utility.NegativeToZero((decimal)acceptV["C11"] - (decimal)acceptV["C14"]);

                    // 事業年度区分
                    if ((FieldAttribute)acceptV["A_C17"] == FieldAttribute.F)
                    {
                        // C17 takes C12 directly when C11 does not exceed C13. Example: C11 = 50,
                        // C12 = 30, C13 = 80 gives C17 = 30. Otherwise C17 is C14 − C11 through
                        // NegativeToZero.
                        if ((decimal)acceptV["C11"] <= (decimal)acceptV["C13"])
                        {
                            acceptV["C17"] = (decimal)acceptV["C12"];
                        }
                        else
                        {
                            acceptV["C17"] = Utility.NegativeToZero((decimal)acceptV["C14"] - (decimal)acceptV["C11"]);
                        }
                    }

                    // 事業年度区分
                    if ((FieldAttribute)acceptV["A_C16"] == FieldAttribute.F)
                    {
                        // C16 comes after C17 because a nonzero C17 forces C16 to 0. Only when C17
                        // is 0 does C16 take C12 − C11 through NegativeToZero.
                        if ((decimal)acceptV["C17"] != 0)
                        {
                            acceptV["C16"] = 0;
                        }
                        else
                        {
                            acceptV["C16"] = Utility.NegativeToZero((decimal)acceptV["C12"] - (decimal)acceptV["C11"]);
                        }
                    }


                    //16
                    if ((decimal)acceptV["C24"] == 0)
                    {
                        // A nonzero C24 zeroes C18, C20, C22 and C23 alike.
                        acceptV["C18"] = Utility.NegativeToZero((decimal)acceptV["C14"] - (decimal)acceptV["C11"]);
                    }
                    else
                    {
                        acceptV["C18"] = 0;
                    }

                    //17
                    if ((decimal)acceptV["C24"] == 0)
                    {
                        acceptV["C20"] = (decimal)acceptV["C18"] - (decimal)acceptV["C19"];
                    }
                    else
                    {
                        acceptV["C20"] = 0;
                    }


                    if ((decimal)acceptV["C24"] == 0)
                    {
                        // C22 adds C16 and C17, whether the F-guarded blocks above computed them
                        // or they were kept as stored.
                        acceptV["C22"] = (decimal)acceptV["C16"] + (decimal)acceptV["C17"];
                    }
                    else
                    {
                        acceptV["C22"] = 0;
                    }


                    //18
                    if ((decimal)acceptV["C24"] == 0)
                    {
                        acceptV["C23"] = (decimal)acceptV["C21"] + (decimal)acceptV["C22"];
                    }
                    else
                    {
                        acceptV["C23"] = 0;
                    }

                    //21
                    acceptV["C40"] = Math.Min((decimal)acceptV["C11"], (decimal)acceptV["C14"]);

                    //23
                    acceptV["C25"] = ((int)acceptV["C26"] != 0) ? 4 : 0;

                    //24
                    acceptV["C29"] = ((int)acceptV["C30"] != 0) ? 4 : 0;

                    // 円未満の端数切捨て
                    if ((FieldAttribute)acceptV["A_C35"] == FieldAttribute.F)
                    {
                        A_1 = 0;
                        // The divisor depends on C10. A value of 10 or more uses 84, 5 to 9 uses
                        // 60, and 1 to 4 uses C10 × 12. A value of 0 or less yields 0 without
                        // dividing. Example: C33 = 1,000,000, H16090_T_1_1_9 = 12 and C10 = 3 give
                        // 12,000,000 / 36 = 333,333.33… before RoundDown.
                        if ((int)acceptV["C10"] >= 10)
                        {
                            A_1 = Utility.RoundDown((decimal)acceptV["C33"] * D["H16090_T_1_1_9"].C / 84, 0);
                        }
                        else if ((int)acceptV["C10"] >= 5 && (int)acceptV["C10"] < 10)
                        {
                            A_1 = Utility.RoundDown((decimal)acceptV["C33"] * D["H16090_T_1_1_9"].C / 60, 0);
                        }
                        else if ((int)acceptV["C10"] > 0 && (int)acceptV["C10"] < 5)
                        {
                            A_1 = Utility.RoundDown((decimal)acceptV["C33"] * D["H16090_T_1_1_9"].C / ((int)acceptV["C10"] * 12), 0);
                        }
                        else
                        {
                            A_1 = 0;
                        }

                        // C35 is capped at C34 − C36. Example: C34 = 500, C36 = 200 and A_1 = 350
                        // give C35 = 300.
                        if (A_1 > (decimal)acceptV["C34"] - (decimal)acceptV["C36"])
                        {
                            acceptV["C35"] = (decimal)acceptV["C34"] - (decimal)acceptV["C36"];
                        }
                        else
                        {
                            acceptV["C35"] = A_1;
                        }
                    }

                    // Plus
                    acceptV["C37"] = (decimal)acceptV["C35"] + (decimal)acceptV["C36"];

                    //　Minus
                    acceptV["C38"] = (decimal)acceptV["C34"] - (decimal)acceptV["C37"];

                    //行計
                    D["H16090_T_2_1_1"].C += (decimal)acceptV["C11"];
                    // Each row's columns are added into the matching total field. Total 19 is not
                    // summed here.
                    D["H16090_T_2_1_2"].C += (decimal)acceptV["C12"];
                    D["H16090_T_2_1_3"].C += (decimal)acceptV["C13"];
                    D["H16090_T_2_1_4"].C += (decimal)acceptV["C14"];
                    D["H16090_T_2_1_5"].C += (decimal)acceptV["C15"];
                    D["H16090_T_2_1_6"].C += (decimal)acceptV["C16"];
                    D["H16090_T_2_1_7"].C += (decimal)acceptV["C17"];
                    D["H16090_T_2_1_8"].C += (decimal)acceptV["C18"];
                    D["H16090_T_2_1_9"].C += (decimal)acceptV["C19"];
                    D["H16090_T_2_1_10"].C += (decimal)acceptV["C20"];
                    D["H16090_T_2_1_11"].C += (decimal)acceptV["C21"];
                    D["H16090_T_2_1_12"].C += (decimal)acceptV["C22"];
                    D["H16090_T_2_1_13"].C += (decimal)acceptV["C23"];
                    D["H16090_T_2_1_21"].C += (decimal)acceptV["C40"];
                    D["H16090_T_2_1_14"].C += (decimal)acceptV["C24"];
                    D["H16090_T_2_1_15"].C += (decimal)acceptV["C33"];
                    D["H16090_T_2_1_16"].C += (decimal)acceptV["C34"];
                    D["H16090_T_2_1_17"].C += (decimal)acceptV["C35"];
                    D["H16090_T_2_1_18"].C += (decimal)acceptV["C36"];
                    D["H16090_T_2_1_20"].C += (decimal)acceptV["C38"];

                    acceptV.EndEdit();
                }
                // Total 19 is built from the finished totals 17 and 18, so it must follow the
                // loop. Since each row's C37 is C35 + C36, it also equals the sum of C37 over the
                // rows.
                D["H16090_T_2_1_19"].C = D["H16090_T_2_1_17"].C + D["H16090_T_2_1_18"].C;
            }
            catch (Exception e_)
            {
                throw e_;
            }
        }

        /// <summary>
        /// 明細部及び、合計欄をクリアする
        /// </summary>
        /// <param name="D_"></param>
        private void ClearFields(DataManager D_)
        {
            // Zeroes every running total the row loop adds into. Total 19 is left out because
            // Calculate assigns it outright after the loop.
            D_["H16090_T_2_1_1"].C = 0;
            D_["H16090_T_2_1_2"].C = 0;
            D_["H16090_T_2_1_3"].C = 0;
            D_["H16090_T_2_1_4"].C = 0;
            D_["H16090_T_2_1_5"].C = 0;
            D_["H16090_T_2_1_6"].C = 0;
            D_["H16090_T_2_1_7"].C = 0;
            D_["H16090_T_2_1_8"].C = 0;
            D_["H16090_T_2_1_9"].C = 0;
            D_["H16090_T_2_1_10"].C = 0;
            D_["H16090_T_2_1_11"].C = 0;
            D_["H16090_T_2_1_12"].C = 0;
            D_["H16090_T_2_1_13"].C = 0;
            D_["H16090_T_2_1_14"].C = 0;
            D_["H16090_T_2_1_15"].C = 0;
            D_["H16090_T_2_1_16"].C = 0;
            D_["H16090_T_2_1_17"].C = 0;
            D_["H16090_T_2_1_18"].C = 0;
            D_["H16090_T_2_1_20"].C = 0;
            D_["H16090_T_2_1_21"].C = 0;
        }
    }
}
