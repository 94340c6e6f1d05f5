/*
 * Reuses all of PrintH06024's row choice and SetSelectedItems, passing its own id_ up instead.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin29
{
    /// <summary>
    /// 特別勘定取崩額（H06025）の印刷。行の選び方は H06024 と同じ
    /// </summary>
    class PrintH06025 : PrintH06024
    {
        public PrintH06025(string id_, DataManager dm_)
            : base(id_, dm_)
        {
        }
    }
}
