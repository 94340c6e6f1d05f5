using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda.Controls
{
    /// <summary>
    /// 明細表の画面部品。上から見出し（単票の Row）、明細（Rows、DataRows の行を並べる）、
    /// 合計など（単票の Row）。明細が入りきらないときは右端のスクロールバーで送る。
    /// </summary>
    public class RowList : System.Windows.Forms.Control
    {
        #region フィールド

        private readonly Row header = new Row();
        private readonly Rows rows = new Rows();
        private readonly Row footer = new Row();
        private readonly VScrollBar scrollBar = new VScrollBar();
        private bool scrollNeeded;
        private int headerHeight;
        private int footerHeight;
        private MeisaiType gridType;

        #endregion

        public RowList()
        {
            this.TabStop = false;
            this.rows.Owner = this;
            this.header.BackColor = Color.LightGray;
            this.rows.BackColor = Color.LightGray;
            this.footer.BackColor = Color.LightGray;
            this.scrollBar.Visible = false;
            this.scrollBar.Scroll += this.ScrollBar_Scroll;
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.scrollBar, this.header, this.rows, this.footer });
        }

        #region プロパティ

        /// <summary>
        /// 明細部分
        /// </summary>
        public Rows meisai
        {
            get { return this.rows; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public List<Cell> HeaderCells
        {
            get { return this.header.Cells; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public List<FixedCell> HeaderFixedCells
        {
            get { return this.header.FixedCells; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public List<Cell> MeisaiCells
        {
            get { return this.rows.Cells; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public List<FixedCell> MeisaiFixedCells
        {
            get { return this.rows.FixedCells; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public List<Cell> FooterCells
        {
            get { return this.footer.Cells; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public List<FixedCell> FooterFixedCells
        {
            get { return this.footer.FixedCells; }
        }

        /// <summary>
        /// 明細の行（meisai.DataRows と同じ）
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DataRow[] DataRows
        {
            get { return this.rows.DataRows; }
            set { this.rows.DataRows = value; }
        }

        /// <summary>
        /// 奇数行の背景色
        /// </summary>
        public Color AlternatingRowColor
        {
            get { return this.rows.AlternateColor; }
            set
            {
                this.rows.AlternateColor = value;
                this.rows.Invalidate();
            }
        }

        /// <summary>
        /// 画面が用意する明細行の数（CreateInitDBRows に渡す）
        /// </summary>
        public int DesignRowCount { get; set; }

        /// <summary>
        /// 行の並べ方
        /// </summary>
        public MeisaiType GridType
        {
            get { return this.gridType; }
            set
            {
                this.gridType = value;
                this.rows.SetFirst(this.rows.First);
            }
        }

        /// <summary>
        /// 見出しの高さ
        /// </summary>
        public int HeaderHeight
        {
            get { return this.headerHeight; }
            set
            {
                this.headerHeight = value;
                this.PerformLayout();
            }
        }

        /// <summary>
        /// 合計部分の高さ
        /// </summary>
        public int FooterHeight
        {
            get { return this.footerHeight; }
            set
            {
                this.footerHeight = value;
                this.PerformLayout();
            }
        }

        public int HeaderWidth { get; set; }

        public int FooterWidth { get; set; }

        public int ColumnCursorHeight { get; set; }

        public int CurrentRowNum { get; set; }

        public int RowCursorWidth { get; set; }

        public bool ShowColumnCursor { get; set; }

        public bool ShowRowCursor { get; set; }

        #endregion

        #region 配置・スクロール

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int scrollWidth = this.scrollNeeded ? this.scrollBar.Width : 0;
            int meisaiHeight = Math.Max(0, this.Height - this.headerHeight - this.footerHeight);
            this.header.SetBounds(0, 0, this.Width, this.headerHeight);
            this.rows.SetBounds(0, this.headerHeight, this.Width - scrollWidth, meisaiHeight);
            this.scrollBar.SetBounds(this.Width - scrollWidth, this.headerHeight, scrollWidth, meisaiHeight);
            this.footer.SetBounds(0, this.headerHeight + meisaiHeight, this.Width, this.footerHeight);
        }

        /// <summary>
        /// スクロールバーを明細の表示位置に合わせる（入りきらないときだけ出す）
        /// </summary>
        internal void UpdateScroll()
        {
            bool needed = this.gridType != MeisaiType.RowCopyOnly && this.rows.DataRows.Length > this.rows.VisibleCount;
            this.scrollBar.Maximum = Math.Max(0, this.rows.DataRows.Length - 1);
            this.scrollBar.LargeChange = this.rows.VisibleCount;
            this.scrollBar.SmallChange = this.gridType == MeisaiType.Paging ? this.rows.VisibleCount : 1;
            this.scrollBar.Value = Math.Min(this.rows.First, this.scrollBar.Maximum);
            if (needed != this.scrollNeeded)
            {
                this.scrollNeeded = needed;
                this.scrollBar.Visible = needed;
                this.PerformLayout();
            }
        }

        private void ScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            this.rows.SetFirst(e.NewValue);
            if (this.rows.MDI != null)
            {
                this.rows.MDI.RepositionEditor();
            }
        }

        #endregion
    }
}
