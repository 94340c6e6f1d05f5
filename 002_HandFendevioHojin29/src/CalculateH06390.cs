/*
 * Computes the cells of form "H06090" from the rows of table "H060901" and from scalar cells. The
 * row loop routes each row's credit C15 by its C21 status into one of two pools. Rows with an
 * empty status feed T_1_1_1, which earns 7%, and rows with "該当" feed T_1_1_20, which earns 7 or
 * 10%. Both credits share a limit of 20% of the corporate tax, and a third credit is capped by
 * what remains of that limit after them and after the H06490 and H06520 amounts. The tail copies
 * the results into the T_2_* summary cells and sums them.
 */
using System;
using System.Data;
using System.Linq;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    public class CalculateH06390 : ICalculate
    {

        #region ICalculate メンバ

        public string FormName
        {
            get { return "H06090"; }
        }

        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
                // The three credit amounts are zeroed unless K01000_T_1_1_1 is 0.
                bool IsHyoujunZeiritsu = D["K01000_T_1_1_1"].I == 0;

                // フィールドクリア
                ClearFields( D );

                //該当分の控除税額計
                decimal dec19sum = 0;

                // 一行ごと
                for (Int32 i = 0; i < D.T.Tables["H060901"].Rows.Count; i++)
                {
                    // Each row is edited inside BeginEdit and EndEdit, so its column writes are
                    // committed together.
                    DataRow R = D.T.Tables["H060901"].Rows[i];
                    R.BeginEdit();
                    // C5 and C9 become 4 when their companion columns are nonzero, and 0
                    // otherwise.
                    R["C5"] = (Int32)R["C6"] != 0 ? 4 : 0;
                    R["C9"] = (Int32)R["C10"] != 0 ? 4 : 0;

                    // C15	控除税額
                    R["C15"] = (string)R["C1"] != "第　4　号" ?
                        (decimal)R["C13"] - (decimal)R["C14"] :
                        Utility.RoundDown(((decimal)R["C13"] - (decimal)R["C14"]) * 0.75m, 0);

                    // C20
                    switch (R["C1"].ToString())
                    {
                        // Maps the label in C1 to its digit text in C20. Any other label gives an
                        // empty string.
                        case "第　1　号":
                            R["C20"] = "1";
                            break;
                        case "第　2　号":
                            R["C20"] = "2";
                            break;
                        case "第　3　号":
                            R["C20"] = "3";
                            break;
                        case "第　4　号":
                            R["C20"] = "4";
                            break;
                        default:
                            R["C20"] = "";
                            break;
                    }
                    // C22	当期判定
                    R["C22"] = (string)R["C21"] == "該当" ? "1" : "";
                    // ClearFields zeroes T_1_1_1 first, because this adds into it. Rows whose C21
                    // is neither empty nor "該当" enter neither pool.
                    D["H06090_T_1_1_1"].C += (string)R["C21"] == "" ? (decimal)R["C15"] : 0;
                    dec19sum += (string)R["C21"] == "該当" ? (decimal)R["C15"] : 0;
                    R.EndEdit();
                }

                D["H06090_T_2_1_1"].C = D["H06090_T_2_1_2"].C != 0 ? 4 : 0;
                D["H06090_T_2_1_5"].C = D["H06090_T_2_1_6"].C != 0 ? 4 : 0;
                D["H06090_T_2_1_9"].C = D["H06090_T_2_1_10"].C != 0 ? 4 : 0;
                D["H06090_T_2_1_13"].C = D["H06090_T_2_1_14"].C != 0 ? 4 : 0;

                //１．控除額
                D["H06090_T_1_1_2"].C = Utility.RoundDown(D["H06090_T_1_1_1"].C * 7 / 100, 0);
                // The rate for the "該当" pool is 10 when H06090_T_6_1_1 is 1, and 7 otherwise.
                D["H06090_T_1_1_21"].C = D["H06090_T_6_1_1"].I == 1 ? 10 : 7;

                //２．該当分の合計
                D["H06090_T_1_1_20"].C = Utility.NegativeToZero(dec19sum);
                // Example: a pool of 1,000,000 at rate 10 gives 100,000.
                D["H06090_T_1_1_22"].C = Utility.RoundDown(D["H06090_T_1_1_20"].C * D["H06090_T_1_1_21"].C / 100, 0);

                // This third source also decides whether the tax amount is fetched. When all three
                // sources are 0 the tax is 0, and so is every limit derived from it.
                D["H06090_T_2_2_3"].C = D["H06090_T_2_2_1"].C + D["H06090_T_2_2_2"].C;

                //３．法人税額
                if (D["H06090_T_1_1_1"].C != 0 || D["H06090_T_1_1_20"].C != 0 || D["H06090_T_2_2_3"].C != 0)
                {
                    D["H06090_T_1_1_3"].C = D["K01000_T_1_1_19"].C == 0 || D["K01000_T_1_1_42"].C == 1 || D["K01000_T_1_1_43"].C == 1 ? D["H01010_T_1_1_2"].C : D["H01020_T_1_1_7"].C;
                }
                else
                {
                    D["H06090_T_1_1_3"].C = 0;
                }

                //４．控除限度額(A)
                D["H06090_T_1_1_4"].C = Utility.RoundDown(D["H06090_T_1_1_3"].C * 20 / 100, 0);
                // The first credit is capped by the 20% limit. The second pool only gets the limit
                // left after it.
                D["H06090_T_1_1_16"].C = Math.Min(D["H06090_T_1_1_2"].C, D["H06090_T_1_1_4"].C);

                //控除税額計
                D["H06090_T_1_1_5"].C = IsHyoujunZeiritsu ? Utility.NegativeToZero(D["H06090_T_1_1_16"].C - D["H06090_T_1_1_17"].C) : 0;

                //控除限度額－控除額
                D["H06090_T_1_1_23"].C = D["H06090_T_1_1_20"].C != 0 ? D["H06090_T_1_1_4"].C - D["H06090_T_1_1_16"].C : 0;
                //税額軽減額
                D["H06090_T_1_1_24"].C = Math.Min(D["H06090_T_1_1_22"].C, D["H06090_T_1_1_23"].C);

                //法人税額
                D["H06090_T_1_1_26"].C = IsHyoujunZeiritsu ? Utility.NegativeToZero(D["H06090_T_1_1_24"].C - D["H06090_T_1_1_25"].C) : 0;

                //課税所得金額
                D["H06090_T_1_1_13"].C = D["H06090_T_2_2_3"].C;

                // The third credit's limit is the 20% limit minus both earlier credits and the
                // H06490 and H06520 amounts. It applies only when T_2_2_1 + T_2_2_2 is nonzero.
                if (D["H06090_T_1_1_13"].C != 0)
                {
                    D["H06090_T_1_1_12"].C = D["H06090_T_1_1_4"].C - D["H06090_T_1_1_16"].C - D["H06090_T_1_1_24"].C - D["H06490_T_1_1_5"].C - D["H06520_T_1_1_6"].C;
                }
                else
                {
                    D["H06090_T_1_1_12"].C = 0;
                }

                //６．今次控除すべき額
                D["H06090_T_1_1_18"].C = Math.Min(D["H06090_T_1_1_12"].C, D["H06090_T_1_1_13"].C);

                ////７．税額
                D["H06090_T_1_1_14"].C = IsHyoujunZeiritsu ? Utility.NegativeToZero(D["H06090_T_1_1_18"].C - D["H06090_T_1_1_19"].C) : 0;

                //控除税額合計
                D["H06090_T_1_1_15"].C = D["H06090_T_1_1_5"].C + D["H06090_T_1_1_14"].C + D["H06090_T_1_1_26"].C;

                // 制限後の控除税額
                D["H06090_T_2_3_1"].C = Math.Min(D["H06090_T_1_1_18"].C, D["H06090_T_2_2_1"].C);

                // The deductible amount T_1_1_18 is drawn first from T_2_2_1 and then from
                // T_2_2_2. Example: 150 against 100 and 80 gives 100 and 50, which leaves 30 of
                // T_2_2_2 in T_2_4_1.
                D["H06090_T_2_3_3"].C = Math.Min(D["H06090_T_2_2_2"].C, D["H06090_T_1_1_18"].C - D["H06090_T_2_3_1"].C);

                // 制限後の控除限度額
                D["H06090_T_2_4_1"].C = D["H06090_T_2_2_2"].C - D["H06090_T_2_3_3"].C;

                // 制限後の控除税額
                D["H06090_T_2_3_4"].C = D["H06090_T_2_3_1"].C + D["H06090_T_2_3_3"].C;

                // 制限後の控除可能額
                D["H06090_T_2_4_2"].C = D["H06090_T_2_4_5"].C + D["H06090_T_2_4_1"].C;

                // These lines mirror the first credit's amount, deduction and T_1_1_17 into
                // section T_2 so its remainders can be summed.
                D["H06090_T_2_2_4"].C = D["H06090_T_1_1_2"].C;
                D["H06090_T_2_3_5"].C = D["H06090_T_1_1_16"].C;
                D["H06090_T_2_4_6"].C = D["H06090_T_1_1_17"].C;

                // 制限後の控除限度額
                D["H06090_T_2_4_3"].C = D["H06090_T_2_2_4"].C - D["H06090_T_2_3_5"].C;

                // The same mirroring for the second credit. Its remainder is the computed amount
                // minus the amount allowed.
                D["H06090_T_2_2_6"].C = D["H06090_T_1_1_22"].C;
                D["H06090_T_2_3_6"].C = D["H06090_T_1_1_24"].C;
                D["H06090_T_2_4_7"].C = D["H06090_T_1_1_25"].C;
                D["H06090_T_2_4_8"].C = D["H06090_T_2_2_6"].C - D["H06090_T_2_3_6"].C;
                // T_2_4_9 sums the first credit's T_1_1_17 and remainder with the second credit's
                // T_1_1_25 and remainder. T_2_4_4 adds it to the third credit's total in T_2_4_2.
                D["H06090_T_2_4_9"].C = D["H06090_T_2_4_6"].C + D["H06090_T_2_4_3"].C + D["H06090_T_2_4_7"].C + D["H06090_T_2_4_8"].C;
                D["H06090_T_2_4_4"].C = D["H06090_T_2_4_2"].C + D["H06090_T_2_4_9"].C;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion

        /// <summary>
        /// フィールドクリア
        /// </summary>
        /// <param name="D_"></param>
        private void ClearFields(DataManager D_)
        {
            // This is the only cell that the row loop accumulates into rather than assigns.
            D_["H06090_T_1_1_1"].C = 0;
        }
    }
}
