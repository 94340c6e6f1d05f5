using System;
using System.Drawing;

namespace Hand.Fendevio.Lambda.Controls
{
    /// <summary>
    /// 画面部品の共通情報（プロセスでひとつ）
    /// </summary>
    public class ControlsManager
    {
        private static ControlsManager instance;

        private ControlsManager()
        {
            using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
            {
                this.DPI = g.DpiX;
            }
        }

        /// <summary>
        /// ただひとつのインスタンス
        /// </summary>
        public static ControlsManager GetInstance()
        {
            if (instance == null)
            {
                instance = new ControlsManager();
            }
            return instance;
        }

        /// <summary>
        /// 画面の横方向 DPI（100 % で 96）
        /// </summary>
        public float DPI { get; private set; }
    }
}
