/*
 * Encrypts and decrypts PaID strings with an RSA key pair held in a named Windows key container.
 * CreateKeys opens or creates that pair and caches its public half in a static field; Encrypt uses
 * only that cached key, so CreateKeys must run first in the process, while Decrypt and DeleteKeys
 * open the container directly.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Hand.Fendevio.MyNumberAPI
{
    public class MyNumberLinkUtility
    {
        /// <summary>
        /// Container name shared by all methods; text encrypted under one container can only be
        /// decrypted through the same name.
        /// </summary>
        private const string keyContainer = "a385f44a942611e68458d050991b0d288bd3139f7d7f48738e113e450f4932c7";
        private static string publicKey;

        /// <summary>
        /// キーを作る
        /// </summary>
        public static void CreateKeys()
        {
            CspParameters cspParams = new CspParameters();
            cspParams.KeyContainerName = keyContainer;

            // 暗号化のために鍵作る
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(cspParams);
            // false exports only the public parameters.
            publicKey = rsa.ToXmlString(false);
        }

        /// <summary>
        /// 暗号化する
        /// </summary>
        public static string Encrypt(string paID_)
        {
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
            rsa.FromXmlString(publicKey);
            byte[] data = System.Text.Encoding.UTF8.GetBytes(paID_);
            // false selects PKCS#1 v1.5 padding, which adds random bytes; the input must fit the
            // key, e.g. at most 117 UTF-8 bytes for a 1024-bit key.
            byte[] cipher = rsa.Encrypt(data, false);
            return Convert.ToBase64String(cipher);
        }

        /// <summary>
        /// 復号する
        /// </summary>
        /// <param name="paID">復号する文字列</param>
        public static string Decrypt(string paID)
        {
            CspParameters csp = new CspParameters();
            csp.KeyContainerName = keyContainer;
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(csp);

            byte[] cipher = Convert.FromBase64String(paID);
            // Must use the same padding choice as Encrypt.
            byte[] data = rsa.Decrypt(cipher, false);
            return Encoding.UTF8.GetString(data);
        }

        /// <summary>
        /// キー変更したときに、このメソッドを呼ぶことで保管されていたキーを削除することが出来る。
        /// </summary>
        public static void DeleteKeys()
        {
            CspParameters csp = new CspParameters();
            // 保管先キーコンテナの名前
            csp.KeyContainerName = keyContainer;
            // インスタンスを初期化すると同時にキーを初期化
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(csp);
            // With persistence turned off, Clear removes the container from the store; later calls
            // create a new pair, so older ciphertext cannot be decrypted.
            rsa.PersistKeyInCsp = false;
            // キーを削除
            rsa.Clear();
        }
    }
}
