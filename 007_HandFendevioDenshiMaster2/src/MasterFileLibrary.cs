/*
 * Looks up tax office names, prefecture names and local government entries by code in a Master.xml
 * file in the application folder. The XML is loaded once, on first use, into a static cache that
 * all instances share. Every lookup goes through Find, which scans the elements of one table name
 * for a matching key attribute. Name lookups return an empty string on a miss and the row lookup
 * returns null, while the version is read from an attribute of the root element.
 */
using System;
using System.IO;
using System.Xml;

namespace Hand.Fendevio.Athena.DenshiMaster2
{
    /// <summary>
    /// 電子申告マスタ（Master.xml）の参照クラス。
    /// 税務署・都道府県・地方公共団体をコードから引く。
    /// </summary>
    public class MasterFileLibrary
    {
        #region マスタの読込

        /// <summary>マスタファイル名</summary>
        private const string MASTER_FILE_NAME = "Master.xml";

        /// <summary>読込済みのマスタ（最初の参照時に一度だけ読む）</summary>
        private static XmlDocument master;

        /// <summary>
        /// プログラムと同じフォルダにある Master.xml を返す。
        /// </summary>
        private static XmlDocument Master
        {
            get
            {
                // The document is stored only after Load succeeds, so a missing or malformed file
                // throws here and the next access tries again.
                if (master == null)
                {
                    XmlDocument doc = new XmlDocument();
                    // BaseDirectory is the application folder, not the current working directory.
                    doc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, MASTER_FILE_NAME));
                    master = doc;
                }
                return master;
            }
        }

        /// <summary>
        /// 表 table_ のうち列 keyName_ が code_ である行を返す。無ければ null。
        /// </summary>
        private static XmlElement Find(string table_, string keyName_, string code_)
        {
            // GetElementsByTagName searches all descendants of the root, so rows match by element
            // name at any depth; the scan is linear and the first match wins when a code repeats.
            foreach (XmlElement e in Master.DocumentElement.GetElementsByTagName(table_))
            {
                if (e.GetAttribute(keyName_) == code_)
                {
                    return e;
                }
            }
            return null;
        }

        #endregion

        #region 参照

        /// <summary>
        /// マスタファイルのバージョンを返す。
        /// </summary>
        public static string GetMasterFileVersion()
        {
            // Static, unlike the lookups, but it reads the same cached document.
            return Master.DocumentElement.GetAttribute("Version");
        }

        /// <summary>
        /// 税務署コードから税務署名を返す。見つからなければ空文字。
        /// </summary>
        public string GetJimusyoName(string officeCode_)
        {
            XmlElement e = Find("TM_ZEIMUSYO", "ZEIMUSYO_CD", officeCode_);
            return e == null ? "" : e.GetAttribute("ZEIMUSYO_NM");
        }

        /// <summary>
        /// 都道府県コード（2桁）から都道府県名を返す。見つからなければ空文字。
        /// </summary>
        public string GetCityName(string prefCode_)
        {
            XmlElement e = Find("TM_KEN", "KEN_CD", prefCode_);
            return e == null ? "" : e.GetAttribute("KEN_NM");
        }

        /// <summary>
        /// 地方公共団体コード（5桁）がマスタにあるか。
        /// </summary>
        public bool IsExistCityCode(string cityCode_)
        {
            return Find("TM_ADDR_N", "ADDR_CD", cityCode_) != null;
        }

        /// <summary>
        /// 地方公共団体コードから集計用の団体名（政令市の区は市名付き）を返す。見つからなければ空文字。
        /// </summary>
        public string GetSyukeiyouCityName(string cityCode_)
        {
            XmlElement e = Find("TM_ADDR_N", "ADDR_CD", cityCode_);
            return e == null ? "" : e.GetAttribute("SYUKEI_NM");
        }

        /// <summary>
        /// 地方公共団体コードから団体の行を返す。見つからなければ null。
        /// </summary>
        public TM_ADDR_NRow GetTM_ADDR_NRow(string cityCode_)
        {
            XmlElement e = Find("TM_ADDR_N", "ADDR_CD", cityCode_);
            // Wraps the element so callers get copied attribute values instead of the XmlElement
            // itself.
            return e == null ? null : new TM_ADDR_NRow(e);
        }

        #endregion
    }

    /// <summary>
    /// 地方公共団体マスタ（TM_ADDR_N）の1行。
    /// </summary>
    public class TM_ADDR_NRow
    {
        /// <summary>
        /// マスタの要素から作る。
        /// </summary>
        internal TM_ADDR_NRow(XmlElement e_)
        {
            // Attributes are read once here; a missing attribute gives an empty string, which is
            // the documented empty SUM_ADDR_CD1 case.
            ADDR_CD = e_.GetAttribute("ADDR_CD");
            ADDR_KBN = e_.GetAttribute("ADDR_KBN");
            SUM_ADDR_CD1 = e_.GetAttribute("SUM_ADDR_CD1");
        }

        /// <summary>地方公共団体コード</summary>
        public string ADDR_CD { get; private set; }

        /// <summary>団体区分（1 市町村、2 特別区、3 政令指定都市の区）</summary>
        public string ADDR_KBN { get; private set; }

        /// <summary>集計先の団体コード（無ければ空文字）</summary>
        public string SUM_ADDR_CD1 { get; private set; }
    }
}
