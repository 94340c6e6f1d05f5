/*
 * Data holders for a form's editing UI. MoveEventArgs reports a cell-move key press from a field
 * so that a handler can set Handled and stop the default move. CellEditState and RowEditState hold
 * one flag per operation, for cell clipboard actions and for detail-row actions.
 */
using System;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// セル移動キーの通知（Handled = true で既定の移動をしない）
    /// </summary>
    public class MoveEventArgs : EventArgs
    {
        /// <summary>
        /// Both arguments are stored as given, with no null check. FNo and KeyEventArgs can only be
        /// set here, while Handled starts false and stays writable for handlers.
        /// </summary>
        public MoveEventArgs(string fNo_, KeyEventArgs keyEventArgs_)
        {
            this.FNo = fNo_;
            this.KeyEventArgs = keyEventArgs_;
        }

        /// <summary>
        /// 移動元の項目番号
        /// </summary>
        public string FNo { get; private set; }

        /// <summary>
        /// 押されたキー
        /// </summary>
        public KeyEventArgs KeyEventArgs { get; private set; }

        /// <summary>
        /// true にすると既定の移動をしない
        /// </summary>
        public bool Handled { get; set; }
    }

    /// <summary>
    /// セルの編集操作（切取り・コピー・貼付け）の可否。既定はすべて不可。
    /// </summary>
    public class CellEditState
    {
        /// <summary>
        /// Every flag is an auto-property that defaults to false, so a new instance reports cut,
        /// copy and paste all disabled until a caller sets them.
        /// </summary>
        public bool IsCut { get; set; }

        public bool IsCopy { get; set; }

        public bool IsPaste { get; set; }
    }

    /// <summary>
    /// 明細行の操作の可否。既定はすべて不可。
    /// </summary>
    public class RowEditState
    {
        /// <summary>行の操作ができる明細か</summary>
        public bool IsLength { get; set; }

        /// <summary>列の操作ができるか</summary>
        public bool IsSide { get; set; }

        /// <summary>行の挿入</summary>
        public bool IsInsert { get; set; }

        /// <summary>行のコピー</summary>
        public bool IsCopy { get; set; }

        /// <summary>行の貼付け</summary>
        public bool IsPaste { get; set; }

        /// <summary>行を上へ</summary>
        public bool IsTop { get; set; }

        /// <summary>行を下へ</summary>
        public bool IsBottom { get; set; }

        /// <summary>行の削除</summary>
        public bool IsDelete { get; set; }
    }
}
