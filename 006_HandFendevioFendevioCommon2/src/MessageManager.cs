/*
 * Shows messages looked up by ID and returns the ID of the button the user pressed. Show takes the
 * definition from this instance's MessageSettings, or else from Messages.xml embedded in the
 * assembly and parsed once into a static table. It fills the <0>, <1>… placeholders, may add the
 * detail text and a caller code, and picks one of the standard MessageBox button sets from the
 * suffixes of the definition's button IDs. The pressed DialogResult is mapped back to a button ID.
 * SimpleMessageShow skips definitions, and the static TestAnswer hook replaces every box,
 * whichever instance shows it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Hand.Fendevio.FendevioCommon2
{
    #region MessageIconType

    /// <summary>
    /// メッセージのアイコン
    /// </summary>
    public enum MessageIconType
    {
        Question,
        Warning,
        Error,
        StopSign,
        Information,
    }

    #endregion

    #region MessageButton

    /// <summary>
    /// メッセージのボタン定義
    /// </summary>
    public class MessageButton
    {
        /// <summary>ボタンID（MessageShow の戻り値）</summary>
        public string ID { get; set; } = "";

        /// <summary>表示文字列</summary>
        public string Text { get; set; } = "";

        /// <summary>ツールチップ</summary>
        public string Tooltip { get; set; } = "";

        /// <summary>使用可否</summary>
        public bool Enable { get; set; }
    }

    #endregion

    #region MessageSetting

    /// <summary>
    /// メッセージ定義（ID、タイトル、本文、詳細、アイコン、ボタン）
    /// </summary>
    public class MessageSetting
    {
        /// <summary>メッセージID</summary>
        public string ID { get; set; } = "";

        /// <summary>タイトル</summary>
        public string Title { get; set; } = "";

        /// <summary>本文</summary>
        public string MessageMain { get; set; } = "";

        /// <summary>詳細</summary>
        public string MessageDetail { get; set; } = "";

        /// <summary>アイコン</summary>
        public MessageIconType IconType { get; set; }

        /// <summary>既定のボタンID</summary>
        public string AcceptButton { get; set; } = "";

        /// <summary>キャンセルのボタンID</summary>
        public string CancelButton { get; set; } = "";

        /// <summary>ボタンIDの一覧</summary>
        public List<string> Button { get; set; }

        /// <summary>チェックボックスの文字列</summary>
        public string CheckBoxText { get; set; } = "";
    }

    #endregion

    #region MessageManager

    /// <summary>
    /// ID で定義されたメッセージを表示し、押されたボタンのIDを返す
    /// </summary>
    public class MessageManager : Component
    {
        #region テスト用

        /// <summary>
        /// テスト用：設定されていると MessageBox.Show の代わりに呼ばれる
        /// （本文、タイトル、ボタン、アイコン）→押されたボタン
        /// </summary>
        public static Func<string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> TestAnswer;

        #endregion

        /// <summary>
        /// 埋め込みのメッセージ表（フレームワークのメッセージ）
        /// </summary>
        static Dictionary<string, MessageSetting> table;

        /// <summary>
        /// Searched before the embedded table, so a definition here overrides a built-in message
        /// that has the same ID.
        /// </summary>
        List<MessageSetting> messageSettings = new List<MessageSetting>();
        List<MessageButton> messageButtons = new List<MessageButton>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MessageManager()
        {
        }

        /// <summary>
        /// コンストラクタ（コンテナに追加）
        /// </summary>
        public MessageManager(IContainer container_)
        {
            // Once added to the container, the component is disposed together with it.
            container_.Add(this);
        }

        /// <summary>
        /// このマネージャーのメッセージ定義
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public List<MessageSetting> MessageSettings
        {
            get { return messageSettings; }
        }

        /// <summary>
        /// このマネージャーのボタン定義
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public List<MessageButton> MessageButtons
        {
            get { return messageButtons; }
        }

        /// <summary>
        /// 詳細メッセージを表示するか
        /// </summary>
        public bool IsDetailMessageDisp { get; set; }

        #region MessageShow

        /// <summary>
        /// メッセージを表示する
        /// </summary>
        /// <returns>押されたボタンのID</returns>
        public string MessageShow(string id_)
        {
            // An empty argument array leaves the placeholders in the text as written.
            return Show(id_, null, new string[0]);
        }

        /// <summary>
        /// メッセージを表示する（&lt;0&gt; に arg_ を入れる）
        /// </summary>
        public string MessageShow(string id_, string arg_)
        {
            // A null arg_ removes the <0> placeholder, because string.Replace with a null
            // replacement deletes each match.
            return Show(id_, null, new string[] { arg_ });
        }

        /// <summary>
        /// メッセージを表示する。code_ は同じメッセージを出した呼出し元を区別するコードで、
        /// メッセージIDに添えて表示する。arg_ は &lt;0&gt; に入る
        /// </summary>
        public string MessageShow(string id_, string code_, string arg_)
        {
            return Show(id_, code_, new string[] { arg_ });
        }

        /// <summary>
        /// メッセージを表示する（&lt;0&gt;, &lt;1&gt; … に args_ を入れる）
        /// </summary>
        public string MessageShow(string id_, string[] args_)
        {
            return Show(id_, null, args_);
        }

        /// <summary>
        /// 定義を探してボタン付きの MessageBox を出す
        /// </summary>
        string Show(string id_, string code_, string[] args_)
        {
            MessageSetting setting = FindSetting(id_);
            if (setting == null)
            {
                throw new LambdaException("メッセージが定義されていません：" + id_);
            }

            string text = Fill(setting.MessageMain, args_);
            // The detail text is added only when IsDetailMessageDisp is set, and it gets the same
            // arguments as the main text.
            if (IsDetailMessageDisp && !string.IsNullOrEmpty(setting.MessageDetail))
            {
                text += Environment.NewLine + Environment.NewLine + Fill(setting.MessageDetail, args_);
            }
            if (code_ != null)
            {
                // For id "M64" and code "A1", the last paragraph reads （M64-A1）.
                text += Environment.NewLine + Environment.NewLine + "（" + id_ + "-" + code_ + "）";
            }

            // ボタンID → 結果
            List<string> ids = new List<string>();
            // Button IDs come from the Button list. Only when that list is missing or empty are
            // AcceptButton and CancelButton used, and when none of these exists a single "<id>OK"
            // button is assumed.
            if (setting.Button != null)
            {
                ids.AddRange(setting.Button);
            }
            if (ids.Count == 0)
            {
                if (!string.IsNullOrEmpty(setting.AcceptButton))
                {
                    ids.Add(setting.AcceptButton);
                }
                if (!string.IsNullOrEmpty(setting.CancelButton))
                {
                    ids.Add(setting.CancelButton);
                }
            }
            if (ids.Count == 0)
            {
                // For example, id "M10" with no buttons gives "M10OK", which maps to
                // DialogResult.OK.
                ids.Add(id_ + "OK");
            }
            List<DialogResult> results = new List<DialogResult>();
            foreach (string b in ids)
            {
                results.Add(ResultOf(b));
            }

            // The box style depends only on which results occur, not on their order. Yes and No
            // give YesNo, and adding Cancel gives YesNoCancel. Cancel without that pair gives
            // OKCancel. Anything else, including IDs that map to None, gives OK alone.
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            if (results.Contains(DialogResult.Yes) && results.Contains(DialogResult.No))
            {
                buttons = results.Contains(DialogResult.Cancel) ? MessageBoxButtons.YesNoCancel : MessageBoxButtons.YesNo;
            }
            else if (results.Contains(DialogResult.Cancel))
            {
                buttons = MessageBoxButtons.OKCancel;
            }

            DialogResult r = Box(text, Fill(setting.Title, args_), buttons, IconOf(setting.IconType));
            // The first ID whose result matches the pressed button is returned; a result that
            // matches no ID returns CancelButton, which can be empty.
            int i = results.IndexOf(r);
            return i >= 0 ? ids[i] : setting.CancelButton;
        }

        /// <summary>
        /// ボタンIDの末尾から MessageBox の結果を決める
        /// </summary>
        static DialogResult ResultOf(string buttonId_)
        {
            // Suffixes are case-sensitive: "M3Yes" maps to Yes, while "M3Ok" maps to None.
            if (buttonId_.EndsWith("Cancel"))
            {
                return DialogResult.Cancel;
            }
            if (buttonId_.EndsWith("Yes"))
            {
                return DialogResult.Yes;
            }
            if (buttonId_.EndsWith("No"))
            {
                return DialogResult.No;
            }
            if (buttonId_.EndsWith("OK"))
            {
                return DialogResult.OK;
            }
            return DialogResult.None;
        }

        /// <summary>
        /// 自分の定義、なければ埋め込みの表から探す
        /// </summary>
        MessageSetting FindSetting(string id_)
        {
            // A linear search; with duplicate IDs, the first definition in the list wins.
            foreach (MessageSetting s in messageSettings)
            {
                if (s.ID == id_)
                {
                    return s;
                }
            }
            MessageSetting t;
            // The first miss here triggers the one-time load of the embedded table.
            return Table.TryGetValue(id_, out t) ? t : null;
        }

        /// <summary>
        /// &lt;0&gt;, &lt;1&gt; … を引数で置き換える
        /// </summary>
        static string Fill(string text_, string[] args_)
        {
            // Null text becomes empty. Placeholders are replaced in index order, so an argument
            // that itself contains "<1>" would be replaced again by the next argument.
            string s = text_ ?? "";
            for (int i = 0; i < args_.Length; i++)
            {
                s = s.Replace("<" + i + ">", args_[i]);
            }
            return s;
        }

        #endregion

        #region SimpleMessageShow

        /// <summary>
        /// 定義なしでメッセージを表示する（OKボタンのみ）
        /// </summary>
        public static void SimpleMessageShow(string title_, string main_, string detail_, string source_, MessageIconType icon_)
        {
            // Main, detail and source are joined by blank lines, with the source in full-width
            // parentheses; no definition is looked up, so no ID can be missing.
            string text = main_;
            if (!string.IsNullOrEmpty(detail_))
            {
                text += Environment.NewLine + Environment.NewLine + detail_;
            }
            if (!string.IsNullOrEmpty(source_))
            {
                text += Environment.NewLine + Environment.NewLine + "（" + source_ + "）";
            }
            Box(text, title_, MessageBoxButtons.OK, IconOf(icon_));
        }

        #endregion

        #region 共通

        /// <summary>
        /// MessageBox を表示する（テスト用の応答があればそちらを使う）
        /// </summary>
        static DialogResult Box(string text_, string caption_, MessageBoxButtons buttons_, MessageBoxIcon icon_)
        {
            // The hook is static, so setting it affects every MessageManager and SimpleMessageShow
            // until it is cleared.
            if (TestAnswer != null)
            {
                return TestAnswer(text_, caption_, buttons_, icon_);
            }
            return MessageBox.Show(text_, caption_, buttons_, icon_);
        }

        static MessageBoxIcon IconOf(MessageIconType icon_)
        {
            switch (icon_)
            {
                case MessageIconType.Question:
                    return MessageBoxIcon.Question;
                case MessageIconType.Warning:
                    return MessageBoxIcon.Warning;
                case MessageIconType.StopSign:
                    return MessageBoxIcon.Stop;
                case MessageIconType.Information:
                    return MessageBoxIcon.Information;
                // MessageIconType.Error and any undefined value both use the Error icon.
                default:
                    return MessageBoxIcon.Error;
            }
        }

        /// <summary>
        /// 埋め込みのメッセージ表（Messages.xml）
        /// </summary>
        static Dictionary<string, MessageSetting> Table
        {
            get
            {
                // Built on first access and kept for the life of the process.
                if (table == null)
                {
                    Dictionary<string, MessageSetting> t = new Dictionary<string, MessageSetting>();
                    XmlDocument doc = new XmlDocument();
                    // The resource is looked up by its full name, namespace included.
                    using (Stream st = typeof(MessageManager).Assembly.GetManifestResourceStream("Hand.Fendevio.FendevioCommon2.Messages.xml"))
                    {
                        doc.Load(st);
                    }
                    foreach (XmlElement e in doc.DocumentElement.GetElementsByTagName("Message"))
                    {
                        MessageSetting s = new MessageSetting();
                        s.ID = e.GetAttribute("ID");
                        s.Title = e.GetAttribute("Title");
                        // Icon must name a MessageIconType member exactly, or Enum.Parse throws
                        // and the table is not built.
                        s.IconType = (MessageIconType)Enum.Parse(typeof(MessageIconType), e.GetAttribute("Icon"));
                        // Buttons: ボタンIDを空白区切りで（先頭が既定、2つ以上なら末尾がキャンセル）
                        s.Button = new List<string>(e.GetAttribute("Buttons").Split(' '));
                        // A missing Buttons attribute splits into one empty ID, so AcceptButton
                        // and CancelButton are both "". Show then offers an OK box whose result
                        // matches no ID, and it returns "".
                        s.AcceptButton = s.Button[0];
                        // For Buttons="M7Yes M7No M7Cancel", AcceptButton is M7Yes and
                        // CancelButton is M7Cancel; a single ID gives no cancel button.
                        s.CancelButton = s.Button.Count > 1 ? s.Button[s.Button.Count - 1] : "";
                        XmlNode main = e.SelectSingleNode("Main");
                        XmlNode detail = e.SelectSingleNode("Detail");
                        s.MessageMain = main == null ? "" : main.InnerText;
                        s.MessageDetail = detail == null ? "" : detail.InnerText;
                        // A later Message with the same ID replaces the earlier one.
                        t[s.ID] = s;
                    }
                    // Published only after every entry is parsed, so a failed load leaves table
                    // null and the next access tries again.
                    table = t;
                }
                return table;
            }
        }

        #endregion
    }

    #endregion
}
