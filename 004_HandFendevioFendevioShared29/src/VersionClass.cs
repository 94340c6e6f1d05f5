/*
 * Reads the version of the assembly that contains this code and returns it as text.
 */
using System;

namespace Hand.Fendevio.FendevioShared29
{
    public class VersionClass
    {
        /// <summary>
        /// バージョンを返す
        /// </summary>
        public static string GetVersion()
        {
            // Stays empty if reading the version throws, because the catch discards the exception.
            string ver = "";
            try
            {
                System.Reflection.Assembly myAssembly = System.Reflection.Assembly.GetExecutingAssembly();
                Version ve = myAssembly.GetName().Version;
                ver = ve.ToString();
            }
            catch (Exception e)
            {

            }
            return ver;
        }
    }
}
