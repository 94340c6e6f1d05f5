using System;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Hand.Fendevio;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
	/// <summary>
	/// 記帳業務確認書
	/// </summary>
	public class CalculateKZKIHO : ICalculate
	{
        #region メンバ
		/// <summary>
		/// 帳票タイトル
		/// </summary>
    	public string FormName
			{
				// This key must match the form identifier used elsewhere.
				get
				{
					// Calculate has an empty body, so this form gets no derived fields.
					return "KZKIHO";
				}
			}
		#endregion
		#region メソッド
		/// <summary>
		/// 計算
		/// </summary>
		/// <param name="D"></param>
		/// <param name="eventArgs_"></param>
		public void Calculate(DataManager D, EventArgs eventArgs_)
		{
		}
		#endregion
	}
}
