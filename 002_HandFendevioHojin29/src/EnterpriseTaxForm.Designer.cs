using System;
using System.Data;

namespace Hand.Fendevio.Hojin29
{
    public class EnterpriseTaxForm : Lambda.ICalculate
    {
        public string FormName { get { return "C06520"; } }

        public void Calculate(Lambda.DataManager D, EventArgs eventArgs_)
        {
            try
            {
                bool thisVisible = false;
                bool thisVisible2 = false;
                bool thisVisible3 = false;
                bool thisVisible4 = false;

                DataRow[] rows = D.T.Tables["MainMenu"].Select("ID = 'C06522' AND KUBUN = 'TIHOU'");
                if (rows.Length > 0 && (bool)rows[0]["VISIBLE"]) { thisVisible = true; }
                rows = D.T.Tables["MainMenu"].Select("ID = 'C06500' AND KUBUN = 'TIHOU'");
                if (rows.Length > 0 && (bool)rows[0]["VISIBLE"]) { thisVisible2 = true; }
                rows = D.T.Tables["MainMenu"].Select("ID = 'C06523' AND KUBUN = 'TIHOU'");
                if (rows.Length > 0 && (bool)rows[0]["VISIBLE"]) { thisVisible3 = true; }
                rows = D.T.Tables["MainMenu"].Select("ID = 'C06524' AND KUBUN = 'TIHOU'");
                if (rows.Length > 0 && (bool)rows[0]["VISIBLE"]) { thisVisible4 = true; }

                //T-3-1-1.中間申告分適用
                decimal X_JIGYONENDOFROM = decimal.Parse(D["X_JIGYONENDOFROMyy"].I.ToString("D2") + D["X_JIGYONENDOFROMmm"].I.ToString("D2") + D["X_JIGYONENDOFROMdd"].I.ToString("D2"));
                decimal CKYOTU_T_7_1_2 = decimal.Parse(D["CKYOTU_T_7_1_2"].I.ToString("D2") + D["CKYOTU_T_7_1_3"].I.ToString("D2") + D["CKYOTU_T_7_1_4"].I.ToString("D2"));
                if (D["CKYOTU_T_7_1_10"].I == 1)
                {
                    D["C06520_T_3_1_1"].C = 2;
                }
                else if (CKYOTU_T_7_1_2 != 0)
                {
                    if (X_JIGYONENDOFROM > CKYOTU_T_7_1_2)
                    {
                        D["C06520_T_3_1_1"].C = 1;
                    }
                    else
                    {
                        D["C06520_T_3_1_1"].C = 0;
                    }
                }
                else
                {
                    D["C06520_T_3_1_1"].C = 0;
                }

                if ((D["X_JIGYONENDOFROMyy"].I == 27 && D["X_JIGYONENDOFROMmm"].I >= 4) || (28 <= D["X_JIGYONENDOFROMyy"].I && D["X_JIGYONENDOFROMyy"].I <= 29) || (D["X_JIGYONENDOFROMyy"].I == 30 && D["X_JIGYONENDOFROMmm"].I < 4))
                {
                    if (D["C06520_T_1_1_11"].A == Lambda.FieldAttribute.付加_プロテクト)
                    {
                        D["C06520_T_1_1_11"].A = Lambda.FieldAttribute.付加_プロテクト_黄;
                    }
                }
                else
                {
                    D["C06520_T_1_1_11"].A = Lambda.FieldAttribute.付加_プロテクト;
                }

                //T-1-1-1～T-1-1-3.所得の金額
                if (D["C06520_T_3_1_1"].C != 2)
                {
                    if (thisVisible)
                    {
                        D["C06520_T_1_1_1"].C = D["C06522_T_4_1_1"].C;
                        D["C06520_T_1_1_2"].C = D["C06522_T_4_1_2"].C;
                        D["C06520_T_1_1_3"].C = D["C06522_T_4_2_1"].C;
                    }
                    else
                    {
                        D["C06520_T_1_1_1"].C = D["C06530_T_3_1_3"].C;//特定欠損金
                        D["C06520_T_1_1_2"].C = D["C06540_T_2_1_2"].C;//特定所得
                        D["C06520_T_1_1_3"].C = D["C06550_T_2_1_2"].C;//解散日
                    }
                }
                else
                {
                    D["C06520_T_1_1_1"].C = 0;
                    D["C06520_T_1_1_2"].C = 0;
                    D["C06520_T_1_1_3"].C = 0;
                }

                //T-1-1-4.計
                D["C06520_T_1_1_4"].C = D["C06520_T_1_1_1"].C + D["C06520_T_1_1_2"].C + D["C06520_T_1_1_3"].C;

                //T-1-1-5.差引所得の金額
                if (D["C06520_T_3_1_1"].C != 2)
                {
                    if (D["CKYOTU_T_6_1_1"].S == JigyozeiKubun.外形標準課税法人.ToString())
                    {
                        if (thisVisible2)
                        {
                            D["C06520_T_1_1_5"].C = D["C06500_T_1_1_24"].C - D["C06500_T_1_1_28"].C - D["C06500_T_1_1_29"].C - D["C06500_T_1_1_30"].C - D["C06500_T_1_1_31"].C - D["C06500_T_1_1_32"].C - D["C06500_T_1_1_34"].C - D["C06110_T_1_2_4"].C - D["C06110_T_2_2_5"].C - D["C06110_T_3_3_8"].C - D["H04000_T_6_3_8"].C;
                        }
                        else
                        {
                            D["C06520_T_1_1_5"].C = D["CKYOTU_T_2_1_6"].C + D["CKYOTU_T_2_1_7"].C - D["C06110_T_1_2_4"].C - D["C06110_T_2_2_5"].C - D["C06110_T_3_3_8"].C - D["H04000_T_6_3_8"].C;
                        }
                    }
                    else
                    {
                        D["C06520_T_1_1_5"].C = 0;
                    }
                }
                else
                {
                    D["C06520_T_1_1_5"].C = 0;
                }

                //T-1-1-6.計
                D["C06520_T_1_1_6"].C = D["C06520_T_1_1_4"].C + D["C06520_T_1_1_5"].C;

                D["C06520_T_1_1_7"].C = 0;
                D["C06520_T_1_1_8"].C = 0;
                if (D["C06520_T_1_1_4"].C != 0 && D["C06520_T_1_1_6"].C > 0)
                {
                    D["C06520_T_1_1_7"].C = Lambda.Utility.RoundUp(D["C06520_T_1_1_1"].C / D["C06520_T_1_1_4"].C * 100, 0);
                    D["C06520_T_1_1_8"].C = D["C06520_T_1_1_1"].C / D["C06520_T_1_1_4"].C > 0.7M ? Lambda.Utility.RoundDown(D["C06520_T_1_1_4"].C * 0.7M, 0) : 0;
                }

                //T-1-1-9.所得の金額
                if (D["C06520_T_1_1_6"].C > 0)
                {
                    D["C06520_T_1_1_9"].C = D["C06520_T_1_1_8"].C != 0 ? D["C06520_T_1_1_1"].C - D["C06520_T_1_1_8"].C : 0;
                }
                else
                {
                    D["C06520_T_1_1_9"].C = 0;
                }

                //T-1-1-11.控除所得税額
                D["C06520_T_1_1_11"].C = D["C06520_T_1_1_6"].C > 0 ? D["C06560_T_8_1_1"].C : 0;

                //T-1-1-10.差引所得の金額
                if (D["C06520_T_3_1_1"].C != 2)
                {
                    if (D["CKYOTU_T_6_1_1"].S == JigyozeiKubun.外形標準課税法人.ToString())
                    {
                        D["C06520_T_1_1_10"].C = D["C06520_T_1_1_6"].C - D["C06520_T_1_1_9"].C - D["C06520_T_1_1_11"].C;
                    }
                    else
                    {
                        D["C06520_T_1_1_10"].C = 0;
                    }
                }
                else
                {
                    D["C06520_T_1_1_10"].C = 0;
                }

                //T-2-2-1～T-2-2-3.販売費及び一般管理費の損金算入額（控除対象所得）
                if (D["C06520_T_3_1_1"].C == 0)
                {
                    if (D["CKYOTU_T_6_1_1"].S == JigyozeiKubun.外形標準課税法人.ToString())
                    {
                        D["C06520_T_2_2_1"].C = D["H05010_T_3_3_1"].C;
                        D["C06520_T_2_2_2"].C = D["H05010_T_3_3_5"].C;
                        D["C06520_T_2_2_3"].C = D["H05010_T_3_3_1"].C + D["H05010_T_3_3_2"].C;
                    }
                    else
                    {
                        D["C06520_T_2_2_1"].C = 0;
                        D["C06520_T_2_2_2"].C = 0;
                        D["C06520_T_2_2_3"].C = 0;
                    }
                }
                else
                {
                    D["C06520_T_2_2_1"].C = 0;
                    D["C06520_T_2_2_2"].C = 0;
                    D["C06520_T_2_2_3"].C = 0;
                }

                //T-2-3-1～T-2-3-3.(特定欠損金+所得)の損金算入額（控除対象所得）
                if (D["C06520_T_3_1_1"].C == 0)
                {
                    if (D["CKYOTU_T_6_1_1"].S == JigyozeiKubun.外形標準課税法人.ToString())
                    {
                        D["C06520_T_2_3_1"].C = D["H05010_T_3_4_1"].C;
                        D["C06520_T_2_3_2"].C = D["H05010_T_3_4_5"].C;
                        D["C06520_T_2_3_3"].C = D["H05010_T_3_4_1"].C + D["H05010_T_3_4_2"].C;
                    }
                    else
                    {
                        D["C06520_T_2_3_1"].C = 0;
                        D["C06520_T_2_3_2"].C = 0;
                        D["C06520_T_2_3_3"].C = 0;
                    }
                }
                else
                {
                    D["C06520_T_2_3_1"].C = 0;
                    D["C06520_T_2_3_2"].C = 0;
                    D["C06520_T_2_3_3"].C = 0;
                }

                //T-2-4-1～T-2-4-3.中小所得の金額
                if (D["C06520_T_3_1_1"].C == 0)
                {
                    D["C06520_T_2_4_1"].C = D["C06520_T_2_1_1"].C - D["C06520_T_2_2_1"].C + D["C06520_T_2_3_1"].C;
                    D["C06520_T_2_4_3"].C = D["C06520_T_2_1_3"].C - D["C06520_T_2_2_3"].C + D["C06520_T_2_3_3"].C;
                    D["C06520_T_2_4_2"].C = D["C06520_T_2_1_2"].C - D["C06520_T_2_2_2"].C + D["C06520_T_2_3_2"].C;
                }
                else
                {
                    D["C06520_T_2_4_1"].C = 0;
                    D["C06520_T_2_4_3"].C = 0;
                    D["C06520_T_2_4_2"].C = 0;
                }

                //T-1-2-1.控除対象留保所得金額
                if (D["C06520_T_3_1_1"].C == 0)
                {
                    if (thisVisible3)
                    {
                        if (D["C06523_T_2_1_2"].C == 0 && D["C06523_T_2_1_10"].C == 0)
                        {
                            D["C06520_T_1_2_1"].C = D["C06520_T_2_4_2"].C > 0 || D["C06520_T_2_4_3"].C > 0 ? Math.Max(D["C06520_T_2_4_3"].C, D["C06520_T_2_4_2"].C) : 0;
                        }
                        else
                        {
                            D["C06520_T_1_2_1"].C = D["C06523_T_2_1_10"].C > 0 || D["C06523_T_2_1_2"].C > 0 ? D["C06523_T_2_1_2"].C + D["C06523_T_2_1_10"].C : 0;
                        }
                    }
                    else
                    {
                        D["C06520_T_1_2_1"].C = D["C06520_T_2_4_2"].C > 0 || D["C06520_T_2_4_3"].C > 0 ? Math.Max(D["C06520_T_2_4_3"].C, D["C06520_T_2_4_2"].C) : 0;
                    }
                }
                else
                {
                    D["C06520_T_1_2_1"].C = 0;
                }

                //T-1-2-2.割合
                if (D["C06520_T_3_1_1"].C == 0)
                {
                    if (D["C06520_T_2_4_2"].C > 0 || D["C06520_T_2_4_3"].C > 0 || D["C06523_T_2_1_10"].C > 0 || D["C06523_T_2_1_2"].C > 0)
                    {
                        D["C06520_T_1_2_2"].C = D["K01000_T_3_1_2"].C;
                    }
                    else
                    {
                        D["C06520_T_1_2_2"].C = 0;
                    }
                }
                else
                {
                    D["C06520_T_1_2_2"].C = 0;
                }

                D["C06520_T_1_2_3"].C = Lambda.Utility.RoundDown(D["C06520_T_1_2_1"].C * D["C06520_T_1_2_2"].C / 12, 0);

                D["C06520_T_1_2_4"].C = 0;
                if (D["C06520_T_3_1_1"].C == 0)
                {
                    //T-1-2-4.仮装計算修正税
                    if (thisVisible3)
                    {
                        D["C06520_T_1_2_4"].C = D["C06523_T_1_1_2"].C + D["C06523_T_1_1_4"].C + D["C06523_T_1_1_6"].C + D["C06523_T_2_2_6"].C + D["C06523_T_3_1_5"].C;
                    }
                    else if (thisVisible4)
                    {
                        D["C06520_T_1_2_4"].C = D["C06524_T_1_2_14"].C;
                    }
                }
                

                //T-1-2-5.法人税特定額
                D["C06520_T_1_2_5"].C = D["C06520_T_1_2_3"].C - D["C06520_T_1_2_4"].C;

                //T-1-2-6.記載金額
                D["C06520_T_1_2_6"].C = Math.Min(D["C06520_T_1_2_5"].C, Lambda.Utility.RoundDown(1000M * 10000 * 10000 * D["K01000_T_3_1_2"].C / 12, 0));

                //T-1-2-7.記載金額
                decimal secondTierLimit = Lambda.Utility.RoundDown(5000M * 10000 * 10000 * D["K01000_T_3_1_2"].C / 12, 0);
                if (secondTierLimit >= D["C06520_T_1_2_5"].C)
                {
                    D["C06520_T_1_2_7"].C = Lambda.Utility.RoundDown((D["C06520_T_1_2_5"].C - D["C06520_T_1_2_6"].C) * 0.5M, 0);
                }
                else
                {
                    D["C06520_T_1_2_7"].C = Lambda.Utility.RoundDown((secondTierLimit - D["C06520_T_1_2_6"].C) * 0.5M, 0);
                }

                //T-1-2-8.記載金額
                decimal thirdTierLimit = Lambda.Utility.RoundDown(10000M * 10000 * 10000 * D["K01000_T_3_1_2"].C / 12, 0);
                if (thirdTierLimit >= D["C06520_T_1_2_5"].C)
                {
                    D["C06520_T_1_2_8"].C = Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown((D["C06520_T_1_2_5"].C - secondTierLimit) * 0.25M, 0));
                }
                else
                {
                    D["C06520_T_1_2_8"].C = Lambda.Utility.RoundDown((thirdTierLimit - secondTierLimit) * 0.25M, 0);
                }

                //T-1-2-9.計
                if (D["C06520_T_3_1_1"].C == 0)
                {
                    if (D["CKYOTU_T_6_1_1"].S == JigyozeiKubun.外形標準課税法人.ToString())
                    {
                        if (D["C06520_T_2_4_2"].C > 0 || D["C06520_T_2_4_3"].C > 0 || D["C06523_T_2_1_10"].C > 0 || D["C06523_T_2_1_2"].C > 0)
                        {
                            if (thisVisible3)
                            {
                                D["C06520_T_1_2_9"].C = D["C06523_T_2_1_10"].C < 0 ? D["C06523_T_2_1_10"].C : D["C06520_T_1_2_6"].C + D["C06520_T_1_2_7"].C + D["C06520_T_1_2_8"].C;
                            }
                            else
                            {
                                D["C06520_T_1_2_9"].C = D["C06520_T_1_2_6"].C + D["C06520_T_1_2_7"].C + D["C06520_T_1_2_8"].C;
                            }
                        }
                        else
                        {
                            if (thisVisible3)
                            {
                                if (D["C06523_T_2_1_2"].C == 0 && D["C06523_T_2_1_10"].C == 0)
                                {
                                    D["C06520_T_1_2_9"].C = Math.Max(D["C06520_T_2_4_3"].C, D["C06520_T_2_4_2"].C);
                                }
                                else
                                {
                                    D["C06520_T_1_2_9"].C = D["C06523_T_2_1_10"].C;
                                }
                            }
                            else
                            {
                                D["C06520_T_1_2_9"].C = Math.Max(D["C06520_T_2_4_3"].C, D["C06520_T_2_4_2"].C);
                            }
                        }
                    }
                    else
                    {
                        D["C06520_T_1_2_9"].C = 0;
                    }
                }
                else
                {
                    D["C06520_T_1_2_9"].C = 0;
                }

            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }
    }
}
