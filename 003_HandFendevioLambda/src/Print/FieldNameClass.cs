namespace Hand.Fendevio.Lambda.Print
{
    /// <summary>
    /// データ種類。明細の列（データ, XBRL要素, テキスト, FixedData, Hojin）は帳票ごとに呼び名が違うだけの 明細項目 と同じ値。
    /// </summary>
    public enum DataKind
    {
        T,
        TABLE,
        CONST,
        Auto,
        個別判定,
        項目_名称,
        固定字,
        明細項目,
        データ = 明細項目,
        XBRL要素 = 明細項目,
        テキスト = 明細項目,
        FixedData = 明細項目,
        Hojin = 明細項目,
    }

    /// <summary>
    /// 描画コード。文字列・文字（= Draw・Judge）・個別・個別郵送は文字として、罫線は (X,Y)-(X+W,Y+H) の線、枠は矩形として描く。
    /// </summary>
    public enum DrawCode
    {
        文字列,
        文字,
        個別,
        個別郵送,
        罫線,
        枠,
        Draw = 文字列,
        Judge = 文字,
    }

    /// <summary>
    /// 項目名の解析
    /// TAG_T_a_b_c → タグ名 TAG, 要素１/２/３ = a/b/c；TAG_D_n_Cm → 要素１ n（表番号）, Column Cm, 要素３ m；
    /// TAG_X → 要素１ X。
    /// </summary>
    public class FieldNameClass
    {
        private readonly string name;

        public FieldNameClass(string name_)
            : this(name_, null)
        {
        }

        /// <summary>
        /// kind_ がなければ名前から決める（T 形式・TAG_X は T、D 形式は 明細項目）
        /// </summary>
        internal FieldNameClass(string name_, DataKind? kind_)
        {
            this.name = name_ ?? string.Empty;
            this.要素１ = this.要素２ = this.要素３ = string.Empty;
            string[] parts = this.name.Split('_');
            this.タグ名 = parts[0];
            DataKind kind = DataKind.T;
            if (parts.Length == 5 && parts[1] == "T")
            {
                this.要素１ = parts[2];
                this.要素２ = parts[3];
                this.要素３ = parts[4];
            }
            else if (parts.Length == 4 && parts[1] == "D")
            {
                this.要素１ = parts[2];
                this.Column = parts[3];
                this.要素３ = parts[3].StartsWith("C") ? parts[3].Substring(1) : string.Empty;
                this.IsDetail = true;
                kind = DataKind.明細項目;
            }
            else if (parts.Length > 1)
            {
                this.要素１ = this.name.Substring(parts[0].Length + 1);
            }
            this._データ種類 = kind_ ?? kind;
        }

        #region プロパティ
        public DataKind _データ種類 { get; private set; }
        public string タグ名 { get; private set; }
        public string 要素１ { get; private set; }
        public string 要素２ { get; private set; }
        public string 要素３ { get; private set; }
        /// <summary> 明細の列名（TAG_D_n_Cm の Cm）。それ以外は null </summary>
        public string Column { get; private set; }
        /// <summary> TAG_D_n_Cm 形式か </summary>
        internal bool IsDetail { get; private set; }
        #endregion

        public override string ToString()
        {
            return this.name;
        }
    }
}
