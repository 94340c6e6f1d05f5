/*
 * Builds a light summary of one data file: its path, its last write time and the KEY/VALUE pairs
 * from the DataManager field table. Read opens the file through a DataManager with events off and
 * copies every row of that table. TryRead turns any exception into null, and ReadFolder relies on
 * this to skip files that fail. Update is the write path: it opens the file with the second Open
 * argument false, hands the DataManager to the caller's edit, then saves to the same path.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// データファイル１件の概要（一覧・検索・バックアップのログが読む固定項目の値）
    /// </summary>
    public class FendevioData
    {
        #region 定数

        /// <summary>
        /// データファイルの拡張子
        /// </summary>
        public const string Extension = ".fdv";

        #endregion

        /// <summary>
        /// Only Read fills this dictionary. A repeated KEY overwrites the earlier entry, so the
        /// last row with that key wins.
        /// </summary>
        private readonly Dictionary<string, string> values = new Dictionary<string, string>();

        private FendevioData(string path_)
        {
            this.FilePath = path_;
            // The write time is read after the DataManager has opened the file, because Read
            // builds this object only after Open returns.
            this.UpdateTime = File.GetLastWriteTime(path_);
        }

        #region プロパティ

        /// <summary>
        /// ファイルのパス
        /// </summary>
        public string FilePath { get; private set; }

        /// <summary>
        /// データ名（拡張子を除いたファイル名）
        /// </summary>
        public string FileName
        {
            get { return Path.GetFileNameWithoutExtension(this.FilePath); }
        }

        /// <summary>
        /// 更新日時
        /// </summary>
        public DateTime UpdateTime { get; private set; }

        /// <summary>
        /// 固定項目の値（ない項目は ""）
        /// </summary>
        public string this[string fieldKey_]
        {
            get
            {
                string value;
                // A missing key returns an empty string rather than throwing. For example,
                // data["X_NOZEISHANM"] is "" when no row had that KEY.
                return this.values.TryGetValue(fieldKey_, out value) ? value : string.Empty;
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// データファイルの固定項目を読む
        /// </summary>
        public static FendevioData Read(string path_)
        {
            DataManager dm = new DataManager();
            dm.InvokeEvent = false;
            dm.Open(path_, true);
            FendevioData data = new FendevioData(path_);
            foreach (DataRow row in dm.T.Tables[DataManager.FieldTableName].Rows)
            {
                // KEY is cast directly to string, so a key that is not a string throws, and
                // TryRead then returns null. VALUE goes through ToString, so DBNull becomes "".
                data.values[(string)row["KEY"]] = row["VALUE"].ToString();
            }
            return data;
        }

        /// <summary>
        /// フォルダのデータファイルをすべて読む（読めないファイルは除く）
        /// </summary>
        public static List<FendevioData> ReadFolder(string directory_)
        {
            List<FendevioData> list = new List<FendevioData>();
            if (Directory.Exists(directory_))
            {
                // GetFiles matches "*.fdv" here. A folder that does not exist yields an empty list
                // instead of an exception.
                foreach (string path in Directory.GetFiles(directory_, "*" + Extension))
                {
                    FendevioData data = TryRead(path);
                    if (data != null)
                    {
                        list.Add(data);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// データファイルを開き、edit_ で書き換えて保存する
        /// </summary>
        public static void Update(string path_, Action<DataManager> edit_)
        {
            DataManager dm = new DataManager();
            dm.InvokeEvent = false;
            dm.Open(path_, false);
            edit_(dm);
            dm.Save(path_);
        }

        /// <summary>
        /// 読めなければ null
        /// </summary>
        public static FendevioData TryRead(string path_)
        {
            try
            {
                return Read(path_);
            }
            catch (Exception)
            {
                return null;
            }
        }

        #endregion
    }
}
