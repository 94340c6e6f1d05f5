/*
 * Keeps per-user program settings as an XML-serialized ConfigSetting under the roaming application
 * data folder. GetInstance creates the single ConfigManager on first use. That first call loads
 * the file if it exists, or keeps the ConfigSetting constructor defaults, and creates the data
 * folder. Save writes the whole setting tree back. ConfigSetting holds folders, flags, recent
 * files and a HojinSetting, whose H16SettingCollection finds or adds one H16SettingItem per form
 * ID.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 利用者ごとのプログラム設定（アプリケーションデータフォルダの設定ファイル）
    /// </summary>
    public class ConfigManager
    {
        /// <summary>
        /// Stays null until the first GetInstance call.
        /// </summary>
        private static ConfigManager instance;

        /// <summary>
        /// 設定ファイルのパス
        /// </summary>
        public static string FilePath
        {
            get
            {
                // The path is recomputed on each read from a fixed chain of subfolders under the
                // current user's roaming application data folder.
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Hand", "Fendevio", "LambdaConfig.xml");
            }
        }

        /// <summary>
        /// 設定
        /// </summary>
        public ConfigSetting Setting { get; private set; }

        private ConfigManager()
        {
            this.Setting = new ConfigSetting();
            // When no file exists the defaults are used, and nothing is written until Save is
            // called.
            if (File.Exists(FilePath))
            {
                using (FileStream stream = File.OpenRead(FilePath))
                {
                    // XmlSerializer builds the object with the parameterless constructor and then
                    // assigns the elements found in the file, so settings missing from an older
                    // file keep their constructor defaults.
                    this.Setting = (ConfigSetting)new XmlSerializer(typeof(ConfigSetting)).Deserialize(stream);
                }
            }
            // Creates the data folder each time settings are loaded; CreateDirectory does nothing
            // when the folder already exists.
            Directory.CreateDirectory(this.Setting.CurrentDirectory);
        }

        /// <summary>
        /// 唯一のインスタンス（初回に設定ファイルを読み、データの保存フォルダを作る）
        /// </summary>
        public static ConfigManager GetInstance()
        {
            // Later calls return the same object, so the file is read at most once per run.
            if (instance == null)
            {
                instance = new ConfigManager();
            }
            return instance;
        }

        /// <summary>
        /// 設定ファイルに書く
        /// </summary>
        public void Save()
        {
            // Creates the settings folder first, because on a first run nothing may exist yet.
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            // File.Create truncates an existing file before the new XML is written.
            using (FileStream stream = File.Create(FilePath))
            {
                new XmlSerializer(typeof(ConfigSetting)).Serialize(stream, this.Setting);
            }
        }
    }

    /// <summary>
    /// 設定の内容
    /// </summary>
    public partial class ConfigSetting
    {
        public ConfigSetting()
        {
            // Personal is the user's documents folder.
            string documents = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            this.IsRealTimeCalc = true;
            this.IsTooltipShow = true;
            this.CurrentDirectory = Path.Combine(documents, "FendevioData");
            // The print list folder starts at the data folder.
            this.SelectDirectory = this.CurrentDirectory;
            this.OutputDirectory = documents;
            // Sets WorkDirectory under the temporary folder.
            this.WorkDirectoryReset();
            this.HojinSetting = new HojinSetting();
            this.RecentFiles = new List<string>();
        }

        /// <summary>
        /// 入力のたびに再計算する
        /// </summary>
        public bool IsRealTimeCalc { get; set; }

        /// <summary>
        /// データの保存フォルダ（データ一覧が表示するフォルダ）
        /// </summary>
        public string CurrentDirectory { get; set; }

        /// <summary>
        /// 印刷するデータ一覧のフォルダ
        /// </summary>
        public string SelectDirectory { get; set; }

        /// <summary>
        /// 納付書ファイルなどの出力フォルダ
        /// </summary>
        public string OutputDirectory { get; set; }

        /// <summary>
        /// 作業フォルダ
        /// </summary>
        public string WorkDirectory { get; set; }

        /// <summary>
        /// 最近使ったデータファイル（新しい順）
        /// </summary>
        public List<string> RecentFiles { get; set; }

        public bool IsDebugMode { get; set; }
        public bool IsTooltipShow { get; set; }
        public bool IsUseProxyServer { get; set; }

        /// <summary>
        /// 法人税の個別設定
        /// </summary>
        public HojinSetting HojinSetting { get; set; }

        /// <summary>
        /// 作業フォルダを既定に戻して返す
        /// </summary>
        public string WorkDirectoryReset()
        {
            // The folder is only named here; it is not created.
            this.WorkDirectory = Path.Combine(Path.GetTempPath(), "FendevioWork");
            return this.WorkDirectory;
        }
    }

    /// <summary>
    /// 法人税の個別設定（減価償却データ連動）
    /// </summary>
    public class HojinSetting
    {
        public HojinSetting()
        {
            // Empty strings instead of null make the folders serialize as empty elements.
            this.GenkaDataDirectory = string.Empty;
            this.GenkaDataCurrentDirectory = string.Empty;
            this.H16Setting = new H16SettingCollection();
        }

        public string GenkaDataDirectory { get; set; }
        public string GenkaDataCurrentDirectory { get; set; }
        public bool IsMatchData { get; set; }
        public H16SettingCollection H16Setting { get; set; }
    }

    /// <summary>
    /// 別表十六の帳票ごとの印刷設定
    /// </summary>
    public class H16SettingCollection
    {
        public H16SettingCollection()
        {
            this.Settings = new List<H16SettingItem>();
        }

        public List<H16SettingItem> Settings { get; set; }

        /// <summary>
        /// 帳票IDの設定（なければ作る）
        /// </summary>
        public H16SettingItem this[string formId_]
        {
            get
            {
                // Looks up the exact, case-sensitive FormId. The first request for an ID adds an
                // item with default values (Tate, NotPrint, Each, both flags false), so even
                // reading changes Settings, and the next Save writes that item.
                H16SettingItem item = this.Settings.Find(x => x.FormId == formId_);
                if (item == null)
                {
                    item = new H16SettingItem { FormId = formId_ };
                    this.Settings.Add(item);
                }
                return item;
            }
        }
    }

    /// <summary>
    /// 別表十六の印刷設定ひとつ
    /// </summary>
    public class H16SettingItem
    {
        /// <summary>
        /// The first member of each enum is the value a new item starts with.
        /// </summary>
        public enum PrintPatternType { Tate, Yoko }
        public enum SumPrintType { NotPrint, Print }
        public enum SyuruiPrintType { Each, All }

        public string FormId { get; set; }
        public PrintPatternType PrintPattern { get; set; }
        public SumPrintType SumPrint { get; set; }
        public SyuruiPrintType SyuruiPrint { get; set; }
        public bool IsSeveralPrint { get; set; }
        public bool IsNotPrintJyokyaku { get; set; }
    }
}
