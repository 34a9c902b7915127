/*
 * Reads and writes a tree of TreeView nodes as GZip-compressed XML, and finds nodes by a backslash
 * path. Load decompresses the file and copies the root element's attributes into a Hashtable,
 * which the public overloads store in the tree's or node's Tag. AddNodes then builds nodes from
 * the child elements, recursing into each one. Save writes that Tag table back as root attributes,
 * and WriteNodes emits the same k, t, i, s and p attributes, so a load followed by a save keeps
 * the structure. GetFileAndFolderNames builds on GetNodeByFullPath and tells folders from files by
 * a ♂ in the node text.
 */
using System;
using System.Collections;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using System.Xml;

namespace MDTV
{
    //目录树文件（tvv6.mdzip）：压缩（GZip）的 XML，根元素 TreeView 的属性是树的参数，
    //每个节点是一个 n 元素：k 名称，t 文字，i 图标，s 选中时的图标，p 提示（CompID:/MXID:），子节点在其中；
    //读入的参数记在树或节点的 Tag 中，保存时写回
    internal class TreeViewSerializer
    {
        internal Hashtable LoadTreeViewData(TreeView tv, string fullPath)
        {
            // BeginUpdate stops redrawing while many nodes are added, and the finally block runs
            // EndUpdate even when Load throws on a bad file.
            tv.BeginUpdate();
            // Tag is assigned even when Load returns null for a missing file, which clears any
            // earlier parameters. Loaded nodes are appended after existing ones, which are not
            // cleared.
            try { return (Hashtable)(tv.Tag = Load(tv.Nodes, fullPath)); }
            finally { tv.EndUpdate(); }
        }

        internal Hashtable LoadTreeViewData(TreeNode tn, string fullPath)
        {
            return (Hashtable)(tn.Tag = Load(tn.Nodes, fullPath));
        }

        internal void SaveTreeViewData(TreeView tv, string fullPath)
        {
            // If Tag holds no Hashtable, the cast yields null and no root attributes are written.
            Save(tv.Nodes, tv.Tag as Hashtable, fullPath);
        }

        internal void SaveTreeViewData(TreeNode tn, string fullPath)
        {
            Save(tn.Nodes, tn.Tag as Hashtable, fullPath);
        }

        //按路径（\ 分开，名称不分大小写）找节点；路径开头不是树的顶层节点的部分（如 MD3DParts\）跳过
        internal TreeNode GetNodeByFullPath(string fullPath, TreeView tv)
        {
            string[] parts = fullPath.Split(new char[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries);
            // Leading parts are skipped until one matches a top-level key, which
            // TreeNodeCollection compares without case. For "MD3DParts\A\B" with top-level node
            // "A", i moves past index 0, tn becomes A, then B is looked up among A's children.
            int i = 0;
            while (i < parts.Length && !tv.Nodes.ContainsKey(parts[i])) i++;
            // Reached when no part names a top-level node, including an empty path.
            if (i == parts.Length) return null;
            TreeNode tn = tv.Nodes[parts[i]];
            for (i++; i < parts.Length && tn != null; i++)
            {
                // The key indexer returns null for an unknown name, which ends the loop and makes
                // the method return null.
                tn = tn.Nodes[parts[i]];
            }
            return tn;
        }

        //路径下的文件名和目录名，目录名后加“:”；文件节点的文字是“时间♂大小♂”
        internal string[] GetFileAndFolderNames(string fullPath, TreeView tv)
        {
            TreeNode tn = GetNodeByFullPath(fullPath, tv);
            if (tn == null) return null;
            string[] names = new string[tn.Nodes.Count];
            for (int i = 0; i < names.Length; i++)
            {
                TreeNode tn1 = tn.Nodes[i];
                // A child named "Sub" with text "Sub" gives "Sub:". A child whose text is "t♂123♂"
                // gives its Name unchanged.
                names[i] = tn1.Name + (tn1.Text.IndexOf('♂') == -1 ? ":" : "");
            }
            return names;
        }

        private Hashtable Load(TreeNodeCollection nodes, string fullPath)
        {
            // A missing file returns null and leaves nodes untouched.
            if (!File.Exists(fullPath)) return null;
            XmlDocument doc = new XmlDocument();
            using (GZipStream gz = new GZipStream(File.OpenRead(fullPath), CompressionMode.Decompress))
            {
                doc.Load(gz);
            }
            Hashtable ht = new Hashtable();
            foreach (XmlAttribute a in doc.DocumentElement.Attributes)
            {
                ht[a.Name] = a.Value;
            }
            AddNodes(nodes, doc.DocumentElement);
            return ht;
        }

        private void AddNodes(TreeNodeCollection nodes, XmlElement xe)
        {
            // Each child must be an element, because another node kind fails the cast in the
            // foreach.
            foreach (XmlElement xn in xe.ChildNodes)
            {
                // The i and s attributes must hold integers, or Convert.ToInt32 throws. A missing
                // attribute gives "", which also throws.
                TreeNode tn = nodes.Add(xn.GetAttribute("k"), xn.GetAttribute("t"), Convert.ToInt32(xn.GetAttribute("i")), Convert.ToInt32(xn.GetAttribute("s")));
                tn.ToolTipText = xn.GetAttribute("p");
                AddNodes(tn.Nodes, xn);
            }
        }

        private void Save(TreeNodeCollection nodes, Hashtable ht, string fullPath)
        {
            // File.Create truncates any existing file. The writer is disposed before the GZip
            // stream, so the XML is flushed before compression ends.
            using (GZipStream gz = new GZipStream(File.Create(fullPath), CompressionMode.Compress))
            using (XmlWriter xw = XmlWriter.Create(gz))
            {
                xw.WriteStartElement("TreeView");
                // Hashtable order is unspecified, so root attributes may come out in a different
                // order than they were read.
                if (ht != null) foreach (DictionaryEntry de in ht) xw.WriteAttributeString(de.Key.ToString(), de.Value.ToString());
                WriteNodes(xw, nodes);
                xw.WriteEndElement();
            }
        }

        private void WriteNodes(XmlWriter xw, TreeNodeCollection nodes)
        {
            foreach (TreeNode tn in nodes)
            {
                xw.WriteStartElement("n");
                xw.WriteAttributeString("k", tn.Name);
                xw.WriteAttributeString("t", tn.Text);
                xw.WriteAttributeString("i", tn.ImageIndex.ToString());
                xw.WriteAttributeString("s", tn.SelectedImageIndex.ToString());
                // p is omitted when empty, and GetAttribute returns "" on load, so an empty
                // tooltip round-trips.
                if (tn.ToolTipText.Length > 0) xw.WriteAttributeString("p", tn.ToolTipText);
                WriteNodes(xw, tn.Nodes);
                xw.WriteEndElement();
            }
        }
    }
}
