using System;
using System.Collections;
using System.Windows.Forms;

namespace MDTV
{
    internal class TreeViewSerializer
    {
        internal Hashtable LoadTreeViewData(TreeView tv, string fullPath)
        {
            throw new NotImplementedException("TreeViewSerializer");
        }

        internal Hashtable LoadTreeViewData(TreeNode tn, string fullPath)
        {
            throw new NotImplementedException("TreeViewSerializer");
        }

        internal void SaveTreeViewData(TreeView tv, string fullPath)
        {
            throw new NotImplementedException("TreeViewSerializer");
        }

        internal void SaveTreeViewData(TreeNode tn, string fullPath)
        {
            throw new NotImplementedException("TreeViewSerializer");
        }

        internal TreeNode GetNodeByFullPath(string fullPath, TreeView tv)
        {
            throw new NotImplementedException("TreeViewSerializer");
        }

        internal string[] GetFileAndFolderNames(string fullPath, TreeView tv)
        {
            throw new NotImplementedException("TreeViewSerializer");
        }
    }
}
