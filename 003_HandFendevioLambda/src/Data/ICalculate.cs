using System;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 帳票ごとの計算クラス。プログラムが一覧を DataManager.Calculators に渡す。
    /// </summary>
    public interface ICalculate
    {
        /// <summary>
        /// 計算対象の帳票ID
        /// </summary>
        string FormName { get; }

        /// <summary>
        /// 計算実行。明細列の変更では eventArgs_ は DataColumnChangeEventArgs。
        /// </summary>
        void Calculate(DataManager D, EventArgs eventArgs_);
    }

    /// <summary>
    /// 画面からの入力を確定する前の通知
    /// </summary>
    public class CalcEventArgs : EventArgs
    {
        /// <summary>
        /// 項目番号（例 "K01000_T_1_1_2"）
        /// </summary>
        public string FNo { get; private set; }

        /// <summary>
        /// 入力された新しい値（文字列）
        /// </summary>
        public string Value { get; private set; }

        /// <summary>
        /// true にすると入力を取り消す
        /// </summary>
        public bool Handled { get; set; }

        public CalcEventArgs(string fNo_, string value_)
        {
            this.FNo = fNo_;
            this.Value = value_;
        }
    }
}
