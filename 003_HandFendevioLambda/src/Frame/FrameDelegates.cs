namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 検索フォームを表示する（製品が自分の FormSearch で処理する）
    /// </summary>
    public delegate void InvokeSearchFormShow();

    /// <summary>
    /// オプション設定フォームを表示する（製品が自分の設定フォームで処理する）
    /// </summary>
    public delegate void InvokeOptionFormShow();

    /// <summary>
    /// データ一覧の列を製品が設定する（checkUse_ はチェック列を使う一覧か）
    /// </summary>
    public delegate void InvokeDataListColumnSet(UserControlDataList dataList_, bool checkUse_);

    /// <summary>
    /// 申告データを変換する（繰越・修正申告・予定申告の作成、開いたデータのバージョン合わせ）
    /// </summary>
    public delegate void DataConvertProc(DataManager dataManager_);
}
