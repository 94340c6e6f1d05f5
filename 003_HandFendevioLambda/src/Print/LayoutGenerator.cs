/*
 * Builds a Layout XML element for a form from its field list, an optional spec element and the
 * DataSet that holds the detail tables. Generate derives captions, then turns spec children into
 * fixed cells or BlockCells through NewBlock, AddInOrder and AddToCell, and adds default 10-row
 * blocks when the spec yields none. Place then fits everything on one page by choosing the column
 * count, the cells per detail line and the row height. It writes X, Y, W, H and FontSize through
 * PlaceCell and AddItem. All positions are millimetres, written as text by Num.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;

namespace Hand.Fendevio.Lambda.Print
{
    /// <summary>
    /// 帳票の項目一覧（DataManager.FieldList）から作るレイアウト。印刷データDLLに帳票IDのレイアウトがないとき、
    /// またはレイアウトが Form 属性を持つ（作るための指定だけを書いた）ときに使う。
    /// A4 に題名と頁番号、固定項目を見出しと値の枠の組で2～4段に、明細表ごとに列名の見出し行と1行分の値の枠を並べる。
    /// <code>
    /// &lt;Layout Id="H06040_1" Form="H06040" Fields="false"&gt;   Form: 項目の帳票（既定は ID の "_" より前）、Fields="false": 固定項目を入れない
    ///   &lt;Item Field="X_SEIRIBANGO" Type="S" Digits="8"/&gt;     W のない Item は段組みに入れる。同じ Field の Item は同じ枠に重ねる。
    ///                                                        Type: S 文字・C 金額（既定は TAG_T_a_b_c が金額）
    ///   &lt;Item Text="様" X="150" Y="60" W="10" H="8"/&gt;            W のある Item はそのまま
    ///   &lt;Block No="1" Table="H060401" Rows="5" Offset="5" Columns="12"&gt;&lt;Item .../&gt;&lt;/Block&gt;
    ///                                     明細：中の Item と、表 Table の C 列（先頭から Columns 列まで）を TAG_D_No_Cn で
    /// &lt;/Layout&gt;
    /// </code>
    /// Block の指定がなければ帳票の明細表（7文字で末尾が表番号のもの）ごとに 1頁10行。
    /// </summary>
    internal static class LayoutGenerator
    {
        #region 定数
        /// <summary> 左右の余白（mm） </summary>
        private const float Side = 10f;
        /// <summary> 項目を置き始める高さ（mm） </summary>
        private const float Top = 16f;
        /// <summary>
        /// Thousands separator with no decimals, e.g. 1234567 prints as "1,234,567"; AddToCell
        /// gives it to amount items.
        /// </summary>
        private const string AmountFormat = "{0:#,##0}";
        /// <summary> 金額とみなす項目名 </summary>
        private static readonly Regex amountName = new Regex(@"^[0-9A-Z]{6}_T_\d+_\d+_\d+$");
        /// <summary> 明細表の名前（帳票6文字＋表番号） </summary>
        private static readonly Regex detailTable = new Regex(@"^[0-9A-Z]{6}\d$");
        #endregion

        /// <summary>
        /// 段組みの1枠：見出しと、その枠に重ねる項目
        /// </summary>
        private class Cell
        {
            /// <summary>
            /// Empty for an item without Field; such cells are never shared with other items.
            /// </summary>
            internal string Field;
            /// <summary>
            /// Null when Field is empty, and PlaceCell then draws neither a caption nor a frame for
            /// the cell.
            /// </summary>
            internal string Caption;
            /// <summary>
            /// Every item here gets the same value box, so they are drawn on top of each other.
            /// </summary>
            internal List<XmlElement> Items = new List<XmlElement>();
        }

        /// <summary>
        /// 明細ブロック：ブロック要素と列の枠
        /// </summary>
        private class BlockCells
        {
            /// <summary>
            /// Copy of the spec Block without Columns; Place adds Pitch to it and appends the
            /// placed value items.
            /// </summary>
            internal XmlElement Block;
            /// <summary>
            /// Records per page; 1 puts captions beside the values instead of in a header row.
            /// </summary>
            internal int Rows;
            internal List<Cell> Cells = new List<Cell>();
        }

        /// <summary>
        /// レイアウト id_ のXMLを作る。spec_ は指定（なければ null）、data_ は明細表の列を取るデータ
        /// </summary>
        internal static XmlElement Generate(string id_, XmlElement spec_, FormFieldList fields_, DataSet data_)
        {
            // Each call builds its own XmlDocument, so the returned root belongs to that document
            // and must be imported before it is used in another one.
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("Layout");
            doc.AppendChild(root);
            // Form defaults to the part of id_ before its first '_', e.g. "H06040_1" gives
            // "H06040"; an id_ without '_' is used whole.
            string form = spec_ != null && spec_.HasAttribute("Form") ? spec_.GetAttribute("Form") : id_.Split('_')[0];
            root.SetAttribute("Id", id_);
            root.SetAttribute("Title", fields_.GetCaption(form));
            if (spec_ != null)
            {
                // Attributes are copied after Id and Title, so the spec can override either one,
                // and it can set Landscape, which Place reads.
                foreach (XmlAttribute attribute in spec_.Attributes)
                {
                    if (attribute.Name != "Form" && attribute.Name != "Fields")
                    {
                        root.SetAttribute(attribute.Name, attribute.Value);
                    }
                }
            }
            Dictionary<string, string> captions = new Dictionary<string, string>();
            // 名称のない項目の見出しは項目名。帳票の項目（最初の TAG_T_a_b_c の TAG のもの）は TAG_ を除く
            FormFieldInfo first = fields_.GetFields(form).FirstOrDefault(f => amountName.IsMatch(f.Key));
            // own is the first seven characters of the first amount-style key, e.g.
            // "H06040_T_1_2_3" gives "H06040_"; with no such key it is form plus '_'.
            string own = first != null ? first.Key.Substring(0, 7) : form + "_";
            foreach (FormFieldInfo field in fields_.GetFields(form))
            {
                // Only a caption equal to its own key is shortened, e.g. key "H06040_KINGAKU"
                // captioned by itself becomes "KINGAKU" when own is "H06040_"; any other caption
                // is kept as given.
                captions[field.Key] = field.Caption == field.Key && field.Key.StartsWith(own) ? field.Key.Substring(own.Length) : field.Caption;
            }

            // 指定の項目とブロック、帳票の固定項目
            List<Cell> cells = new List<Cell>();
            List<BlockCells> blocks = new List<BlockCells>();
            List<XmlElement> extras = new List<XmlElement>();
            if (spec_ != null)
            {
                // Only element children are used; comments and text nodes match no branch.
                foreach (XmlNode node in spec_.ChildNodes)
                {
                    XmlElement e = node as XmlElement;
                    if (e != null && e.Name == "Block")
                    {
                        // Spec blocks keep their spec order and are built before any fixed cell
                        // exists.
                        blocks.Add(NewBlock(root, e, data_));
                    }
                    else if (e != null && e.HasAttribute("W"))
                    {
                        // An item with W keeps its own coordinates and goes straight into root,
                        // ahead of everything that Place adds later.
                        root.AppendChild(doc.ImportNode(e, true));
                    }
                    else if (e != null)
                    {
                        // The remaining items become extras, which AddInOrder merges into the
                        // fixed cells by Field.
                        extras.Add((XmlElement)doc.ImportNode(e, true));
                    }
                }
            }
            // With Fields="false" only the spec's own extras become fixed cells; any other value,
            // or no spec at all, takes every caption key.
            List<string> keys = spec_ == null || spec_.GetAttribute("Fields") != "false" ? new List<string>(captions.Keys) : new List<string>();
            AddInOrder(doc, cells, keys, extras, captions, false);
            // Defaults are made only when the spec gives no block: each detail table gets 10 rows
            // and is numbered by its seventh character, e.g. "H060401" gives No "1".
            if (blocks.Count == 0 && (spec_ == null || spec_.SelectSingleNode("Block") == null))
            {
                foreach (string table in fields_.GetTables(form))
                {
                    if (detailTable.IsMatch(table))
                    {
                        XmlElement block = doc.CreateElement("Block");
                        block.SetAttribute("No", table.Substring(6));
                        block.SetAttribute("Table", table);
                        block.SetAttribute("Rows", "10");
                        blocks.Add(NewBlock(root, block, data_));
                    }
                }
            }
            // Placement runs last so that the page sizing sees every fixed cell and block
            // together.
            Place(root, cells, blocks);
            return root;
        }

        /// <summary>
        /// 指定のブロック spec_ の枠：表の C 列にない中の項目、続いて表の C 列（先頭から Columns 列まで）
        /// </summary>
        private static BlockCells NewBlock(XmlElement root_, XmlElement spec_, DataSet data_)
        {
            XmlDocument doc = root_.OwnerDocument;
            BlockCells block = new BlockCells();
            // The new Block copies every spec attribute except Columns, which only limits the
            // column list here.
            block.Block = doc.CreateElement("Block");
            foreach (XmlAttribute attribute in spec_.Attributes)
            {
                if (attribute.Name != "Columns")
                {
                    block.Block.SetAttribute(attribute.Name, attribute.Value);
                }
            }
            // Rows is read with 1 passed as the default; a value of 1 makes Place put captions
            // beside the values.
            block.Rows = (int)PrintLayout.Num(spec_, "Rows", 1);
            List<XmlElement> extras = new List<XmlElement>();
            foreach (XmlNode node in spec_.ChildNodes)
            {
                if (node is XmlElement)
                {
                    // Every child element becomes an extra, with or without W, unlike the fixed
                    // items in Generate.
                    extras.Add((XmlElement)doc.ImportNode(node, true));
                }
            }
            List<string> keys = new List<string>();
            string tableName = spec_.GetAttribute("Table");
            // Without data_ or a Table name, or when the table is absent, no column keys are made
            // and the block holds only its own items.
            DataTable table = data_ != null && tableName.Length > 0 ? data_.Tables[tableName] : null;
            if (table != null && detailTable.IsMatch(tableName))
            {
                // Keys are the first six characters of the table, "_D_", the block No and '_',
                // then the column name, e.g. "H060401", No "1" and "C3" give "H06040_D_1_C3".
                string prefix = tableName.Substring(0, 6) + "_D_" + PrintLayout.Attr(spec_, "No", "1") + "_";
                foreach (DataColumn column in table.Columns)
                {
                    // Only columns named C followed by digits count, and they keep the table's
                    // column order.
                    if (Regex.IsMatch(column.ColumnName, @"^C\d+$"))
                    {
                        keys.Add(prefix + column.ColumnName);
                    }
                }
                // Columns keeps a prefix of the list, e.g. 20 C columns with Columns="12" keep the
                // first 12; without Columns all of them stay.
                keys = keys.GetRange(0, Math.Min(keys.Count, (int)PrintLayout.Num(spec_, "Columns", keys.Count)));
            }
            // A null caption dictionary makes block captions fall back to the text after the last
            // '_', e.g. "C3".
            AddInOrder(doc, block.Cells, keys, extras, null, true);
            // 数値の列は右寄せ
            foreach (Cell cell in block.Cells)
            {
                string column = cell.Field.Substring(cell.Field.LastIndexOf('_') + 1);
                foreach (XmlElement item in cell.Items)
                {
                    // Only column cells whose DataColumn is not string are right-aligned, and an
                    // item's own Align is kept. The keys check runs first, so a block without a
                    // table never reads table.
                    if (keys.Contains(cell.Field) && table.Columns[column].DataType != typeof(string) && !item.HasAttribute("Align"))
                    {
                        item.SetAttribute("Align", "Far");
                    }
                }
            }
            return block;
        }

        /// <summary>
        /// 枠を作る：項目名 keys_ にない指定の項目 extras_、続いて keys_ の順に、その名の指定の項目（なければ新しい項目）
        /// </summary>
        private static void AddInOrder(XmlDocument doc_, List<Cell> cells_, List<string> keys_, List<XmlElement> extras_, Dictionary<string, string> captions_, bool short_)
        {
            // Extras whose Field is not a key come first, in spec order; an item without Field
            // matches no key and gets a caption-less cell of its own.
            foreach (XmlElement extra in extras_.FindAll(e => !keys_.Contains(e.GetAttribute("Field"))))
            {
                AddToCell(cells_, extra, captions_, short_);
            }
            foreach (string key in keys_)
            {
                // Every extra that names this key is stacked in its cell; a key with none gets a
                // new bare Item that carries only Field.
                List<XmlElement> items = extras_.FindAll(e => e.GetAttribute("Field") == key);
                if (items.Count == 0)
                {
                    items.Add(doc_.CreateElement("Item"));
                    items[0].SetAttribute("Field", key);
                }
                foreach (XmlElement item in items)
                {
                    AddToCell(cells_, item, captions_, short_);
                }
            }
        }

        /// <summary>
        /// 項目を枠に入れる（同じ Field の枠があればそこに重ねる）。金額は書式と右寄せを付ける。
        /// 見出しは項目一覧の名称、なければ項目名（short_ なら最後の "_" の後）。名前のない項目は見出しなし
        /// </summary>
        private static void AddToCell(List<Cell> cells_, XmlElement item_, Dictionary<string, string> captions_, bool short_)
        {
            string field = item_.GetAttribute("Field");
            string kind = item_.GetAttribute("Kind");
            string type = item_.GetAttribute("Type");
            // Type only steers formatting here and is removed, so it never reaches the output
            // layout.
            item_.RemoveAttribute("Type");
            // Amount format applies for Type C, or, with no Type, for an amount-pattern name whose
            // Kind is empty, T or 個別判定; an explicit Format always wins.
            if (!item_.HasAttribute("Format") && (type == "C"
                || (type.Length == 0 && amountName.IsMatch(field) && (kind.Length == 0 || kind == "T" || kind == "個別判定"))))
            {
                item_.SetAttribute("Format", AmountFormat);
            }
            // Any formatted item, whether generated or given in the spec, is right-aligned unless
            // Align is already set.
            if (item_.HasAttribute("Format") && !item_.HasAttribute("Align"))
            {
                item_.SetAttribute("Align", "Far");
            }
            // Items sharing a non-empty Field reuse one cell; an empty Field makes a new cell
            // every time.
            Cell cell = field.Length > 0 ? cells_.Find(c => c.Field == field) : null;
            if (cell == null)
            {
                cell = new Cell();
                cell.Field = field;
                string caption;
                // The first item of a cell fixes the caption: null for no Field, else the
                // dictionary caption, else the text after the last '_' when short_, else the whole
                // field.
                cell.Caption = field.Length == 0 ? null
                    : captions_ != null && captions_.TryGetValue(field, out caption) ? caption
                    : short_ ? field.Substring(field.LastIndexOf('_') + 1) : field;
                cells_.Add(cell);
            }
            cell.Items.Add(item_);
        }

        /// <summary>
        /// 枠を用紙に置く：固定項目は段組み（上から下、左から右）、明細は見出し行と1行分（1行に k 枠）。
        /// 全部が1頁に入るように段数・1行の枠数・行の高さを決める
        /// </summary>
        private static void Place(XmlElement root_, List<Cell> cells_, List<BlockCells> blocks_)
        {
            bool landscape = root_.GetAttribute("Landscape") == "true";
            // Paper is A4: usable width is 190 mm portrait or 277 mm landscape after 10 mm side
            // margins, and the bottom is 289 or 202, leaving 8 mm.
            float width = (landscape ? 297f : 210f) - 2 * Side;
            float bottom = (landscape ? 210f : 297f) - 8f;
            int n = cells_.Count;
            // The search starts at 2 columns of fixed cells and 6 cells per detail line.
            int cols = 2;
            int k = 6;
            float h;
            while (true)
            {
                // Rows needed: ceil(n/cols) fixed rows plus one gap row below them.
                int lines = (n + cols - 1) / cols + 1;
                // gain is ceil(n/cols) minus ceil(n/(cols+1)), the rows that one more column
                // saves, e.g. 15-10=5 for n=30, cols=2; each block then subtracts the rows a k+4
                // widening would save.
                int gain = (n + cols - 1) / cols - (n + cols) / (cols + 1);
                foreach (BlockCells block in blocks_)
                {
                    int m = block.Cells.Count;
                    // A multi-row block needs its header lines plus Rows value lines; a one-row
                    // block has no header row.
                    int times = block.Rows == 1 ? 1 : block.Rows + 1;
                    lines += Lines(m, k, block.Rows) * times + 1;
                    gain -= (Lines(m, k, block.Rows) - Lines(m, k + 4, block.Rows)) * times;
                }
                // Example: portrait, n=30 and no blocks give 16 lines and h=273/16≈17.1, so the
                // loop stops on its first pass.
                h = (bottom - Top) / Math.Max(lines, 1);
                // The loop ends once rows reach 3.5 mm, or at 4 columns with 16 cells per line
                // whatever h then is; each pass raises cols or k, so it terminates.
                if (h >= 3.5f || (cols == 4 && k >= 16))
                {
                    break;
                }
                // 段を増やすか1行の枠を増やすか、行の減る方
                if (cols < 4 && (gain >= 0 || k >= 16))
                {
                    cols++;
                }
                else
                {
                    k += 4;
                }
            }
            // Rows are capped at 5 mm and fonts at 3 mm, otherwise 62% of the row height, e.g. h=4
            // gives 2.48.
            h = Math.Min(h, 5f);
            float font = Math.Min(h * 0.62f, 3f);

            // 題名と頁番号
            AddItem(root_, root_.GetAttribute("Title"), Side, 5f, width - 30f, 8f, 4f).SetAttribute("Style", "Bold");
            // Page number, '/' and page count take 12, 4 and 12 mm, ending at the right margin,
            // and use the Kind Auto fields PRINT_PageNo and PRINT_MaxPageNo.
            XmlElement page = AddItem(root_, null, Side + width - 28f, 5f, 12f, 8f, 3f);
            page.SetAttribute("Field", "PRINT_PageNo");
            page.SetAttribute("Kind", "Auto");
            page.SetAttribute("Target", "1");
            page.SetAttribute("Align", "Far");
            AddItem(root_, "/", Side + width - 16f, 5f, 4f, 8f, 3f).SetAttribute("Align", "Center");
            page = AddItem(root_, null, Side + width - 12f, 5f, 12f, 8f, 3f);
            page.SetAttribute("Field", "PRINT_MaxPageNo");
            page.SetAttribute("Kind", "Auto");
            page.SetAttribute("Target", "1");

            // 固定項目
            int perCol = Math.Max((n + cols - 1) / cols, 1);
            float cellWidth = width / cols;
            float y = Top;
            for (int i = 0; i < n; i++)
            {
                float x = Side + (i / perCol) * cellWidth;
                float top = Top + (i % perCol) * h;
                PlaceCell(root_, cells_[i], x, top, cellWidth, h, font, true);
            }
            // Detail blocks start one gap row below the tallest column of fixed cells.
            y += perCol * h + h;

            // 明細：見出し行（列名）と1行分の値。行の高さ（Pitch）は1行分の行数 × h。1頁1行の明細は見出しを値の左に
            foreach (BlockCells block in blocks_)
            {
                int m = block.Cells.Count;
                int lines = Lines(m, k, block.Rows);
                // perLine spreads m cells over the lines, e.g. m=20 and k=6 give 4 lines of 5;
                // dividing by at least 4 keeps a cell at most a quarter of the width.
                int perLine = (m + lines - 1) / Math.Max(lines, 1);
                float w = width / Math.Max(perLine, 4);
                // Detail text also shrinks to an eighth of the cell width.
                float blockFont = Math.Min(font, w / 8f);
                bool withCaption = block.Rows == 1;
                // Header captions are centred on root, only for multi-row blocks, and Fit shrinks
                // each one to its cell width.
                for (int i = 0; i < m && !withCaption; i++)
                {
                    string caption = block.Cells[i].Caption ?? string.Empty;
                    AddItem(root_, caption, Side + (i % perLine) * w, y + (i / perLine) * h, w, h, Fit(caption, w, blockFont)).SetAttribute("Align", "Center");
                }
                y += withCaption ? 0 : lines * h;
                // Pitch is the height of one record, lines × h, and is set before the block is
                // appended and filled.
                block.Block.SetAttribute("Pitch", Num(lines * h));
                root_.AppendChild(block.Block);
                for (int i = 0; i < m; i++)
                {
                    // The value items go into the block element, at the position just below the
                    // header.
                    PlaceCell(block.Block, block.Cells[i], Side + (i % perLine) * w, y + (i / perLine) * h, w, h, blockFont, withCaption);
                }
                // Space is reserved for all Rows records plus a gap row before the next block.
                y += lines * h * block.Rows + h;
            }
        }

        /// <summary>
        /// 1枠を置く：見出し（withCaption_ のとき左、段組みは 4 割・明細は 3 割）、値の枠線、値の項目
        /// </summary>
        private static void PlaceCell(XmlElement parent_, Cell cell_, float x_, float y_, float w_, float h_, float font_, bool withCaption_)
        {
            float valueX = x_;
            float valueW = w_;
            // Captions take 30% of a detail cell and 40% of a fixed cell.
            float part = parent_.Name == "Block" ? 0.3f : 0.4f;
            if (withCaption_ && cell_.Caption != null)
            {
                // In a block the caption is appended to the block's parent, root, while the value
                // items stay in the block element.
                AddItem(parent_.Name == "Block" ? (XmlElement)parent_.ParentNode : parent_, cell_.Caption, x_, y_, w_ * part, h_, Fit(cell_.Caption, w_ * part, font_));
                // Example: a fixed cell 95 mm wide gets a 38 mm caption and a value box from x+38
                // that is 95×0.6−1=56 mm wide.
                valueX = x_ + w_ * part;
                valueW = w_ * (1 - part) - 1f;
            }
            if (cell_.Caption != null)
            {
                // The frame (Code 枠) is drawn only for captioned cells, so cells for items without
                // Field have none.
                AddItem(parent_, null, valueX, y_, valueW, h_, font_).SetAttribute("Code", "枠");
            }
            foreach (XmlElement item in cell_.Items)
            {
                // Each item is inset 0.5 mm on both sides of the value box, and every item of a
                // cell gets the same rectangle.
                item.SetAttribute("X", Num(valueX + 0.5f));
                item.SetAttribute("Y", Num(y_));
                item.SetAttribute("W", Num(valueW - 1f));
                item.SetAttribute("H", Num(h_));
                if (!item.HasAttribute("FontSize"))
                {
                    // A FontSize from the spec is kept; otherwise the font is capped at an eighth
                    // of the box width.
                    item.SetAttribute("FontSize", Num(Math.Min(font_, valueW / 8f)));
                }
                parent_.AppendChild(item);
            }
        }

        /// <summary>
        /// 位置つきの項目を加える（text_ があれば固定文字）
        /// </summary>
        private static XmlElement AddItem(XmlElement parent_, string text_, float x_, float y_, float w_, float h_, float font_)
        {
            // Returns the element so callers can add Align, Style, Field or Code; a null text_
            // gives an Item without Text.
            XmlElement item = parent_.OwnerDocument.CreateElement("Item");
            if (text_ != null)
            {
                item.SetAttribute("Text", text_);
            }
            item.SetAttribute("X", Num(x_));
            item.SetAttribute("Y", Num(y_));
            item.SetAttribute("W", Num(w_));
            item.SetAttribute("H", Num(h_));
            item.SetAttribute("FontSize", Num(font_));
            parent_.AppendChild(item);
            return item;
        }

        /// <summary>
        /// 明細1行分の m_ 枠の行数：1行に k_ 枠。1頁に複数行（rows_）なら 12 枠までは1行に
        /// </summary>
        private static int Lines(int m_, int k_, int rows_)
        {
            // Example: m=20, k=6 and rows_=1 give 4 lines; rows_=10 with m=12 gives 1 line
            // whatever k is; m=0 gives 1.
            return rows_ > 1 && m_ <= 12 ? 1 : Math.Max((m_ + k_ - 1) / k_, 1);
        }

        /// <summary>
        /// 文字 text_ が幅 width_ に1行で入る大きさ（半角 0.7、全角 1 文字分で見積もる）
        /// </summary>
        private static float Fit(string text_, float width_, float font_)
        {
            float em = 0f;
            foreach (char c in text_)
            {
                // Characters below U+0100 count as 0.7 em and all others as 1.
                em += c < 0x100 ? 0.7f : 1f;
            }
            // The font only ever shrinks: "金額" (2 em) at 3 mm fits 10 mm (6 ≤ 9.5) unchanged but
            // becomes 4.75/2=2.375 in 5 mm; empty text keeps font_.
            return em * font_ > width_ * 0.95f ? width_ * 0.95f / em : font_;
        }

        private static string Num(float value_)
        {
            // Invariant culture keeps '.' as the separator, with up to two decimals and no
            // trailing zeros, e.g. 5 gives "5" and 38.5 gives "38.5".
            return value_.ToString("0.##", CultureInfo.InvariantCulture);
        }
    }
}
