/*
 * Holds in memory the cloud sign-in entries that FendevioCloudConfigManager reads and writes:
 * FendevioCloudConfigSetting wraps one CloudUserSetting, which keeps an ordered list of
 * CloudUserItem records. The list runs newest first, since UserItemAdd and the two-key indexer
 * insert at index 0 after dropping matching entries, while the one-key indexer returns the first
 * match. Every CloudUserItem field starts as an empty string.
 */
using Hand.Fendevio.FendevioCommon2;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Hand.Fendevio.MyNumberAPI
{
    public class FendevioCloudConfigSetting
    {
        CloudUserSetting cloudUserSetting; //マイポータル認証情報群

        public FendevioCloudConfigSetting()
        {
            cloudUserSetting = new CloudUserSetting();
        }

        /// <summary>
        /// マイポータル認証情報群
        /// </summary>
        public CloudUserSetting CloudUserSetting
        {
            get
            {
                return cloudUserSetting;
            }
            set
            {
                cloudUserSetting = value;
            }
        }

        string fileName;//ファイルフルパス

        /// <summary>
        /// ファイルフルパス
        /// </summary>
        public string FileName
        {
            set { fileName = value; }
            get { return fileName; }
        }

    }

    [Serializable]
    public class CloudUserSetting
    {
        /// <summary>
        /// Starts empty; the setter replaces the whole list, so entries added through an earlier
        /// reference are no longer seen.
        /// </summary>
        List<CloudUserItem> settings;

        public CloudUserSetting()
        {
            settings = new List<CloudUserItem>();
        }

        public List<CloudUserItem> Settings
        {
            get
            {
                return settings;
            }
            set
            {
                settings = value;
            }
        }

        /// <summary>
        /// XmlIgnore keeps both indexers out of XML serialization.
        /// </summary>
        [XmlIgnore]
        public CloudUserItem this[string userID_, string paid_]
        {
            get
            {
                // Reading this indexer changes the list: it drops entries matching both values and
                // inserts a new one at the front. Example: [A/p1, B/p2, A/p3] read with (A, p1)
                // becomes [A/p1 new, B/p2, A/p3]; A/p3 stays because its password differs.
                settings.RemoveAll(ptri => ptri.UserID == userID_ && ptri.Paid == paid_);

                CloudUserItem st = new CloudUserItem();
                settings.Insert(0, st);
                st.UserID = userID_;
                st.Paid = paid_;
                return st;
            }
        }

        [XmlIgnore]
        public string this[string userID_]
        {
            get
            {
                // Linear search where the first entry with that UserID wins, which is the newest
                // given front insertion; "" means none was found.
                foreach (CloudUserItem ptri in settings)
                {
                    if (ptri.UserID == userID_)
                    {
                        return ptri.Paid;
                    }
                }

                return "";
            }
        }

        /// <summary>
        /// ユーザアイテムに追加
        /// </summary>
        /// <param name="userID_">ユーザID</param>
        /// <param name="paid_">ユーザPaID</param>
        public void UserItemAdd(string userID_, string paid_)
        {
            // Unlike the two-key indexer, this drops every entry with the same UserID whatever its
            // password. Example: [A/p1, B/p2, A/p3] with (A, p9) becomes [A/p9, B/p2].
            List<CloudUserItem> T_settings = new List<CloudUserItem>();
            foreach (CloudUserItem possItem in settings)
            {
                if (possItem.UserID != userID_)
                {
                    T_settings.Add(possItem);
                }
            }

            // The kept entries are copied back into the same list object, so any reference to
            // Settings held elsewhere sees the change.
            settings.Clear();
            settings.AddRange(T_settings.ToArray());

            CloudUserItem newItem = new CloudUserItem();
            settings.Insert(0, newItem);
            newItem.UserID = userID_;
            newItem.Paid = paid_;
        }

        /// <summary>
        /// 新しいアイテムを作成（一覧には追加しない）
        /// </summary>
        public CloudUserItem CloudUserItem
        {
            // A fresh item on every read; the caller must add it to Settings itself, as
            // Load(string) does.
            get
            {
                CloudUserItem item = new CloudUserItem();
                return item;
            }
        }

    }

    /// <summary>
    /// マイポータル認証情報1件を表す
    /// </summary>
    [Serializable]
    public class CloudUserItem
    {
        /// <summary>
        /// With empty defaults, an item whose fields were never set still returns "" rather than
        /// null.
        /// </summary>
        private string userID = "";
        private string paid = "";
        private string reserve1 = "";
        private string reserve2 = "";
        private string reserve3 = "";

        /// <summary>
        /// [CloudUserItems/User/CloudUserItem/UserID]
        /// ユーザID
        /// </summary>
        public string UserID
        {
            get
            {
                return userID;
            }
            set
            {
                userID = value;
            }
        }

        /// <summary>
        /// [CloudUserItems/User/CloudUserItem/PaID]
        /// パスワード
        /// </summary>
        public string Paid
        {
            get
            {
                return paid;
            }
            set
            {
                paid = value;
            }
        }

        /// <summary>
        /// [CloudUserItems/User/CloudUserItem/Reserve1]
        /// 予備１
        /// </summary>
        public string Reserve1
        {
            get
            {
                return reserve1;
            }
            set
            {
                reserve1 = value;
            }
        }

        /// <summary>
        /// [CloudUserItems/User/CloudUserItem/Reserve2]
        /// 予備２
        /// </summary>
        public string Reserve2
        {
            get
            {
                return reserve2;
            }
            set
            {
                reserve2 = value;
            }
        }

        /// <summary>
        /// [CloudUserItems/User/CloudUserItem/Reserve3]
        /// 予備３
        /// </summary>
        public string Reserve3
        {
            get
            {
                return reserve3;
            }
            set
            {
                reserve3 = value;
            }
        }
    }
}
