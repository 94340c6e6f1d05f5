/*
 * Holds one data item of a screen and builds it from the semicolon-separated invariant-culture
 * text kept in .resx. CellConverter passes every string value to Cell.Parse, which fills the
 * properties field by field and keeps the constructor defaults for trailing fields that are left
 * out. IsDetail, TableName and ColumnName read the item number by its underscores to tell
 * detail-table columns from fixed items.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;

namespace Hand.Fendevio.Lambda.Controls
{
    /// <summary>
    /// 画面のデータ項目ひとつ（項目番号・位置・編集コントロール・入力可否・書式）。
    /// .resx には不変カルチャの文字列で書き、CellConverter で読む:
    /// "項目番号;x,y,幅,高さ;編集コントロール名;I|C;T|N|D|G;最大桁[;選択肢|選択肢…]"
    /// （I = 入力項目、C = 計算項目。T = 文字、N = 金額 #,0、D = 数字・コード、G = 保存値のまま）
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(CellConverter))]
    public class Cell
    {
        /// <summary>
        /// These defaults match what Parse gives for missing fields, and the empty FieldNo lets
        /// IsDetail answer false instead of failing on null.
        /// </summary>
        public Cell()
        {
            this.FieldNo = string.Empty;
            this.EditorName = string.Empty;
            this.IsInput = true;
            this.Format = "T";
        }

        #region プロパティ

        /// <summary>
        /// 項目番号（"XXXXXX_T_a_b_c" は固定項目、"XXXXXX_D_n_Cm" は明細表 XXXXXXn の列 Cm）
        /// </summary>
        public string FieldNo { get; set; }

        /// <summary>
        /// 位置と大きさ（Row の中の座標。明細では１行の中の座標）
        /// </summary>
        public Rectangle Bounds { get; set; }

        /// <summary>
        /// 編集に使うコントロールの名前（空なら Row.Editor）
        /// </summary>
        public string EditorName { get; set; }

        /// <summary>
        /// true = 入力項目、false = 計算項目（入力不可・計算色）
        /// </summary>
        public bool IsInput { get; set; }

        /// <summary>
        /// 書式（T 文字、N 金額、D 数字・コード、G 保存値のまま）
        /// </summary>
        public string Format { get; set; }

        /// <summary>
        /// 入力できる長さ（半角換算の桁数。0 は制限なし）
        /// </summary>
        public int MaxInt { get; set; }

        /// <summary>
        /// 選択肢（コンボボックスの項目。なければ null）
        /// </summary>
        public string[] Items { get; set; }

        /// <summary>
        /// セルの上に固定の編集コントロール（チェック・ラジオ・コンボ）があるか（画面の表示時に設定）
        /// </summary>
        [NonSerialized]
        internal bool IsFixedEditor;

        #endregion

        #region 項目番号の分解

        /// <summary>
        /// 明細表の項目か
        /// </summary>
        public bool IsDetail
        {
            get { return this.FieldNo.Contains("_D_"); }
        }

        /// <summary>
        /// 明細表の名前（"H06031_D_1_C1" → "H060311"）
        /// </summary>
        public string TableName
        {
            get
            {
                // Assumes FieldNo holds "_D_" followed later by another underscore. For
                // "H06031_D_1_C1", d is 6, rest is "1_C1", and the result is "H06031" + "1" =
                // "H060311".
                int d = this.FieldNo.IndexOf("_D_", StringComparison.Ordinal);
                string rest = this.FieldNo.Substring(d + 3);
                return this.FieldNo.Substring(0, d) + rest.Substring(0, rest.IndexOf('_'));
            }
        }

        /// <summary>
        /// 明細表の列名（"H06031_D_1_C1" → "C1"）
        /// </summary>
        public string ColumnName
        {
            // Takes whatever follows the last underscore, so a fixed item such as "K01000_T_1_1_2"
            // gives "2".
            get { return this.FieldNo.Substring(this.FieldNo.LastIndexOf('_') + 1); }
        }

        /// <summary>
        /// 数値として扱う書式か（右寄せ、カンマを除いて保存）
        /// </summary>
        public bool IsNumeric
        {
            get { return this.Format == "N" || this.Format == "D"; }
        }

        #endregion

        #region 文字列からの変換

        /// <summary>
        /// .resx の文字列から作る
        /// </summary>
        public static Cell Parse(string text_)
        {
            // The limit of 7 keeps everything after the sixth semicolon in the last part. For
            // "A;0,0,10,10;;I;T;0;x;y", parts[6] is "x;y", which then splits on '|' into a single
            // choice.
            string[] parts = text_.Split(new char[] { ';' }, 7);
            Cell cell = new Cell();
            cell.FieldNo = parts[0].Trim();
            // At least two fields are needed; with no semicolon, parts[1] throws
            // IndexOutOfRangeException.
            cell.Bounds = FixedCell.ParseBounds(parts[1]);
            cell.EditorName = parts.Length > 2 ? parts[2].Trim() : string.Empty;
            // Only a fourth field of exactly "C" (after trimming) makes a calculated item. "I",
            // any other text or a missing field keeps it an input item.
            cell.IsInput = parts.Length <= 3 || parts[3].Trim() != "C";
            cell.Format = parts.Length > 4 ? parts[4].Trim() : "T";
            // int.Parse throws FormatException on an empty or non-numeric field, so "0" must be
            // written out when a choice list follows.
            cell.MaxInt = parts.Length > 5 ? int.Parse(parts[5], CultureInfo.InvariantCulture) : 0;
            cell.Items = parts.Length > 6 ? parts[6].Split('|') : null;
            return cell;
        }

        #endregion
    }

    /// <summary>
    /// Cell と不変カルチャ文字列の変換（.resx の読込に使う）
    /// </summary>
    public class CellConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string text = value as string;
            // Values that are not strings go to TypeConverter, whose default throws
            // NotSupportedException.
            return text != null ? Cell.Parse(text) : base.ConvertFrom(context, culture, value);
        }
    }
}
