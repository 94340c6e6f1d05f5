using System;
using Hand.Fendevio.Lambda;
using System.Data;
using System.Data.OleDb;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 法人税額から控除される所得税額又は復興特別所得税額及び外国税額の損金不算入額の計算 H16070
    /// </summary>
    public class CalculateH16070 : ICalculate
    {
        /// <summary>
        /// フォーム名
        /// </summary>
        public string FormName
        {
            get { return "H16070"; }
        }

        /// <summary>
        /// 計算処理
        /// </summary>
        /// <param name="D"></param>
        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
                decimal C_1 = D["H16070_T_1_1_1"].C;
                ClearFields(D);
                for (int C = 0; C < D.T.Tables["H160701"].Rows.Count; C++)
                {
                    //修正46
                    DataRow Row = D.T.Tables["H160701"].Rows[C];
                    Row.BeginEdit();
                    // C4 is 4 when C5 is non-zero and 0 otherwise.
                    Row["C4"] = ((int)Row["C5"] != 0) ? 4 : 0;
                    // C9 = C7 - C8 is not clamped, so a negative row lowers the total.
                    Row["C9"] = (decimal)Row["C7"] - (decimal)Row["C8"];
                    // The total is accumulated over every row in table order and relies on the
                    // zeroing done by ClearFields above.
                    D["H16070_T_1_1_1"].C += (decimal)Row["C9"];
                    //修正46
                    Row.EndEdit();
                }
                // The flag is true whenever the total after the loop differs from C_1, the total
                // before ClearFields.
                D["H16070_T_Flag01"].B = (C_1 != D["H16070_T_1_1_1"].C);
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
            D_["H16070_T_1_1_1"].C = 0;
        }
    }
}
