/*
 * Fills the DSOUFU fields from the X_TEISYUTSUDAY date parts and the X_ZEIMUSHOzeimushoNM name,
 * overwriting them on every Calculate call.
 */
using System;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 送付書計算クラス
    /// </summary>
    public class CalculateDSOUFU : ICalculate
    {
        #region ICalculate メンバ

        /// <summary>
        /// 共通情報
        /// </summary>
        public string FormName
        {
            get { return "DSOUFU"; }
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
                //使用欄1チェックON
                D["DSOUFU_T_1_1_1"].C = (D["X_TEISYUTSUDAYyy"].C != 0) ? 4 : 0;
                // T_1_1_1 is set to 4 whenever the year part is nonzero. The year, month and day
                // are then copied as they are, with no checking of their values.
                D["DSOUFU_T_1_1_2"].C = D["X_TEISYUTSUDAYyy"].C;
                D["DSOUFU_T_1_1_3"].C = D["X_TEISYUTSUDAYmm"].C;
                D["DSOUFU_T_1_1_4"].C = D["X_TEISYUTSUDAYdd"].C;
                // The fixed suffix "税務署長" is always appended to whatever name string is stored.
                D["DSOUFU_T_1_1_5"].S = D["X_ZEIMUSHOzeimushoNM"].S + "税務署長";
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        #endregion
    }
}
