/*
 * Prints a list of DrawClass layouts as one print job. OnBeginPrint flattens the list into
 * (layout, page) pairs and trims them to the chosen page range. OnQueryPageSettings and
 * OnPrintPage both read the pair at pageIndex, so each page's paper is set from its own layout
 * before it is drawn. pageIndex advances only after drawing. IsAbort ends up true when the job had
 * no pages, was cancelled or failed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;

namespace Hand.Fendevio.Lambda.Print
{
    /// <summary>
    /// 印刷モード：draft は帳票全体（枠・文字・データ）、Technical3 は OCR 用紙に正確な位置で（プリンタの余白を打ち消す）
    /// </summary>
    public enum PrintMode
    {
        draft,
        Technical3,
    }

    /// <summary>
    /// 描画クラスの並びを印刷する文書。頁は描画クラスの順にそれぞれ 1～MaxPageNo 頁。
    /// PrintRange が SomePages なら全体の通し頁 FromPage～ToPage だけ。
    /// </summary>
    public class HandDocument : PrintDocument
    {
        /// <summary> 印刷する頁（描画クラス、頁番号） </summary>
        private List<KeyValuePair<DrawClass, int>> pages = new List<KeyValuePair<DrawClass, int>>();
        /// <summary>
        /// Index of the next page in pages; reset to 0 at the start of every run.
        /// </summary>
        private int pageIndex;

        #region プロパティ
        public PrintMode PrintMode { get; set; }

        /// <summary> 描画クラス（DrawClass）の並び </summary>
        public ArrayList DrawClassList { get; private set; }

        /// <summary> プリンタの印刷可能範囲（mm） </summary>
        public RectangleF PrintableRect { get; set; }

        /// <summary> 印刷が中止・失敗した </summary>
        public bool IsAbort { get; private set; }

        /// <summary> 全頁の数（描画クラスの MaxPageNo の計） </summary>
        internal int PageCount
        {
            // Two layouts of 3 and 2 pages give 5, the full count before any page range is
            // applied.
            get
            {
                int count = 0;
                foreach (DrawClass dc in this.DrawClassList)
                {
                    count += dc.MaxPageNo;
                }
                return count;
            }
        }
        #endregion

        public HandDocument()
        {
            this.DrawClassList = new ArrayList();
        }

        #region 印刷イベント
        protected override void OnBeginPrint(PrintEventArgs e)
        {
            // pages is rebuilt on every print run, so changes made to DrawClassList between runs
            // take effect.
            this.pages.Clear();
            foreach (DrawClass dc in this.DrawClassList)
            {
                for (int p = 1; p <= dc.MaxPageNo; p++)
                {
                    this.pages.Add(new KeyValuePair<DrawClass, int>(dc, p));
                }
            }
            if (this.PrinterSettings.PrintRange == PrintRange.SomePages)
            {
                // FromPage and ToPage are 1-based and inclusive over the flattened list: with 5
                // pages, 2 to 9 keeps indices 1 to 4, while a start past the end leaves no pages.
                int from = Math.Max(this.PrinterSettings.FromPage, 1) - 1;
                int count = Math.Min(this.PrinterSettings.ToPage, this.pages.Count) - from;
                this.pages = count > 0 ? this.pages.GetRange(from, count) : new List<KeyValuePair<DrawClass, int>>();
            }
            this.pageIndex = 0;
            // 印刷する頁がなければ中止
            e.Cancel = this.pages.Count == 0;
            // A run cancelled here for having no pages counts as aborted.
            this.IsAbort = e.Cancel;
            base.OnBeginPrint(e);
        }

        /// <summary>
        /// 頁の用紙と向きはその描画クラスのレイアウトから
        /// </summary>
        protected override void OnQueryPageSettings(QueryPageSettingsEventArgs e)
        {
            // This reads the page about to print, which holds only because OnPrintPage increments
            // pageIndex after drawing.
            PrintLayout layout = this.pages[this.pageIndex].Key.Layout;
            e.PageSettings.Landscape = layout.Landscape;
            foreach (PaperSize size in this.PrinterSettings.PaperSizes)
            {
                // The layout's Paper text is compared with PaperKind names; if no installed size
                // matches, the current paper size stays.
                if (size.Kind.ToString() == layout.Paper)
                {
                    e.PageSettings.PaperSize = size;
                    break;
                }
            }
            base.OnQueryPageSettings(e);
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            KeyValuePair<DrawClass, int> page = this.pages[this.pageIndex];
            // In Technical3 mode the origin moves back by the printable area's mm offset, so
            // layout coordinates are measured from the paper edge.
            PointF origin = this.PrintMode == PrintMode.Technical3 ? new PointF(-this.PrintableRect.X, -this.PrintableRect.Y) : PointF.Empty;
            // 座標を mm にする（Mono では印刷面は Point、プレビューの画像は Pixel を単位にしないと文字の大きさ・位置を誤る）
            bool preview = this.PrintController != null && this.PrintController.IsPreview;
            GraphicsUnit unit = e.Graphics.PageUnit;
            GraphicsState state = e.Graphics.Save();
            e.Graphics.PageUnit = preview ? GraphicsUnit.Pixel : GraphicsUnit.Point;
            // One unit becomes 1 mm: 72 points or Dpi pixels per 25.4 mm, so at 96 dpi one unit is
            // about 3.78 pixels.
            e.Graphics.ScaleTransform((preview ? e.Graphics.DpiX : 72f) / 25.4f, (preview ? e.Graphics.DpiY : 72f) / 25.4f);
            try
            {
                page.Key.DrawPage(e.Graphics, page.Value, origin);
            }
            catch
            {
                // A drawing failure marks the job aborted and is rethrown out of Print.
                this.IsAbort = true;
                throw;
            }
            finally
            {
                // Mono は次の頁にも同じ Graphics を使う
                e.Graphics.Restore(state);
                e.Graphics.PageUnit = unit;
            }
            this.pageIndex++;
            // More pages follow until every pair in pages has been drawn.
            e.HasMorePages = this.pageIndex < this.pages.Count;
            base.OnPrintPage(e);
        }

        protected override void OnEndPrint(PrintEventArgs e)
        {
            // A cancel reported at the end also counts as an abort, and an earlier abort is kept.
            this.IsAbort |= e.Cancel;
            base.OnEndPrint(e);
        }
        #endregion
    }
}
