/*
 * Copies the X_NOZEISHANM and X_DAIHYOADR strings into DKIHON_T_1_1_1 and DKIHON_T_1_1_9 on each
 * Calculate call, overwriting whatever those fields held.
 */
using System;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 基本情報計算クラス
    /// </summary>
    public class CalculateDKIHON : ICalculate
    {
        #region ICalculate メンバ

        /// <summary>
        /// 基本情報
        /// </summary>
        public string FormName
        {
            get { return "DKIHON"; }
        }

        /// <summary>
        /// 計算処理
        /// </summary>
        /// <param name="D"></param>
        /// <param name="eventArgs_"></param>
        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
                // データ取得
                D["DKIHON_T_1_1_1"].S = D["X_NOZEISHANM"].S;
                // No other DKIHON field is written. Every other field keeps its existing value.
                D["DKIHON_T_1_1_9"].S = D["X_DAIHYOADR"].S;

            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        #endregion
    }
}
