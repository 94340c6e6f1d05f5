namespace Hand.Fendevio.Hojin29
{
    // XBRLのUserControlが実装するインターフェイス
    public interface IUserControlXBRL
    {
        // 見た目を作る
        void ShowInitialPanel(XBRLManager XBRL_);

        // 帳票データの入力チェック
        bool CheckInputData(XBRLManager xbrlManager_);
    }
}
