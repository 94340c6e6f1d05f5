using Hand.Fendevio.Athena.DenshiMaster2;
using Xunit;

namespace Hand.Fendevio.Tests
{
    public class MasterFileLibraryTest
    {
        [Fact]
        public void FindsAMunicipalityAndNamesByCode()
        {
            MasterFileLibrary master = new MasterFileLibrary();
            TM_ADDR_NRow row = master.GetTM_ADDR_NRow("14101");

            Assert.Equal(new[] { "14101", "3", "14100" }, new[] { row.ADDR_CD, row.ADDR_KBN, row.SUM_ADDR_CD1 });
            Assert.Equal("横浜市鶴見区", master.GetSyukeiyouCityName("14101"));
            Assert.Equal("横浜市", master.GetSyukeiyouCityName(row.SUM_ADDR_CD1));
            Assert.False(master.IsExistCityCode("99999"));
            Assert.Null(master.GetTM_ADDR_NRow("99999"));
            Assert.Equal("東京都", master.GetCityName("13"));
            Assert.Equal("麹町", master.GetJimusyoName("01101"));
            Assert.Equal("29.1.0", MasterFileLibrary.GetMasterFileVersion());
        }
    }
}
