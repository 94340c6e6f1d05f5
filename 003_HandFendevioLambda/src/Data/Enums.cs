namespace Hand.Fendevio.Lambda
{
    #region 保存先・動作種別

    /// <summary>
    /// データの読込・保存先の種類
    /// </summary>
    public enum DBType
    {
        Origin,
        Cloud,
        SqlCe40,
    }

    /// <summary>
    /// 旧形式データのバージョンアップ方式
    /// </summary>
    public enum OldTSetVersionUpType
    {
        Hojin,
    }

    /// <summary>
    /// 製品の動作種別
    /// </summary>
    public enum FendevioOperationType
    {
        Hojin,
    }

    /// <summary>
    /// 保存時にカレントディレクトリを確認するかどうか
    /// </summary>
    public enum CurrentDirecotryConfirmType
    {
        Default,
    }

    /// <summary>
    /// データの保存場所（ローカルフォルダ）
    /// </summary>
    public class LambdaStorage
    {
    }

    #endregion

    #region 申告区分

    /// <summary>
    /// 申告区分（X_SHINKOKUKBNkubunCD の値）
    /// </summary>
    public enum ShinkokuKubunCD
    {
        KakuteiShinkoku = 1,
        確定 = 1,
        ChukanShinkoku = 2,
        CHUKAN = 2,
        ShuseiShinkoku = 3,
        修正 = 3,
        SHUSEI = 3,
        SHUSEI_KAKUTEI = 4,
        連結 = 5,
        ShuseiChukanShinkoku = 27,
    }

    /// <summary>
    /// 申告区分（メニュー制御用）
    /// </summary>
    public enum ShinkokuKubun
    {
        確定 = 1,
        地方税 = 99,
    }

    /// <summary>
    /// 事業種別（C060001.C1 の値）
    /// </summary>
    public enum JigyoType
    {
        連結法人 = 90,
        連結子法人 = 91,
    }

    /// <summary>
    /// データの状態（X_STATUS に名前で保存）
    /// </summary>
    public enum DataStatusType
    {
        Normal,
        Denshi,
    }

    #endregion
}
