/*
 * Renders the pages of one print layout in millimetres onto a Graphics. The layout is loaded once
 * in the constructor, and a print document then calls DrawPage for each page. DrawPage walks the
 * layout items in order. It draws a lone item once and repeats a run of items that share a block
 * for each detail line that has data. Each item becomes an OutRecClass that passes through
 * OnDataManager, zero blanking, onProcessData and onJudgeJyoken before Render draws it. Detail
 * rows come from DataRows when a subclass fills it, otherwise from the data set's tables, cached
 * for one page in tableRows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Hand.Fendevio.Lambda.Print
{
    /// <summary>
    /// 帳票1レイアウトの頁描画エンジン。レイアウトは印刷データDLL（printdll_）から帳票IDで読む。
    /// 頁ごとに各項目の出力レコードを作り、値の取得（OnDataManager）、ゼロ判定（onJyokenZero）、
    /// onProcessData、onJudgeJyoken の順に通してから mm 単位で描く。
    /// </summary>
    public class DrawClass
    {
        #region デリゲート
        /// <summary>
        /// The record is passed by ref, so a handler can change any of its fields, IsPrint
        /// included, before DrawItem decides whether to draw.
        /// </summary>
        public delegate void judgeJyoken(ref OutRecClass outrec_, DataManager dm_, int recno_);
        public delegate bool JyokenZero(FieldNameClass fieldname_, DataManager dm_, int recno_);
        /// <summary>
        /// Returns the 1-based page block used to pick data rows; DrawPage falls back to CurPageNo
        /// when no handler is set.
        /// </summary>
        public delegate int DataRowNo();
        public delegate void ProcessData(ref OutRecClass outrec_);

        /// <summary> 帳票ごとの印字判定（最後に呼ばれる） </summary>
        protected judgeJyoken onJudgeJyoken;
        /// <summary> ゼロの金額を印字するか（どれかが true なら印字） </summary>
        protected JyokenZero onJyokenZero;
        /// <summary> 頁のデータ位置（1始まり、既定は CurPageNo） </summary>
        protected DataRowNo onDataRowNo;
        /// <summary> 共通の加工（onJudgeJyoken の前） </summary>
        protected ProcessData onProcessData;
        #endregion

        #region フィールド
        /// <summary> DataSet で作ったときのデータ </summary>
        private readonly DataSet dataSet;
        /// <summary> 頁描画中に読んだ明細テーブル（VIEWIDX 順） </summary>
        private readonly Dictionary<string, DataRow[]> tableRows = new Dictionary<string, DataRow[]>();
        #endregion

        #region コンストラクタ
        public DrawClass(string id_, string printdll_, DataManager dm_)
            : this(id_, printdll_, dm_, null)
        {
        }

        public DrawClass(string id_, string printdll_, DataSet ds_)
            : this(id_, printdll_, null, ds_)
        {
        }

        /// <summary>
        /// レイアウトは DataManager があればその項目一覧と明細表からも作れる
        /// </summary>
        private DrawClass(string id_, string printdll_, DataManager dm_, DataSet ds_)
        {
            // Exactly one of dm_ and ds_ is set by the public constructors; with a DataManager the
            // layout also gets its field list and its T data set, otherwise no field list and the
            // given DataSet.
            this.Layout = PrintLayout.Load(printdll_, id_, dm_ != null ? dm_.FieldList : null, dm_ != null ? dm_.T : ds_);
            this.DataManager = dm_;
            this.dataSet = ds_;
            // Defaults: one page, target 1, and TargetFlags 1, so only items whose Target has bit
            // 1 are drawn until a caller changes it.
            this.MaxPageNo = 1;
            this.TargetNo = 1;
            this.TargetFlags = 1;
            // DocumentName starts as the layout's title and may be overwritten.
            this.DocumentName = this.Layout.Title;
        }
        #endregion

        #region プロパティ
        /// <summary> 明細データ（表ごとの行。要素１ - 1 で選ぶ） </summary>
        protected DataRow[][] DataRows { get; set; }
        /// <summary>
        /// Pages this layout prints; HandDocument sums it over all layouts and prints pages 1 to
        /// MaxPageNo for each. It stays 1 unless something sets it.
        /// </summary>
        protected internal int MaxPageNo { get; set; }
        /// <summary> 描画中の頁（1始まり） </summary>
        protected int CurPageNo { get; private set; }
        /// <summary> 印刷対象の番号（1 = 提出用） </summary>
        protected int TargetNo { get; private set; }
        /// <summary>
        /// Null when the object was built from a DataSet, which sends non-detail fields down the
        /// early-return branch of OnDataManager.
        /// </summary>
        public DataManager DataManager { get; private set; }
        /// <summary> レイアウト全体のずれ（mm） </summary>
        public PointF Margin { get; set; }
        /// <summary> 描く項目の対象ビット（1 帳票全体, 8 OCR） </summary>
        public int TargetFlags { get; set; }
        /// <summary> 税務署印字項目を除く </summary>
        public bool IsZeimu { get; set; }
        public string DocumentName { get; set; }
        internal PrintLayout Layout { get; private set; }
        #endregion

        #region 仮想メソッド
        /// <summary> ヘッダ項目。false で描かない </summary>
        protected virtual bool DrawHeader(ref OutRecClass outrec_)
        {
            // An override may edit outrec_ before it is filled, or return false to skip the item
            // entirely.
            return true;
        }

        /// <summary> フッタ項目。false で描かない </summary>
        protected virtual bool DrawFooter(ref OutRecClass outrec_)
        {
            return true;
        }

        /// <summary>
        /// 項目の値を取得して Text に入れる。名前なし・固定字・項目_名称・CONST・実体なしはレイアウトの文字のまま。
        /// TAG_D_n_Cm は明細の行、TAG_X で X が DataRows[0] の列ならその行、PRINT_PageNo/MaxPageNo は頁番号、
        /// それ以外は DataManager の項目。
        /// </summary>
        public virtual void OnDataManager(ref OutRecClass outrec_, int recno_)
        {
            FieldNameClass field = outrec_.FieldName;
            string name = field.ToString();
            if (name.Length == 0 || outrec_.Jyoken.実体なし)
            {
                return;
            }
            switch (field._データ種類)
            {
                case DataKind.固定字:
                case DataKind.項目_名称:
                case DataKind.CONST:
                    return;
                case DataKind.Auto:
                    // Auto names other than the two page counters leave the layout text untouched.
                    if (name == "PRINT_PageNo" || name == "PRINT_MaxPageNo")
                    {
                        outrec_.Text[0] = (name == "PRINT_PageNo" ? this.CurPageNo : this.MaxPageNo).ToString();
                    }
                    return;
            }
            object value;
            if (field.IsDetail)
            {
                // For a name like ABC_D_2_C3, 要素１ is "2" and must parse as an integer, or
                // int.Parse throws; rows come from DataRows[1] or else table "ABC2", and the
                // column is "C3".
                DataRow[] rows = this.GetRows(int.Parse(field.要素１), field.タグ名 + field.要素１);
                // A record past the last row or a missing column gives null, which later prints as
                // empty text, or as zero when the item is an amount.
                value = recno_ < rows.Length && rows[recno_].Table.Columns.Contains(field.Column) ? rows[recno_][field.Column] : null;
            }
            else if (this.DataRows != null && this.DataRows.Length > 0 && this.DataRows[0] != null && this.DataRows[0].Length > 0
                && this.DataRows[0][0].Table.Columns.Contains(field.要素１))
            {
                // A non-detail TAG_X whose X is a column of the first row set reads row recno_ of
                // that set; past the last row the value is null.
                value = recno_ < this.DataRows[0].Length ? this.DataRows[0][recno_][field.要素１] : null;
            }
            else if (this.DataManager != null)
            {
                // The DataManager is indexed by the full field name; items with a Format read its
                // C member, others read S.
                value = outrec_.Item.Format != null ? (object)this.DataManager[name].C : this.DataManager[name].S;
            }
            else
            {
                // Built from a DataSet with no matching column, the layout's own text is kept.
                return;
            }

            // The amount path runs when the item has a Format or the value itself is a decimal.
            if (outrec_.Item.Format != null || value is decimal)
            {
                // 金額：切捨単位で切り捨て、絶対値を書式で。符号は IsMinus。小数のある書式（率など）は小数を残す
                decimal x = value == null || value is DBNull || value.ToString().Length == 0 ? 0 : Convert.ToDecimal(value);
                // 切捨単位 must be non-zero or the division throws. Example: 1234567 with unit 1000
                // gives 1234.567, truncated to 1234 unless the format string contains a point;
                // -999 with unit 1000 truncates to 0, so IsZero is true and IsMinus is false.
                x = x / outrec_.OutFormat.切捨単位;
                x = outrec_.OutFormat.FormatString.Contains(".") ? x : decimal.Truncate(x);
                outrec_.IsZero = x == 0;
                outrec_.IsMinus = x < 0;
                outrec_.Text = new string[] { string.Format(outrec_.OutFormat.FormatString, Math.Abs(x)) };
            }
            else
            {
                // Other values are split into lines on CRLF or LF, and Render gives each element
                // its own slice of the box.
                outrec_.Text = Convert.ToString(value).Replace("\r\n", "\n").Split('\n');
            }
        }
        #endregion

        #region 頁の描画
        /// <summary>
        /// 頁 pageNo_ を描く（g_ の座標は mm、origin_ は用紙上の原点）
        /// </summary>
        internal void DrawPage(Graphics g_, int pageNo_, PointF origin_)
        {
            // CurPageNo must be set before any item is processed, because PRINT_PageNo and the
            // default page block both read it.
            this.CurPageNo = pageNo_;
            // Emptying the cache each page means detail tables are re-read and re-sorted for every
            // page.
            this.tableRows.Clear();
            int pageBlock = this.onDataRowNo != null ? this.onDataRowNo() : this.CurPageNo;

            GraphicsState state = g_.Save();
            // Offsets add up in mm: for example, paper origin (-4, -5) plus Margin (1, 0) plus
            // layout Offset (0, 2) moves everything by (-3, -3).
            g_.TranslateTransform(origin_.X + this.Margin.X + this.Layout.Offset.X, origin_.Y + this.Margin.Y + this.Layout.Offset.Y);
            List<LayoutItem> items = this.Layout.Items;
            // i jumps by whole runs; only consecutive items with the same non-null Block are
            // grouped into one detail run.
            for (int i = 0; i < items.Count; )
            {
                LayoutBlock block = items[i].Block;
                int end = i + 1;
                while (block != null && end < items.Count && items[end].Block == block)
                {
                    end++;
                }
                if (block == null)
                {
                    // A lone item reads record pageBlock - 1, e.g. record 0 on page 1, with no
                    // vertical shift.
                    this.DrawItem(g_, items[i], pageBlock - 1, 0);
                }
                else
                {
                    // 明細行：データのある行だけ
                    int count = this.GetRows(block.No, block.Table).Length;
                    for (int line = 0; line < block.Rows; line++)
                    {
                        int recno = block.Offset + (pageBlock - 1) * block.Rows + line;
                        for (int k = i; k < end && recno < count; k++)
                        {
                            this.DrawItem(g_, items[k], recno, line * block.Pitch);
                        }
                    }
                }
                i = end;
            }
            g_.Restore(state);
        }

        /// <summary>
        /// 1項目を処理して描く
        /// </summary>
        private void DrawItem(Graphics g_, LayoutItem item_, int recno_, float shift_)
        {
            // Skip items whose Target shares no bit with TargetFlags, such as Target 8 under flags
            // 1, and tax-office items while IsZeimu is on.
            if ((item_.Target & this.TargetFlags) == 0 || (this.IsZeimu && item_.Zeimu))
            {
                return;
            }
            // The record is built fresh for each drawing, with the detail line's shift applied to
            // its position.
            OutRecClass outrec = new OutRecClass(item_, shift_);
            if ((item_.Part == "Header" && !this.DrawHeader(ref outrec)) || (item_.Part == "Footer" && !this.DrawFooter(ref outrec)))
            {
                return;
            }
            this.OnDataManager(ref outrec, recno_);
            // A zero amount is blanked unless the layout item allows zeros or a zero handler asks
            // for it; blanking also drops the minus mark.
            if (outrec.IsZero && !item_.Zero && !this.IsZeroPrint(outrec.FieldName, recno_))
            {
                outrec.Text = new string[] { string.Empty };
                outrec.IsMinus = false;
            }
            if (this.onProcessData != null)
            {
                // Both handlers run after blanking, so they see the text as it will print and may
                // still change it.
                this.onProcessData(ref outrec);
            }
            if (this.onJudgeJyoken != null)
            {
                this.onJudgeJyoken(ref outrec, this.DataManager, recno_);
            }
            if (outrec.IsPrint)
            {
                Render(g_, outrec);
            }
            // The record's Font and Position are disposed once the item is done, so they must not
            // be kept by a handler.
            outrec.Font.Dispose();
            outrec.Position.Dispose();
        }

        /// <summary>
        /// ゼロ判定ハンドラのどれかが true なら印字
        /// </summary>
        private bool IsZeroPrint(FieldNameClass field_, int recno_)
        {
            bool print = false;
            if (this.onJyokenZero != null)
            {
                // Each handler is called on its own, because invoking the multicast delegate
                // directly would return only the last handler's result.
                foreach (JyokenZero zero in this.onJyokenZero.GetInvocationList())
                {
                    print |= zero(field_, this.DataManager, recno_);
                }
            }
            // False when no handler is attached, so zeros stay blank by default.
            return print;
        }

        /// <summary>
        /// 表 no_（1始まり）の行：DataRows にあればそれ、なければテーブル table_ の VIEWIDX 順
        /// </summary>
        private DataRow[] GetRows(int no_, string table_)
        {
            // no_ is 1-based: no_ 2 uses DataRows[1] when that entry exists and isn't null.
            if (this.DataRows != null && no_ - 1 < this.DataRows.Length && this.DataRows[no_ - 1] != null)
            {
                return this.DataRows[no_ - 1];
            }
            DataRow[] rows;
            // Rows are cached by table name for the rest of the page, so detail fields and block
            // counts read the same array.
            if (!this.tableRows.TryGetValue(table_, out rows))
            {
                DataSet data = this.DataManager != null ? this.DataManager.T : this.dataSet;
                DataTable table = data == null ? null : data.Tables[table_];
                // A missing data set or table yields an empty array, so its detail lines draw
                // nothing; rows are sorted by VIEWIDX when that column exists, otherwise left in
                // table order.
                rows = table == null ? new DataRow[0]
                    : table.Select(string.Empty, table.Columns.Contains("VIEWIDX") ? "VIEWIDX" : string.Empty);
                this.tableRows[table_] = rows;
            }
            return rows;
        }

        /// <summary>
        /// 出力レコードを描く：罫線・枠、または文字（行は高さを等分、縦書きは幅を右から等分）
        /// </summary>
        private static void Render(Graphics g_, OutRecClass outrec_)
        {
            RectangleF r = outrec_.Range;
            if (outrec_.Code == DrawCode.罫線 || outrec_.Code == DrawCode.枠)
            {
                // The pen width is in world units, so 0.2 here is 0.2 mm under the mm transform.
                using (Pen pen = new Pen(Color.Black, 0.2f))
                {
                    if (outrec_.Code == DrawCode.罫線)
                    {
                        // A rule runs corner to corner of Range, so a width or height of 0 gives a
                        // vertical or horizontal line.
                        g_.DrawLine(pen, r.Left, r.Top, r.Right, r.Bottom);
                    }
                    else
                    {
                        g_.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
                    }
                }
                return;
            }
            // 文字の大きさを mm の座標に合わせる
            using (Font font = new Font(outrec_.Font.FontFamily, outrec_.Font.SizeInPoints * 25.4f / 72f, outrec_.Font.Style, GraphicsUnit.World))
            using (StringFormat center = new StringFormat())
            {
                center.Alignment = center.LineAlignment = StringAlignment.Center;
                // n lines share the box equally: 3 horizontal lines in a 12 mm box are 4 mm each,
                // and vertical columns split the width starting from the right edge.
                int n = outrec_.Text.Length;
                for (int i = 0; i < n; i++)
                {
                    // Only the first line gets the minus mark; a null line draws as empty.
                    string text = (i == 0 && outrec_.IsMinus ? "△" : string.Empty) + (outrec_.Text[i] ?? string.Empty);
                    if (outrec_.IsVert)
                    {
                        DrawVertical(g_, outrec_, font, center, text, new RectangleF(r.Right - (i + 1) * r.Width / n, r.Y, r.Width / n, r.Height));
                    }
                    else
                    {
                        DrawText(g_, outrec_, font, center, text, new RectangleF(r.X, r.Y + i * r.Height / n, r.Width, r.Height / n));
                    }
                }
            }
        }

        /// <summary>
        /// 横書き1行。固定桁数があれば1文字ずつ枠に（右寄せは下の桁から）、Stretch は横に伸縮
        /// </summary>
        private static void DrawText(Graphics g_, OutRecClass outrec_, Font font_, StringFormat center_, string text_, RectangleF r_)
        {
            // A fixed digit count draws one character per equal cell, e.g. 5 digits in a 25 mm box
            // gives 5 mm cells.
            int digits = outrec_.OutFormat.固定桁数;
            if (digits > 0)
            {
                bool far = outrec_.Position.Alignment == StringAlignment.Far;
                // Far alignment pads left and keeps the last digits characters, so "1234567" in 5
                // cells shows "34567"; otherwise it pads right and the loop draws only the first
                // digits characters.
                text_ = far ? text_.PadLeft(digits) : text_.PadRight(digits);
                text_ = far ? text_.Substring(text_.Length - digits) : text_;
                float w = r_.Width / digits;
                for (int i = 0; i < digits; i++)
                {
                    g_.DrawString(text_[i].ToString(), font_, Brushes.Black, new RectangleF(r_.X + i * w, r_.Y, w, r_.Height), center_);
                }
                return;
            }
            GraphicsState state = g_.Save();
            g_.TranslateTransform(r_.X, r_.Y);
            // Stretch scales about the box's left edge, and the layout width is divided by Stretch
            // so the scaled text still ends at the box's right edge: Stretch 0.8 on 40 mm lays out
            // in 50 mm.
            g_.ScaleTransform(outrec_.Stretch, 1f);
            g_.DrawString(text_, font_, Brushes.Black, new RectangleF(0, 0, r_.Width / outrec_.Stretch, r_.Height), outrec_.Position);
            g_.Restore(state);
        }

        /// <summary>
        /// 縦書き1列：1文字ずつ上から。Alignment は列の中の上下の位置
        /// </summary>
        private static void DrawVertical(Graphics g_, OutRecClass outrec_, Font font_, StringFormat center_, string text_, RectangleF r_)
        {
            // Each character takes a square step equal to the font size in mm, since the font was
            // made in world units.
            float pitch = font_.Size;
            float y = r_.Y;
            switch (outrec_.Position.Alignment)
            {
                case StringAlignment.Center:
                    // Center and Far move the start so a column of Length × pitch sits centred or
                    // at the bottom; text taller than the box then starts above it.
                    y += (r_.Height - text_.Length * pitch) / 2;
                    break;
                case StringAlignment.Far:
                    y += r_.Height - text_.Length * pitch;
                    break;
            }
            for (int i = 0; i < text_.Length; i++)
            {
                g_.DrawString(text_[i].ToString(), font_, Brushes.Black, new RectangleF(r_.X, y + i * pitch, r_.Width, pitch), center_);
            }
        }
        #endregion
    }
}
