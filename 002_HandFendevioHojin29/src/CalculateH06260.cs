/*
 * Recomputes the derived fields of form H06260 from values already held in D, writing each result
 * back under its key so that later steps in the same call read the fresh values. FormName returns
 * the key prefix "H06260", and Calculate runs as one straight-line chain: indicator fields, row
 * differences, a ratio, and then amounts built from them, ending with the sum in H06260_T_7_1_1.
 * Several steps also read fields of other forms (K01000, H01010, H01020) and the X_ period fields,
 * so those need to be filled before this runs. The order of the assignments matters, because many
 * lines read fields set only a few lines earlier.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
	/// <summary>
	/// Summary description for CalculateH06260.
	/// </summary>
	public class CalculateH06260:ICalculate
	{
		#region ICalculateInterfaceメンバ

		public string FormName
		{
			get
			{
				return "H06260";
			}
		}

		public void Calculate(DataManager D, EventArgs eventArgs_)
		{
			//以下改変不可
			try
			{
			
                // When H06260_T_3_1_3 is zero, field 6_2_6 gets NoInputFocus; otherwise it is
                // switched to HardEdit only if it currently holds NoInputFocus, so any other
                // attribute is left as it is.
                if (D["H06260_T_3_1_3"].I == 0)
                {
                    D["H06260_T_6_2_6"].A = Hand.Fendevio.Lambda.FieldAttribute.NoInputFocus;
                }
                else if (D["H06260_T_6_2_6"].A == Hand.Fendevio.Lambda.FieldAttribute.NoInputFocus)
                {
                    D["H06260_T_6_2_6"].A = Hand.Fendevio.Lambda.FieldAttribute.HardEdit;
                }

                // Month count from the date in 6_1_2/6_1_3/6_1_4 to the X_JIGYONENDOTO date, with
                // one added when the end day is not below the start day; for example 28/4/1 to
                // 29/3/31 gives 1*12 + (3-4) = 11, plus 1 = 12. It stays 0 when the start day is
                // zero.
                int itKojinJigyos = 0;

                if (D["H06260_T_6_1_4"].I != 0)
                {
                    itKojinJigyos = (D["X_JIGYONENDOTOyy"].I - D["H06260_T_6_1_2"].I) * 12 + (D["X_JIGYONENDOTOmm"].I - D["H06260_T_6_1_3"].I);
                    itKojinJigyos = Hand.Fendevio.Lambda.Utility.NegativeToZero(itKojinJigyos + ((D["X_JIGYONENDOTOdd"].I < D["H06260_T_6_1_4"].I) ? 0 : 1));
                }
                //賃金支払対象期間（月）
                D["H06260_T_6_3_1"].I = itKojinJigyos;

                // For i = 0..3, fields 1, 5, 9 and 13 of row 2_1 become 4 when fields 2, 6, 10 and
                // 14 respectively are nonzero, and 0 otherwise.
                for (int i = 0; i < 4; i++)
                {
                    D["H06260_T_2_1_" + Convert.ToString(1 + 4 * i)].I = (D["H06260_T_2_1_" + Convert.ToString(2 + 4 * i)].I != 0) ? 4 : 0;
                }

                D["H06260_T_4_1_1"].I = (D["H06260_T_4_1_2"].I != 0) ? 4 : 0;

                // The first literal maps to 1 and the second to 2; any other text, including
                // empty, gives 0.
                switch (D["H06260_T_5_1_2"].S)
                {
                    case "拡充型":
                        D["H06260_T_5_1_1"].I = 1;
                        break;
                    case "移転型":
                        D["H06260_T_5_1_1"].I = 2;
                        break;
                    default:
                        D["H06260_T_5_1_1"].I = 0;
                        break;
                }

                for (int i = 0; i < 2; i++)
                {
                    D["H06260_T_6_1_" + Convert.ToString(1 + 4 * i)].I = (D["H06260_T_6_1_" + Convert.ToString(2 + 4 * i)].I != 0) ? 4 : 0;
                }

                // For i = 0..7 this covers fields 9, 13, ..., 37 from 10, 14, ..., 38, continuing
                // the pairs 1/2 and 5/6 set just above.
                for (int i = 0; i < 8; i++)
                {
                    D["H06260_T_6_1_" + Convert.ToString(9 + 4 * i)].I = (D["H06260_T_6_1_" + Convert.ToString(10 + 4 * i)].I != 0) ? 4 : 0;
                }

                // Each row total here takes the form first − (second − third); for example 10 − (8
                // − 3) = 5. Rows 1_5, 1_6, 5_2 and 1_9 reuse the same shape.
                D["H06260_T_1_2_11"].C = D["H06260_T_1_2_1"].C - (D["H06260_T_1_2_2"].C - D["H06260_T_1_2_7"].C);

                D["H06260_T_1_5_4"].C = D["H06260_T_1_5_1"].C - (D["H06260_T_1_5_2"].C - D["H06260_T_1_5_3"].C);
                D["H06260_T_1_6_4"].C = D["H06260_T_1_6_1"].C - (D["H06260_T_1_6_2"].C - D["H06260_T_1_6_3"].C);
                // Row 1_8 is the column-wise difference of row 1_5 minus row 1_6, so 1_5_4 and
                // 1_6_4 from the two lines above have to be set first.
                D["H06260_T_1_8_1"].C = D["H06260_T_1_5_1"].C - D["H06260_T_1_6_1"].C;
                D["H06260_T_1_8_5"].C = D["H06260_T_1_5_5"].C - D["H06260_T_1_6_5"].C;
                D["H06260_T_1_8_2"].C = D["H06260_T_1_5_2"].C - D["H06260_T_1_6_2"].C;
                D["H06260_T_1_8_3"].C = D["H06260_T_1_5_3"].C - D["H06260_T_1_6_3"].C;
                D["H06260_T_1_8_4"].C = D["H06260_T_1_5_4"].C - D["H06260_T_1_6_4"].C;

                D["H06260_T_5_2_13"].C = D["H06260_T_5_2_1"].C - (D["H06260_T_5_2_2"].C - D["H06260_T_5_2_3"].C);
                D["H06260_T_1_9_4"].C = D["H06260_T_1_9_1"].C - (D["H06260_T_1_9_2"].C - D["H06260_T_1_9_3"].C);
                // Row 1_10 is row 5_2 minus row 1_9; columns 5 and 6 are filled only when
                // K01000_T_2_1_7 is 1 and are 0 otherwise, and column 4 uses the derived 5_2_13.
                D["H06260_T_1_10_1"].C = D["H06260_T_5_2_1"].C - D["H06260_T_1_9_1"].C;
                D["H06260_T_1_10_6"].C = (D["K01000_T_2_1_7"].I == 1) ? D["H06260_T_5_2_20"].C - D["H06260_T_1_9_6"].C : 0;
                D["H06260_T_1_10_5"].C = (D["K01000_T_2_1_7"].I == 1) ? D["H06260_T_5_2_19"].C - D["H06260_T_1_9_5"].C : 0;

                D["H06260_T_1_10_2"].C = D["H06260_T_5_2_2"].C - D["H06260_T_1_9_2"].C;
                D["H06260_T_1_10_3"].C = D["H06260_T_5_2_3"].C - D["H06260_T_1_9_3"].C;
                D["H06260_T_1_10_4"].C = D["H06260_T_5_2_13"].C - D["H06260_T_1_9_4"].C;

                D["H06260_T_1_2_16"].C = D["H06260_T_1_2_2"].C - D["H06260_T_1_2_7"].C;

                D["H06260_T_1_2_3"].C = Utility.NegativeToZero(D["H06260_T_1_2_11"].C);

                D["H06260_T_1_2_4"].C = Utility.RoundDown(Utility.CalcDivision(D["H06260_T_1_2_3"].C, D["H06260_T_1_2_16"].C), -10);

                string sTempId = "";

                // For i = 0 and 1: 2_6_n is 2_2_n − 2_5_n clamped, 2_3_1 and 2_3_3 take
                // K01000_T_3_1_1 only when 2_3_2 and 2_3_4 are nonzero, and 2_4_n scales 2_6_n by
                // that pair; for example 10 * 12 / 12 = 10.
                for (int i = 0; i < 2; i++)
                {
                    sTempId = Convert.ToString(1 + i);
                    D["H06260_T_2_6_" + sTempId].C = Utility.NegativeToZero(D["H06260_T_2_2_" + sTempId].C - D["H06260_T_2_5_" + sTempId].C);

                    D["H06260_T_2_3_" + Convert.ToString(1 + 2 * i)].I = (D["H06260_T_2_3_" + Convert.ToString(2 + 2 * i)].I != 0) ? D["K01000_T_3_1_1"].I : 0;
                    D["H06260_T_2_4_" + sTempId].C = Utility.RoundDown(Utility.CalcDivision(D["H06260_T_2_6_" + sTempId].C * D["H06260_T_2_3_" + Convert.ToString(1 + 2 * i)].C, D["H06260_T_2_3_" + Convert.ToString(2 + 2 * i)].C), 0);
                }
                D["H06260_T_2_4_3"].C = D["H06260_T_2_4_1"].C + D["H06260_T_2_4_2"].C;

                // 2_4_4 is written only when DataFieldInputCheck allows it. When both 2_4_1 and
                // 2_4_2 are nonzero, their sum is halved, so 6 and 4 give 5; otherwise the sum is
                // taken as it is.
                if (Utility.DataFieldInputCheck(D, "H06260_T_2_4_4"))
                {
                    D["H06260_T_2_4_4"].C = (D["H06260_T_2_4_1"].C != 0 && D["H06260_T_2_4_2"].C != 0) ? Utility.RoundDown(D["H06260_T_2_4_3"].C / 2, 0) : D["H06260_T_2_4_3"].C;
                }

                // When 1_2_1 is nonzero and the difference is zero, 0.3 × 2_4_4 is added in full
                // (10 gives 13); otherwise the 0.3 part is also scaled by the ratio 1_2_4.
                D["H06260_T_2_4_5"].C = (D["H06260_T_1_2_1"].C != 0 && D["H06260_T_1_2_2"].C - D["H06260_T_1_2_7"].C == 0) ? Utility.RoundDown( D["H06260_T_2_4_4"].C + D["H06260_T_2_4_4"].C * (decimal)0.3, 0) : Utility.RoundDown(D["H06260_T_2_4_4"].C + D["H06260_T_2_4_4"].C * D["H06260_T_1_2_4"].C * (decimal)0.3, 0);

                D["H06260_T_1_2_9"].C = Utility.NegativeToZero(D["H06260_T_1_2_5"].C - D["H06260_T_1_2_8"].C);

                D["H06260_T_1_2_10"].C = D["H06260_T_1_2_9"].C;

                D["H06260_T_1_2_6"].C = D["H06260_T_2_4_5"].C;

                D["H06260_T_1_2_15"].C = Utility.NegativeToZero(Math.Min(D["H06260_T_1_8_5"].C, D["H06260_T_1_8_4"].C));
                D["H06260_T_5_2_4"].C = Utility.NegativeToZero(D["H06260_T_1_10_4"].C);
                D["H06260_T_5_2_5"].C = Math.Min(D["H06260_T_1_2_3"].C, D["H06260_T_5_2_4"].C);

                if (D["K01000_T_2_1_7"].I == 1)
                {
                    D["H06260_T_8_1_1"].C = D["H06260_T_1_10_6"].C;
                    D["H06260_T_8_1_2"].C = Math.Min(D["H06260_T_1_10_5"].C, D["H06260_T_5_2_5"].C);
                    D["H06260_T_8_1_3"].C = Utility.RoundDown(D["H06260_T_8_1_2"].C * (decimal)0.4, 0);
                    D["H06260_T_8_1_4"].C = Utility.NegativeToZero(Math.Min(D["H06260_T_8_1_2"].C - D["H06260_T_8_1_1"].C, D["H06260_T_8_1_3"].C));
                    D["H06260_T_8_1_5"].C = Utility.NegativeToZero(D["H06260_T_5_2_5"].C - D["H06260_T_8_1_2"].C);
                    D["H06260_T_8_1_6"].C = Utility.NegativeToZero(D["H06260_T_8_1_2"].C - D["H06260_T_8_1_1"].C - D["H06260_T_8_1_3"].C);
                }
                else
                {
                    D["H06260_T_8_1_1"].C = 0;
                    D["H06260_T_8_1_2"].C = 0;
                    D["H06260_T_8_1_3"].C = 0;
                    D["H06260_T_8_1_4"].C = 0;
                    D["H06260_T_8_1_5"].C = 0;
                    D["H06260_T_8_1_6"].C = 0;
                }

                D["H06260_T_1_4_9"].C = Utility.NegativeToZero(D["H06260_T_1_2_3"].C - D["H06260_T_5_2_5"].C);

                D["H06260_T_1_4_7"].C = Math.Min(D["H06260_T_1_2_15"].C, D["H06260_T_1_4_9"].C);

                // Both conditions must hold: 1_2_9 at least 1_2_6, and either a zero difference or
                // a share of 1_2_3 in it of at least 0.1.
                if (D["H06260_T_1_2_9"].C >= D["H06260_T_1_2_6"].C &&
                    (D["H06260_T_1_2_2"].C - D["H06260_T_1_2_7"].C == 0 ||
                    Utility.CalcDivision(D["H06260_T_1_2_3"].C, D["H06260_T_1_2_2"].C - D["H06260_T_1_2_7"].C) >= (decimal)0.1))
                {
                    // The threshold on 1_2_3 is 2 when 1_1_1 is 1 and 5 otherwise; when it is met,
                    // the result is 400000 × 1_4_7.
                    D["H06260_T_1_4_1"].C = (D["H06260_T_1_2_3"].C >=
                        (D["H06260_T_1_1_1"].I == 1 ? 2 : 5)) ?
                        400000 * D["H06260_T_1_4_7"].C : 0;
                }
                else
                {
                    D["H06260_T_1_4_1"].C = 0;
                }
                // 1_4_2 is written only when DataFieldInputCheck allows it. The source field
                // depends on the three K01000 flags, and the result is 0 when 1_2_1 is zero.
                if (Utility.DataFieldInputCheck(D, "H06260_T_1_4_2"))
                {
                    if (D["H06260_T_1_2_1"].C != 0)
                    {
                        D["H06260_T_1_4_2"].C = (D["K01000_T_1_1_19"].I == 0 || D["K01000_T_1_1_42"].I == 1 || D["K01000_T_1_1_43"].I == 1) ?
                            D["H01010_T_1_1_2"].C :
                            D["H01020_T_1_1_7"].C;
                    }
                    else
                    {
                        D["H06260_T_1_4_2"].C = 0;
                    }
                }

                //10％もしくは20％
                D["H06260_T_1_3_1"].I = (D["H06260_T_1_1_1"].I == 1 ?
                    20 :
                    10);

                // For example, 1_4_2 = 1000 with rate 20 gives 1000 × 20 / 100 = 200 before
                // RoundDown.
                D["H06260_T_1_4_3"].C = Utility.RoundDown(D["H06260_T_1_4_2"].C * D["H06260_T_1_3_1"].C / 100, 0);

                // A nonzero K01000_T_1_1_1 forces 1_4_4 to 0, which in turn raises 5_2_9 and 6_2_8
                // further down.
                D["H06260_T_1_4_4"].C = D["K01000_T_1_1_1"].I == 0 ?
                    Math.Min(D["H06260_T_1_4_1"].C, D["H06260_T_1_4_3"].C) :
                    0;

                D["H06260_T_1_4_8"].C = Utility.NegativeToZero(D["H06260_T_1_4_4"].C - D["H06260_T_1_4_5"].C);

                D["H06260_T_5_2_14"].C = Math.Min(D["H06260_T_5_2_5"].C, D["H06260_T_8_1_1"].C);

                D["H06260_T_5_2_15"].C = D["H06260_T_8_1_4"].C + D["H06260_T_8_1_5"].C;

                D["H06260_T_5_2_16"].C = D["H06260_T_8_1_6"].C;

                // Exactly one of 5_2_17 and 5_2_18 is set and the other is zeroed. For example,
                // with the flag 1 and 5_2_14 = 1, 5_2_15 = 2 and 5_2_16 = 0, the first branch
                // gives 600000 + 1000000 = 1600000.
                if (D["H06260_T_1_2_4"].C >= (decimal)0.1 || D["H06260_T_1_2_16"].C == 0)
                {
                    D["H06260_T_5_2_17"].C = (D["K01000_T_2_1_7"].I == 1) ? 600000 * D["H06260_T_5_2_14"].C + 500000 * D["H06260_T_5_2_15"].C + 400000 * D["H06260_T_5_2_16"].C : 500000 * D["H06260_T_5_2_5"].C;
                    D["H06260_T_5_2_18"].C = 0;
                }
                else
                {
                    D["H06260_T_5_2_17"].C = 0;
                    D["H06260_T_5_2_18"].C = (D["K01000_T_2_1_7"].I == 1) ? 300000 * D["H06260_T_5_2_14"].C + 200000 * D["H06260_T_5_2_15"].C + 100000 * D["H06260_T_5_2_16"].C : 200000 * D["H06260_T_5_2_5"].C;
                }

                if (D["H06260_T_1_2_10"].C >= D["H06260_T_1_2_6"].C)
                {
                    D["H06260_T_5_2_7"].C = (D["H06260_T_1_2_3"].C >= (D["H06260_T_1_1_1"].I == 1 ? 2 : 5)) ?
                        D["H06260_T_5_2_17"].C + D["H06260_T_5_2_18"].C :
                        0;
                }
                else
                {
                    D["H06260_T_5_2_7"].C = 0;
                }

                D["H06260_T_6_2_5"].C = Utility.NegativeToZero(D["H06260_T_6_2_1"].C + D["H06260_T_6_2_2"].C + D["H06260_T_6_2_3"].C + D["H06260_T_6_2_4"].C);

                // The comparison date is built from 4_1_2 + 2, 4_1_3 and 4_1_4, with day 29 of
                // month 2 turned into 28 when 4_1_2 is 28; for example 27/3/31 becomes 29/3/31.
                int itTekiyoBangou1 = D["H06260_T_4_1_2"].I + 2;
                int itTekiyoBangou2 = D["H06260_T_4_1_3"].I;
                int itTekiyoBangou3 = (D["H06260_T_4_1_2"].I == 28 && D["H06260_T_4_1_3"].I == 2 && D["H06260_T_4_1_4"].I == 29) ? 28 : D["H06260_T_4_1_4"].I;
                // When all three date parts are nonzero, a date before the X_JIGYONENDOFROM date
                // gives 0 before the two difference checks are tried; otherwise only those checks
                // apply.
                if (D["H06260_T_4_1_2"].I != 0 && D["H06260_T_4_1_3"].I != 0 && D["H06260_T_4_1_4"].I != 0)
                {
                    if (itTekiyoBangou1 < D["X_JIGYONENDOFROMyy"].I ||
                        (itTekiyoBangou1 == D["X_JIGYONENDOFROMyy"].I && itTekiyoBangou2 < D["X_JIGYONENDOFROMmm"].I ||
                        itTekiyoBangou1 == D["X_JIGYONENDOFROMyy"].I && itTekiyoBangou2 == D["X_JIGYONENDOFROMmm"].I && itTekiyoBangou3 < D["X_JIGYONENDOFROMdd"].I))
                    {
                        D["H06260_T_6_2_6"].C = 0;
                    }
                    else if (D["H06260_T_1_2_1"].C - (D["H06260_T_1_2_2"].C - D["H06260_T_1_2_7"].C) >= 0 && D["H06260_T_1_10_1"].C - (D["H06260_T_1_10_2"].C - D["H06260_T_1_10_3"].C) >= 0)
                    {
                        // Up to 36 months the full K01000_T_3_1_1 is used; beyond that the value
                        // is reduced by the excess, so 12 with 40 months gives 12 + 36 − 40 = 8.
                        D["H06260_T_6_2_6"].C = (D["H06260_T_6_3_1"].I <= 36 ? D["K01000_T_3_1_1"].I :
                            Utility.NegativeToZero(D["K01000_T_3_1_1"].I + 36 - D["H06260_T_6_3_1"].I));
                    }
                    else
                    {
                        D["H06260_T_6_2_6"].C = 0;
                    }
                }
                else
                {
                    if (D["H06260_T_1_2_1"].C - (D["H06260_T_1_2_2"].C - D["H06260_T_1_2_7"].C) >= 0 && D["H06260_T_1_10_1"].C - (D["H06260_T_1_10_2"].C - D["H06260_T_1_10_3"].C) >= 0)
                    {
                        D["H06260_T_6_2_6"].C = (D["H06260_T_6_3_1"].I <= 36 ? D["K01000_T_3_1_1"].I :
                            Utility.NegativeToZero(D["K01000_T_3_1_1"].I + 36 - D["H06260_T_6_3_1"].I));
                    }
                    else
                    {
                        D["H06260_T_6_2_6"].C = 0;
                    }
                }


                // For example, 6_2_6 = 12 and 6_2_5 = 1 give 300000 × 12 / 12 × 1 = 300000.
                D["H06260_T_6_2_7"].C = Utility.RoundDown(300000 * D["H06260_T_6_2_6"].C / 12 * D["H06260_T_6_2_5"].C, 0);

                // 5_2_8 is shared: 1_4_4 is taken from it first, then 5_2_10 through 5_2_9, and
                // 6_2_8 gets what remains after both.
                D["H06260_T_5_2_8"].C = (D["H06260_T_5_2_5"].C != 0 || D["H06260_T_6_2_5"].C != 0) ? Utility.RoundDown(D["H06260_T_1_4_2"].C * 30 / 100, 0) : 0;

                D["H06260_T_5_2_9"].C = D["H06260_T_5_2_1"].C != 0 ? Utility.NegativeToZero(D["H06260_T_5_2_8"].C - D["H06260_T_1_4_4"].C) : 0;
                D["H06260_T_5_2_10"].C = D["K01000_T_1_1_1"].I == 0 ? Math.Min(D["H06260_T_5_2_7"].C, D["H06260_T_5_2_9"].C) : 0;

                D["H06260_T_5_2_12"].C = Utility.NegativeToZero(D["H06260_T_5_2_10"].C - D["H06260_T_5_2_11"].C);

                D["H06260_T_6_2_8"].C = D["H06260_T_6_2_5"].C != 0 ? Utility.NegativeToZero(D["H06260_T_5_2_8"].C - D["H06260_T_1_4_4"].C - D["H06260_T_5_2_10"].C) : 0;

                D["H06260_T_6_2_9"].C = D["K01000_T_1_1_1"].I == 0 ? Math.Min(D["H06260_T_6_2_7"].C, D["H06260_T_6_2_8"].C) : 0;
                D["H06260_T_6_2_11"].C = Utility.NegativeToZero(D["H06260_T_6_2_9"].C - D["H06260_T_6_2_10"].C);
                // The final amount is the sum of the three net amounts, each already reduced by
                // its own deduction field.
                D["H06260_T_7_1_1"].C = D["H06260_T_1_4_8"].C + D["H06260_T_5_2_12"].C + D["H06260_T_6_2_11"].C;
			
			}
		    catch (Exception e)
		    {
		        throw e;
		    }
		}

		#endregion
	}
}
