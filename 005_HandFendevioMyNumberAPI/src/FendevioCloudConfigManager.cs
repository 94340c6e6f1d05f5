/*
 * Keeps per-Windows-user cloud sign-in entries in an XML file named CloudConfig.setting under the
 * common directory, through one shared instance. The file holds a Setting root with a
 * CloudUserItems element, under which each User element, keyed by a name attribute equal to
 * Environment.UserName, holds CloudUserItem entries of UserID, PaID and optional Reserve fields.
 * Save() and Load(bool) move a single entry between the file and the LinkD object, encrypting PaID
 * with MyNumberLinkUtility on write and decrypting it on read, so LinkD must be assigned and the
 * public key cached by CreateKeys first. Load(string) and Save(bool) instead copy the current
 * user's whole entry list to and from Setting, leaving PaID text as stored. Create() writes an
 * empty file and is used whenever the file is absent or cannot be parsed.
 */
using System;
using System.IO;
using Hand.Fendevio.FendevioCommon2;
using System.Xml;
using System.Security.Cryptography;
using System.Xml.Serialization;

namespace Hand.Fendevio.MyNumberAPI
{
    public class FendevioCloudConfigManager
    {
        /// <summary>
        /// Holds the entry list that Load(string) fills and Save(bool) writes; Save() and
        /// Load(bool) never touch it.
        /// </summary>
        FendevioCloudConfigSetting setting;

        /// <summary>
        /// 設定ドキュメント
        /// </summary>
        XmlDocument _doc;

        /// <summary>
        /// XMLファイル名（フルパス）
        /// </summary>
        string _fileName;

        /// <summary>
        /// Supplies UserID and PaID to Save() and receives them from Load(bool); nothing here
        /// creates it, so it must be assigned through LinkD before those calls, and SettingReset()
        /// clears it.
        /// </summary>
        LinkDataManager linkD;

        /// <summary>
        /// Created when the class is first used; GetInstance returns this single instance, so every
        /// caller shares the same Setting, LinkD and file path.
        /// </summary>
        static FendevioCloudConfigManager fendevioCloudConfigManager = new FendevioCloudConfigManager();

        /// <summary>
        /// Set only by SettingReset(bool) for one call of Save(bool), which clears it again in its
        /// finally block.
        /// </summary>
        bool isReset;

        /// <summary>
        /// Marks that Save() is already on its one retry after an XmlException, so a second
        /// XmlException is rethrown instead of recursing again.
        /// </summary>
        bool isSaveRetry;

        public FendevioCloudConfigSetting Setting
        {
            get
            {
                return setting;
            }
            set
            {
                setting = value;
            }
        }

        /// <summary>
        /// Private, so instances come only from GetInstance; the path is fixed here from the common
        /// directory, so a later change of that directory is not picked up.
        /// </summary>
        private FendevioCloudConfigManager()
        {
            _fileName = Path.Combine(FendevioCommonConfigManager.GetInstance().CommonDirectory, "CloudConfig.setting");
            setting = new FendevioCloudConfigSetting();
        }

        public static FendevioCloudConfigManager GetInstance()
        {
            return fendevioCloudConfigManager;
        }

        public LinkDataManager LinkD
        {
            get { return linkD; }
            set { linkD = value; }
        }

        /// <summary>
        /// ファイル作成（既存ファイルは削除して作り直す）
        /// </summary>
        void Create()
        {
            // Any failure, including the final save, is swallowed, so callers cannot tell whether
            // a file now exists; Save() reloads it and falls into its own handlers if not.
            try
            {
                if (File.Exists(_fileName))
                {
                    // A failed delete is ignored; doc.Save below then overwrites the file if it
                    // can.
                    try
                    {
                        File.Delete(_fileName);
                    }
                    catch
                    {
                    }
                }
                // The new file holds only the declaration, a Setting root and an empty
                // CloudUserItems element, the minimum that Save() and both Load methods look for.
                XmlDocument doc = new XmlDocument();
                XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
                doc.AppendChild(xmldecl);

                XmlElement rootElement = doc.CreateElement("Setting");
                doc.AppendChild(rootElement);

                XmlElement outputElement = doc.CreateElement("CloudUserItems");
                rootElement.AppendChild(outputElement);

                doc.Save(_fileName);    // XMLファイルを保存
            }
            catch { }
        }

        /// <summary>
        /// 設定読込み
        /// </summary>
        public void Load(bool IsLoadUserID_)
        {
            // Any exception is swallowed, so LinkD keeps whatever values were set before the
            // failing step.
            try
            {
                if (File.Exists(_fileName))
                {
                    _doc = new XmlDocument();

                    // FileShare.ReadWrite lets the file be read while another handle has it open
                    // for writing.
                    using (FileStream fs = new FileStream(_fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        _doc.Load(fs);
                        // With true, the first CloudUserItem under the current Windows user wins;
                        // Save() moves the saved entry to the front, so this restores the most
                        // recently saved UserID and PaID.
                        if (IsLoadUserID_)
                        {
                            XmlElement user_elem = (XmlElement)_doc.SelectSingleNode(string.Format(@"//CloudUserItems/User[@name='{0}']", Environment.UserName));
                            if (user_elem != null)
                            {
                                // FirstChild is taken as the CloudUserItem; if its UserID or PaID
                                // child is missing, SelectSingleNode returns null, the InnerText
                                // access throws, and the exception is swallowed above.
                                XmlNode CloudUserItem_ = user_elem.FirstChild;
                                if (CloudUserItem_ != null)
                                {
                                    linkD.UserID = CloudUserItem_.SelectSingleNode("UserID").InnerText;
                                    // PaID is stored encrypted and is decrypted with the named key
                                    // container, which must be the one whose public key Save()
                                    // used.
                                    linkD.PaID = MyNumberLinkUtility.Decrypt(CloudUserItem_.SelectSingleNode("PaID").InnerText);
                                }
                            }
                        }
                        else
                        {
                            // With false, PaID is cleared first so it stays empty when no entry
                            // matches; for example, LinkD.UserID "u2" with only a "u1" entry on
                            // file leaves PaID as "".
                            linkD.PaID = "";
                            // The XPath matches the UserID element whose text equals LinkD.UserID,
                            // so its parent is the CloudUserItem holding the matching PaID.
                            XmlElement user_elem = (XmlElement)_doc.SelectSingleNode(string.Format(@"//CloudUserItems/User[@name='{0}']/CloudUserItem/UserID[text()='{1}']", Environment.UserName, linkD.UserID));
                            if (user_elem != null)
                            {
                                linkD.PaID = MyNumberLinkUtility.Decrypt(user_elem.ParentNode.SelectSingleNode("PaID").InnerText);
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// 設定読込み SettingForm表示用
        /// </summary>
        public void Load(string flg)
        {
            try
            {
                if (File.Exists(_fileName))
                {
                    // This local document is separate from the _doc field, so the document last
                    // used by Save() or Load(bool) is left as it was.
                    XmlDocument _doc = new XmlDocument();
                    using (FileStream fs = new FileStream(_fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        _doc.Load(fs);
                        XmlElement rootElement = _doc.DocumentElement;

                        // The list is cleared only after the file has parsed; a missing or
                        // malformed file leaves its previous contents.
                        setting.CloudUserSetting.Settings.Clear();

                        XmlNodeList CloudUserItemsNodeList = rootElement.GetElementsByTagName("CloudUserItems");
                        if (CloudUserItemsNodeList.Count > 0)
                        {
                            XmlElement CloudUserItemsNode = (XmlElement)CloudUserItemsNodeList[0];
                            // Only entries under the current Windows user's User element are read;
                            // other users' entries stay in the file but never reach the list.
                            XmlNodeList CloudUserItemNodeList = CloudUserItemsNode.SelectNodes(string.Format(@"User[@name='{0}']/CloudUserItem", Environment.UserName));
                            foreach (XmlNode xnode in CloudUserItemNodeList)
                            {
                                XmlElement CloudUserItemNode = (XmlElement)xnode;
                                XmlNodeList UserID_List = CloudUserItemNode.GetElementsByTagName("UserID");
                                XmlNodeList PaID_List = CloudUserItemNode.GetElementsByTagName("PaID");
                                XmlNodeList Reserve1_List = CloudUserItemNode.GetElementsByTagName("Reserve1");
                                XmlNodeList Reserve2_List = CloudUserItemNode.GetElementsByTagName("Reserve2");
                                XmlNodeList Reserve3_List = CloudUserItemNode.GetElementsByTagName("Reserve3");
                                // Entries without UserID or PaID are skipped, and missing Reserve
                                // fields become empty strings. PaID text is copied as stored, so
                                // the list holds the encrypted form.
                                if (UserID_List.Count > 0 && PaID_List.Count > 0)
                                {
                                    // This property returns a new item on every read, so each loop
                                    // pass adds a distinct object.
                                    CloudUserItem CloudUserItem_ = setting.CloudUserSetting.CloudUserItem;
                                    CloudUserItem_.UserID = UserID_List[0].InnerText;
                                    CloudUserItem_.Paid = PaID_List[0].InnerText;
                                    CloudUserItem_.Reserve1 = Reserve1_List.Count > 0 ? Reserve1_List[0].InnerText : "";
                                    CloudUserItem_.Reserve2 = Reserve2_List.Count > 0 ? Reserve2_List[0].InnerText : "";
                                    CloudUserItem_.Reserve3 = Reserve3_List.Count > 0 ? Reserve3_List[0].InnerText : "";
                                    setting.CloudUserSetting.Settings.Add(CloudUserItem_);
                                }
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// 設定保存　RunForm起動時 マイナポータル認証した場合
        /// </summary>
        public void Save()
        {
            // Writes LinkD's UserID and encrypted PaID as the current Windows user's first entry,
            // adding the User element or the entry when absent, then saves the whole file.
            try
            {
                if (!File.Exists(_fileName))
                {
                    Create();
                }

                _doc = new XmlDocument();
                _doc.Load(_fileName);
                XmlElement rootElement = _doc.DocumentElement;
                // A well-formed file with another root is wiped and given a fresh Setting root; a
                // file that is not well-formed throws XmlException and is rebuilt by the handler
                // below.
                if (rootElement.Name != "Setting")
                {
                    _doc.RemoveAll();
                    XmlDeclaration xmldecl = _doc.CreateXmlDeclaration("1.0", "UTF-8", null);
                    _doc.AppendChild(xmldecl);

                    rootElement = _doc.CreateElement("Setting");
                    _doc.AppendChild(rootElement);
                    rootElement = _doc.DocumentElement;
                }

                XmlElement CloudUserItems_elem;
                XmlNodeList CloudUserItemsNodeList = rootElement.GetElementsByTagName("CloudUserItems");
                // The first CloudUserItems element is reused; one is added if the root has none.
                if (CloudUserItemsNodeList.Count > 0)
                {
                    CloudUserItems_elem = (XmlElement)CloudUserItemsNodeList[0];
                }
                else
                {
                    CloudUserItems_elem = _doc.CreateElement("CloudUserItems");
                    rootElement.AppendChild(CloudUserItems_elem);
                }

                // 新規ユーザであれば作る
                XmlElement user_elem = (XmlElement)CloudUserItems_elem.SelectSingleNode(string.Format(@"//User[@name='{0}']", Environment.UserName));
                // The leading // in the XPath searches from the document root, so a User element
                // anywhere in the file counts; a new User gets its first entry at once.
                if (user_elem == null)
                {
                    user_elem = _doc.CreateElement("User");
                    user_elem.SetAttribute("name", Environment.UserName);

                    CloudUserItems_elem.AppendChild(user_elem);
                    CreateCloudUserItem(user_elem);
                }
                else
                {
                    // Entries are matched by UserID text only; on a match the UserID is kept and
                    // only PaID is replaced.
                    XmlElement CloudUserItemElem = (XmlElement)user_elem.SelectSingleNode(string.Format(@"CloudUserItem/UserID[text()='{0}']", linkD.UserID));
                    if (CloudUserItemElem == null)
                    {
                        CreateCloudUserItem(user_elem);
                    }
                    else
                    {
                        XmlNode PaID_elem = CloudUserItemElem.ParentNode.SelectSingleNode("PaID");
                        // PaID is encrypted again on every save, and PKCS#1 v1.5 padding is
                        // random, so the stored text changes even for the same password; the entry
                        // is then moved to the front so Load(true) picks it next.
                        PaID_elem.InnerText = MyNumberLinkUtility.Encrypt(linkD.PaID);

                        // 先頭に挿入
                        user_elem.InsertBefore(CloudUserItemElem.ParentNode, user_elem.FirstChild);
                    }
                }
                // Nothing reaches disk unless every step above succeeds.
                _doc.Save(_fileName);
            }
            catch (IOException)
            {
                // I/O and access errors go to the caller unchanged; only XmlException leads to a
                // rebuild.
                throw;
            }
            catch (UnauthorizedAccessException)
            {
                throw;
            }
            catch (XmlException)
            {
                // ファイルを作り直して、再度試す
                if (isSaveRetry)
                {
                    throw;
                }
                // Example: a truncated file makes Load throw; Create writes an empty file, the
                // second Save adds the User and its entry, and finally resets isSaveRetry so a
                // later call may retry again. Entries of other users in the broken file are lost.
                Create();
                isSaveRetry = true;
                try
                {
                    Save();
                }
                finally
                {
                    isSaveRetry = false;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        ///新規ユーザ作成関数
        /// </summary>
        private void CreateCloudUserItem(XmlElement user_elem_)
        {
            // Builds its nodes from the _doc field, so it is only valid while Save() holds that
            // document; no Reserve elements are written, and Load(string) reads them back as empty
            // strings.
            XmlElement CloudUserItem_ = _doc.CreateElement("CloudUserItem");

            XmlElement UserIDElem = _doc.CreateElement("UserID");
            UserIDElem.InnerText = linkD.UserID;
            CloudUserItem_.AppendChild(UserIDElem);

            XmlElement PaIDElem = _doc.CreateElement("PaID");
            PaIDElem.InnerText = MyNumberLinkUtility.Encrypt(linkD.PaID);
            CloudUserItem_.AppendChild(PaIDElem);

            // Appending and then inserting before the first child leaves the new entry first,
            // because InsertBefore moves a node that is already in the tree.
            user_elem_.AppendChild(CloudUserItem_);

            // 先頭に挿入
            user_elem_.InsertBefore(CloudUserItem_, user_elem_.FirstChild);
        }

        /// <summary>
        /// 設定保存　SettingForm保存ボタンクリック時
        /// </summary>
        public void Save(bool flg)
        {
            // Replaces the current Windows user's entries in the file with Setting's list in list
            // order, writing each field as held, so PaID must already be in stored form, as
            // Load(string) leaves it.
            try
            {
                if (!File.Exists(_fileName))
                {
                    Create();
                }

                XmlDocument _doc = new XmlDocument();
                _doc.Load(_fileName);

                XmlElement rootElement = _doc.DocumentElement;
                if (rootElement.Name != "Setting")
                {
                    _doc.RemoveAll();
                    XmlDeclaration xmldecl = _doc.CreateXmlDeclaration("1.0", "UTF-8", null);
                    _doc.AppendChild(xmldecl);

                    rootElement = _doc.CreateElement("Setting");
                    _doc.AppendChild(rootElement);
                    rootElement = _doc.DocumentElement;
                }

                XmlElement TableElements;
                XmlNodeList CloudUserItemsNodeList = rootElement.GetElementsByTagName("CloudUserItems");
                if (CloudUserItemsNodeList.Count > 0)
                {
                    TableElements = (XmlElement)CloudUserItemsNodeList[0];
                }
                else
                {
                    TableElements = _doc.CreateElement("CloudUserItems");
                    rootElement.AppendChild(TableElements);
                }

                // A reset wipes all existing entries, including those of every Windows user.
                // Otherwise only the current Windows user's entries are replaced by the list.
                if (isReset)
                {
                    TableElements.RemoveAll();
                }

                if (!isReset)
                {
                    XmlElement user_elem = (XmlElement)TableElements.SelectSingleNode(string.Format(@"User[@name='{0}']", Environment.UserName));
                    if (user_elem == null)
                    {
                        user_elem = _doc.CreateElement("User");
                        user_elem.SetAttribute("name", Environment.UserName);
                        TableElements.AppendChild(user_elem);
                    }
                    // All existing entries of this user are removed first, so an empty list leaves
                    // an empty User element.
                    while (user_elem.HasChildNodes)
                    {
                        user_elem.RemoveChild(user_elem.FirstChild);
                    }

                    // Example: a list holding u1 then u2 writes two CloudUserItem elements in that
                    // order, each with all five children.
                    foreach (var item in setting.CloudUserSetting.Settings)
                    {
                        XmlElement CloudUserItemElem = _doc.CreateElement("CloudUserItem");

                        XmlElement UserIDElem = _doc.CreateElement("UserID");
                        UserIDElem.InnerText = item.UserID;
                        CloudUserItemElem.AppendChild(UserIDElem);

                        XmlElement PaIDElem = _doc.CreateElement("PaID");
                        PaIDElem.InnerText = item.Paid;
                        CloudUserItemElem.AppendChild(PaIDElem);

                        XmlElement Reserve1Elem = _doc.CreateElement("Reserve1");
                        Reserve1Elem.InnerText = item.Reserve1;
                        CloudUserItemElem.AppendChild(Reserve1Elem);

                        XmlElement Reserve2Elem = _doc.CreateElement("Reserve2");
                        Reserve2Elem.InnerText = item.Reserve2;
                        CloudUserItemElem.AppendChild(Reserve2Elem);

                        XmlElement Reserve3Elem = _doc.CreateElement("Reserve3");
                        Reserve3Elem.InnerText = item.Reserve3;
                        CloudUserItemElem.AppendChild(Reserve3Elem);

                        user_elem.AppendChild(CloudUserItemElem);
                    }
                }

                _doc.Save(_fileName); // XMLファイルを保存
            }
            catch (Exception)
            {
                // Unlike Save(), there is no rebuild on XmlException; a malformed file makes this
                // call throw.
                throw;
            }
            finally
            {
                // Clearing the flag here means a reset applies to exactly one save, even one that
                // throws.
                isReset = false;
            }
        }

        /// <summary>
        /// 設定ファイル初期化
        /// </summary>
        public void SettingReset(bool flg)
        {
            // Empties the in-memory list and then the whole CloudUserItems element in the file;
            // failures are swallowed, though Save(bool) still clears isReset.
            try
            {
                setting.CloudUserSetting.Settings.Clear();
                isReset = true;

                Save(flg);
            }
            catch { }
        }

        /// <summary>
        /// 設定初期化
        /// </summary>
        public void SettingReset()
        {
            // Once the key container is deleted, PaID values encrypted for it can no longer be
            // decrypted, and Create has already removed them from the file; any exception silently
            // stops the later steps.
            try
            {
                Create();
                MyNumberLinkUtility.DeleteKeys();
                linkD.Clear();
            }
            catch { }
        }
    }
}
