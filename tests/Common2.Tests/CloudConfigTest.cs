/*
 * Checks that FendevioCloudConfigManager writes a login's PaID to CloudConfig.setting as Base64
 * text that differs from the plain password, returns the plain text on Load, and keeps earlier
 * logins when the user list is saved again. Both tests use the same manager from GetInstance and
 * the same settings folder, so a file written by one test can still be there in the next; each
 * test therefore saves its own user first.
 */
using System;
using System.IO;
using System.Xml;
using Hand.Fendevio.FendevioCommon2;
using Hand.Fendevio.MyNumberAPI;
using Xunit;

namespace Hand.Fendevio.Tests
{
    public class CloudConfigTest
    {
        /// <summary>
        /// A static constructor runs once, before the first test of the class, so the variable is
        /// set before any GetInstance call in these tests; the Guid gives each run its own empty
        /// folder.
        /// </summary>
        static CloudConfigTest()
        {
            // 共通フォルダ（設定ファイルの置き場）をテスト用の一時フォルダにする
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Path.GetTempPath(), "Common2Tests-" + Guid.NewGuid().ToString("N")));
        }

        [Fact]
        public void CloudConfigIsSavedWithEncryptedPaIDAndReadBack()
        {
            FendevioCloudConfigManager manager = FendevioCloudConfigManager.GetInstance();
            MyNumberLinkUtility.CreateKeys();
            LinkDataManager saved = new LinkDataManager();
            saved.UserID = "user01";
            saved.PaID = "パスワード123";
            manager.LinkD = saved;
            manager.Save();

            // ファイルには暗号化した PaID だけが書かれる
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(FendevioCommonConfigManager.GetInstance().CommonDirectory, "CloudConfig.setting"));
            string stored = doc.SelectSingleNode("//CloudUserItem[UserID='user01']/PaID").InnerText;
            Assert.NotEqual("パスワード123", stored);
            // FromBase64String throws on text that is not Base64, so this also checks the stored
            // form.
            Assert.NotEmpty(Convert.FromBase64String(stored));

            LinkDataManager read = new LinkDataManager();
            manager.LinkD = read;
            manager.Load(true);
            Assert.Equal("user01", read.UserID);
            Assert.Equal("パスワード123", read.PaID);
        }

        [Fact]
        public void SavingTheSettingsListKeepsTheLoginsOfTheWindowsUser()
        {
            FendevioCloudConfigManager manager = FendevioCloudConfigManager.GetInstance();
            MyNumberLinkUtility.CreateKeys();
            manager.LinkD = new LinkDataManager { UserID = "user01", PaID = "pass01" };
            manager.Save();

            // 設定画面：一覧を読み、利用者を足して保存する
            manager.Load("");
            // The password is passed through Encrypt first, the form the file holds, because the
            // test expects Load to decrypt it.
            manager.Setting.CloudUserSetting.UserItemAdd("user02", MyNumberLinkUtility.Encrypt("pass02"));
            manager.Save(true);

            // 最後に足した利用者が先頭、前からの利用者もパスワードが読める
            LinkDataManager read = new LinkDataManager();
            manager.LinkD = read;
            // As asserted below, Load(true) fills LinkD with the user added last, user02, and
            // Load(false) then looks up PaID for the UserID already set on LinkD.
            manager.Load(true);
            Assert.Equal(new[] { "user02", "pass02" }, new[] { read.UserID, read.PaID });
            read.UserID = "user01";
            manager.Load(false);
            Assert.Equal("pass01", read.PaID);
        }
    }
}
