/*
 * Keeps one process-wide configuration object that, on first use of the class, makes sure a common
 * folder under the user's application data exists and reads FendevioCommon.setting from it. The
 * setting holds per-product entries keyed by product type and Ban. The indexer returns the
 * matching entry or adds a blank one, so a lookup never returns null and repeated lookups for the
 * same pair share one object. The file is only read here; entries that are added or changed stay
 * in memory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Hand.Fendevio.FendevioCommon2
{
    #region FendevioCommonConfigManager

    /// <summary>
    /// 製品共通の設定（共通フォルダと製品ごとの作業フォルダ）
    /// </summary>
    public class FendevioCommonConfigManager
    {
        /// <summary>
        /// 共通設定のファイル名（共通フォルダ内）
        /// </summary>
        public const string FILE_NAME = "FendevioCommon.setting";

        /// <summary>
        /// Created by the static initializer; if the constructor throws, for example on a malformed
        /// settings file, every later access to the class fails with TypeInitializationException.
        /// </summary>
        static FendevioCommonConfigManager instance = new FendevioCommonConfigManager();

        string commonDirectory;
        FendevioCommonConfigSetting setting;

        /// <summary>
        /// 共通フォルダを用意し、共通設定を読む
        /// </summary>
        private FendevioCommonConfigManager()
        {
            commonDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Hand", "Fendevio", "Common");
            // Does nothing when the folder already exists.
            Directory.CreateDirectory(commonDirectory);
            setting = new FendevioCommonConfigSetting(Path.Combine(commonDirectory, FILE_NAME));
        }

        /// <summary>
        /// 唯一のインスタンス
        /// </summary>
        public static FendevioCommonConfigManager GetInstance()
        {
            return instance;
        }

        /// <summary>
        /// 製品共通のフォルダ
        /// </summary>
        public string CommonDirectory
        {
            get { return commonDirectory; }
        }

        /// <summary>
        /// 共通設定
        /// </summary>
        public FendevioCommonConfigSetting Setting
        {
            get { return setting; }
        }
    }

    #endregion

    #region FendevioCommonConfigSetting

    /// <summary>
    /// 製品（種類と版）ごとの設定の一覧。
    /// ファイルは &lt;Setting&gt;&lt;Product Type="KobetuHojin" Ban="六" WorkDirectory="..."/&gt;&lt;/Setting&gt;
    /// </summary>
    public class FendevioCommonConfigSetting
    {
        List<FendevioProductSetting> products = new List<FendevioProductSetting>();

        /// <summary>
        /// 共通設定ファイルを読む（ないときは空）
        /// </summary>
        public FendevioCommonConfigSetting(string fileName_)
        {
            // Without the file the list is empty, and each lookup then creates a blank entry.
            if (!File.Exists(fileName_))
            {
                return;
            }
            XmlDocument doc = new XmlDocument();
            doc.Load(fileName_);
            // Product elements are found at any depth. A missing Type attribute reads as "" and
            // makes Enum.Parse throw, while a missing Ban or WorkDirectory becomes an empty
            // string.
            foreach (XmlElement e in doc.DocumentElement.GetElementsByTagName("Product"))
            {
                FendevioProductSetting p = new FendevioProductSetting();
                p.Product = (ProductType)Enum.Parse(typeof(ProductType), e.GetAttribute("Type"));
                p.Ban = e.GetAttribute("Ban");
                p.WorkDirectory = e.GetAttribute("WorkDirectory");
                products.Add(p);
            }
        }

        /// <summary>
        /// 製品と版の設定（登録がなければ作業フォルダが空の設定）
        /// </summary>
        public FendevioProductSetting this[ProductType product_, string ban_]
        {
            get
            {
                foreach (FendevioProductSetting p in products)
                {
                    // Ban is compared exactly and case-sensitively; with duplicate entries, the
                    // first in file order wins.
                    if (p.Product == product_ && p.Ban == ban_)
                    {
                        return p;
                    }
                }
                FendevioProductSetting n = new FendevioProductSetting();
                n.Product = product_;
                n.Ban = ban_;
                // Stored so that a caller's later change to WorkDirectory is seen by every later
                // lookup of the same pair.
                products.Add(n);
                return n;
            }
        }
    }

    #endregion

    #region FendevioProductSetting

    /// <summary>
    /// 製品ひとつの設定
    /// </summary>
    public class FendevioProductSetting
    {
        /// <summary>製品</summary>
        public ProductType Product { get; set; }

        /// <summary>版</summary>
        public string Ban { get; set; } = "";

        /// <summary>作業フォルダ</summary>
        public string WorkDirectory { get; set; } = "";
    }

    #endregion
}
