using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace Hand.Fendevio.Lambda.Controls
{
    /// <summary>
    /// RowList の明細部分。Cells / FixedCells は１行分の型で、DataRows の各行について縦に並べて描く。
    /// 表示しきれない行はスクロール（VerticalDown）またはページ切替（Paging）で出す。
    /// </summary>
    public class Rows : Row
    {
        #region フィールド

        private DataRow[] dataRows = new DataRow[0];
        private int first;

        #endregion

        #region プロパティ

        /// <summary>
        /// 表示する明細行（画面が DBReDraw で選ぶ）
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DataRow[] DataRows
        {
            get { return this.dataRows; }
            set
            {
                this.dataRows = value ?? new DataRow[0];
                this.SetFirst(this.first);
            }
        }

        /// <summary>
        /// この明細を持つ RowList
        /// </summary>
        internal RowList Owner { get; set; }

        /// <summary>
        /// １行の高さ（セル・固定セルの下端の最大）
        /// </summary>
        internal int RowHeight
        {
            get
            {
                int height = 1;
                foreach (Cell cell in this.Cells)
                {
                    height = Math.Max(height, cell.Bounds.Bottom);
                }
                foreach (FixedCell cell in this.FixedCells)
                {
                    height = Math.Max(height, cell.Bounds.Bottom);
                }
                return height;
            }
        }

        /// <summary>
        /// 一度に表示できる行数（ページの行数）
        /// </summary>
        internal int VisibleCount
        {
            get { return Math.Max(1, this.Height / this.RowHeight); }
        }

        /// <summary>
        /// 表示している最初の行
        /// </summary>
        internal int First
        {
            get { return this.first; }
        }

        private bool IsPaging
        {
            get { return this.Owner != null && this.Owner.GridType == MeisaiType.Paging; }
        }

        #endregion

        #region 表示位置

        /// <summary>
        /// 表示する最初の行を決める（ページ切替ではページの先頭にそろえる）
        /// </summary>
        internal void SetFirst(int first_)
        {
            int count = this.VisibleCount;
            int max = Math.Max(0, this.dataRows.Length - count);
            if (this.IsPaging)
            {
                first_ = first_ / count * count;
                max = Math.Max(0, (this.dataRows.Length - 1) / count * count);
            }
            this.first = Math.Max(0, Math.Min(first_, max));
            if (this.Owner != null)
            {
                this.Owner.UpdateScroll();
            }
            this.Invalidate();
        }

        /// <summary>
        /// 行が見えるようにスクロール・ページ切替する
        /// </summary>
        internal void EnsureVisible(int record_)
        {
            if (record_ < this.first)
            {
                this.SetFirst(record_);
            }
            else if (record_ >= this.first + this.VisibleCount)
            {
                this.SetFirst(this.IsPaging ? record_ : record_ - this.VisibleCount + 1);
            }
        }

        /// <summary>
        /// 現在のページ（1 から）とページ数。ページ切替でない明細は 0, 0。
        /// </summary>
        internal void GetPage(out int page_, out int pageCount_)
        {
            int count = this.VisibleCount;
            page_ = this.IsPaging ? this.first / count + 1 : 0;
            pageCount_ = this.IsPaging ? Math.Max(1, (this.dataRows.Length + count - 1) / count) : 0;
        }

        #endregion

        #region 記録

        internal override int FirstIndex
        {
            get { return 0; }
        }

        internal override int LastIndex
        {
            get { return this.dataRows.Length - 1; }
        }

        internal override IEnumerable<int> VisibleRecords()
        {
            int end = Math.Min(this.dataRows.Length, this.first + this.VisibleCount);
            for (int i = this.first; i < end; i++)
            {
                yield return i;
            }
        }

        internal override bool IsVisibleRecord(int record_)
        {
            return record_ >= this.first && record_ < this.first + this.VisibleCount && record_ < this.dataRows.Length;
        }

        internal override int RecordTop(int record_)
        {
            return (record_ - this.first) * this.RowHeight;
        }

        internal override DataRow GetDataRow(int record_)
        {
            return record_ >= 0 && record_ < this.dataRows.Length ? this.dataRows[record_] : null;
        }

        #endregion

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            this.SetFirst(this.first);
        }
    }
}
