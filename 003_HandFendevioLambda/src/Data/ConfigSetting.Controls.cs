using Hand.Fendevio.Lambda.Controls;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 画面に関わる設定
    /// </summary>
    public partial class ConfigSetting
    {
        /// <summary>
        /// 計算項目の色
        /// </summary>
        public LaColorIndex ColorIndex { get; set; }
    }
}
