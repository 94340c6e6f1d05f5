/*
 * Tests the reflection helpers in UtilityDynamicDll against a local AddIn class. They set a
 * property from a string converted to its int type, read it back, and invoke a method by name.
 * They also unwrap the exception the invoked method threw. InvokeMethod on a null target returns
 * null. An exception inside the callee comes out wrapped in TargetInvocationException.
 */
using System;
using System.Reflection;
using Hand.Fendevio.Lambda.DataIntegration;
using Xunit;

namespace Hand.Fendevio.Tests
{
    public class UtilityDynamicDllTest
    {
        /// <summary>
        /// 会計データ連動のアドインを呼ぶ道具：型に合わせた設定、呼び出し、呼び出し先の例外
        /// </summary>
        private class AddIn
        {
            public int ProductVersion { get; set; }

            public string Login(string user_)
            {
                if (user_.Length == 0)
                {
                    throw new ArgumentException("user");
                }
                return user_ + ProductVersion;
            }
        }

        [Fact]
        public void UtilityDynamicDllSetsConvertedPropertiesAndReportsTheCalleesException()
        {
            AddIn addIn = new AddIn();
            // "29" is converted to int, so GetProperty returns 29 and Login("user") returns
            // "user29".
            UtilityDynamicDll.SetProperty(addIn, "ProductVersion", "29");
            Assert.Equal(29, UtilityDynamicDll.GetProperty(addIn, "ProductVersion"));
            Assert.Equal("user29", UtilityDynamicDll.InvokeMethod(addIn, "Login", new object[] { "user" }));
            Assert.Null(UtilityDynamicDll.InvokeMethod(null, "Login", null));

            // An empty user makes Login throw ArgumentException, which reflection wraps.
            TargetInvocationException thrown = Assert.Throws<TargetInvocationException>(() => UtilityDynamicDll.InvokeMethod(addIn, "Login", new object[] { "" }));
            Exception cause = UtilityDynamicDll.GetCauseException(thrown);
            Assert.IsType<ArgumentException>(cause);
            // The detail string begins with the cause's message, "user", followed by CRLF.
            Assert.StartsWith("user\r\n", UtilityDynamicDll.GetExceptionDetailString(cause));
        }
    }
}
