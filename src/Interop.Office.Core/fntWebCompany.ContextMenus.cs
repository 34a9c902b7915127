/*
 * Context-menu and button handlers for a form that shows a DataTable in the grid dgvMain and a
 * tree of library folders in tv1List. Grid handlers add, rename or fill columns and record
 * per-column flags in the side table dtDim, where rows are matched by their "colname" value. After
 * a schema change, each grid handler rebinds the grid. Tree handlers create, rename, delete and
 * refresh nodes whose Name maps to a directory on disk. When the library is a server library but
 * not a web one, they repeat renames and deletes on the server through a Transport created on
 * first use. The remaining handlers rewrite .dat files recursively, encrypt or decrypt model
 * files, save screenshots and pack the current node into an .mdpkgs database that is then
 * compressed.
 */
namespace Interop.Office.Core
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Security.Cryptography;
    using System.Windows.Forms;

    internal partial class fntWebCompany : Form
    {
        /// <summary>
        /// Uses the clicked item's Text to pick one of three cases. For "true" or "false" it adds a
        /// bool column named by Tag and sets every row to that value. For three special texts it
        /// adds a bool column named by Tag. Any other text adds a string column named by Tag, or by
        /// Text when Tag is null. Only a newly added string column is assigned to dc, so only that
        /// case is moved to the selected column's position.
        /// </summary>
        private void xcountToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            string columnName = item.Text;
            // -1 means no cell is selected. Because the move below requires an index above 0, a
            // selection in column 0 also leaves the new column appended at the end.
            int currentColIdx = -1;
            if (this.dgvMain.SelectedCells.Count > 0)
            {
                currentColIdx = this.dgvMain.SelectedCells[0].ColumnIndex;
            }
            DataTable dt = (DataTable)this.dgvMain.DataSource;
            // This checks the item's Text, not the Tag-derived name. The branches below check
            // again once the real name is known, so an existing column is skipped there without a
            // message.
            if (dt.Columns.Contains(columnName))
            {
                StringOperate.Alert("此列已经存在");
            }
            else
            {
                DataColumn dc = null;
                if ((columnName == "true") || (columnName == "false"))
                {
                    // Convert.ToBoolean("true") yields true. The loop writes the same value into
                    // every row, overwriting values already there if the column existed.
                    bool value = Convert.ToBoolean(columnName);
                    columnName = item.Tag.ToString();
                    if (!dt.Columns.Contains(columnName))
                    {
                        dt.Columns.Add(columnName, typeof(bool));
                    }
                    foreach (DataRow dr in dt.Rows)
                    {
                        dr[columnName] = value;
                    }
                }
                else if (((columnName == "写入到配置列") || (columnName == "写入到全局列")) || (columnName == "Hidden"))
                {
                    // While bInDT1 is set these three flag columns are not added to the grid's
                    // table at all.
                    if (this.bInDT1)
                    {
                        return;
                    }
                    if (item.Tag != null)
                    {
                        columnName = item.Tag.ToString();
                    }
                    if (!dt.Columns.Contains(columnName))
                    {
                        dt.Columns.Add(columnName, typeof(bool));
                    }
                }
                else
                {
                    if (item.Tag != null)
                    {
                        columnName = item.Tag.ToString();
                    }
                    if (!dt.Columns.Contains(columnName))
                    {
                        dc = dt.Columns.Add(columnName, typeof(string));
                    }
                }
                // Example: with a cell selected in column 3, the new string column gets ordinal 3
                // and the column that was at 3 shifts to 4.
                if (dc != null)
                {
                    if (currentColIdx > 0)
                    {
                        dc.SetOrdinal(currentColIdx);
                    }
                }
                // Clearing the current cell and the generated columns, then detaching and
                // reattaching the table, makes the grid build its columns again from the table's
                // current schema.
                this.dgvMain.CurrentCell = null;
                this.dgvMain.Columns.Clear();
                this.dgvMain.DataSource = null;
                this.dgvMain.DataSource = dt;
                this.dgvMain.Refresh();
            }
        }

        /// <summary>
        /// Adds a "savename" string column as the first column and then clicks the save toolbar
        /// button. If the column already exists nothing happens, and the save is not triggered
        /// either.
        /// </summary>
        private void 保存名称列ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string columnName = "savename";
            DataTable dt = (DataTable)this.dgvMain.DataSource;
            if (!dt.Columns.Contains(columnName))
            {
                // The grid is detached while the schema changes and is rebound afterwards with the
                // new column in first place.
                this.dgvMain.DataSource = null;
                dt.Columns.Add(columnName, typeof(string));
                dt.Columns[columnName].SetOrdinal(0);
                this.dgvMain.DataSource = dt;
                this.dgvMain.Refresh();
                this.toolStripMSaveTB.PerformClick();
            }
        }

        /// <summary>
        /// Acts only when bInDT1 is set and a cell is selected. Without dtDim, hidden state is
        /// stored in the column name. "L" becomes "L##", and a name ending in "##" or "@@" loses
        /// its last two characters, so "L##" returns to "L". With dtDim, it sets Hidden to true on
        /// the first row whose colname matches. That path never clears the flag, and records
        /// nothing if no row matches.
        /// </summary>
        private void 设为隐藏列ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.dgvMain.SelectedCells.Count > 0)
            {
                DataGridViewCell curCell = this.dgvMain.SelectedCells[0];
                int currentColIdx = curCell.ColumnIndex;
                if (this.bInDT1)
                {
                    string name = this.dgvMain.Columns[currentColIdx].Name;
                    string name2 = name;
                    if (this.dtDim == null)
                    {
                        if (!(name2.EndsWith("##") || name2.EndsWith("@@")))
                        {
                            name2 = name2 + "##";
                        }
                        else
                        {
                            name2 = name2.Substring(0, name2.Length - 2);
                        }
                        // Indexes the DataTable by the grid column index, which relies on the grid
                        // columns being in the same order as the table columns.
                        DataTable dt = (DataTable)this.dgvMain.DataSource;
                        DataColumn column = dt.Columns[currentColIdx];
                        // Caption and ColumnName are both set so that the header shows the new
                        // name after rebinding.
                        column.Caption = column.ColumnName = name2;
                        this.ReBindDGV(dt);
                        this.dgvMain.Refresh();
                    }
                    else
                    {
                        if (!this.dtDim.Columns.Contains("Hidden"))
                        {
                            this.dtDim.Columns.Add("Hidden", typeof(bool));
                        }
                        foreach (DataRow dr in this.dtDim.Rows)
                        {
                            if (dr["colname"].ToString() == name)
                            {
                                dr["Hidden"] = true;
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Toggles a leading "#" on the selected column name, so "D" becomes "#D" and "#D" becomes
        /// "D". It then renames the first matching dtDim row, so the flags stored there stay keyed
        /// by the column's current name.
        /// </summary>
        private void 设为属性列ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.bInDT1)
            {
                if (this.dgvMain.SelectedCells.Count > 0)
                {
                    DataGridViewCell curCell = this.dgvMain.SelectedCells[0];
                    int currentColIdx = curCell.ColumnIndex;
                    // colName keeps the old name, because the dtDim lookup below must find the row
                    // under the name it had before the rename.
                    string colName = this.dgvMain.Columns[currentColIdx].Name;
                    string newName = colName;
                    if (newName.StartsWith("#"))
                    {
                        newName = newName.Substring(1);
                    }
                    else
                    {
                        newName = "#" + newName;
                    }
                    DataTable dt = (DataTable)this.dgvMain.DataSource;
                    DataColumn column = dt.Columns[currentColIdx];
                    column.Caption = column.ColumnName = newName;
                    this.ReBindDGV(dt);
                    this.dgvMain.Refresh();
                    if ((this.dtDim != null) && this.dtDim.Columns.Contains("colname"))
                    {
                        if (this.dtDim.Columns.Contains("colname"))
                        {
                            foreach (DataRow dr in this.dtDim.Rows)
                            {
                                if (dr["colname"].ToString() == colName)
                                {
                                    dr["colname"] = newName;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        private void 打开当前节点所在的文件夹ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // When strFullPath ends with a backslash, GetDirectoryName returns that folder itself;
            // without one, it returns the parent folder.
            string path = Path.GetDirectoryName(this.CurrTNInfo.strFullPath);
            if (Directory.Exists(path))
            {
                Process.Start("explorer.exe", path);
            }
        }

        /// <summary>
        /// The item's ToolTipText selects the file to open. "tb.dat" opens strTbdat and any other
        /// value opens strDotdat. A missing file or a null current node is ignored silently.
        /// </summary>
        private void OpenDatFileToolItem_Click(object sender, EventArgs e)
        {
            if (this.CurrTN != null)
            {
                string type = (sender as ToolStripMenuItem).ToolTipText;
                string path = "";
                if (type == "tb.dat")
                {
                    path = this.CurrTNInfo.strTbdat;
                }
                else
                {
                    path = this.CurrTNInfo.strDotdat;
                }
                if (File.Exists(path))
                {
                    new ZFileType.MainForm(path).Show();
                }
            }
        }

        private void 全部展开ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.CurrTN.ExpandAll();
        }

        private void 全部折叠ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.CurrTN.Collapse(false);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Passing nulls is enough because the refresh handler reads neither argument.
            this.刷新节点ToolStripMenuItem_Click(null, null);
        }

        /// <summary>
        /// With no current node, or a root node, the whole tree is reloaded. In web mode the cached
        /// tvv6.mdzip is deleted first, and a failed delete is only shown as a debug alert before
        /// the reload continues. Otherwise only the company node's children are cleared.
        /// </summary>
        private void 刷新节点ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if ((this.CurrTN == null) || (this.CurrTN.Parent == null))
            {
                if (this.bLibIsWeb)
                {
                    try
                    {
                        string zipFile = TNInfoWeb.strBasePath + "tvv6.mdzip";
                        if (File.Exists(zipFile))
                        {
                            File.Delete(zipFile);
                        }
                    }
                    catch (Exception exception1)
                    {
                        StringOperate.AlertDebug(exception1.Message);
                    }
                }
                this.LoadTopTreeNode();
            }
            else
            {
                TreeNode select = CurrTNInfo.compNode;
                if (select != null)
                {
                    select.Nodes.Clear();
                    // The "Temp" placeholder keeps the node expandable. Collapse followed by
                    // Expand raises the tree's expand events for this node again.
                    select.Nodes.Add("Temp");
                    select.Collapse();
                    select.Expand();
                }
            }
        }

        /// <summary>
        /// e.Label is null when the edit was cancelled. Unchanged or empty labels are ignored.
        /// LabelEdit is switched off first, so each edit must be started again by one of the menu
        /// handlers.
        /// </summary>
        private void treeView1_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            this.tv1List.LabelEdit = false;
            string newName = e.Label;
            string oldName = e.Node.Text;
            if (((newName != null) && (newName != e.Node.Text)) && (newName.Length != 0))
            {
                string oldNodeName = e.Node.Name;
                // Name holds the path segment, and the text part inside it is replaced. Example:
                // Name "bbb101_新建节点2" with Text "新建节点2" and label "Gear" becomes "bbb101_Gear".
                // Replace changes every occurrence of the old text inside Name.
                string newNodeName = oldNodeName.Replace(oldName, newName);
                // TNInfoWeb is built from the node, so the old path must be read before Name and
                // Text change and the new path after.
                string oldFullName = new TNInfoWeb(e.Node).strFullPath;
                e.Node.Name = newNodeName;
                e.Node.Text = newName;
                string newFullName = new TNInfoWeb(e.Node).strFullPath;
                // A name clash restores the old Name and Text, cancels the edit and reopens the
                // editor, so the user can retry without anything on disk changing.
                if (Directory.Exists(newFullName))
                {
                    StringOperate.Alert("目录已经存在！请重新输入名称");
                    e.CancelEdit = true;
                    this.tv1List.LabelEdit = true;
                    e.Node.Name = oldNodeName;
                    e.Node.Text = oldName;
                    e.Node.BeginEdit();
                    return; //本地目录未改名，服务器上的也不改
                }
                else
                {
                    if (Directory.Exists(oldFullName))
                    {
                        Directory.Move(oldFullName, newFullName);
                    }
                    else
                    {
                        // A node with no folder yet, as created by the create handlers below, gets
                        // its directory here when its first real name is entered.
                        Directory.CreateDirectory(newFullName);
                    }
                    this.CurrTN = this.CurrTN; //改名后重新取当前节点的路径
                }
                if (this.bLibIsServer && !this.bLibIsWeb)
                {
                    // Both server paths are mapped from the local paths computed above by
                    // BackServerPath.
                    string backOldPath = this.BackServerPath(oldFullName);
                    string backNewPath = this.BackServerPath(newFullName);
                    // The Transport is created on first use with the configured server address and
                    // port. Here those settings are not refreshed if it already exists.
                    if (this.tsp == null)
                    {
                        this.tsp = new Transport();
                        this.tsp.ipaddr = PSetUp.fntWeb_ServerIP;
                        this.tsp.port = PSetUp.fntWeb_ServerPort;
                    }
                    // An empty string from CanLinkServer means the connection works; any other
                    // text is the error shown to the user.
                    string msg = this.tsp.CanLinkServer;
                    if (msg.Length > 0)
                    {
                        StringOperate.Alert("连接服务器失败：" + msg);
                    }
                    else
                    {
                        msg = this.tsp.RenameFileOrFolder(backOldPath, backNewPath);
                        // Any reply other than "OK" is shown as the error text. The tree is
                        // refreshed in either case.
                        if (msg != "OK")
                        {
                            StringOperate.Alert(msg);
                        }
                        this.刷新节点ToolStripMenuItem.PerformClick();
                    }
                }
            }
        }

        private void 重命名节点ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode curTN = this.tv1List.SelectedNode;
            // Root nodes cannot be renamed. LabelEdit is turned on only for this edit and is
            // turned off again when AfterLabelEdit runs.
            if ((curTN != null) && (curTN.Parent != null))
            {
                this.tv1List.LabelEdit = true;
                curTN.BeginEdit();
            }
        }

        private void 删除节点ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string sFullPath = this.CurrTNInfo.strFullPath;
            // The server path is mapped before anything is deleted, while the node's local path is
            // still valid.
            string sBackLocal = BackServerPath(this.CurrTNInfo.strFullPath);
            if (StringOperate.Alert("确认要将：【" + this.CurrTNInfo.strFullPath + "】里的所有资料删除吗？", "删除提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
            }
            else
            {
                // The local delete is recursive and runs only if the folder exists. The server
                // delete below runs independently of whether a local folder was found.
                if (Directory.Exists(sFullPath))
                {
                    Directory.Delete(sFullPath, true);
                    this.刷新节点ToolStripMenuItem.PerformClick();
                }
                if (this.bLibIsServer && !this.bLibIsWeb)
                {
                    if (this.tsp == null)
                    {
                        this.tsp = new Transport();
                        this.tsp.ipaddr = PSetUp.fntWeb_ServerIP;
                        this.tsp.port = PSetUp.fntWeb_ServerPort;
                    }
                    string msg = this.tsp.CanLinkServer;
                    if (msg.Length > 0)
                    {
                        StringOperate.Alert("连接服务器失败：" + msg);
                    }
                    else
                    {
                        bool ok = this.tsp.DeleteFileAndFolder(sBackLocal);
                        if (ok)
                        {
                            StringOperate.Alert("删除目录成功！");
                            this.刷新节点ToolStripMenuItem.PerformClick();
                        }
                        else
                        {
                            StringOperate.Alert("删除失败！");
                        }
                    }
                }
            }
        }

        private void 创建子目录ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A type node opens AddCompany with the node Name. A folder or company node gets a
            // child that the user names at once. A file node gets its image folder created on
            // disk.
            if (this.CurrTNInfo.bIsType)
            {
                AddCompany form = new AddCompany(this.CurrTN.Name);
                form.Show();
            }
            else if (this.CurrTNInfo.bIsFolder || this.CurrTNInfo.bIsCompany)
            {
                TreeNode newTN = new TreeNode("新建节点", 0, 1);
                // Name and Text are set after Add because Index is known only once the node is in
                // the collection. Example: a parent with two children gives the new node Index 2
                // and the text "新建节点2".
                this.CurrTN.Nodes.Add(newTN);
                if (this.CurrTNInfo.bIsCompany)
                {
                    // Under a company node the Name starts with md_b\, so the folder is created
                    // inside the company's md_b subfolder once the label edit ends.
                    newTN.Name = "md_b\\新建节点" + newTN.Index;
                    newTN.Text = "新建节点" + newTN.Index;
                }
                else
                {
                    newTN.Name = "新建节点" + newTN.Index;
                    newTN.Text = "新建节点" + newTN.Index;
                }
                this.tv1List.LabelEdit = true;
                newTN.BeginEdit();
            }
            else if (this.CurrTNInfo.bIsFile)
            {
                // The image folder path is strFullPath followed by strIMGName, which assumes
                // strFullPath ends with a separator.
                string imgPath = this.CurrTNInfo.strFullPath + this.CurrTNInfo.strIMGName;
                if (Directory.Exists(imgPath))
                {
                    StringOperate.Alert("简图目录已经存在！");
                }
                else
                {
                    Directory.CreateDirectory(imgPath);
                    if (StringOperate.Alert("简图目录创建完成，要打开吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        StringOperate.OpenByShell(imgPath);
                    }
                }
            }
        }

        /// <summary>
        /// Same flow as the subdirectory handler, but the node uses image index 3 and its Name
        /// carries the "bbb101_" prefix. The rename in AfterLabelEdit replaces only the text part,
        /// so the prefix stays.
        /// </summary>
        private void 创建零件目录ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.CurrTNInfo.bIsFolder || this.CurrTNInfo.bIsCompany)
            {
                TreeNode newTN = new TreeNode("新建节点", 3, 3);
                this.CurrTN.Nodes.Add(newTN);
                if (this.CurrTNInfo.bIsCompany)
                {
                    newTN.Name = "md_b\\bbb101_新建节点" + newTN.Index;
                    newTN.Text = "新建节点" + newTN.Index;
                }
                else
                {
                    newTN.Name = "bbb101_新建节点" + newTN.Index;
                    newTN.Text = "新建节点" + newTN.Index;
                }
                this.tv1List.LabelEdit = true;
                newTN.BeginEdit();
            }
        }

        /// <summary>
        /// Same flow as above, with the "ccc101_" prefix and the folder images 0 and 1.
        /// </summary>
        private void 创建装配目录ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.CurrTNInfo.bIsFolder || this.CurrTNInfo.bIsCompany)
            {
                TreeNode newTN = new TreeNode("新建节点", 0, 1);
                this.CurrTN.Nodes.Add(newTN);
                if (this.CurrTNInfo.bIsCompany)
                {
                    newTN.Name = "md_b\\ccc101_新建节点" + newTN.Index;
                    newTN.Text = "新建节点" + newTN.Index;
                }
                else
                {
                    newTN.Name = "ccc101_新建节点" + newTN.Index;
                    newTN.Text = "新建节点" + newTN.Index;
                }
                this.tv1List.LabelEdit = true;
                newTN.BeginEdit();
            }
        }

        /// <summary>
        /// Works only on the local library and not on a type node. For a company node, md_b\ is
        /// appended unless the path already ends with it, so the form reads the company's md_b
        /// subfolder.
        /// </summary>
        private void 提取模型数据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.bLibIsServer)
            {
                StringOperate.Alert("只能在本机库状态下使用此功能，请首先选中本机库！");
            }
            else
            {
                string path = this.CurrTNInfo.strFullPath;
                if (this.CurrTNInfo.bIsType)
                {
                    StringOperate.Alert("一次只能选择一个企业内的目录");
                }
                else
                {
                    if (this.CurrTNInfo.bIsCompany && !path.EndsWith(@"md_b\"))
                    {
                        path = path + @"md_b\";
                    }
                    ZFileType.SaveExcelTable form = new ZFileType.SaveExcelTable(path);
                    form.Show();
                }
            }
        }

        /// <summary>
        /// Uploads every file under the current node to the mapped server path, and works only on
        /// the local library. Unlike the rename and delete handlers, this one reapplies the server
        /// address and port on every call, so configuration changes take effect.
        /// </summary>
        private void 回传到服务器ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.bLibIsServer)
            {
                StringOperate.Alert("只能在本机库状态下使用此功能，请首先选中本机库！");
            }
            else
            {
                if (this.tsp == null)
                {
                    this.tsp = new Transport();
                }
                this.tsp.ipaddr = PSetUp.fntWeb_ServerIP;
                this.tsp.port = PSetUp.fntWeb_ServerPort;
                // A fixed server address is rejected before any connection is tried.
                if (this.tsp.ipaddr == "203.0.113.10")
                {
                    StringOperate.Alert("不能将文件上传到迈迪服务器!");
                }
                else
                {
                    string msg = this.tsp.CanLinkServer;
                    if (msg.Length > 0)
                    {
                        StringOperate.Alert("连接服务器失败：" + msg);
                    }
                    else if (StringOperate.Alert("确认要将：【" + this.CurrTNInfo.strFullPath + "】里的所有文件上传到服务器吗？", "上传提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        string localPath = this.CurrTNInfo.strFullPath;
                        string backServerPath = this.BackServerPath(this.CurrTNInfo.strFullPath);
                        int num = 0;
                        // num receives the count of uploaded files. A non-empty returned message
                        // means some files may have failed, and that message is shown instead of
                        // the count.
                        msg = this.tsp.saveFolderToServer2(localPath, backServerPath, ref num);
                        if (msg.Length > 0)
                        {
                            StringOperate.Alert("可能没有完全上传成功，出现了以下问题：" + Environment.NewLine + msg);
                        }
                        else
                        {
                            StringOperate.Alert("成功上传了：" + num.ToString() + " 个文件！");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Marks the selected column as a property in dtDim by setting InPPt to true. Column 0 and
        /// an empty selection are ignored. dtDim must already exist, because it is used without a
        /// null check. The InPPt and colname columns are created when missing.
        /// </summary>
        private void 加此列值到属性中ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.dgvMain.SelectedCells.Count <= 0)
            {
                return;
            }
            DataGridViewCell cell = this.dgvMain.SelectedCells[0];
            int currentColIdx = cell.ColumnIndex;
            if (currentColIdx == 0)
            {
                return;
            }
            DataGridViewColumn col = this.dgvMain.Columns[cell.ColumnIndex];
            string name = col.Name;
            string colName = "InPPt";
            if (!this.dtDim.Columns.Contains(colName))
            {
                this.dtDim.Columns.Add(colName, typeof(bool));
            }
            if (!this.dtDim.Columns.Contains("colname"))
            {
                this.dtDim.Columns.Add("colname", typeof(string));
            }
            bool isFind = false;
            // Every matching row is updated, because there is no break here. A new row is appended
            // only when no row has this colname.
            foreach (DataRow dr in this.dtDim.Rows)
            {
                if (dr["colname"].ToString() == name)
                {
                    dr["InPPt"] = true;
                    isFind = true;
                }
            }
            if (!isFind)
            {
                DataRow dr2 = this.dtDim.NewRow();
                dr2["InPPt"] = true;
                dr2["colname"] = name;
                this.dtDim.Rows.Add(dr2);
            }
        }

        /// <summary>
        /// Same pattern as the property handler, but it writes "S" into the string column InStyle
        /// for the selected column's dtDim row.
        /// </summary>
        private void 加此列值到规格中ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.dgvMain.SelectedCells.Count <= 0)
            {
                return;
            }
            DataGridViewCell cell = this.dgvMain.SelectedCells[0];
            int currentColIdx = cell.ColumnIndex;
            if (currentColIdx == 0)
            {
                return;
            }
            DataGridViewColumn col = this.dgvMain.Columns[cell.ColumnIndex];
            string name = col.Name;
            string colName = "InStyle";
            if (!this.dtDim.Columns.Contains(colName))
            {
                this.dtDim.Columns.Add(colName, typeof(string));
            }
            if (!this.dtDim.Columns.Contains("colname"))
            {
                this.dtDim.Columns.Add("colname", typeof(string));
            }
            bool isFind = false;
            foreach (DataRow dr in this.dtDim.Rows)
            {
                if (dr["colname"].ToString() == name)
                {
                    dr["InStyle"] = "S";
                    isFind = true;
                }
            }
            if (!isFind)
            {
                DataRow dr2 = this.dtDim.NewRow();
                dr2["InStyle"] = "S";
                dr2["colname"] = name;
                this.dtDim.Rows.Add(dr2);
            }
        }

        /// <summary>
        /// Same pattern again, writing a fixed marker string into the "列表" column of the selected
        /// column's dtDim row.
        /// </summary>
        private void 设此列为属性下拉列表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.dgvMain.SelectedCells.Count <= 0)
            {
                return;
            }
            DataGridViewCell cell = this.dgvMain.SelectedCells[0];
            int currentColIdx = cell.ColumnIndex;
            if (currentColIdx == 0)
            {
                return;
            }
            DataGridViewColumn col = this.dgvMain.Columns[cell.ColumnIndex];
            string name = col.Name;
            string colName = "列表";
            if (!this.dtDim.Columns.Contains(colName))
            {
                this.dtDim.Columns.Add(colName, typeof(string));
            }
            if (!this.dtDim.Columns.Contains("colname"))
            {
                this.dtDim.Columns.Add("colname", typeof(string));
            }
            bool isFind = false;
            foreach (DataRow dr in this.dtDim.Rows)
            {
                if (dr["colname"].ToString() == name)
                {
                    dr["列表"] = "@#0##规格";
                    isFind = true;
                }
            }
            if (!isFind)
            {
                DataRow dr2 = this.dtDim.NewRow();
                dr2["列表"] = "@#0##规格";
                dr2["colname"] = name;
                this.dtDim.Rows.Add(dr2);
            }
        }

        /// <summary>
        /// Turns column X into a drop-down pair. X is renamed to "X#$" and a new string column
        /// "X#$data" is added. A name already ending in "#$" is skipped, so running it twice does
        /// nothing.
        /// </summary>
        private void 设此列为普通下拉列表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.dgvMain.SelectedCells.Count <= 0)
            {
                return;
            }
            DataGridViewCell cell = this.dgvMain.SelectedCells[0];
            int currentColIdx = cell.ColumnIndex;
            if (currentColIdx == 0)
            {
                return;
            }
            DataGridViewColumn col = this.dgvMain.Columns[cell.ColumnIndex];
            string name = col.Name;
            if (!name.EndsWith("#$"))
            {
                string oldColName = name + "#$";
                string newColName = name + "#$data";
                DataTable dt = (DataTable)this.dgvMain.DataSource;
                DataColumn dc = dt.Columns[name];
                dc.ColumnName = oldColName;
                dt.Columns.Add(newColName, typeof(string));
                // Yes fills each data cell with the value followed by ",", so "3" becomes "3,",
                // and then creates the list table. No fills it with the value followed by "~", so
                // "3" becomes "3~".
                if (StringOperate.Alert("单击【是】每行都罗列所有的下拉选项吗，如【1,2,3,4】" + Environment.NewLine + "单击【否】采用范围，如【3~5】(需要创建一个list表)", "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    foreach (DataRow dr2 in dt.Rows)
                    {
                        dr2[newColName] = dr2[oldColName] + ",";
                    }
                    this.创建列表项表HlistdatToolStripMenuItem_Click(null, null);
                }
                else
                {
                    foreach (DataRow dr2 in dt.Rows)
                    {
                        dr2[newColName] = dr2[oldColName] + "~";
                    }
                }
                this.dgvMain.CurrentCell = null;
                this.dgvMain.Columns.Clear();
                this.dgvMain.DataSource = null;
                this.dgvMain.DataSource = dt;
                this.dgvMain.Refresh();
                // dtDim rows that referred to X are renamed to "X#$" so their flags follow the
                // renamed column.
                if (this.dtDim != null)
                {
                    if (this.dtDim.Columns.Contains("colname"))
                    {
                        foreach (DataRow dr3 in this.dtDim.Rows)
                        {
                            if (dr3["colname"].ToString() == name)
                            {
                                dr3["colname"] = oldColName;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Works only on a selected column other than 0 whose name ends with "#$". The list file
        /// sits beside tb.dat: "tb.dat" in strTbdat is replaced case-insensitively, so "...\tb.dat"
        /// becomes "...\list.dat".
        /// </summary>
        private void 创建列表项表HlistdatToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.dgvMain.DataSource != null)
            {
                if (this.dgvMain.SelectedCells.Count > 0)
                {
                    DataGridViewCell cell = this.dgvMain.SelectedCells[0];
                    int currentColIdx = cell.ColumnIndex;
                    if (currentColIdx != 0)
                    {
                        DataGridViewColumn col = this.dgvMain.Columns[cell.ColumnIndex];
                        string name = col.Name;
                        if (!name.EndsWith("#$"))
                        {
                            StringOperate.Alert("请在下拉列表列上右击执行此操作，您当前选中的列不能执行此操作！");
                        }
                        else
                        {
                            string filePath = System.Text.RegularExpressions.Regex.Replace(this.CurrTNInfo.strTbdat, "tb\\.dat", "list.dat", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                            DataTable tb;
                            if (File.Exists(filePath))
                            {
                                bool complete = false;
                                tb = this.bm.readDatFileToTB(filePath, ref complete);
                            }
                            else
                            {
                                tb = new DataTable();
                            }
                            // Each column added here also adds one empty row, so a list file gains
                            // one row for every new drop-down column.
                            if (!tb.Columns.Contains(name))
                            {
                                tb.Columns.Add(name, typeof(string));
                                DataRow newDr = tb.NewRow();
                                tb.Rows.Add(newDr);
                            }
                            string cont = this.bm.ChangeTBToString(tb);
                            if (cont.Length > 0)
                            {
                                // list.dat is given the same treatment as tb.dat. mAdd2 is used
                                // when bAdd2 reports it for tb.dat, and mAdd otherwise. An empty
                                // serialization leaves the file unwritten, but the editor is still
                                // opened.
                                if (this.bm.bAdd2(this.CurrTNInfo.strTbdat))
                                {
                                    cont = this.bm.mAdd2(cont);
                                }
                                else
                                {
                                    cont = this.bm.mAdd(cont);
                                }
                                this.pm.WriteTextFileCreate(filePath, cont);
                            }
                            new ZFileType.MainForm(filePath).Show();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rounds every value in the selected column. Tag "2" rounds to two decimals, and any other
        /// Tag rounds to a whole number. EndEdit commits a pending cell edit first so that it is
        /// included.
        /// </summary>
        private void 把此列的值设为整数或小数MenuItem_Click(object sender, EventArgs e)
        {
            this.dgvMain.EndEdit();
            if (this.dgvMain.SelectedCells.Count <= 0)
            {
                return;
            }
            DataGridViewCell cell = this.dgvMain.SelectedCells[0];
            int currentColIdx = cell.ColumnIndex;
            if (currentColIdx != 0)
            {
                DataGridViewColumn col = this.dgvMain.Columns[cell.ColumnIndex];
                string name = col.Name;
                bool isZS = (sender as ToolStripMenuItem).Tag.ToString() == "2";
                for (int i = 0; i < this.dgvMain.Rows.Count; i++)
                {
                    cell = this.dgvMain.Rows[i].Cells[name];
                    if ((cell.Value != null) && (cell.Value.ToString().Length > 1))
                    {
                        double dNum = Convert.ToDouble(cell.Value);
                        if (isZS)
                        {
                            // Math.Round uses banker's rounding by default. Example: 3.14159
                            // becomes 3.14 with Tag "2" and 3 otherwise, while 2.5 rounds to 2.
                            dNum = Math.Round(dNum, 2);
                        }
                        else
                        {
                            dNum = Math.Round(dNum, 0);
                        }
                        // String cells receive the text of the rounded number. Other cells receive
                        // it as a float.
                        if (cell.ValueType == typeof(string))
                        {
                            cell.Value = dNum.ToString();
                        }
                        else
                        {
                            cell.Value = Convert.ToSingle(dNum);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the replace window for the selected column. Unlike the other column handlers,
        /// column 0 is allowed here.
        /// </summary>
        private void 把列的值字符串替换ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.dgvMain.SelectedCells.Count > 0)
            {
                DataGridViewCell cell = this.dgvMain.SelectedCells[0];
                DataGridViewColumn col = this.dgvMain.Columns[cell.ColumnIndex];
                string name = col.Name;
                new StrReplace(this.dgvMain, name).Show();
            }
        }

        private void 删除每行都为空的列ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataTable sourceTB = (DataTable)this.dgvMain.DataSource;
            List<string> delNames = new List<string>();
            // Scans the grid columns from last to first and collects every column whose cells are
            // all null or empty. With zero rows, every column qualifies and is removed.
            for (int i = this.dgvMain.Columns.Count - 1; i >= 0; i--)
            {
                DataGridViewColumn col = this.dgvMain.Columns[i];
                bool canDel = true;
                for (int j = 0; j < this.dgvMain.Rows.Count; j++)
                {
                    DataGridViewCell cell = this.dgvMain.Rows[j].Cells[col.Index];
                    if (((cell != null) && (cell.Value != null)) && (cell.Value.ToString().Length > 0))
                    {
                        canDel = false;
                        break;
                    }
                }
                if (canDel)
                {
                    delNames.Add(col.Name);
                }
            }
            // The grid is detached before the columns are removed. The removal uses grid column
            // names, so those must match the table's column names.
            this.dgvMain.DataSource = null;
            foreach (string name in delNames) sourceTB.Columns.Remove(name);
            this.ReBindDGV(sourceTB);
        }

        private void btnPrintScreen_Click(object sender, EventArgs e)
        {
            Form form = this.FindForm();
            PrintScreen screen = new PrintScreen(ref form);
            screen.Show();
            // The handler is attached after Show, so it runs on the capture window's next
            // visibility change, when the capture is taken from BackBmp.
            screen.VisibleChanged += new EventHandler(this.PrintScn_VisibleChanged);
        }

        private void PrintScn_VisibleChanged(object sender, EventArgs e)
        {
            // The image is read before Close. A null image means the capture failed, and no dialog
            // is shown.
            PrintScreen screen = (PrintScreen)sender;
            Image bkImage = screen.BackBmp;
            screen.Close();
            if (bkImage == null)
            {
                StringOperate.Alert("对不起，截屏失败！");
                return;
            }
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "jpg files (*.jpg)|*.jpg|PNG files (*.png)|*.png|All files (*.*)|*.*";
            saveFileDialog.AddExtension = true;
            saveFileDialog.FilterIndex = 1;
            saveFileDialog.Title = "保存所截的图片";
            saveFileDialog.DefaultExt = ".jpg";
            // The default is a .jpg in the node's folder. The first tab also suggests strPicName
            // as the file name. The second tab targets the image folder and creates it if it is
            // missing.
            saveFileDialog.InitialDirectory = this.CurrTNInfo.strFullPath.TrimEnd(new char[] { '\\' });
            int selIndex = this.tabCtl.SelectedIndex;
            if (selIndex == 0)
            {
                saveFileDialog.FilterIndex = 1;
                saveFileDialog.DefaultExt = ".jpg";
                saveFileDialog.FileName = this.CurrTNInfo.strPicName;
            }
            else if (selIndex == 1)
            {
                if (!Directory.Exists(this.CurrTNInfo.strFullPath + this.CurrTNInfo.strIMGName))
                {
                    Directory.CreateDirectory(this.CurrTNInfo.strFullPath + this.CurrTNInfo.strIMGName);
                }
                saveFileDialog.InitialDirectory = this.CurrTNInfo.strFullPath + this.CurrTNInfo.strIMGName;
            }
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                IMGOperate oper = new IMGOperate();
                // Whatever name and filter are chosen, the image is written through KiSaveAsJPEG
                // with 80 as the last argument. A false result is reported as a save error.
                bool ok = oper.KiSaveAsJPEG(bkImage, saveFileDialog.FileName, 80);
                if (!ok)
                {
                    StringOperate.Alert("保存jpg图片出错！");
                }
            }
        }

        private void 原始文本datToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DirectoryInfo dir = new DirectoryInfo(this.CurrTNInfo.strFullPath);
            // Modes 1, 2 and 3 select how each .dat file is rewritten by iAutoAddDatFile: mode 1
            // rewrites it plain, mode 2 with mAdd, mode 3 with mAdd2.
            this.iAutoAddDatFile(dir, 1);
        }

        private void 设为都可用ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DirectoryInfo dir = new DirectoryInfo(this.CurrTNInfo.strFullPath);
            this.iAutoAddDatFile(dir, 2);
        }

        private void 设为只有注册用户能用ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DirectoryInfo dir = new DirectoryInfo(this.CurrTNInfo.strFullPath);
            this.iAutoAddDatFile(dir, 3);
        }

        /// <summary>
        /// Rewrites every .dat file in dir and then recurses depth-first into its subfolders. The
        /// extension check is case-insensitive. Each file is read into a table, loses its "注册提示:"
        /// column, is serialized, is passed through mAdd for mode 2 or mAdd2 for mode 3, and
        /// overwrites the original. Mode 1, or any other value, writes the plain serialization.
        /// </summary>
        private void iAutoAddDatFile(DirectoryInfo dir, int iAddType)
        {
            foreach (FileInfo f in dir.GetFiles())
            {
                string fileType = f.Extension.ToLower();
                if (fileType == ".dat")
                {
                    string cont;
                    bool complete = false;
                    DataTable datTB = this.bm.readDatFileToTB(f.FullName, ref complete);
                    if (datTB.Columns.Contains("注册提示:"))
                    {
                        datTB.Columns.Remove("注册提示:");
                    }
                    cont = this.bm.ChangeTBToString(datTB);
                    if (iAddType == 2)
                    {
                        cont = this.bm.mAdd(cont);
                    }
                    else if (iAddType == 3)
                    {
                        cont = this.bm.mAdd2(cont);
                    }
                    this.pm.WriteTextFileCreate(f.FullName, cont);
                }
            }
            foreach (DirectoryInfo subDir in dir.GetDirectories())
            {
                this.iAutoAddDatFile(subDir, iAddType);
            }
        }

        private void 加密模型文件ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string backLocalFolder = this.CurrTNInfo.strFullPath;
            DirectoryInfo di = new DirectoryInfo(backLocalFolder);
            bool bEncry = true;
            // The clicked item's text decides the action. Text containing "解" means decrypt, and
            // text containing "dat" limits the pass to .dat files.
            if ((sender as ToolStripMenuItem).Text.IndexOf("解") != -1)
            {
                bEncry = false;
            }
            bool onlyDat = false;
            if ((sender as ToolStripMenuItem).Text.IndexOf("dat") != -1)
            {
                onlyDat = true;
            }
            string sInfo = (bEncry ? "加密" : "解密") + "了下列文件:\n\n";
            int cnt = 0;
            AutoAddRef aaf = new AutoAddRef(false, 10, this.mGetString_mStrs());
            // AutoAddFilesRef walks the directory, appends the names of processed files to sInfo
            // and counts them in cnt. The resulting list is shown to the user.
            aaf.AutoAddFilesRef(di, ref sInfo, ref cnt, bEncry, onlyDat);
            StringOperate.Alert(sInfo);
        }

        private void 打包当前节点ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string typeName = this.CurrTNInfo.typeName;
            string compName = this.CurrTNInfo.compName;
            // Drops the first three characters of compName and then removes a fixed list of words.
            // Example: "C01Abc公司" becomes "Abc". A name shorter than three characters makes
            // Substring throw.
            string shortName = compName.Substring(3).Replace("集团", "").Replace("公司", "").Replace("有限", "").Replace("责任", "").Replace("技术", "").Replace("企业", "").Replace("股份", "").Replace("厂", "");
            string mdpkgs = this.CurrTNInfo.strFullPath.TrimEnd(new char[] { '\\' });
            // Trimming the trailing backslash and cutting after the last one leaves the parent
            // folder. Example: "D:\lib\X\" becomes "D:\lib\". With typeName "T01Valves" and node
            // text "Gate", the result is "D:\lib\Valves_Abc_Gate.mdpkgs".
            mdpkgs = mdpkgs.Remove(mdpkgs.LastIndexOf('\\') + 1);
            mdpkgs = (mdpkgs + typeName.Substring(3) + "_" + shortName + "_") + this.CurrTN.Text + ".mdpkgs";
            string nullFile = AllData.StartUpPath + @"\IMG\null.mddat";
            if (!File.Exists(nullFile))
            {
                StringOperate.Alert("没有模型包模板文件【null.mddat】，请将该文件复制到程序【根目录\\IMG】中！");
            }
            else
            {
                // The template is copied over any existing package, so every run starts from an
                // empty template before it is filled.
                File.Copy(nullFile, mdpkgs, true);
                DBMethod jm = AllData.getDBMethod(dbnames.symbol);
                jm.Connstr = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + mdpkgs + ";Jet OLEDB:database Password=YOUR_DB_PASSWORD;Persist Security Info=True";
                string compDatas = "";
                string datas = "内容简介" + Environment.NewLine;
                // The company folder is traversed first with flag false, then the node folder with
                // flag true, which collects the description text in datas.
                this.TraverseDir_toMdpkgs(new DirectoryInfo(this.CurrTNInfo.compFullPath), jm, false, ref compDatas, "");
                DirectoryInfo di = new DirectoryInfo(this.CurrTNInfo.strFullPath);
                this.TraverseDir_toMdpkgs(di, jm, true, ref datas, "");
                // Single quotes are doubled because the values are concatenated into SQL string
                // literals. In the description, line breaks become <br/>.
                jm.Excute("insert into [info]([name],[value]) values('type','" + typeName.Replace("'", "''") + "')");
                jm.Excute("insert into [info]([name],[value]) values('comp','" + compName.Replace("'", "''") + "')");
                jm.Excute("insert into [info]([name],[value]) values('version','6.0')");
                jm.Excute("insert into [info]([name],[value]) values('pkgsdesc','" + datas.Replace(Environment.NewLine, "<br/>").Replace("'", "''") + "')");
                rarFile rar = new rarFile();
                string file2 = mdpkgs.Substring(mdpkgs.LastIndexOf('\\') + 1);
                // The .mdpkgs file is compressed in its own folder into a .rar with the same base
                // name.
                rar.RARSave(file2, Path.GetDirectoryName(mdpkgs), file2.Replace(".mdpkgs", ".rar"));
                StringOperate.Alert("打包成功，并自动压缩！");
            }
        }
    }
}
