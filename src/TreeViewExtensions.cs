/*
 * Extends TreeView with a lookup that returns the first node whose key matches, or null if none
 * does.
 */
using System.Windows.Forms;

namespace DropClientManager
{
    public static partial class TreeViewExtensions
    {
        public static TreeNode FindSingleNode(this TreeView _tv, string _sNodeIndex)
        {
            // Passing true makes Find search every descendant level, not just the root nodes.
            TreeNode[] _t = _tv.Nodes.Find(_sNodeIndex, true);
            if (_t.Length > 0)
            {
                return _t[0];
            }
            else
            {
                return null;
            }
        }
    }
}
