/*
 * Recalculates form H16060 from the two DataSet tables H160601 and H160602, setting cell
 * attributes, deriving row values, filling subtotal rows and summing totals into DataManager
 * fields. Calculate first colours the total fields by D["H16060_T_3_1_1"].I. It then calls
 * ClearFields so the += sums start at zero, and walks each table in VIEWIDX order. Data rows add
 * into local running totals, which each subtotal row copies and then resets; the field totals take
 * data rows only. D["H16060_T_3_1_2"].C decides whether row cells are computed or left GRAY.
 */
using System;
using Hand.Fendevio.Lambda;
using System.Data;
using System.Data.OleDb;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 欠損金及び災害損失金の損金算入に関する明細書 H16060
    /// </summary>
    public class CalculateH16060 : ICalculate
    {
        /// <summary>
        /// フォーム名
        /// </summary>
        public string FormName
        {
            // Form key that this calculator is registered under.
            get { return "H16060"; }
        }

        /// <summary>
        /// 計算処理
        /// </summary>
        /// <param name="D"></param>
        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
                // Running totals for H160601, one per summed column (C5, C8 to C15); each is reset
                // when a subtotal row takes its value.
                decimal POH_Total = 0;
                decimal POH160_Z1_Total = 0;
                decimal POH160_Z2_Total = 0;
                decimal POH160_Z3_Total = 0;
                decimal POH160_Z4_Total = 0;
                decimal POH160_Z5_Total = 0;
                decimal POH160_Z6_Total = 0;
                decimal POH160_Z7_Total = 0;
                decimal POH160_Z8_Total = 0;

                // Running totals for H160602 (C2 to C6), used in the same way as the ones above.
                decimal POHD_Total = 0;
                decimal POHD160_Z1_Total = 0;
                decimal POHD160_Z2_Total = 0;
                decimal POHD160_Z3_Total = 0;
                decimal POHD160_Z4_Total = 0;

                for (int C = 1; C < 10; C++)
                {
                    D["H16060_T_1_1_" + C.ToString()].A = ((D["H16060_T_3_1_1"].I == 0) ? FieldAttribute.BLUE : FieldAttribute.GRAY);
                    if (C < 6)
                    {
                        D["H16060_T_2_1_" + C.ToString()].A = ((D["H16060_T_3_1_1"].I == 0) ? FieldAttribute.BLUE : FieldAttribute.GRAY);
                    }
                }


                // Must run before both loops, because they add into these fields with += and would
                // otherwise build on the previous run's totals.
                ClearFields(D);

                //修正46
                foreach (DataRow Row in D.T.Tables["H160601"].Select("", "VIEWIDX"))
                {
                    Row.BeginEdit();
                    // A subtotal row is recognised only by this exact C1 text, including its
                    // full-width spaces. It gets BLUE on C2 to C15.
                    if (Row["C1"].ToString()=="　 小　計")
                    {
                        Row["A_C2"] = FieldAttribute.BLUE;
                        Row["A_C3"] = FieldAttribute.BLUE;
                        Row["A_C4"] = FieldAttribute.BLUE;
                        Row["A_C5"] = FieldAttribute.BLUE;
                        Row["A_C6"] = FieldAttribute.BLUE;
                        Row["A_C7"] = FieldAttribute.BLUE;
                        Row["A_C8"] = FieldAttribute.BLUE;
                        Row["A_C9"] = FieldAttribute.BLUE;
                        Row["A_C10"] = FieldAttribute.BLUE;
                        Row["A_C11"] = FieldAttribute.BLUE;
                        Row["A_C12"] = FieldAttribute.BLUE;
                        Row["A_C13"] = FieldAttribute.BLUE;
                        Row["A_C14"] = FieldAttribute.BLUE;
                        Row["A_C15"] = FieldAttribute.BLUE;
                    }
                    else
                    {
                        // Data rows always get GRAY on C2 to C7, C12 and C13; C8 to C11, C14 and
                        // C15 depend on T_3_1_2 below.
                        Row["A_C2"] = FieldAttribute.GRAY;
                        Row["A_C3"] = FieldAttribute.GRAY;
                        Row["A_C4"] = FieldAttribute.GRAY;
                        Row["A_C5"] = FieldAttribute.GRAY;
                        Row["A_C6"] = FieldAttribute.GRAY;
                        Row["A_C7"] = FieldAttribute.GRAY;
                        Row["A_C12"] = FieldAttribute.GRAY;
                        Row["A_C13"] = FieldAttribute.GRAY;
                        //修正49
                        if (D["H16060_T_3_1_2"].C == 0)
                        {
                            Row["A_C15"] = FieldAttribute.BLUE;
                            // When T_3_1_2 is 0, YELLOW cells stay YELLOW and any other state
                            // becomes WHITE. When it is 1, all become GRAY, YELLOW included. Any
                            // other value leaves the attributes as they were.
                            if ((FieldAttribute)Row["A_C8"] != FieldAttribute.YELLOW)
                            {
                                Row["A_C8"] = FieldAttribute.WHITE;
                            }
                            if ((FieldAttribute)Row["A_C9"] != FieldAttribute.YELLOW)
                            {
                                Row["A_C9"] = FieldAttribute.WHITE;
                            }
                            if ((FieldAttribute)Row["A_C10"] != FieldAttribute.YELLOW)
                            {
                                Row["A_C10"] = FieldAttribute.WHITE;
                            }
                            if ((FieldAttribute)Row["A_C11"] != FieldAttribute.YELLOW)
                            {
                                Row["A_C11"] = FieldAttribute.WHITE;
                            }
                            if ((FieldAttribute)Row["A_C14"] != FieldAttribute.YELLOW)
                            {
                                Row["A_C14"] = FieldAttribute.WHITE;
                            }
                        }
                        else if (D["H16060_T_3_1_2"].C == 1)
                        {
                            Row["A_C8"] = FieldAttribute.GRAY;
                            Row["A_C9"] = FieldAttribute.GRAY;
                            Row["A_C10"] = FieldAttribute.GRAY;
                            Row["A_C11"] = FieldAttribute.GRAY;
                            Row["A_C14"] = FieldAttribute.GRAY;
                            Row["A_C15"] = FieldAttribute.GRAY;
                        }
                    }
                    if (Row["C1"].ToString() != "　 小　計")
                    {
                        // C16 gets 4 for "平", 3 for "昭" and 0 for anything else, empty included.
                        if (Row["C2"].ToString() == "平")
                            Row["C16"] = 4;
                        else if (Row["C2"].ToString() == "昭")
                            Row["C16"] = 3;
                        else
                            Row["C16"] = 0;
                        //修正49
                        if ((FieldAttribute)Row["A_C8"] == FieldAttribute.WHITE)
                        {
                            // Only WHITE columns are recomputed; the others keep their stored
                            // values. The order C8, C9, C10/C11, C14, C15 matters because each
                            // step reads the ones before it. C6 and C7 are unboxed as int, so
                            // those columns must hold Int32 values or the cast throws. A zero C6
                            // gives C8 = 0 instead of dividing by zero. Example: C5=1000, C7=3,
                            // C6=12 gives 1000*3/12 = 250, passed to RoundDown with 0.
                            if ((int)Row["C6"] != 0)
                                Row["C8"] = Utility.RoundDown((decimal)Row["C5"] * (int)Row["C7"] / (int)Row["C6"], 0);
                            else
                                Row["C8"] = 0;
                        }
                        if ((FieldAttribute)Row["A_C9"] == FieldAttribute.WHITE)
                        {
                            // C9 simply copies C8 when WHITE.
                            Row["C9"] = (decimal)Row["C8"];
                        }
                        if ((FieldAttribute)Row["A_C10"] == FieldAttribute.WHITE)
                        {
                            // C10 takes the result of NegativeToZero on C8 − C9, and C11 takes it
                            // on C9 − C8. Example: C8=250 and C9=200 pass 50 and −50.
                            Row["C10"] = Utility.NegativeToZero((decimal)Row["C8"] - (decimal)Row["C9"]);
                        }
                        if ((FieldAttribute)Row["A_C11"] == FieldAttribute.WHITE)
                        {
                            Row["C11"] = Utility.NegativeToZero((decimal)Row["C9"] - (decimal)Row["C8"]);
                        }
                        if ((FieldAttribute)Row["A_C14"] == FieldAttribute.WHITE)
                        {
                            // C14 is the smaller of C10 and C12 + C13. Example: C10=50, C12=30,
                            // C13=10 gives min(50, 40) = 40.
                            Row["C14"] = Math.Min((decimal)Row["C10"], (decimal)Row["C12"] + (decimal)Row["C13"]);
                        }
                        // C15 is recomputed only when DataFieldInputCheck returns true for it,
                        // otherwise kept. Example: C11=0, C12=30, C13=10, C14=40 gives 0.
                        if (Utility.DataFieldInputCheck(Row, "C15"))
                        {
                            Row["C15"] = (decimal)Row["C11"] + (decimal)Row["C12"] + (decimal)Row["C13"] - (decimal)Row["C14"];
                        }
                        // Data rows feed the running totals after their own values are computed,
                        // so the totals use the updated C8 to C15.
                        POH_Total += (decimal)Row["C5"];
                        POH160_Z1_Total += (decimal)Row["C8"];
                        POH160_Z2_Total += (decimal)Row["C9"];
                        POH160_Z3_Total += (decimal)Row["C10"];
                        POH160_Z4_Total += (decimal)Row["C11"];
                        POH160_Z5_Total += (decimal)Row["C12"];
                        POH160_Z6_Total += (decimal)Row["C13"];
                        POH160_Z7_Total += (decimal)Row["C14"];
                        POH160_Z8_Total += (decimal)Row["C15"];
                    }
                    else
                    {
                        // A subtotal row has no input of its own: C2 is blanked and C3, C4, C6, C7
                        // and C16 are zeroed.
                        Row["C2"] = "";
                        Row["C3"] = 0;
                        Row["C4"] = 0;
                        Row["C16"] = 0;
                        Row["C6"] = 0;
                        Row["C7"] = 0;

                        // Each sum is written and then reset, so a subtotal covers only the data
                        // rows since the previous subtotal. Example: data rows with C5 of 100 and
                        // 200 give 300, and the next block starts from 0. Data rows after the last
                        // subtotal row reach only the field totals.
                        Row["C5"] = POH_Total;
                        POH_Total = 0;
                        Row["C8"] = POH160_Z1_Total;
                        POH160_Z1_Total = 0;
                        Row["C9"] = POH160_Z2_Total;
                        POH160_Z2_Total = 0;
                        Row["C10"] = POH160_Z3_Total;
                        POH160_Z3_Total = 0;
                        Row["C11"] = POH160_Z4_Total;
                        POH160_Z4_Total = 0;
                        Row["C12"] = POH160_Z5_Total;
                        POH160_Z5_Total = 0;
                        Row["C13"] = POH160_Z6_Total;
                        POH160_Z6_Total = 0;
                        Row["C14"] = POH160_Z7_Total;
                        POH160_Z7_Total = 0;
                        Row["C15"] = POH160_Z8_Total;
                        POH160_Z8_Total = 0;
                    }
                    if (Row["C1"].ToString() != "　 小　計")
                    {
                        // Only data rows are added here, so subtotal rows are not counted twice.
                        // C5, C8 to C15 map to T_1_1_1 to T_1_1_9.
                        D["H16060_T_1_1_1"].C += (decimal)Row["C5"];
                        D["H16060_T_1_1_2"].C += (decimal)Row["C8"];
                        D["H16060_T_1_1_3"].C += (decimal)Row["C9"];
                        D["H16060_T_1_1_4"].C += (decimal)Row["C10"];
                        D["H16060_T_1_1_5"].C += (decimal)Row["C11"];
                        D["H16060_T_1_1_6"].C += (decimal)Row["C12"];
                        D["H16060_T_1_1_7"].C += (decimal)Row["C13"];
                        D["H16060_T_1_1_8"].C += (decimal)Row["C14"];
                        D["H16060_T_1_1_9"].C += (decimal)Row["C15"];
                    }
                    //修正46
                    Row.EndEdit();
                }
                // Second table, same VIEWIDX walk and subtotal scheme over columns C2 to C6.
                foreach (DataRow Row in D.T.Tables["H160602"].Select("", "VIEWIDX"))
                {
                    Row.BeginEdit();
                    if (Row["C1"].ToString() == "　 小　計")
                    {
                        // Subtotal rows get BLUE on C2 to C6; data rows always get GRAY on C2 to
                        // C5.
                        Row["A_C2"] = FieldAttribute.BLUE;
                        Row["A_C3"] = FieldAttribute.BLUE;
                        Row["A_C4"] = FieldAttribute.BLUE;
                        Row["A_C5"] = FieldAttribute.BLUE;
                        Row["A_C6"] = FieldAttribute.BLUE;
                    }
                    else
                    {
                        Row["A_C2"] = FieldAttribute.GRAY;
                        Row["A_C3"] = FieldAttribute.GRAY;
                        Row["A_C4"] = FieldAttribute.GRAY;
                        Row["A_C5"] = FieldAttribute.GRAY;
                        // A_C6 is BLUE when T_3_1_2 is 0 and GRAY when it is 1; any other value
                        // leaves it unchanged.
                        if (D["H16060_T_3_1_2"].C == 0)
                        {
                            Row["A_C6"] = FieldAttribute.BLUE;
                        }
                        else if (D["H16060_T_3_1_2"].C == 1)
                        {
                            Row["A_C6"] = FieldAttribute.GRAY;
                        }
                    }
                    if (Row["C1"].ToString() != "　 小　計")
                    {
                        if (Utility.DataFieldInputCheck(Row, "C6"))
                        {
                            // When the input check passes, C6 = C2 − C3 − C4 − C5. Example: 500 −
                            // 100 − 50 − 30 = 320.
                            Row["C6"] = (decimal)Row["C2"] - (decimal)Row["C3"] - (decimal)Row["C4"] - (decimal)Row["C5"];
                        }
                        POHD_Total += (decimal)Row["C2"];
                        POHD160_Z1_Total += (decimal)Row["C3"];
                        POHD160_Z2_Total += (decimal)Row["C4"];
                        POHD160_Z3_Total += (decimal)Row["C5"];
                        POHD160_Z4_Total += (decimal)Row["C6"];
                    }
                    else
                    {
                        // As in the first table, the subtotal row takes the sums of the rows since
                        // the last subtotal and resets them.
                        Row["C2"] = POHD_Total;
                        POHD_Total = 0;
                        Row["C3"] = POHD160_Z1_Total;
                        POHD160_Z1_Total = 0;
                        Row["C4"] = POHD160_Z2_Total;
                        POHD160_Z2_Total = 0;
                        Row["C5"] = POHD160_Z3_Total;
                        POHD160_Z3_Total = 0;
                        Row["C6"] = POHD160_Z4_Total;
                        POHD160_Z4_Total = 0;
                    }
                    if (Row["C1"].ToString() != "　 小　計")
                    {
                        // Field totals T_2_1_1 to T_2_1_5 sum C2 to C6 over data rows only.
                        D["H16060_T_2_1_1"].C += (decimal)Row["C2"];
                        D["H16060_T_2_1_2"].C += (decimal)Row["C3"];
                        D["H16060_T_2_1_3"].C += (decimal)Row["C4"];
                        D["H16060_T_2_1_4"].C += (decimal)Row["C5"];
                        D["H16060_T_2_1_5"].C += (decimal)Row["C6"];
                    }
                    Row.EndEdit();
                }
            }
            catch (Exception E)
            {
                throw E;
            }
        }

        /// <summary>
        /// 項目クリア
        /// </summary>
        /// <param name="D_"></param>
        private void ClearFields(DataManager D_)
        {
            // Zeroes the fourteen total fields, nine for the first table and five for the second,
            // that Calculate adds into.
            D_["H16060_T_1_1_1"].C = 0;
            D_["H16060_T_1_1_2"].C = 0;
            D_["H16060_T_1_1_3"].C = 0;
            D_["H16060_T_1_1_4"].C = 0;
            D_["H16060_T_1_1_5"].C = 0;
            D_["H16060_T_1_1_6"].C = 0;
            D_["H16060_T_1_1_7"].C = 0;
            D_["H16060_T_1_1_8"].C = 0;
            D_["H16060_T_1_1_9"].C = 0;
            D_["H16060_T_2_1_1"].C = 0;
            D_["H16060_T_2_1_2"].C = 0;
            D_["H16060_T_2_1_3"].C = 0;
            D_["H16060_T_2_1_4"].C = 0;
            D_["H16060_T_2_1_5"].C = 0;
        }
    }
}
