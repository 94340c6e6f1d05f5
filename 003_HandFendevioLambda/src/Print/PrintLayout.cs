/*
 * Reads a print layout, stored as an XML resource inside a separately loaded print assembly, into
 * a PrintLayout made of LayoutItem entries. Load caches the loaded assembly by file name and the
 * parsed layout by assembly name and id, both under one lock, so each layout is read or generated
 * once per process. When the resource is missing or its root has a Form attribute, LayoutGenerator
 * builds the XML from the field list and data set before Read parses it. Read walks the root's
 * child elements in order, and LayoutItem.Read takes font defaults from the root.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml;

namespace Hand.Fendevio.Lambda.Print
{
    /// <summary>
    /// 帳票レイアウト（印刷データDLLに帳票IDごとに埋め込まれたXML「ID.xml」）
    /// <code>
    /// &lt;Layout Id="H06040" Title="別表六(四)" Paper="A4" Landscape="false" X="0" Y="0" Font="ＭＳ 明朝" FontSize="3"&gt;
    ///   &lt;Item Field="H06040_T_1_1_1" Kind="T" Code="文字" X="20" Y="30" W="40" H="6" Align="Far" Format="{0:#,##0}"/&gt;
    ///   &lt;Item Text="所得金額" X="5" Y="30" W="15" H="6"/&gt;          （ラベル：Field なし）
    ///   &lt;Item Code="枠" X="5" Y="30" W="55" H="6"/&gt;                 （罫線・枠）
    ///   &lt;Block No="1" Rows="5" Pitch="6" Offset="0"&gt;                （明細：1頁5行、行間6mm）
    ///     &lt;Item Field="H06040_D_1_C1" X="5" Y="50" W="30" H="6"/&gt;
    ///   &lt;/Block&gt;
    /// &lt;/Layout&gt;
    /// </code>
    /// 座標・文字サイズはミリ。属性の既定値は LayoutItem を参照。
    /// </summary>
    internal class PrintLayout
    {
        #region フィールド
        /// <summary>
        /// Parsed layouts keyed by "assembly|id"; nothing here removes an entry, so a layout stays
        /// cached for the life of the process.
        /// </summary>
        private static readonly Dictionary<string, PrintLayout> cache = new Dictionary<string, PrintLayout>();
        /// <summary>
        /// Loaded assemblies by file name; read and written only inside lock(cache), which guards
        /// this dictionary as well.
        /// </summary>
        private static readonly Dictionary<string, Assembly> assemblies = new Dictionary<string, Assembly>();

        internal string Id;
        internal string Title;
        /// <summary> 用紙（PaperKind 名: A4, B4, A3 …） </summary>
        internal string Paper;
        internal bool Landscape;
        /// <summary> 帳票全体の既定オフセット（mm） </summary>
        internal PointF Offset;
        /// <summary> 出力項目（記述順。明細の項目は Block を持つ） </summary>
        internal List<LayoutItem> Items = new List<LayoutItem>();
        #endregion

        /// <summary>
        /// printdll_ の名のアセンブリ（プログラムと同じフォルダ）から帳票 id_ のレイアウトを読む。
        /// レイアウトがないか Form 属性を持つときは、項目一覧 fields_ とデータ data_ の明細表から作る（LayoutGenerator）
        /// </summary>
        internal static PrintLayout Load(string printdll_, string id_, FormFieldList fields_, DataSet data_)
        {
            // For example "Print.dll" and "H06040" give the key "Print.dll|H06040". fields_ and
            // data_ are not part of the key, so a layout generated from the first call's data is
            // returned to later calls that pass other data.
            string key = printdll_ + "|" + id_;
            // The whole load, including file reads and generation, runs under the lock, so
            // concurrent callers wait instead of loading the same assembly or layout twice.
            lock (cache)
            {
                PrintLayout layout;
                if (!cache.TryGetValue(key, out layout))
                {
                    Assembly asm;
                    if (!assemblies.TryGetValue(printdll_, out asm))
                    {
                        // Resolved against the application base directory, not the current
                        // directory; if LoadFrom throws, nothing is cached and the next call tries
                        // again.
                        asm = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, printdll_));
                        assemblies[printdll_] = asm;
                    }
                    XmlElement root = null;
                    // The resource name is the id plus ".xml" with no namespace prefix; a null
                    // stream means the assembly holds no layout for this id.
                    using (Stream s = asm.GetManifestResourceStream(id_ + ".xml"))
                    {
                        if (s != null)
                        {
                            XmlDocument doc = new XmlDocument();
                            doc.Load(s);
                            root = doc.DocumentElement;
                        }
                    }
                    // A missing resource and a Form attribute both lead to generation; the root
                    // that was found, or null, is handed to the generator together with fields_
                    // and data_.
                    if (root == null || root.HasAttribute("Form"))
                    {
                        // With no field list there is nothing to generate from, so the missing
                        // layout surfaces as FileNotFoundException and nothing is cached.
                        if (fields_ == null)
                        {
                            throw new FileNotFoundException("帳票レイアウト " + id_ + " が " + printdll_ + " にありません。");
                        }
                        root = LayoutGenerator.Generate(id_, root, fields_, data_);
                    }
                    layout = Read(root);
                    cache[key] = layout;
                }
                return layout;
            }
        }

        /// <summary>
        /// レイアウトXMLを読む
        /// </summary>
        internal static PrintLayout Read(XmlElement root)
        {
            PrintLayout layout = new PrintLayout();
            layout.Id = Attr(root, "Id", "");
            layout.Title = Attr(root, "Title", layout.Id);
            layout.Paper = Attr(root, "Paper", "A4");
            // Only the exact lowercase text "true" counts; "True" or "1" read as false. Every
            // boolean attribute in LayoutItem.Read follows the same rule.
            layout.Landscape = Attr(root, "Landscape", "false") == "true";
            layout.Offset = new PointF(Num(root, "X", 0), Num(root, "Y", 0));
            // Comments, whitespace and other non-element nodes are skipped; any element not named
            // Block is read as an ordinary item, in document order.
            foreach (XmlNode node in root.ChildNodes)
            {
                XmlElement e = node as XmlElement;
                if (e == null)
                {
                    continue;
                }
                if (e.Name == "Block")
                {
                    LayoutBlock block = new LayoutBlock();
                    block.No = (int)Num(e, "No", 1);
                    // The default table name is the first six characters of Id plus the block
                    // number: Id "H06040" with No 1 gives "H060401", and a longer Id "H06040X"
                    // with No 2 gives "H060402".
                    block.Table = Attr(e, "Table", (layout.Id.Length > 6 ? layout.Id.Substring(0, 6) : layout.Id) + block.No);
                    block.Rows = (int)Num(e, "Rows", 1);
                    block.Pitch = Num(e, "Pitch", 0);
                    block.Offset = (int)Num(e, "Offset", 0);
                    foreach (XmlNode child in e.ChildNodes)
                    {
                        if (child is XmlElement)
                        {
                            // Every item in this block gets the same LayoutBlock instance; items
                            // outside a block are read with a null Block, which is how detail
                            // items are told apart from fixed ones.
                            layout.Items.Add(LayoutItem.Read((XmlElement)child, root, block));
                        }
                    }
                }
                else
                {
                    layout.Items.Add(LayoutItem.Read(e, root, null));
                }
            }
            return layout;
        }

        internal static string Attr(XmlElement e_, string name_, string default_)
        {
            return e_.HasAttribute(name_) ? e_.GetAttribute(name_) : default_;
        }

        internal static float Num(XmlElement e_, string name_, float default_)
        {
            // Parsed with the invariant culture, so "5.5" means five and a half under any system
            // locale; a value that is present but empty or non-numeric throws FormatException.
            return e_.HasAttribute(name_) ? float.Parse(e_.GetAttribute(name_), CultureInfo.InvariantCulture) : default_;
        }
    }

    /// <summary>
    /// 明細ブロック：DataRows[No-1]（なければテーブル Table の VIEWIDX 順）の行を1頁 Rows 行、Pitch mm おきに出す。
    /// 頁 p の行 i のレコード番号は Offset + (p-1) * Rows + i（継続用紙は Offset に1枚目の行数を書く）。
    /// </summary>
    internal class LayoutBlock
    {
        internal int No;
        internal string Table;
        internal int Rows;
        internal float Pitch;
        internal int Offset;
    }

    /// <summary>
    /// レイアウトの1項目。属性（既定値）：Field（なし）, Kind（名前から: T / 明細項目、名前なしは 固定字）,
    /// Code（文字列）, X Y W H（mm）, Align / VAlign（Near|Center|Far、既定 Near / Center）, Vert（縦書き false）,
    /// Font FontSize Style（Layout の値、Regular）, Text（固定文字）, Format（数値の書式 "{0:#,##0}"、あれば数値項目。小数のない書式は金額で切り捨て、率などは "{0:0.0###}"）,
    /// Digits（固定桁数 0）, Unit（切捨単位 1）, Zero（ゼロを印字 false）, Cond（条件あり false）,
    /// Judge（個別判定要素 ""）, NoEntity（実体なし false）, Target（対象ビット: 1 帳票全体, 8 OCR。
    /// 既定は Field ありで 9、なしで 1）, Zeimu（税務署印字項目 false）, Part（Header|Footer）。
    /// </summary>
    internal class LayoutItem
    {
        internal string Field;
        internal DataKind? Kind;
        internal DrawCode Code;
        internal RectangleF Range;
        internal StringAlignment Align;
        internal StringAlignment VAlign;
        internal bool Vert;
        internal string FontName;
        internal float FontSize;
        internal FontStyle Style;
        internal string Text;
        internal string Format;
        internal int Digits;
        internal int Unit;
        internal bool Zero;
        internal bool Cond;
        internal string Judge;
        internal bool NoEntity;
        internal int Target;
        internal bool Zeimu;
        internal string Part;
        internal LayoutBlock Block;

        /// <summary>
        /// Kind, Code, Align, VAlign and Style go through Enum.Parse, which is case-sensitive and
        /// throws ArgumentException for an unknown name, so one bad value stops the whole layout
        /// from loading.
        /// </summary>
        internal static LayoutItem Read(XmlElement e_, XmlElement root_, LayoutBlock block_)
        {
            LayoutItem item = new LayoutItem();
            item.Field = PrintLayout.Attr(e_, "Field", "");
            // An explicit Kind wins; an item without Field is a fixed-text item; otherwise Kind
            // stays null and is left undecided here.
            item.Kind = e_.HasAttribute("Kind") ? (DataKind)Enum.Parse(typeof(DataKind), e_.GetAttribute("Kind"))
                : item.Field.Length == 0 ? DataKind.固定字 : (DataKind?)null;
            item.Code = (DrawCode)Enum.Parse(typeof(DrawCode), PrintLayout.Attr(e_, "Code", "文字列"));
            item.Range = new RectangleF(PrintLayout.Num(e_, "X", 0), PrintLayout.Num(e_, "Y", 0), PrintLayout.Num(e_, "W", 0), PrintLayout.Num(e_, "H", 0));
            item.Align = (StringAlignment)Enum.Parse(typeof(StringAlignment), PrintLayout.Attr(e_, "Align", "Near"));
            item.VAlign = (StringAlignment)Enum.Parse(typeof(StringAlignment), PrintLayout.Attr(e_, "VAlign", "Center"));
            item.Vert = PrintLayout.Attr(e_, "Vert", "false") == "true";
            // Font and FontSize fall back from item to Layout root to the built-in default, so an
            // item needs these attributes only where it differs from the layout.
            item.FontName = PrintLayout.Attr(e_, "Font", PrintLayout.Attr(root_, "Font", "ＭＳ 明朝"));
            item.FontSize = PrintLayout.Num(e_, "FontSize", PrintLayout.Num(root_, "FontSize", 3f));
            item.Style = (FontStyle)Enum.Parse(typeof(FontStyle), PrintLayout.Attr(e_, "Style", "Regular"));
            item.Text = PrintLayout.Attr(e_, "Text", "");
            // Null rather than empty when absent, so a non-null Format can mark an item as
            // numeric.
            item.Format = e_.HasAttribute("Format") ? e_.GetAttribute("Format") : null;
            item.Digits = (int)PrintLayout.Num(e_, "Digits", 0);
            item.Unit = (int)PrintLayout.Num(e_, "Unit", 1);
            item.Zero = PrintLayout.Attr(e_, "Zero", "false") == "true";
            item.Cond = PrintLayout.Attr(e_, "Cond", "false") == "true";
            item.Judge = PrintLayout.Attr(e_, "Judge", "");
            item.NoEntity = PrintLayout.Attr(e_, "NoEntity", "false") == "true";
            // The default target is 9, bits 1 and 8 together, for data items, and 1 for labels and
            // rules that have no Field.
            item.Target = (int)PrintLayout.Num(e_, "Target", item.Field.Length == 0 ? 1 : 9);
            item.Zeimu = PrintLayout.Attr(e_, "Zeimu", "false") == "true";
            item.Part = PrintLayout.Attr(e_, "Part", "");
            item.Block = block_;
            return item;
        }
    }
}
