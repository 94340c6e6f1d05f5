using System;
using System.Data;

namespace Hand.Fendevio.Hojin29
{
    public class EnterpriseTaxApportionmentForm : Lambda.ICalculate
    {
        public string FormName { get { return "C06522"; } }

        public void Calculate(Lambda.DataManager D, EventArgs eventArgs_)
        {
            try
            {
                bool thisVisible = false;

                DataRow[] rows = D.T.Tables["MainMenu"].Select("ID = 'C06500' AND KUBUN = 'TIHOU'");
                if (rows.Length > 0 && (bool)rows[0]["VISIBLE"]) { thisVisible = true; }

                //T-1-1-1～T-1-1-3.所得金額仮計
                D["C06522_T_1_1_1"].C = D["C06530_T_3_1_3"].C;
                D["C06522_T_1_1_2"].C = D["C06540_T_2_1_2"].C;
                D["C06522_T_1_1_3"].C = D["C06550_T_2_1_2"].C;

                //T-1-2-1.他事業所得による控除対象所得金額
                D["C06522_T_1_2_1"].C = thisVisible ? D["C06500_T_1_1_16"].C : 0;

                //T-1-2-2.差引所得金額
                D["C06522_T_1_2_2"].C = D["C06522_T_1_1_1"].C + Lambda.Utility.NegativeToZero(D["C06522_T_1_1_2"].C) + Lambda.Utility.NegativeToZero(D["C06522_T_1_1_3"].C) + D["C06522_T_1_2_1"].C;

                //T-2-1-4.控除対象所得金額
                D["C06522_T_2_1_4"].C = thisVisible ? D["C06500_T_1_1_17"].C : 0;

                //T-2-2-1.差引所得金額
                D["C06522_T_2_2_1"].C = D["C06522_T_2_1_1"].C + Lambda.Utility.NegativeToZero(D["C06522_T_2_1_2"].C) + Lambda.Utility.NegativeToZero(D["C06522_T_2_1_3"].C) + D["C06522_T_2_1_4"].C;

                //T-2-2-3.他事業所得による控除対象所得金額
                if (D["C06522_T_2_2_2"].S == "従業者数あん分")
                {
                    D["C06522_T_2_2_3"].C =  thisVisible ? D["C06500_T_1_2_1"].C : 0;
                }
                else
                {
                    D["C06522_T_2_2_3"].C = 0;
                }


                //T-2-2-4.人数
                if (D["C06522_T_2_2_2"].S == "従業者数あん分")
                {
                    D["C06522_T_2_2_4"].C = thisVisible ? D["C06500_T_1_2_2"].C : 0;
                }
                else
                {
                    D["C06522_T_2_2_4"].C = 0;
                }

                //T-3-2-4.人数
                D["C06522_T_3_2_4"].C = thisVisible ? D["C06500_T_1_2_5"].C : 0;

                //T-3-2-5.人数
                D["C06522_T_3_2_5"].C = thisVisible ? D["C06500_T_1_2_6"].C : 0;

                if (D["C06522_T_3_2_4"].C != 0)
                {
                    //T-3-2-6.分配割合により計算した控除未済欠損金の一部
                    D["C06522_T_3_2_6"].C = Lambda.Utility.RoundDown(D["C06522_T_3_2_1"].C * D["C06522_T_3_2_5"].C / D["C06522_T_3_2_4"].C, 0);

                    //T-3-2-7.分配割合により計算した他の所得の金額
                    D["C06522_T_3_2_7"].C = Lambda.Utility.RoundDown(D["C06522_T_3_2_2"].C * D["C06522_T_3_2_5"].C / D["C06522_T_3_2_4"].C, 0);

                    //T-3-2-8.分配割合により計算した他の所得に係る調整前損金額
                    D["C06522_T_3_2_8"].C = Lambda.Utility.RoundDown(D["C06522_T_3_2_3"].C * D["C06522_T_3_2_5"].C / D["C06522_T_3_2_4"].C, 0);
                }
                else
                {
                    D["C06522_T_3_2_6"].C = 0;
                    D["C06522_T_3_2_7"].C = 0;
                    D["C06522_T_3_2_8"].C = 0;
                }

                //T-3-1-4.分与割合により計算した控除未済欠損金の一部
                D["C06522_T_3_1_4"].C = D["C06522_T_3_2_6"].C;

                //T-3-1-5.分与割合により計算した他の所得の金額
                D["C06522_T_3_1_5"].C = D["C06522_T_3_2_7"].C;

                //T-3-1-6.分与割合により計算した他の所得に係る調整前損金額
                D["C06522_T_3_1_6"].C = D["C06522_T_3_2_8"].C;

                //T-3-1-10.控除未済欠損金額
                D["C06522_T_3_1_10"].C = D["C06522_T_3_1_1"].C + D["C06522_T_3_1_4"].C + D["C06522_T_3_1_7"].C;

                //T-3-1-11.当該事業年度に生じた欠損金額により控除未済欠損金額から減算されるものの金額
                D["C06522_T_3_1_11"].C = D["C06522_T_3_1_2"].C + D["C06522_T_3_1_5"].C + D["C06522_T_3_1_8"].C;

                //T-3-1-12.解散等欠損金額
                D["C06522_T_3_1_12"].C = D["C06522_T_3_1_3"].C + D["C06522_T_3_1_6"].C + D["C06522_T_3_1_9"].C;

                //T-4-1-1.所得金額仮計
                D["C06522_T_4_1_1"].C = D["C06522_T_1_1_1"].C - D["C06522_T_2_1_1"].C - D["C06522_T_3_1_10"].C;

                //T-4-1-2.所得金額仮計
                D["C06522_T_4_1_2"].C = Lambda.Utility.NegativeToZero(D["C06522_T_1_1_2"].C - D["C06522_T_2_1_2"].C - D["C06522_T_3_1_11"].C);

                //T-4-2-1.所得金額仮計
                D["C06522_T_4_2_1"].C = Lambda.Utility.NegativeToZero(D["C06522_T_1_1_3"].C - D["C06522_T_2_1_3"].C - D["C06522_T_3_1_12"].C);
            }
            catch (Exception e)
            {
                throw (e);
            }
        }

    }
}
