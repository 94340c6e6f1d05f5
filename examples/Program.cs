/*
 * Picks one example by the first command-line argument and returns 0 after running it, or prints
 * the usage line and returns 1.
 */
using System;
using System.Windows.Forms;

namespace Hand.Fendevio.Examples
{
    /// <summary>
    /// 例の入口：Examples.exe SchemaCheck | FendevioShared29 | MyNumberAPI
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// STAThread is needed for the Windows Forms form that SchemaCheck starts.
        /// </summary>
        [STAThread]
        public static int Main(string[] args_)
        {
            // A missing argument becomes an empty string that matches no case and falls through to
            // the usage line; the names are case-sensitive.
            switch (args_.Length > 0 ? args_[0] : "")
            {
                case "SchemaCheck":
                    Application.Run(new SchemaCheckExample());
                    return 0;
                case "FendevioShared29":
                    FendevioShared29Example.Run();
                    return 0;
                case "MyNumberAPI":
                    MyNumberAPIExample.Run();
                    return 0;
            }
            Console.WriteLine("Examples.exe SchemaCheck | FendevioShared29 | MyNumberAPI");
            return 1;
        }
    }
}
