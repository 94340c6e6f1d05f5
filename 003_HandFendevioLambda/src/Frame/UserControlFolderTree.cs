/*
 * Shows a folder and every folder below it as a tree, and raises FolderSelected each time a node
 * is selected. SetRoot clears the tree and rebuilds it through the recursive AddFolder, which
 * stores each node's full path in its Tag. SelectedFolder reads that Tag back, so a FolderSelected
 * handler reads SelectedFolder to learn the chosen path.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// データフォルダと、その下のフォルダのツリー。選ぶと FolderSelected が起きる。
    /// </summary>
    public class UserControlFolderTree : UserControl
    {
        /// <summary>
        /// HideSelection is off, so the chosen folder stays highlighted after the tree loses focus.
        /// </summary>
        private readonly TreeView tree = new TreeView { Dock = DockStyle.Fill, HideSelection = false };

        public UserControlFolderTree()
        {
            this.tree.AfterSelect += (s, e) =>
            {
                if (this.FolderSelected != null)
                {
                    this.FolderSelected(this, EventArgs.Empty);
                }
            };
            this.Controls.Add(this.tree);
        }

        /// <summary>
        /// フォルダが選ばれた
        /// </summary>
        public event EventHandler FolderSelected;

        /// <summary>
        /// 選んだフォルダ
        /// </summary>
        public string SelectedFolder
        {
            // Null before SetRoot has run or while no node is selected.
            get { return this.tree.SelectedNode == null ? null : (string)this.tree.SelectedNode.Tag; }
        }

        /// <summary>
        /// ツリーの根のフォルダを設定する（下位フォルダをすべて並べ、根を選ぶ）
        /// </summary>
        public void SetRoot(string folder_)
        {
            this.tree.Nodes.Clear();
            TreeNode root = AddFolder(this.tree.Nodes, folder_);
            root.Expand();
            // Selecting the new root raises AfterSelect, so listeners hear about the root right
            // after a rebuild.
            this.tree.SelectedNode = root;
        }

        private static TreeNode AddFolder(TreeNodeCollection nodes_, string folder_)
        {
            // Trailing separators are trimmed first, because Path.GetFileName of a path ending in
            // a separator returns an empty label.
            TreeNode node = nodes_.Add(Path.GetFileName(folder_.TrimEnd(Path.DirectorySeparatorChar)));
            node.Tag = folder_;
            // A folder that doesn't exist still gets a node, only without children.
            if (Directory.Exists(folder_))
            {
                // The whole depth is read at once, so a deep folder tree is fully scanned before
                // SetRoot returns.
                foreach (string sub in Directory.GetDirectories(folder_))
                {
                    AddFolder(node.Nodes, sub);
                }
            }
            return node;
        }
    }
}
