/*
 * Holds the state and plug-in properties of DataManager: flags and strings that describe the open
 * data file, the storage and database types for loading and saving, and settings for messages,
 * product, links and caution displays. All are auto-properties with no logic of their own. In
 * DataManager.cs, CreateNew, Open, Save and Close set Modified, IsReadOnly, IsDataAlive, FilePath
 * and the file version fields. Save reads Edition, Version and Ban, and CreateNew and Open read
 * Edition.
 */
using System.Collections.Generic;
using System.ComponentModel;

using Hand.Fendevio.FendevioCommon2;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// DataManager の状態と、デザイナが設定するプロパティ
    /// </summary>
    public partial class DataManager
    {
        #region ファイルの状態

        /// <summary>
        /// 変更あり（項目・行の変更で true、保存・読込で false）
        /// </summary>
        public bool Modified { get; set; }

        /// <summary>
        /// 読取専用で開いている
        /// </summary>
        public bool IsReadOnly { get; set; }

        /// <summary>
        /// 申告データを開いている（新規作成・読込後 true）
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsDataAlive { get; set; }

        /// <summary>
        /// 開いたファイルの版（年度）
        /// </summary>
        public string FileEdition { get; set; }

        /// <summary>
        /// 開いたファイルのバージョン（数値文字列）
        /// </summary>
        public string FileVersion { get; set; }

        /// <summary>
        /// 開いたファイルが現在の版より古い
        /// </summary>
        public bool IsOldEdition { get; set; }

        /// <summary>
        /// データファイルのパス
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// 保存時に書くバージョン
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// 保存時に書く版の表示名
        /// </summary>
        public string Ban { get; set; }

        /// <summary>
        /// 保存時に書く版（年度）
        /// </summary>
        public int Edition { get; set; }

        /// <summary>
        /// 他で使用中のファイル
        /// </summary>
        public bool IsInUse { get; set; }

        /// <summary>
        /// 読取専用になった理由
        /// </summary>
        public Win32ErrorCode ReadOnlyErrorMode { get; set; }

        #endregion

        #region 保存先

        /// <summary>
        /// Open and Save in DataManager.cs do not read these storage properties; they read and
        /// write XML through the DataSet directly.
        /// </summary>
        public DBType LoadDBType { get; set; }
        public DBType SaveDBType { get; set; }
        public LambdaStorage StorageForLoad { get; set; }
        public LambdaStorage StorageForSave { get; set; }
        public bool IsCompress { get; set; }
        public CurrentDirecotryConfirmType IsSaveSameDirectory { get; set; }

        #endregion

        #region 製品・連携（デザイナが設定）

        /// <summary>
        /// The two managers are separate instances with no link between them here.
        /// </summary>
        public MessageManager MessageMan { get; set; }
        public MessageManager MessageManKobetu { get; set; }
        public ProductType Product { get; set; }
        public FendevioOperationType Operation { get; set; }
        public OldTSetVersionUpType OldTSetVersionUpType { get; set; }
        public Hand.Fendevio.FendevioCipher.CipherDataManager CipherD { get; set; }
        public Hand.Fendevio.MyNumberAPI.LinkDataManager LinkD { get; set; }
        /// <summary>
        /// Typed as object, so users must cast to whatever was stored.
        /// </summary>
        public object CheckSaveFileDBList { get; set; }
        public object CheckSaveFileTreeList { get; set; }
        public object DataFile { get; set; }
        public object ModeSettei { get; set; }
        public object myHash { get; set; }
        public object ProductID { get; set; }
        public object ProgressDialog2 { get; set; }
        /// <summary>
        /// Starts as null; the constructor does not set it.
        /// </summary>
        public string InitialShinkokuKubun { get; set; }
        /// <summary>
        /// These error lists stay null until assigned, because the constructor does not create
        /// them.
        /// </summary>
        public List<string[]> ListAuthorityErr { get; set; }
        public List<string[]> ListBirthErr { get; set; }
        public List<string[]> ListNotExistMynumber { get; set; }

        #endregion

        #region 計算・注意表示の設定（デザイナが設定）

        /// <summary>
        /// RunCalculators does not read these flags; real-time calculation depends on InvokeEvent,
        /// the suspend count and the IsRealTimeCalc setting.
        /// </summary>
        public bool AllCalculate { get; set; }
        public bool ExcludeReCalcChange { get; set; }
        public bool RecalculateFlag { get; set; }
        public bool IsCautionAccessAuthority { get; set; }
        public bool IsCautionCloudPrint { get; set; }
        public bool IsCautionCloudPrintPreview { get; set; }
        public bool IsCautionMynumberPreview { get; set; }
        public bool IsCautionMynumberPreview2 { get; set; }
        public bool IsCautionMynumberPrint { get; set; }
        public bool IsCautionMynumberPrint2 { get; set; }
        /// <summary>
        /// Like the other flags in this region, these are only stored here.
        /// </summary>
        public bool IsExistCloudData { get; set; }
        public bool IsHenkanMode { get; set; }
        public bool IsOverUploadData { get; set; }

        #endregion
    }
}
