/*
 * Fills the H07030 form fields held in a DataManager in one pass, reading inputs from H07030
 * itself and from H05010, H07010 and H04000 fields. The upper part derives a total, excess amounts
 * and limits; most of these apply only when H07030_T_1_1_1 is 1 or the total in H07030_T_1_2_4 is
 * nonzero. The lower part clears a nine-row detail table, may refill it from H07010, sets era
 * values on its dates, then allocates a capped amount to the rows from the top and records what is
 * left. The step order matters because later steps read fields that earlier ones write.
 */
using System;

namespace Hand.Fendevio.Hojin29
{
    public class CalculateH07030 : Hand.Fendevio.Lambda.ICalculate
    {
        #region インターフェース

        /// <summary>
        /// 帳票フォーム名称
        /// </summary>
        public string FormName
        {
            get
            {
                // Same prefix as every field key that Calculate writes.
                return "H07030";
            }
        }
        /// <summary>
        /// D is read and written in place by key; eventArgs_ is not used.
        /// </summary>
        public void Calculate(Hand.Fendevio.Lambda.DataManager D, System.EventArgs eventArgs_)
        {
            try
            {
                //次期繰越額　計
                D["H07030_T_1_2_4"].C = D["H07030_T_1_2_1"].C
                                      + D["H07030_T_1_2_2"].C
                                      + D["H07030_T_1_2_3"].C;

                //期中償却　償却超過額
                if (D["H07030_T_1_1_1"].I == 1 || D["H07030_T_1_2_4"].C != 0)
                {
                    // Takes the larger of the negated H05010_T_2_2_10 and H07010_T_1_2_19, floored
                    // at zero only when the first wins; for example, -300 and 200 give 300, while
                    // -100 and 200 give 200.
                    D["H07030_T_1_2_5"].C = -D["H05010_T_2_2_10"].C >= D["H07010_T_1_2_19"].C ? Hand.Fendevio.Lambda.Utility.NegativeToZero(-D["H05010_T_2_2_10"].C) : D["H07010_T_1_2_19"].C;
                }
                else
                {
                    D["H07030_T_1_2_5"].C = 0;
                }

                //（既往期間分）
                D["H07030_T_1_2_6"].C = D["H07030_T_1_1_1"].I == 1 ? Hand.Fendevio.Lambda.Utility.NegativeToZero(-D["H05010_T_3_5_5"].C) : 0;

                //翌期へ連動　チェック
                D["H07030_T_1_2_7"].C = (D["H07030_T_1_1_1"].I == 1 || D["H07030_T_1_2_4"].C != 0) ? D["H07010_T_1_3_19"].C : 0;

                //差引　減価償却限度超過額計
                D["H07030_T_1_2_8"].C = Hand.Fendevio.Lambda.Utility.NegativeToZero(D["H07030_T_1_2_5"].C + D["H07030_T_1_2_6"].C - D["H07030_T_1_2_7"].C);

                //次期損金算入限度額
                if (Hand.Fendevio.Lambda.Utility.DataFieldInputCheck(D, "H07030_T_1_3_1"))
                {
                    //入力がある時は計算
                    D["H07030_T_1_3_1"].C = (D["H07030_T_1_1_1"].I == 1 || D["H07030_T_1_2_4"].C != 0) ?
                        Hand.Fendevio.Lambda.Utility.NegativeToZero(D["H04000_T_9_1_1"].C - D["H07030_T_1_2_7"].C) : 0;
                }

                //翌期の損金算入限度超過額
                D["H07030_T_1_3_2"].C = D["H07030_T_1_1_1"].I == 1 ? Math.Min(D["H07030_T_1_2_8"].C, D["H07030_T_1_3_1"].C) :
                    Hand.Fendevio.Lambda.Utility.Smallest(D["H07030_T_1_2_4"].C, D["H07030_T_1_2_8"].C, D["H07030_T_1_3_1"].C);


                //「事業減価償却超過額の損金算入と洗い替え計算に関する明細書」用データを、入力データから作成
                for (int i = 0; i < 9; i++)
                {
                    // Clears offsets 2, 3, 4, 6, 7 and 8 of each eight-key block of T_2_1, and
                    // also the nine amounts T_2_2_1 to T_2_2_9, so rows that are not refilled
                    // below stay zero; offsets 1 and 5 are set by the date loop instead.
                    D["H07030_T_2_1_" + Convert.ToString(2 + 8 * i)].I = 0;
                    D["H07030_T_2_1_" + Convert.ToString(3 + 8 * i)].I = 0;
                    D["H07030_T_2_1_" + Convert.ToString(4 + 8 * i)].I = 0;
                    D["H07030_T_2_1_" + Convert.ToString(6 + 8 * i)].I = 0;
                    D["H07030_T_2_1_" + Convert.ToString(7 + 8 * i)].I = 0;
                    D["H07030_T_2_1_" + Convert.ToString(8 + 8 * i)].I = 0;
                    D["H07030_T_2_2_" + Convert.ToString(1 + i)].I = 0;
                }
                int j;
                // When T_5_1_1 is not 0, the table keeps the values just cleared.
                if (D["H07030_T_5_1_1"].I == 0) // 全データへの但し書きチェックが外されていた場合に、過去の但し書きデータ引き継ぎを行う
                {
                    // j is the next target row and advances only on a copied row, so nonzero
                    // source rows are packed upward: if only source rows 0 and 3 are nonzero, they
                    // land in target rows 0 and 1.
                    j = 0;
                    // Copying happens only when T_1_1_1 or the total in T_1_2_4 is nonzero.
                    if (D["H07030_T_1_1_1"].C != 0 || D["H07030_T_1_2_4"].C !=0)
                    {
                        for (int i = 0; i < 9; i++)
                        {
                            // Source amounts sit at the odd keys 1, 3, up to 17 of H07010_T_1_9,
                            // one per source row.
                            if (D["H07010_T_1_9_" + Convert.ToString(1 + (2 * i))].C != 0)
                            {
                                //合併法人
                                D["H07030_T_2_1_" + Convert.ToString(2 + 8 * j)].C = D["H07010_T_1_1_" + Convert.ToString(2 + 8 * i)].C;
                                D["H07030_T_2_1_" + Convert.ToString(3 + 8 * j)].C = D["H07010_T_1_1_" + Convert.ToString(3 + 8 * i)].C;
                                D["H07030_T_2_1_" + Convert.ToString(4 + 8 * j)].C = D["H07010_T_1_1_" + Convert.ToString(4 + 8 * i)].C;
                                //分割法人
                                D["H07030_T_2_1_" + Convert.ToString(6 + 8 * j)].C = D["H07010_T_1_1_" + Convert.ToString(6 + 8 * i)].C;
                                D["H07030_T_2_1_" + Convert.ToString(7 + 8 * j)].C = D["H07010_T_1_1_" + Convert.ToString(7 + 8 * i)].C;
                                D["H07030_T_2_1_" + Convert.ToString(8 + 8 * j)].C = D["H07010_T_1_1_" + Convert.ToString(8 + 8 * i)].C;
                                //償却不足額
                                D["H07030_T_2_2_" + Convert.ToString(1 + j)].C = D["H07010_T_1_9_" + Convert.ToString(1 + (2 * i))].C;

                                j++;
                            }
                        }
                    }
                }

                //日付に自動的に年号をセット
                for (int i = 0; i < 18; i++)
                {
                    // Each i fills the first key of a four-key group from the key after it: i = 0
                    // sets key 1 from key 2, and i = 1 sets key 5 from key 6, covering keys 1 to
                    // 69.
                    D["H07030_T_2_1_" + Convert.ToString(1 + 4 * i)].I =
                        Hand.Fendevio.Lambda.Utility.DefaultGengoSet(D["H07030_T_2_1_" + Convert.ToString(2 + 4 * i)].I);
                }

                //償却超過額合計と償却超過限度額の小さい方
                decimal smaller = 0;
                {
                    {
                        decimal total = 0;
                        for (int i = 0; i < 9; i++)
                        {
                            total += D["H07030_T_2_2_" + Convert.ToString(1 + i)].C;
                        }
                        D["H07030_T_2_2_10"].C = total;
                    }

                    D["H07030_T_1_3_3"].C = D["H07030_T_2_2_10"].C;
                    // The amount to allocate is the smaller of 1_3_2 and the row total.
                    D["H07030_T_1_3_4"].C = Math.Min(D["H07030_T_1_3_2"].C, D["H07030_T_1_3_3"].C);
                    smaller = D["H07030_T_1_3_4"].C;

                    //小さい方の金額を、各事業年度の償却不足額に上から順に充当する
                    {
                        decimal from = 0;
                        decimal totalTo = 0;
                        for (int i = 0; i < 9; i++)
                        {
                            // Each row gets its amount capped by what remains, floored at zero,
                            // and the remainder shrinks by that much: with 150 and rows of 100, 80
                            // and 30, the rows get 100, 50 and 0. A negative row gets 0 and leaves
                            // the remainder unchanged.
                            from = Hand.Fendevio.Lambda.Utility.NegativeToZero(Math.Min(D["H07030_T_2_2_" + Convert.ToString(1 + i)].C, smaller));
                            D["H07030_T_2_3_" + Convert.ToString(1 + i)].C = from;

                            smaller = smaller - from;
                            totalTo = totalTo + from;
                        }
                        D["H07030_T_2_3_10"].C = totalTo;
                    }

                    {
                        decimal from = 0;
                        decimal total = 0;
                        for (int i = 0; i < 9; i++)
                        {
                            // What each row has left after allocation; in the example above, 0, 30
                            // and 30.
                            from = D["H07030_T_2_2_" + Convert.ToString(1 + i)].C - D["H07030_T_2_3_" + Convert.ToString(1 + i)].C;
                            D["H07030_T_2_4_" + Convert.ToString(1 + i)].C = from;
                            total = total + from;
                        }
                        D["H07030_T_2_4_10"].C = total;
                    }
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        #endregion
    }
}
