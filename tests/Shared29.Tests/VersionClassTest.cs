using Hand.Fendevio.FendevioShared29;
using Xunit;

namespace Hand.Fendevio.Tests
{
    public class VersionClassTest
    {
        [Fact]
        public void GetVersionGivesTheLibrarysVersion()
        {
            // Exact string match, so "29.0" would fail.
            Assert.Equal("29.0.0.0", VersionClass.GetVersion());
        }
    }
}
