// Stand-in for the Infragistics control suite (third party, not available): the tree of
// Infragistics.Win.UltraWinTree, derived from the Windows Forms TreeView, with keyed nodes
// that can be hidden and shown again in place.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
    /// <summary>
    /// ツリー。選択とクリックは TreeView のイベント(AfterSelect、NodeMouseClick、
    /// NodeMouseDoubleClick)で受け、SelectedNode は UltraTreeNode になる。
    /// </summary>
    public class UltraTree : TreeView, ISupportInitialize
    {
        /// <summary>
        /// ツリー
        /// </summary>
        public UltraTree()
        {
            this.Nodes = new TreeNodesCollection(base.Nodes);
        }

        /// <summary>
        /// 最上位のノード
        /// </summary>
        public new TreeNodesCollection Nodes { get; }

        /// <summary>
        /// 選択中のノード
        /// </summary>
        public UltraTreeNode ActiveNode
        {
            get { return this.SelectedNode as UltraTreeNode; }
            set { this.SelectedNode = value; }
        }

        /// <summary>
        /// 初期化開始
        /// </summary>
        public void BeginInit()
        {
            this.BeginUpdate();
        }

        /// <summary>
        /// 初期化終了
        /// </summary>
        public void EndInit()
        {
            this.EndUpdate();
        }
    }

    /// <summary>
    /// ノード。Visible = false でツリーから外し、true で元の位置に戻す。
    /// </summary>
    public class UltraTreeNode : TreeNode
    {
        private bool visible = true;

        /// <summary>
        /// ノード
        /// </summary>
        /// <param name="key_">キー</param>
        /// <param name="text_">表示文字列</param>
        public UltraTreeNode(string key_, string text_) : base(text_)
        {
            this.Key = key_;
            this.Name = key_;
            this.Nodes = new TreeNodesCollection(base.Nodes);
        }

        /// <summary>
        /// キー
        /// </summary>
        public string Key { get; }

        /// <summary>
        /// 子ノード
        /// </summary>
        public new TreeNodesCollection Nodes { get; }

        /// <summary>
        /// 親ノード(最上位なら null)
        /// </summary>
        public new UltraTreeNode Parent
        {
            get { return this.Owner?.Parent; }
        }

        /// <summary>
        /// 入っている一覧
        /// </summary>
        internal TreeNodesCollection Owner { get; set; }

        /// <summary>
        /// 表示するか
        /// </summary>
        public bool Visible
        {
            get { return this.visible; }
            set
            {
                if (this.visible == value)
                {
                    return;
                }
                this.visible = value;
                this.Owner?.Refresh(this);
            }
        }
    }

    /// <summary>
    /// ノードの一覧。キーは大文字小文字を区別しない。隠したノードも一覧に残る。
    /// </summary>
    public class TreeNodesCollection : IEnumerable<UltraTreeNode>
    {
        private readonly TreeNodeCollection shown;
        private readonly List<UltraTreeNode> list = new List<UltraTreeNode>();

        /// <summary>
        /// ノードの一覧
        /// </summary>
        /// <param name="shown_">表示中のノードを持つ TreeView の一覧</param>
        internal TreeNodesCollection(TreeNodeCollection shown_)
        {
            this.shown = shown_;
        }

        /// <summary>
        /// 親ノード
        /// </summary>
        internal UltraTreeNode Parent { get; set; }

        /// <summary>
        /// 数(隠したものを含む)
        /// </summary>
        public int Count
        {
            get { return this.list.Count; }
        }

        /// <summary>
        /// 位置のノード
        /// </summary>
        public UltraTreeNode this[int index_]
        {
            get { return this.list[index_]; }
        }

        /// <summary>
        /// キーのノード(ないときは KeyNotFoundException)
        /// </summary>
        public UltraTreeNode this[string key_]
        {
            get
            {
                UltraTreeNode node = this.list.Find(n => string.Equals(n.Key, key_, StringComparison.OrdinalIgnoreCase));
                if (node == null)
                {
                    throw new KeyNotFoundException(key_);
                }
                return node;
            }
        }

        /// <summary>
        /// キーのノードがあるか
        /// </summary>
        public bool Exists(string key_)
        {
            return this.list.Exists(n => string.Equals(n.Key, key_, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// ノードを末尾に加える
        /// </summary>
        public UltraTreeNode Add(string key_, string text_)
        {
            UltraTreeNode node = new UltraTreeNode(key_, text_);
            node.Nodes.Parent = node;
            node.Owner = this;
            this.list.Add(node);
            this.Refresh(node);
            return node;
        }

        /// <summary>
        /// ノードを除く
        /// </summary>
        public void Remove(UltraTreeNode node_)
        {
            this.list.Remove(node_);
            this.shown.Remove(node_);
            node_.Owner = null;
        }

        /// <summary>
        /// すべて除く
        /// </summary>
        public void Clear()
        {
            this.list.Clear();
            this.shown.Clear();
        }

        /// <summary>
        /// ノードの表示を合わせる:表示するなら前にある表示中のノードの次に入れる
        /// </summary>
        internal void Refresh(UltraTreeNode node_)
        {
            if (!node_.Visible)
            {
                this.shown.Remove(node_);
                return;
            }
            if (this.shown.Contains(node_))
            {
                return;
            }
            int index = 0;
            foreach (UltraTreeNode node in this.list)
            {
                if (node == node_)
                {
                    break;
                }
                if (node.Visible)
                {
                    index++;
                }
            }
            this.shown.Insert(index, node_);
        }

        /// <inheritdoc/>
        public IEnumerator<UltraTreeNode> GetEnumerator()
        {
            return this.list.GetEnumerator();
        }

        /// <inheritdoc/>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}
