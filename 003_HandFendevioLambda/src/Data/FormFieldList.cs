/*
 * Reads form definitions from an XML stream into lookup tables keyed by form ID: the caption, the
 * fixed field list and the detail table names. Loading takes two passes. The first records each
 * form's own elements. The second gives every form that carries Ref the fields and tables of the
 * referenced form, so a reference works whatever the document order. The getters fall back to the
 * ID itself or to an empty list for an unknown ID, so callers need no existence check.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 帳票ごとの項目一覧（プログラムの FormFields.xml）。画面と印刷レイアウトが使う。
    /// &lt;FormFields&gt;&lt;Form Id="" Caption=""&gt;&lt;Field Key="" Caption="" Calc="true|false"/&gt;&lt;Table Name=""/&gt;&lt;/Form&gt;&lt;/FormFields&gt;
    /// Ref="ID" のある Form は参照先の帳票の項目と明細表を持つ。
    /// </summary>
    public class FormFieldList
    {
        /// <summary>
        /// All four dictionaries are keyed by form ID. refs holds entries only for forms that
        /// carried a Ref attribute.
        /// </summary>
        private readonly Dictionary<string, string> captions = new Dictionary<string, string>();
        private readonly Dictionary<string, List<FormFieldInfo>> fields = new Dictionary<string, List<FormFieldInfo>>();
        private readonly Dictionary<string, List<string>> tables = new Dictionary<string, List<string>>();
        private readonly Dictionary<string, string> refs = new Dictionary<string, string>();

        /// <summary>
        /// XML から読む
        /// </summary>
        public static FormFieldList Load(Stream xml_)
        {
            FormFieldList list = new FormFieldList();
            List<XElement> forms = XDocument.Load(xml_).Root.Elements("Form").ToList();
            foreach (XElement form in forms)
            {
                string id = (string)form.Attribute("Id");
                // Each Form needs an Id, because a null dictionary key throws
                // ArgumentNullException. A repeated Id overwrites the earlier entry, and a missing
                // Caption falls back to the ID.
                list.captions[id] = (string)form.Attribute("Caption") ?? id;
                // A Field without Caption shows its Key. Calc uses XAttribute's bool conversion
                // and is false when the attribute is absent.
                list.fields[id] = form.Elements("Field").Select(f => new FormFieldInfo(
                    (string)f.Attribute("Key"), (string)f.Attribute("Caption") ?? (string)f.Attribute("Key"), (bool?)f.Attribute("Calc") ?? false)).ToList();
                list.tables[id] = form.Elements("Table").Select(t => (string)t.Attribute("Name")).ToList();
            }
            // Ref="ID" の帳票は参照先の項目と明細表を使う（名称は自分のもの）
            foreach (XElement form in forms.Where(f => f.Attribute("Ref") != null))
            {
                string id = (string)form.Attribute("Id");
                // An unknown Ref yields empty lists rather than an error. ToList copies the lists,
                // so the referring form keeps list objects separate from the source form's.
                list.fields[id] = list.GetFields((string)form.Attribute("Ref")).ToList();
                list.tables[id] = list.GetTables((string)form.Attribute("Ref")).ToList();
                // Recorded so that GetRef can name the form whose fields and tables were copied.
                list.refs[id] = (string)form.Attribute("Ref");
            }
            return list;
        }

        /// <summary>
        /// 帳票IDの一覧
        /// </summary>
        public IEnumerable<string> FormIds
        {
            get { return this.captions.Keys; }
        }

        /// <summary>
        /// 帳票名（ない帳票は ID）
        /// </summary>
        public string GetCaption(string formId_)
        {
            string caption;
            return this.captions.TryGetValue(formId_, out caption) ? caption : formId_;
        }

        /// <summary>
        /// 帳票の固定項目（ない帳票は空）
        /// </summary>
        public IList<FormFieldInfo> GetFields(string formId_)
        {
            List<FormFieldInfo> list;
            // For a known ID the stored list itself is returned, so a caller's changes to it
            // persist. An unknown ID gets a fresh empty list each time, and adding to that list
            // registers nothing.
            return this.fields.TryGetValue(formId_, out list) ? list : new List<FormFieldInfo>();
        }

        /// <summary>
        /// 帳票の明細表名（ない帳票は空）
        /// </summary>
        public IList<string> GetTables(string formId_)
        {
            List<string> list;
            return this.tables.TryGetValue(formId_, out list) ? list : new List<string>();
        }

        /// <summary>
        /// 帳票の項目と明細表を持つ帳票の ID（Ref="ID" の帳票は参照先、ほかは自身）
        /// </summary>
        public string GetRef(string formId_)
        {
            string id;
            return this.refs.TryGetValue(formId_, out id) ? id : formId_;
        }
    }

    /// <summary>
    /// 帳票の項目ひとつ
    /// </summary>
    public class FormFieldInfo
    {
        /// <summary>
        /// Every property has a private setter, so an instance does not change after construction.
        /// </summary>
        public FormFieldInfo(string key_, string caption_, bool calc_)
        {
            this.Key = key_;
            this.Caption = caption_;
            this.Calc = calc_;
        }

        /// <summary>
        /// 項目名（DataManager のキー）
        /// </summary>
        public string Key { get; private set; }

        /// <summary>
        /// 表示名
        /// </summary>
        public string Caption { get; private set; }

        /// <summary>
        /// 計算項目（読取専用）
        /// </summary>
        public bool Calc { get; private set; }
    }
}
