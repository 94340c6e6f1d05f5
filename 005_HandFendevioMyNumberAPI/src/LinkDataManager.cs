// Stand-in for the cloud sign-in (its service is not available): it stays signed out (IsLogin = false).
using System;

namespace Hand.Fendevio.MyNumberAPI
{
    /// <summary>
    /// クラウドへのサインインとデータ連携の状態。
    /// サーバーとは通信しないため、サインインしていない状態（IsLogin = false）のまま使われる。
    /// </summary>
    public class LinkDataManager
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LinkDataManager()
        {
            // All default values live in Clear, so a new instance starts in exactly the state
            // Clear leaves.
            Clear();
        }

        /// <summary>顧客ID</summary>
        public string CustomerID { get; set; }

        /// <summary>顧客ID（フレームワーク側）</summary>
        public string CustomerIDLambda { get; set; }

        /// <summary>データID</summary>
        public string DataID { get; set; }

        /// <summary>ハッシュ</summary>
        public string Hash { get; set; }

        /// <summary>検証キー</summary>
        public string VerifyKey { get; set; }

        /// <summary>パスワード</summary>
        public string Password { get; set; }

        /// <summary>参照権限</summary>
        public string IsAccessAuthority { get; set; }

        /// <summary>編集権限</summary>
        public string IsEditAuthority { get; set; }

        /// <summary>グループ権限</summary>
        public bool IsGroupAuthority { get; set; }

        /// <summary>サインインしているか</summary>
        public bool IsLogin { get; set; }

        /// <summary>メニューからサインインするか</summary>
        public bool IsMenuSignIn { get; set; }

        /// <summary>プロキシサーバーを使うか</summary>
        public bool IsUseProxyServer { get; set; }

        /// <summary>プロキシのユーザー名</summary>
        public string ProxyUserName { get; set; }

        /// <summary>プロキシのパスワード</summary>
        public string ProxyPassword { get; set; }

        /// <summary>ユーザーID</summary>
        public string UserID { get; set; }

        /// <summary>PaID（保存時は暗号化される）</summary>
        public string PaID { get; set; }

        /// <summary>
        /// すべてを初期状態（サインインしていない）に戻す
        /// </summary>
        public void Clear()
        {
            // The authority values are strings, not booleans, and are cleared to empty strings.
            CustomerID = "";
            CustomerIDLambda = "";
            DataID = "";
            Hash = "";
            VerifyKey = "";
            Password = "";
            IsAccessAuthority = "";
            IsEditAuthority = "";
            // The cleared state is not all false: group authority and menu sign-in default to
            // true, while sign-in and proxy use are false.
            IsGroupAuthority = true;
            IsLogin = false;
            IsMenuSignIn = true;
            IsUseProxyServer = false;
            // Proxy credentials are reset to null, unlike the other strings, which become empty;
            // code that compares them with "" will not match after Clear.
            ProxyUserName = null;
            ProxyPassword = null;
            UserID = "";
            // PaID is cleared like the other identifiers; the encryption named in its summary is
            // not done in this class.
            PaID = "";
        }
    }
}
