/*
 * An exception type whose GetExceptionDetailString flattens the exception and its chain of inner
 * exceptions into readable text.
 */
using System;
using System.Text;

namespace Hand.Fendevio.FendevioCommon2
{
    /// <summary>
    /// フレームワークの例外
    /// </summary>
    public class LambdaException : Exception
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LambdaException(string message_)
            : base(message_)
        {
        }

        /// <summary>
        /// コンストラクタ（元の例外つき）
        /// </summary>
        public LambdaException(string message_, Exception inner_)
            : base(message_, inner_)
        {
        }

        /// <summary>
        /// この例外から内側の例外までの、メッセージ・型・スタックトレースを並べた文字列
        /// </summary>
        public string GetExceptionDetailString()
        {
            StringBuilder sb = new StringBuilder();
            Exception ex = this;
            // The outer exception comes first and the blocks are separated by a dashed line, so a
            // LambdaException wrapping an IOException gives two blocks. StackTrace is null for an
            // exception that was never thrown, such as a wrapper created only to format its inner
            // exception, and it then prints as an empty value.
            while (ex != null)
            {
                if (sb.Length > 0)
                {
                    sb.AppendLine("----------");
                }
                sb.AppendLine("メッセージ：" + ex.Message);
                sb.AppendLine("例外の種類：" + ex.GetType().FullName);
                sb.AppendLine("スタックトレース：" + ex.StackTrace);
                ex = ex.InnerException;
            }
            return sb.ToString();
        }
    }
}
