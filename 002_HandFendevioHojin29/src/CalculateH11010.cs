/*
 * Computes sheet H11010 from detail table H110101. Each row's derived columns are filled in, and
 * the row's values are added into form totals T_1_1_1 to T_1_1_21. ClearFields must run before the
 * loop because the totals are built with +=, and a repeated call without it would double them.
 * Whether columns C19 to C22 receive amounts depends on fields of sheets K01000, H05010 and
 * H11010.
 */
using System;
using Hand.Fendevio.Lambda;
using System.Data;

namespace Hand.Fendevio.Hojin29
{
    public class CalculateH11010 : ICalculate
    {
        #region ICalculate メンバ

        public string FormName
        {
            get { return "H11010"; }
        }

        /// <summary>
        /// 繰越欠損金月別配分表のH11010の計算式を記述します。
        /// </summary>
        /// <param name="D"></param>
        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
                //項目クリア
                ClearFields(D);
                // With no rows, the totals stay at the zeros set by ClearFields.
                for (int i = 0; i < D.T.Tables["H110101"].Rows.Count; i++)
                {
                    // Columns are unboxed with (decimal) or (int) casts, so each must hold exactly
                    // that type. A DBNull or a differently typed value throws
                    // InvalidCastException.
                    DataRow dr = D.T.Tables["H110101"].Rows[i];
                    // While the row is being edited, reads return the values proposed earlier in
                    // the same edit, so C16 and C18 are seen freshly computed by the lines after
                    // them. RowChanged is raised once at EndEdit.
                    dr.BeginEdit();

                    //当期控除所得金額
                    dr["C6"] = ((int)dr["C7"] != 0 ? 4 : 0);

                    //所得金額等の合計額
                    dr["C16"] = (decimal)dr["C13"] + (decimal)dr["C14"] + (decimal)dr["C15"];

                    //所得金額
                    dr["C18"] = (decimal)dr["C11"] - (decimal)dr["C12"] - (decimal)dr["C16"] - (decimal)dr["C17"];

                    //あて所得金額
                    if ((D["K01000_T_1_1_19"].C == 0 && D["H05010_T_3_5_1"].C > 100000000)
                        || (D["K01000_T_1_1_21"].C == 1 || D["K01000_T_1_1_48"].C == 1))
                    {
                        // This branch is reached when K01000_T_1_1_19 is 0 and H05010_T_3_5_1
                        // exceeds 100,000,000, or when K01000_T_1_1_21 or K01000_T_1_1_48 is 1,
                        // because && binds tighter than ||. In that case a zero H11010_T_3_1_1
                        // zeroes all four allocation columns.
                        if (D["H11010_T_3_1_1"].C == 0)
                        {
                            dr["C19"] = 0;
                            dr["C20"] = 0;
                            dr["C21"] = 0;
                            dr["C22"] = 0;
                        }
                        else
                        {
                            // C4 routes C18 to one column. Codes 1 and 2 send it in full to C19
                            // and C20; codes 3 and 4 send half through RoundDown to C21 and C22;
                            // any other code leaves all four at 0. Example: C18 = 1,000,001 with
                            // C4 = 3 gives 500,000.5 before RoundDown into C21.
                            dr["C19"] = ((int)dr["C4"] == 1 ? (decimal)dr["C18"] : 0);
                            dr["C20"] = ((int)dr["C4"] == 2 ? (decimal)dr["C18"] : 0);
                            dr["C21"] = ((int)dr["C4"] == 3 ? Utility.RoundDown((decimal)dr["C18"] * 0.5M, 0) : 0);
                            dr["C22"] = ((int)dr["C4"] == 4 ? Utility.RoundDown((decimal)dr["C18"] * 0.5M, 0) : 0);
                        }
                    }
                    else
                    {
                        // This is the same allocation, used when the outer condition fails. After
                        // it, C23 is C10 less the four allocations through NegativeToZero. C24 is
                        // recomputed as the smaller of C10 and their sum only while A_C24 is
                        // 数値計算値, so an entered C24 is kept. C30 copies C27 when C28 + C29 is
                        // nonzero.
                        dr["C19"] = ((int)dr["C4"] == 1 ? (decimal)dr["C18"] : 0);
                        dr["C20"] = ((int)dr["C4"] == 2 ? (decimal)dr["C18"] : 0);
                        dr["C21"] = ((int)dr["C4"] == 3 ? Utility.RoundDown((decimal)dr["C18"] * 0.5M, 0) : 0);
                        dr["C22"] = ((int)dr["C4"] == 4 ? Utility.RoundDown((decimal)dr["C18"] * 0.5M, 0) : 0);
                    }

                    //差引翌期に繰り越す欠損金額
                    dr["C23"] = Utility.NegativeToZero((decimal)dr["C10"] - (decimal)dr["C19"] - (decimal)dr["C20"] - (decimal)dr["C21"] - (decimal)dr["C22"]);

                    //C24が計算値の場合のみ計算
                    if ((FieldAttribute)dr["A_C24"] == FieldAttribute.数値計算値)
                    {
                        //当期控除額
                        dr["C24"] = Math.Min((decimal)dr["C10"], (decimal)dr["C19"] + (decimal)dr["C20"] + (decimal)dr["C21"] + (decimal)dr["C22"]);
                    }

                    //当期控除税額
                    dr["C30"] = ((decimal)dr["C28"] + (decimal)dr["C29"] != 0 ? (decimal)dr["C27"] : 0);

                    //以下繰り越し額の合計に加算
                    D["H11010_T_1_1_1"].C += (decimal)dr["C10"];
                    // Each total T_1_1_n adds column C(n+9): T_1_1_9 adds C18, T_1_1_16 adds C25,
                    // which this method only reads, and T_1_1_21 adds C30.
                    D["H11010_T_1_1_2"].C += (decimal)dr["C11"];
                    D["H11010_T_1_1_3"].C += (decimal)dr["C12"];
                    D["H11010_T_1_1_4"].C += (decimal)dr["C13"];
                    D["H11010_T_1_1_5"].C += (decimal)dr["C14"];
                    D["H11010_T_1_1_6"].C += (decimal)dr["C15"];
                    D["H11010_T_1_1_7"].C += (decimal)dr["C16"];
                    D["H11010_T_1_1_8"].C += (decimal)dr["C17"];
                    D["H11010_T_1_1_9"].C += (decimal)dr["C18"];
                    D["H11010_T_1_1_10"].C += (decimal)dr["C19"];
                    D["H11010_T_1_1_11"].C += (decimal)dr["C20"];
                    D["H11010_T_1_1_12"].C += (decimal)dr["C21"];
                    D["H11010_T_1_1_13"].C += (decimal)dr["C22"];
                    D["H11010_T_1_1_14"].C += (decimal)dr["C23"];
                    D["H11010_T_1_1_15"].C += (decimal)dr["C24"];
                    D["H11010_T_1_1_16"].C += (decimal)dr["C25"];
                    D["H11010_T_1_1_18"].C += (decimal)dr["C27"];
                    D["H11010_T_1_1_19"].C += (decimal)dr["C28"];
                    D["H11010_T_1_1_20"].C += (decimal)dr["C29"];
                    D["H11010_T_1_1_21"].C += (decimal)dr["C30"];

                    dr.EndEdit();
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Zeroes exactly the twenty totals the loop accumulates into: T_1_1_1 to T_1_1_21 without
        /// T_1_1_17.
        /// </summary>
        private void ClearFields(DataManager D_)
        {
            D_["H11010_T_1_1_1"].C = 0;
            D_["H11010_T_1_1_2"].C = 0;
            D_["H11010_T_1_1_3"].C = 0;
            D_["H11010_T_1_1_4"].C = 0;
            D_["H11010_T_1_1_5"].C = 0;
            D_["H11010_T_1_1_6"].C = 0;
            D_["H11010_T_1_1_7"].C = 0;
            D_["H11010_T_1_1_8"].C = 0;
            D_["H11010_T_1_1_9"].C = 0;
            D_["H11010_T_1_1_10"].C = 0;
            D_["H11010_T_1_1_11"].C = 0;
            D_["H11010_T_1_1_12"].C = 0;
            D_["H11010_T_1_1_13"].C = 0;
            D_["H11010_T_1_1_14"].C = 0;
            D_["H11010_T_1_1_15"].C = 0;
            D_["H11010_T_1_1_16"].C = 0;
            D_["H11010_T_1_1_18"].C = 0;
            D_["H11010_T_1_1_19"].C = 0;
            D_["H11010_T_1_1_20"].C = 0;
            D_["H11010_T_1_1_21"].C = 0;
        }
        #endregion
    }
}
