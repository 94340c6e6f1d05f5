/*
 * Replaces each "<field=code:name,...>" placeholder in a format string with the name whose code
 * equals the data file's value for that field. The replacement is done in one regex pass with a
 * per-match evaluator, and a value with no matching code is left as it is.
 */
using System.Text.RegularExpressions;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// データファイル一覧・バックアップで使う共通処理
    /// </summary>
    public partial class Utility
    {
        /// <summary>
        /// 書式 "&lt;項目=コード:名称,…&gt;" の部分を、データファイルの項目値に対応する名称に置き換える
        /// （一覧にないコードは値のまま）
        /// </summary>
        public static string FieldFormatDecode(FendevioData data_, string format_)
        {
            return Regex.Replace(format_, "<([^=<>]+)=([^<>]*)>", m =>
            {
                string value = data_[m.Groups[1].Value];
                foreach (string pair in m.Groups[2].Value.Split(','))
                {
                    int colon = pair.IndexOf(':');
                    // Example: with field value "2" and list "1:A,2:B", the second pair matches
                    // and "B" is returned. A pair without a colon is skipped, and the first
                    // matching pair wins.
                    if (colon >= 0 && pair.Substring(0, colon) == value)
                    {
                        return pair.Substring(colon + 1);
                    }
                }
                return value;
            });
        }

    }
}
