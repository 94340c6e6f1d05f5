/*
 * Runs two round trips: first it encrypts and decrypts an ID with keys from CreateKeys, then it
 * saves a signed-in user and a user list through the cloud settings manager and reads each back.
 * CreateKeys is called before any Encrypt or Decrypt. The printed path is the common folder joined
 * with CloudConfig.setting.
 */
using System;
using System.IO;
using Hand.Fendevio.FendevioCommon2;
using Hand.Fendevio.MyNumberAPI;

namespace Hand.Fendevio.Examples
{
    /// <summary>
    /// MyNumberAPI の例：PaID の暗号化・復号と、クラウド設定（共通フォルダの CloudConfig.setting）の保存・読込み。
    /// </summary>
    public static class MyNumberAPIExample
    {
        public static void Run()
        {
            // 鍵を用意して PaID を暗号化・復号する
            MyNumberLinkUtility.CreateKeys();
            string cipher = MyNumberLinkUtility.Encrypt("paid-0001");
            // Substring(0, 20) throws if the ciphertext is shorter than 20 characters; only its
            // start and its length are printed.
            Console.WriteLine("Encrypt(\"paid-0001\") = " + cipher.Substring(0, 20) + "...（" + cipher.Length + " 文字）");
            Console.WriteLine("Decrypt(...) = " + MyNumberLinkUtility.Decrypt(cipher));

            // サインインした利用者を保存し（PaID は暗号化して書かれる）、読み戻す
            FendevioCloudConfigManager manager = FendevioCloudConfigManager.GetInstance();
            manager.LinkD = new LinkDataManager { UserID = "user01", PaID = "paid-0001" };
            manager.Save();
            // Replacing LinkD with an empty instance means the values printed next can only come
            // from what Load restores.
            manager.LinkD = new LinkDataManager();
            manager.Load(true);
            Console.WriteLine("Save() → Load(true): UserID=" + manager.LinkD.UserID + " PaID=" + manager.LinkD.PaID);

            // 設定画面の一覧：利用者を加えて保存し、読み直す
            manager.Load("");
            manager.Setting.CloudUserSetting.UserItemAdd("user02", MyNumberLinkUtility.Encrypt("paid-0002"));
            manager.Save(true);
            // The list is loaded before the add and again after Save(true), so the loop prints
            // whatever that reload yields.
            manager.Load("");
            foreach (CloudUserItem item in manager.Setting.CloudUserSetting.Settings)
            {
                // Paid holds the encrypted form added above, so it is decrypted for display.
                Console.WriteLine("Save(true) → Load(\"\"): UserID=" + item.UserID + " PaID=" + MyNumberLinkUtility.Decrypt(item.Paid));
            }
            Console.WriteLine("設定ファイル: " + Path.Combine(FendevioCommonConfigManager.GetInstance().CommonDirectory, "CloudConfig.setting"));
        }
    }
}
