/*
 * Wraps one named field of a DataManager and converts its stored text to and from decimals,
 * integers, strings, check values and booleans, going through DataManager.GetValue and SetValue on
 * every access. Numbers are written and parsed as invariant-culture text, so the stored form does
 * not depend on the user's locale. FieldListValue, reached through LV, turns the code held in a
 * row's column into its display name using DataManager.ListItems, keyed by the full field name.
 */
using System;
using System.Data;
using System.Globalization;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// DataManager の項目（固定項目）ひとつの値。未入力は 0 / "" を返す。
    /// </summary>
    public class FieldValue
    {
        /// <summary>
        /// Both fields are set once, and no value is cached here, so every read reflects the
        /// manager's current data.
        /// </summary>
        private readonly DataManager dataManager;
        private readonly string fieldName;

        internal FieldValue(DataManager dataManager_, string fieldName_)
        {
            this.dataManager = dataManager_;
            this.fieldName = fieldName_;
        }

        #region 値

        /// <summary>
        /// 数値（未入力・数値以外は 0）
        /// </summary>
        public decimal C
        {
            get { return ToDecimal(this.dataManager.GetValue(this.fieldName)); }
            set { this.dataManager.SetValue(this.fieldName, FormatDecimal(value)); }
        }

        /// <summary>
        /// 整数値（小数部は切捨て）
        /// </summary>
        public int I
        {
            // Casting decimal to int truncates toward zero, so 2.9 reads as 2 and -2.9 as -2. A
            // value outside the int range throws OverflowException.
            get { return (int)this.C; }
            set { this.dataManager.SetValue(this.fieldName, value.ToString(CultureInfo.InvariantCulture)); }
        }

        /// <summary>
        /// 文字列（未入力は ""）
        /// </summary>
        public string S
        {
            get { return this.dataManager.GetValue(this.fieldName); }
            // A null assignment is stored as an empty string.
            set { this.dataManager.SetValue(this.fieldName, value ?? string.Empty); }
        }

        /// <summary>
        /// 入力と同じように文字列で設定する。数値ならカンマ・空白を除いた数値として保存する。
        /// </summary>
        public string SS
        {
            set
            {
                string text = (value ?? string.Empty).Trim();
                decimal d;
                // NumberStyles.Number accepts thousands separators, so " 1,234 " is trimmed to
                // "1,234", parses, and is stored as "1234". Text that does not parse, such as
                // "abc,def", is stored trimmed but with its commas.
                if (text.Length > 0 && decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out d))
                {
                    text = text.Replace(",", string.Empty);
                }
                this.dataManager.SetValue(this.fieldName, text);
            }
        }

        /// <summary>
        /// チェックボックス値（"1" / "0"）の設定
        /// </summary>
        public string SC
        {
            // Any value other than exactly "1", including null or "true", is stored as "0".
            set { this.dataManager.SetValue(this.fieldName, value == "1" ? "1" : "0"); }
        }

        /// <summary>
        /// 真偽値の設定（"1" / "0" で保存）
        /// </summary>
        public bool B
        {
            set { this.dataManager.SetValue(this.fieldName, value ? "1" : "0"); }
        }

        /// <summary>
        /// 数値（double）
        /// </summary>
        public double D
        {
            get { return (double)this.C; }
        }

        /// <summary>
        /// 項目属性
        /// </summary>
        public FieldAttribute A
        {
            get { return this.dataManager.GetAttribute(this.fieldName); }
            set { this.dataManager.SetAttribute(this.fieldName, value); }
        }

        /// <summary>
        /// 選択リスト（コード→名称）
        /// </summary>
        public FieldListValue LV
        {
            // A new FieldListValue is built on each access. It holds only the manager and the
            // field name, so it sees list changes made later.
            get { return new FieldListValue(this.dataManager, this.fieldName); }
        }

        #endregion

        #region 変換

        /// <summary>
        /// 保存文字列を数値にする（空・数値以外は 0）
        /// </summary>
        internal static decimal ToDecimal(string text_)
        {
            decimal d;
            // Parsing uses the same invariant culture as FormatDecimal. Null, empty or non-numeric
            // text gives 0, so a blank field and a zero field read the same.
            return decimal.TryParse(text_, NumberStyles.Number, CultureInfo.InvariantCulture, out d) ? d : 0M;
        }

        /// <summary>
        /// 数値を末尾の 0 なしの文字列にする
        /// </summary>
        internal static string FormatDecimal(decimal value_)
        {
            // The format has 28 optional digits, which matches decimal's maximum scale, so no
            // fractional digit is lost. Trailing zeros and a bare point are dropped: 1.500 becomes
            // "1.5" and 2.0 becomes "2".
            return value_.ToString("0.############################", CultureInfo.InvariantCulture);
        }

        #endregion
    }

    /// <summary>
    /// 明細列の選択リスト。項目名 "表_D_n_列" の列に入ったコードの名称を返す。
    /// </summary>
    public class FieldListValue
    {
        private readonly DataManager dataManager;
        private readonly string fieldName;

        internal FieldListValue(DataManager dataManager_, string fieldName_)
        {
            this.dataManager = dataManager_;
            this.fieldName = fieldName_;
        }

        /// <summary>
        /// 行のコードに対する名称。リストにないコードは ""。
        /// </summary>
        public string this[DataRow row_]
        {
            get
            {
                // The column is the text after the last underscore, so "表_D_1_KBN" reads column
                // "KBN". A name with no underscore gives index -1 plus 1, which is 0, so the whole
                // name is used.
                string column = this.fieldName.Substring(this.fieldName.LastIndexOf('_') + 1);
                System.Collections.Generic.IDictionary<string, string> list;
                string text;
                // A field with no list and a code missing from the list both return an empty
                // string rather than throwing.
                if (this.dataManager.ListItems.TryGetValue(this.fieldName, out list) && list.TryGetValue(row_[column].ToString(), out text))
                {
                    return text;
                }
                return string.Empty;
            }
        }
    }
}
