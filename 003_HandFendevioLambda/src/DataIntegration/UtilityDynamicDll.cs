/*
 * Static helpers that reach members of objects whose types are known only at run time: showing a
 * dialog, calling a method, reading or writing a property by name, and turning exceptions into
 * text. The member helpers return without acting (None, null or nothing) when the instance is null
 * or the name is empty, so callers can pass an unloaded library object. A name that does not exist
 * leaves the looked-up member null, and the following call then throws. GetCauseException strips
 * TargetInvocationException wrappers so the library's own exception reaches the caller.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Reflection;

namespace Hand.Fendevio.Lambda.DataIntegration
{
    public class UtilityDynamicDll
    {
        public static System.Windows.Forms.DialogResult ShowDialog(object instance_)
        {
            if (instance_ == null)
            {
                return DialogResult.None;
            }

            Type type = instance_.GetType();
            // Asks for the parameterless overload, because lookup by name alone would be ambiguous
            // if the type has several ShowDialog overloads, as Form has.
            MethodInfo method = type.GetMethod("ShowDialog", System.Type.EmptyTypes);
            return (DialogResult)method.Invoke(instance_, null);
        }

        /// <summary>
        /// メソッドを呼び出す
        /// </summary>
        /// <param name="instance_"></param>
        /// <param name="name_"></param>
        /// <param name="args_"></param>
        /// <returns></returns>
        public static object InvokeMethod(object instance_, string name_, object[] args_)
        {
            if (instance_ == null || string.IsNullOrEmpty(name_))
            {
                return null;
            }

            Type type = instance_.GetType();
            // Lookup by name alone throws AmbiguousMatchException when the type has more than one
            // public overload with that name.
            MethodInfo method = type.GetMethod(name_);
            return method.Invoke(instance_, args_);
        }

        /// <summary>
        /// プロパティを取得するよ
        /// </summary>
        /// <param name="instance_"></param>
        /// <param name="name_"></param>
        /// <returns></returns>
        public static object GetProperty(object instance_, string name_)
        {
            if (instance_ == null || string.IsNullOrEmpty(name_))
            {
                return null;
            }

            Type type = instance_.GetType();
            PropertyInfo method = type.GetProperty(name_);
            // The property must be public and readable; the value comes back boxed, and callers
            // cast it.
            return method.GetValue(instance_, null);
        }

        /// <summary>
        /// プロパティを設定するよ
        /// </summary>
        /// <param name="instance_"></param>
        /// <param name="name_"></param>
        /// <param name="value_"></param>
        public static void SetProperty(object instance_,string name_,object value_)
        {
            if (instance_ == null || string.IsNullOrEmpty(name_))
            {
                return;
            }

            Type type = instance_.GetType();
            PropertyInfo method = type.GetProperty(name_);
            // Convert.ChangeType adapts the value to the property type; for example, a bool for a
            // bool property passes through unchanged, and the string "1" for an int property
            // becomes 1.
            method.SetValue(instance_, Convert.ChangeType(value_, method.PropertyType), null);            
        }

        /// <summary>
        /// 内部の例外を取得するよ
        /// </summary>
        /// <param name="ex_"></param>
        /// <returns></returns>
        public static Exception GetCauseException(Exception ex_)
        {
            // Recurses through any depth of wrapping; a wrapper with no inner exception ends the
            // recursion on null, so null is returned.
            if (ex_  is System.Reflection.TargetInvocationException)
            {
                return UtilityDynamicDll.GetCauseException(ex_.InnerException);
            }
            else
            {
                return ex_;
            }
        }

        /// <summary>
        /// 例外情報を文字列に直したものを返す
        /// </summary>
        /// <param name="ex_"></param>
        /// <returns></returns>
        public static string GetExceptionDetailString(Exception ex_)
        {
            // Builds the outer message, a separator, then the inner exception's details with its
            // own separator when there is one, then the outer exception's details; a null
            // exception gives an empty string.
            StringBuilder sb = new StringBuilder();

            if (ex_ != null)
            {
                sb.Append(ex_.Message);
                sb.Append("\r\n\r\n\r\n\r\n--------------------------------------------\r\n\r\n");
                GetInnerExceptionDetailString(ex_.InnerException, sb);
                GetDetailString(ex_, sb);
            }
            return sb.ToString();
        }

        private static void GetInnerExceptionDetailString(Exception ex_, StringBuilder sb_)
        {
            if (ex_ != null && sb_ != null)
            {
                GetDetailString(ex_, sb_);
                sb_.Append("\r\n\r\n--------------------------------------------\r\n\r\n");

            }
        }

        private static void GetDetailString(Exception ex_, StringBuilder sb_)
        {
            if (ex_ != null && sb_ != null)
            {
                sb_.Append("【Message】\r\n     ");
                sb_.Append(ex_.Message);
                sb_.Append("\r\n");
                sb_.Append("【Exception】\r\n     ");
                sb_.Append(ex_.GetType().Name);
                sb_.Append("\r\n");
                if (ex_.StackTrace != null)
                {
                    sb_.Append("【StackTrace】\r\n  ");
                    // Puts each frame on its own line by breaking before every "場所", the word that
                    // opens each frame in Japanese-locale stack traces.
                    sb_.Append(ex_.StackTrace.Replace("場所", "\r\n  場所"));
                    sb_.Append("\r\n");
                }
                sb_.Append("【Source】\r\n     ");
                sb_.Append(ex_.Source);
            }
        }
    }

}
