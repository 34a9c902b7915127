/*
 * Admin menu handlers for the library tree in tv1List. They pack company folders into .mdrar
 * archives and register them through the web service, and they write tvv6.mdzip tree files for
 * each company and for the whole library. They also rebuild description pages, run batch
 * model-rebuild checks, turn a node into a ddd node, accept dropped pictures, and fill the
 * AProductMX table either over SQL or through the web service. Most handlers start from the
 * current selection (CurrTN/CurrTNInfo). Several select a node in tv1List before reading
 * CurrTNInfo or dgvMain, so the select-then-read order matters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using System.Collections;
using Md.Plugin;
using MDTV;
using PipeFittings.Tools;

namespace Interop.Office.Core
{
	partial class fntWebCompany : Form
	{
        /// <summary>
        /// Walks a folder recursively. It adds an indented text outline of folder names (and, in
        /// assembly folders, part and assembly names) to strDesc. It writes each kept file into the
        /// [image] table under its path relative to CurrTNInfo.compFullPath, so dir must lie under
        /// that path. strPre grows by two spaces per level.
        /// </summary>
        private void TraverseDir_toMdpkgs(DirectoryInfo dir, DBMethod dbtool, bool bIncludeSubPath, ref string strDesc, string strPre)
        {
            // A folder whose name starts with "~" is skipped along with everything beneath it, so
            // its files are neither listed nor stored.
            if (dir.Name.StartsWith("~")) return;
            bool bIsDDD = dir.Name.ToLower().StartsWith("ddd");
            bool bIsBBB = dir.Name.ToLower().StartsWith("bbb");
            // A folder counts as an assembly folder either by its "ccc" prefix or by holding at
            // least one .SLDASM file directly, not in subfolders.
            bool bIsAssFolder = dir.Name.ToLower().StartsWith("ccc") || dir.GetFiles("*.SLDASM", SearchOption.TopDirectoryOnly).Length > 0;
            bool bIsImgFolder = dir.Name.ToLower().StartsWith("img");

            if (!bIsImgFolder)
            {
                // For bbb folders the first seven characters are dropped from the outline, e.g.
                // "bbb010_Shaft" is listed as "Shaft". img folders are left out of the outline,
                // but their files are still stored below.
                strDesc += strPre + (bIsBBB ? dir.Name.Substring(7) : dir.Name) + Environment.NewLine;
            }
            foreach (FileInfo fi in dir.GetFiles())
            {
                // Files starting with "~" or "TreeViewWeb", and the extensions listed next, are
                // neither stored nor described.
                if (fi.Name.StartsWith("~")) { continue; }
                if (fi.Name.StartsWith("TreeViewWeb")) { continue; }
                string ext = fi.Extension.ToLower();
                if (ext == ".db") { continue; }
                if (ext == ".xls") { continue; }
                if (ext == ".xlsx") { continue; }
                if (ext == ".old") { continue; }
                if (ext == ".mdpkgs") { continue; }
                if (ext == ".slddrw") { continue; }
                
                // Path relative to the company root. For example, compFullPath "D:\lib\c1\" and
                // file "D:\lib\c1\a\x.txt" give "a\x.txt". This relative path is the key used by
                // both statements below.
                string realname = fi.FullName.Substring(CurrTNInfo.compFullPath.Length);
                // Single quotes are doubled so the name can sit inside a quoted SQL literal, e.g.
                // "O'Ring.txt" becomes "O''Ring.txt".
                string sqlName = realname.Replace("'", "''");
                if (bIsBBB | bIsDDD)
                {
                    //in bbb node and ddd node:
                    if (ext == ".sldprt") { continue; }
                    // In bbb and ddd folders, part and assembly files are skipped entirely: they
                    // are neither stored nor listed.
                    if (ext == ".sldasm") { continue; }
                }
                else if (bIsAssFolder)
                {
                    //show parts and assemblies
                    if (ext == ".sldprt" || ext == ".sldasm")
                    {
                        // In assembly folders, parts and assemblies are listed two spaces deeper
                        // than their folder, and they are still stored below.
                        strDesc += strPre + "  " + fi.Name + Environment.NewLine;
                    }

                }
                // The file bytes are inserted first so that the following UPDATE, which matches on
                // [path], finds the row. If the same path is already present, every row with that
                // path gets the new times.
                dbtool.WriteFile(fi.FullName, "insert into [image]([path],[obj]) values('" + sqlName + "',@file)", "@file", true);
                dbtool.Excute("Update [image] set [CreationTime]='" + fi.CreationTime.ToString() + "',[LastWriteTime]='" + fi.LastWriteTime.ToString() + "' where [path]='" + sqlName + "'");
            }

            // Only when bIncludeSubPath is set are subfolders visited, each with two more spaces
            // of indent.
            if (bIncludeSubPath)
            {
                foreach (DirectoryInfo d in dir.GetDirectories())
                {
                    TraverseDir_toMdpkgs(d, dbtool, bIncludeSubPath, ref strDesc, strPre + "  ");
                }
            }
        }

        /// <summary>
        /// Packs each chosen company folder into "[type]company.mdrar" in a user-chosen folder. It
        /// then reports the archive name and size to the web service method createCompMDrar and
        /// summarises successes and failures. It works only while the online library is open.
        /// </summary>
        private void 打包企业节点为mdrar2_Click(object sender, EventArgs e)
        {
            if (!bLibIsWeb)
            {
                MessageBox.Show("请在本地机打开在线库操作！否则无法获取企业ID！");
                return;
            }

            ArrayList compNodes = new ArrayList();
            // Answering Yes gathers every second-level node (every company under every type node).
            // Otherwise only the selected company, or the companies under the selected type, are
            // used.
            if (StringOperate.Alert("要操作所有的企业吗?这可能需要很长时间", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                foreach (TreeNode tn1 in tv1List.Nodes)
                {
                    foreach (TreeNode tn2 in tn1.Nodes)
                    {
                        compNodes.Add(tn2);
                    }
                }
            }
            else
            {
                // If the selection is neither a company nor a type, the list stays empty. The
                // folder dialog still opens, and the summary reports zero rows.
                if (CurrTNInfo != null && CurrTNInfo.bIsCompany)
                {
                    compNodes.Add(CurrTN);
                }
                else if (CurrTNInfo != null && CurrTNInfo.bIsType)
                {
                    foreach (TreeNode tn2 in CurrTN.Nodes)
                    {
                        compNodes.Add(tn2);
                    }
                }
            }

            //文件保存目录
            FolderBrowserDialog fbDialog = new FolderBrowserDialog();
            fbDialog.SelectedPath = Properties.Settings.Default.RepName_txtFolderPath;
            if (fbDialog.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            string strSavePath = fbDialog.SelectedPath;
            Properties.Settings.Default.RepName_txtFolderPath = strSavePath;//保存当前编辑的目录路径

            string ResultStr = "";
            int iSuccess = 0;
            DBSqlWeb dbv = new DBSqlWeb();
            // Overwrite choice, asked once at the first existing archive and then applied to all
            // later ones: -1 means not asked yet, 1 means delete and repack, 2 means keep the old
            // file.
            int ialert = -1;
            rarFile rf = new rarFile();
            foreach (object o in compNodes)
            {
                TreeNode cTN1 = (TreeNode)o;//库下的企业节点
                TNInfoWeb cTN = new TNInfoWeb(cTN1);
                // The first three characters of the type and company names are dropped, e.g.
                // typeName "abcX" and compName "defY" give "[X]Y.mdrar".
                string strFullName = "[" + cTN.typeName.Substring(3) + "]" + cTN.compName.Substring(3) + ".mdrar";
                string strRarFile = strSavePath + "\\" + strFullName;
                if (System.IO.File.Exists(strRarFile))
                {
                    if (ialert == -1)
                    {
                        if (MessageBox.Show("文件已经存在，要重新打包吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            ialert = 1;//yes
                        }
                        else
                        {
                            ialert = 2;//no
                        }
                    }
                    // With ialert == 2 the existing archive is left as is, but it is still
                    // measured and registered below.
                    if (ialert == 1)
                    {
                        System.IO.File.Delete(strRarFile);
                        rf.RARFolder(cTN.compFullPath, strRarFile);
                    }
                }
                else
                {
                    rf.RARFolder(cTN.compFullPath, strRarFile);
                }
                int iCompID = cTN.CompID;

                FileInfo F = new FileInfo(strRarFile);
                string lenStr = dbv.GetSizeStr(F.Length, 2);

                WebServiceRef wsr = new WebServiceRef();
                object objReturn = wsr.InvokeWebService(WebServiceRef.url_Mgr, "Mgr", "createCompMDrar", new object[] { iCompID, strFullName, lenStr, strWebServicePwd });

                if (objReturn != null)
                {
                    string strReturn = objReturn.ToString();
                    // The service answers "0" or "-1" on failure; any other non-null answer counts
                    // as one success.
                    if (strReturn != "0" && strReturn != "-1")
                    {
                        iSuccess++;
                    }
                    else
                    {
                        ResultStr += iCompID + "--调用webService写入数据库失败:" + strReturn + Environment.NewLine;
                    }
                }
                else
                {
                    ResultStr += iCompID + "--调用webService无响应，没有写入数据库！" + Environment.NewLine;
                }
            }

            // Per-company errors collected above come first, followed by the success count and a
            // reminder to upload the archives by FTP.
            ResultStr += "操作已完成，成功插入【" + iSuccess.ToString() + "】行！";
            ResultStr += Environment.NewLine + "请FTP上传企业模型包到md/mdrar/目录下面！";
            MessageBox.Show(ResultStr);
        }

        /// <summary>
        /// Lets the user pick a folder and hands it to AutoAddRef.OpenMddatPkgs to turn the .mddat
        /// packages there into files. It shows the success and failure counts the call fills in.
        /// </summary>
        private void 解包mddat文件包ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog FBD = new FolderBrowserDialog();
            FBD.Description = "请选择一个目录,程序会把选中目录里面的所有.mddat文件处理为文件的形式!";
            if (FBD.ShowDialog() == DialogResult.OK)
            {
                string strPath = FBD.SelectedPath;
                AutoAddRef aar = new AutoAddRef(false, 10, mGetString_mStrs());
                int SucNums = 0;
                int ErrNums = 0;
                aar.OpenMddatPkgs(strPath, true, ref SucNums, ref ErrNums);
                StringOperate.Alert("成功数:" + SucNums.ToString() + " ,失败数:" + ErrNums.ToString());
            }
        }
        /// <summary>
        /// Opens the extension-renaming tool on the current node's folder.
        /// </summary>
        private void 修改扩展名删除文件ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //重命名文件,修改后缀名的方法
            ZFileType.UpdateExtension UE = new ZFileType.UpdateExtension(CurrTNInfo.strFullPath);
            UE.Show();
        }
        /// <summary>
        /// Opens the picture tool on the current node's folder.
        /// </summary>
        private void 图片处理ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmAutoIMG frm = new frmAutoIMG(CurrTNInfo.strFullPath);
            frm.Show();
        }


        /// <summary>
        /// Turns the current node into a ddd node. First the template files and tb.dat data of its
        /// descendants are copied into the node's own folder. Then the folder is renamed to a ddd
        /// name. Finally, optionally, its subfolders are deleted except those whose names start or
        /// end with "img".
        /// </summary>
        private void 把此节点改为dddToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (StringOperate.Alert("确认要把此节点改为【ddd】类节点吗，这将删除其子节点目录！", "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
            TreeNode start = CurrTN;
            DirectoryInfo dir = new DirectoryInfo(CurrTNInfo.strFullPath);
            //先设置配置文件
            setDDD(CurrTNInfo.strFullPath, start, false);

            if (!dir.Name.ToLower().StartsWith("ddd"))
            {
                // A name with "_" at index 6 keeps its code: "bbb010_Shaft" becomes
                // "ddd010_Shaft". Any other name gets a prefix: "Shaft" becomes "ddd010_Shaft".
                if (dir.Name.IndexOf("_") == 6)
                {
                    string dirname = "ddd" + dir.Name.Substring(3);
                    dir.MoveTo(dir.Parent.FullName + "\\" + dirname);
                }
                else
                {
                    string dirname = "ddd010_" + dir.Name;
                    dir.MoveTo(dir.Parent.FullName + "\\" + dirname);
                }
            }
            if (StringOperate.Alert("操作完成！是否删除没用的bbb子目录？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // DirectoryInfo.MoveTo updates dir to the new location, so this lists the
                // subfolders of the renamed folder.
                foreach (DirectoryInfo Subdir in dir.GetDirectories())//删除下面所有的
                {
                    if (Subdir.Name.ToLower().StartsWith("img")) { continue; }
                    if (Subdir.Name.ToLower().EndsWith("img")) { continue; }

                    Directory.Delete(Subdir.FullName, true);
                }
            }
        }
        /// <summary>
        /// Walks the child nodes of tn recursively. For each template node it copies that node's
        /// files into basePath, unless basePath already has dot.dat. It also copies the template's
        /// tb.dat into basePath under a flattened name. Other folder nodes are descended into.
        /// bLoadFiles is only passed on to the recursion.
        /// </summary>
        private void setDDD(string basePath, TreeNode tn, bool bLoadFiles)
        {
            tn.Expand();
            foreach (TreeNode tn2 in tn.Nodes)
            {
                TNInfoWeb tn3 = new TNInfoWeb(tn2);
                if (tn3.bIsTemplt)
                {
                    // The dot.dat check means that once a copied template folder has supplied
                    // dot.dat, later template folders are not copied again. Their tb.dat files are
                    // still copied below.
                    if (!System.IO.File.Exists(basePath + "dot.dat"))
                    {
                        DirectoryInfo di = new DirectoryInfo(tn3.strFullPath);
                        foreach (FileInfo f in di.GetFiles())
                        {
                            // thumbs.db, "~" files and tb.dat are left out; tb.dat is copied
                            // separately under its flattened name.
                            if (f.Name.ToLower() == "thumbs.db") { continue; }
                            if (f.Name.ToLower().StartsWith("~")) { continue; }
                            if (f.Name.ToLower() == "tb.dat") { continue; }
                            System.IO.File.Copy(f.FullName, basePath + f.Name, true);
                        }
                    }


                    // Flattens the tb.dat path relative to basePath. For example, basePath "D:\n\"
                    // and "D:\n\bbb010_A\tb.dat" give "bbb010_A.tb.dat", which the next step turns
                    // into "A.tb.dat".
                    string datname = tn3.strTbdat.Substring(basePath.Length).Replace("\\", ".");
                    int iex = datname.ToLower().IndexOf("bbb0");
                    if (iex != -1)
                    {
                        // Seven characters are taken from the first "bbb0" match
                        // (case-insensitive), e.g. "bbb010_". Every occurrence of that text is
                        // then removed from the name.
                        string bname = datname.Substring(iex, 7);
                        datname = datname.Replace(bname, "");
                    }
                    System.IO.File.Copy(tn3.strTbdat, basePath + datname, true);
                }
                else if (tn3.bIsFolder)
                {
                    setDDD(basePath, tn2, bLoadFiles);
                }
            }
        }






        /// <summary>
        /// Local-library only. For each chosen company it stores the company tree together with a
        /// temporary "files" branch listing the company folder into tvv6.mdzip in the company
        /// folder. It can then rebuild the whole-library tree with a "CompID:&lt;id&gt;" tooltip on
        /// each company and save that as tvv6.mdzip at the base path.
        /// </summary>
        private void 生成序列化数据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (bLibIsServer)
            {
                MessageBox.Show("请在本机库下操作！");
                return;
            }

            ArrayList compNodes = new ArrayList();
            if (StringOperate.Alert("要操作所有的企业吗?这可能需要很长时间", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                foreach (TreeNode tn1 in tv1List.Nodes)
                {
                    foreach (TreeNode tn2 in tn1.Nodes)
                    {
                        compNodes.Add(tn2);
                    }
                }
            }
            else
            {
                if (CurrTNInfo != null && CurrTNInfo.bIsCompany)
                {
                    compNodes.Add(CurrTN);
                }
                else if (CurrTNInfo != null && CurrTNInfo.bIsType)
                {
                    foreach (TreeNode tn2 in CurrTN.Nodes)
                    {
                        compNodes.Add(tn2);
                    }
                }
            }
            foreach (object o in compNodes)
            {
                TreeNode tn1 = (TreeNode)o;//库下的企业节点
                // ExpandAll followed by Collapse(false) folds only the company node itself; its
                // descendants keep their expanded state.
                tn1.ExpandAll();
                tn1.Collapse(false);

                // MXIDs are refreshed on the company's existing leaf nodes before the temporary
                // file branch is added.
                getTreeNodeMXID(tn1.Nodes);
                tv1List.SelectedNode = tn1;
                TNInfoWeb tn11 = new TNInfoWeb(tn1);

                /////////////生成含所有内容的树文件////////////////
                DirectoryInfo dir2 = new DirectoryInfo(tn11.strFullPath);
                TreeNode tn1_1 = tn1.Nodes.Add("files", "files", -1, -1);
                // Lists the company folder to a depth of up to 100 levels under the temporary
                // "files" node.
                AddOneFolder(dir2, tn1_1, 100, 0);
                // Runs again so the newly added file-listing leaves are visited too.
                getTreeNodeMXID(tn1.Nodes);

                // The save path is read from CurrTNInfo after tn1 was made the selected node
                // above, so these steps must keep this order.
                string filepath = CurrTNInfo.compFullPath + "tvv6.mdzip";
                if (System.IO.File.Exists(filepath)) System.IO.File.Delete(filepath);
                tvs.SaveTreeViewData(tn1, filepath);
                // The file branch exists only inside the saved file and is removed from the
                // visible tree right after saving.
                tn1_1.Remove(); //临时的文件节点不留在树上
            }

            //生成总目录树文件                
            if (StringOperate.Alert("要生成总的树结构吗", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                WebServiceRef wsr = new WebServiceRef();
                // The name-to-ID table is built from the current base-path tvv6.mdzip, so it has
                // to be read before that file is deleted further down.
                Hashtable hasht = getHTCompanyName_ID();
                tv1List.Nodes.Clear();
                ThreadCompleted();
                foreach (TreeNode tn in tv1List.Nodes)
                {
                    tn.Expand();
                    tn.Collapse();
                    foreach (TreeNode tn2 in tn.Nodes)
                    {
                        // The node named "其它" and nodes that already carry a "CompID:" tooltip are
                        // left unchanged.
                        if (tn2.Text == "其它") { continue; }
                        if (tn2.ToolTipText.StartsWith("CompID:"))
                        {
                            continue;
                        }

                        //先检查哈希表里是否已经包咨：
                        if (hasht.ContainsKey(tn2.Text))
                        {
                            // The "CompID:<id>" tooltip format is parsed back by
                            // getHTCompanyName_ID, which skips its seven-character prefix.
                            tn2.ToolTipText = "CompID:" + hasht[tn2.Text].ToString();
                        }
                        else
                        {
                            // When the table has no entry, the ID is fetched by company name. A
                            // null or "0" answer only shows a message, and the tooltip stays
                            // unset.
                            object strIDR = wsr.InvokeWebService(WebServiceRef.url_Mgr, "Mgr", "getCompIDByName", new object[] { tn2.Text });
                            if (strIDR != null && strIDR.ToString() != "0")
                            {
                                tn2.ToolTipText = "CompID:" + strIDR.ToString();
                            }
                            else
                            {
                                MessageBox.Show("企业：" + tn2.Text + " 查不到其ID。");
                            }
                        }
                    }
                }
                TreeNode tn1x = tv1List.Nodes.Add("files", "files", -1, -1);
                // The whole-library tree lists the base folder only three directory levels deep
                // (see AddOneFolder).
                AddOneFolder(new DirectoryInfo(TNInfoWeb.strBasePath), tn1x, 3, 0);
                // AddOneFolder keys file nodes by lower-case name, so this removes the entry for
                // the tree file itself from the listing.
                if (tn1x.Nodes.ContainsKey("tvv6.mdzip")) tn1x.Nodes.RemoveByKey("tvv6.mdzip");
                string tvfn = TNInfoWeb.strBasePath + "tvv6.mdzip";
                if (System.IO.File.Exists(tvfn)) System.IO.File.Delete(tvfn);
                // Saves every root of tv1List, including the temporary "files" root, which is
                // removed right after.
                tvs.SaveTreeViewData(tv1List, tvfn);
                tn1x.Remove();
            }
        }



        /// <summary>
        /// Adds a child node for each subfolder and file of dir, with lower-case names as keys.
        /// Folders come before files. A file node's text is
        /// "&lt;LastWriteTime&gt;♂&lt;Length&gt;♂". iLevel counts the directory being listed. With
        /// imaxLevel 3 from iLevel 0, files are listed for dir, its children and its grandchildren.
        /// Great-grandchild folders appear as empty nodes.
        /// </summary>
        private void AddOneFolder(DirectoryInfo dir, TreeNode tn, int imaxLevel, int iLevel)
        {
            iLevel++;
            foreach (DirectoryInfo dir2 in dir.GetDirectories())
            {
                TreeNode tn2 = tn.Nodes.Add(dir2.Name.ToLower(), dir2.Name.ToLower(), -1, -1);
                if (iLevel < imaxLevel)
                {
                    AddOneFolder(dir2, tn2, imaxLevel, iLevel);
                }
            }
            foreach (FileInfo fi in dir.GetFiles())
            {
                string fln = fi.Name.ToLower();
                // Files named exactly "thumbs", "~" files, treeweb.inc and .rar archives are not
                // listed.
                if (fln == "thumbs") continue;
                if (fln.StartsWith("~")) continue;
                if (fln == "treeweb.inc") continue;
                if (fln.EndsWith(".rar")) continue;
                tn.Nodes.Add(fln, fi.LastWriteTime + "♂" + fi.Length + "♂", -1, -1);
            }
        }

        /// <summary>
        /// 为所有节点重设ID，不包括子节点,但会向下寻找
        /// </summary>
        /// <param name="tnArr"></param>
        private void getTreeNodeMXID(TreeNodeCollection tnArr)
        {
            // Only leaf nodes get an MXID, computed from their dot.dat path. Nodes with children
            // are just descended into, and results of zero or less are not stored.
            foreach (TreeNode tnn in tnArr)
            {
                if (tnn.Nodes.Count > 0)
                {
                    getTreeNodeMXID(tnn.Nodes);
                }
                else
                {
                    TNInfoWeb tn = new TNInfoWeb(tnn);
                    int iMXID = getMXID(null, tn.strDotdat);//转换

                    if (iMXID > 0)
                    {
                        tn.MXID = iMXID;//还原
                    }
                }
            }
        }

        /// <summary>
        /// Brings the file tree to the front and switches to the third tab.
        /// </summary>
        private void 显示文件目录树TV2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tv2File.BringToFront();
            tabCtl.SelectedIndex = 2;
        }

        /// <summary>
        /// Builds a company-name-to-ID table from the base-path tvv6.mdzip, calling
        /// CheckAndDownFile first if the file is absent. Each company's ID is read from its
        /// "CompID:" tooltip or, if that is missing, fetched by name from the web service.
        /// </summary>
        private Hashtable getHTCompanyName_ID()
        {
            string strfile = TNInfoWeb.strBasePath + "tvv6.mdzip";
            if (!System.IO.File.Exists(strfile))
            {
                CheckAndDownFile(strfile);
            }
            TreeView tvTmp = new TreeView();
            tvs.LoadTreeViewData(tvTmp, strfile);
            Hashtable htResult = new Hashtable();
            WebServiceRef ws = new WebServiceRef();
            foreach (TreeNode tn in tvTmp.Nodes)
            {
                // The top-level "files" node holds the folder listing, not types, so it is
                // skipped.
                if (tn.Text.ToLower() == "files") continue;
                foreach (TreeNode compNode in tn.Nodes)
                {
                    if (compNode.Text == "其它") continue;
                    int ic = 0;
                    if (compNode.ToolTipText.StartsWith("CompID:"))
                    {
                        // Substring(7) skips "CompID:", e.g. "CompID:42" gives 42.
                        ic = Convert.ToInt32(compNode.ToolTipText.Substring(7));
                    }
                    else
                    {
                        object objIDR = ws.InvokeWebService(WebServiceRef.url_Mgr, "Mgr", "getCompIDByName", new object[] { compNode.Text });
                        if (objIDR != null && objIDR.ToString() != "0")
                            ic = Convert.ToInt32(objIDR);
                    }

                    // The first ID found for a name wins. Names with no positive ID are left out.
                    if (!htResult.ContainsKey(compNode.Text) && ic > 0)
                    {
                        htResult.Add(compNode.Text, ic);
                    }
                }
            }
            return htResult;
        }

        /// <summary>
        /// Local-library only. It regenerates the description page of every node below the selected
        /// node, or of every node in the tree when nothing is selected.
        /// </summary>
        private void 生成每个节点的descAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (bLibIsServer)
            {
                StringOperate.Alert("此功能只能在本机库中操作！");
                return;
            }
            if (tv1List.SelectedNode != null)
            {
                CreateAllDescA(tv1List.SelectedNode.Nodes);
            }
            else
            {
                CreateAllDescA(tv1List.Nodes);
            }
            StringOperate.Alert("操作完成!");
        }


        /// <summary>
        /// Visits nodes depth-first, parent before children. Each node is expanded and selected
        /// before CreateOneNodeHtm is called on it, then its children are handled.
        /// </summary>
        private void CreateAllDescA(TreeNodeCollection tnc)
        {
            foreach (TreeNode tn in tnc)
            {
                tn.Expand();
                tv1List.SelectedNode = tn;
                CreateOneNodeHtm(tn, true);

                if (tn.Nodes.Count > 0)
                {
                    CreateAllDescA(tn.Nodes);
                }
            }
        }

        /// <summary>
        /// Runs a model rebuild check over the selected node's subtree. Assemblies that fail to
        /// rebuild are saved into a chosen folder, and all problems are collected into one text
        /// shown in a Notebook.
        /// </summary>
        private void 全部生成一遍记录错误ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode start = CurrTN;
            if (start == null) return;
            FolderBrowserDialog fbdMain = new FolderBrowserDialog();
            fbdMain.Description = "请选择一个装配体文件保存目录!  ";
            fbdMain.ShowNewFolderButton = true;
            if (fbdMain.ShowDialog() != DialogResult.OK) return;
            fbdMain.Dispose();

            strASMTempPath = fbdMain.SelectedPath + "\\";
            int itv = 2;
            cfgInfo cfgi = new cfgInfo();
            string strTv = cfgi.getValue("intervalRows");
            // The row step comes from the "intervalRows" setting and defaults to 2 when that
            // setting is empty.
            if (strTv.Length > 0) itv = Convert.ToInt16(strTv);
            StringOperate.Alert("可在配置文件[app.cfg]中设置每多少行检测，当前[intervalRows=" + itv.ToString() + "]");

            string strErrorList = "";
            start.ExpandAll();
            autoCreateModelDocTraverse(start, ref strErrorList, itv);
            if (strErrorList.Length > 0)
            {
                Notebook nb = new Notebook();
                nb.OpenNoteBook(strErrorList);
            }
            else
            {
                StringOperate.Alert("检测完成，没有发现任何错误！");
            }
        }
        /// <summary>
        /// Nodes with ImageIndex 3 to 5 are checked. For every itv-th non-empty row of the node's
        /// size table, it selects the row, triggers btnOK_MouseUp to generate the model, and
        /// rebuilds the active document. Errors are appended to strErrorList. Any other node is
        /// only descended into, so children of checked nodes are never visited.
        /// </summary>
        private void autoCreateModelDocTraverse(TreeNode tnnn, ref string strErrorList, int itv)
        {
            if (tnnn.ImageIndex >= 3 && tnnn.ImageIndex <= 5)
            {
                tv1List.SelectedNode = tnnn;
                tabCtl.SelectedIndex = 0;
                if (dgvMain.Rows.Count == 0)
                {
                    strErrorList += "节点【" + tnnn.Text + "】的尺寸表为空！" + Environment.NewLine;
                }
                else
                {
                    // With itv 2 and seven rows, rows 0, 2, 4 and 6 are checked.
                    for (int i = 0; i < dgvMain.Rows.Count; i += itv)//每隔itv行检测
                    {
                        DataGridViewRow dgr = dgvMain.Rows[i];
                        if (dgr == null || dgr.Cells[0].Value == null || dgr.Cells[0].Value.ToString().Length == 0)
                        {
                            continue;
                        }
                        dgvMain.ClearSelection();
                        dgr.Selected = true;

                        tv1List.Refresh();
                        dgvMain.Refresh();

                        try
                        {
                            // Exceptions from generation are swallowed; the result is judged only
                            // by whether an active document exists and rebuilds.
                            btnOK_MouseUp(btnOK, null);
                        }
                        catch { }

                        SolidWorks.Interop.sldworks.ModelDoc2 aswModelDoc = (SolidWorks.Interop.sldworks.ModelDoc2)AllData.iSwApp.ActiveDoc;
                        if (aswModelDoc == null)
                        {
                            strErrorList += "节点【" + tnnn.Text + "】的尺寸【" + dgr.Cells[0].Value.ToString() + "】表为空！" + Environment.NewLine;
                            // Stops checking the remaining rows of this node only; the caller's
                            // loop goes on with the next sibling.
                            return;
                        }
                        bool bIsOK = aswModelDoc.EditRebuild3();
                        int iTry = 1;
                        // One rebuild plus up to five retries: iTry runs from 2 to 6 and breaks at
                        // 6, so there are at most six EditRebuild3 calls.
                        while (!bIsOK)
                        {
                            bIsOK = aswModelDoc.EditRebuild3();
                            if (++iTry > 5) break;
                        }
                        if (!bIsOK)
                        {
                            strErrorList += "节点【" + tnnn.Text + "】的尺寸【" + dgr.Cells[0].Value.ToString() + "】生成出错！已保存" + Environment.NewLine;

                            // The failed document is kept under its window title in the chosen
                            // folder.
                            string saveName = strASMTempPath + aswModelDoc.GetTitle();
                            aswModelDoc.SaveAsSilent(saveName, false);
                        }
                        try
                        {
                            // Closing is done by path; an exception here is recorded instead of
                            // stopping the run.
                            AllData.iSwApp.CloseDoc(aswModelDoc.GetPathName());
                        }
                        catch
                        {
                            strErrorList += "节点【" + tnnn.Text + "】的尺寸【" + dgr.Cells[0].Value.ToString() + "】关闭生成的零件出错！" + Environment.NewLine;
                        }
                    }
                }
            }
            else
            {
                foreach (TreeNode tn in tnnn.Nodes)
                {
                    autoCreateModelDocTraverse(tn, ref strErrorList, itv);
                }
            }
        }


        /// <summary>
        /// Only file drops are accepted; for other data the effect stays unchanged.
        /// </summary>
        private void dgvMain_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false) == true)
            {
                e.Effect = DragDropEffects.All;
            }
        }

        /// <summary>
        /// A dropped .png is copied over the node picture with ".jpg" changed to ".png" in its
        /// name. A .jpg is copied over strPicName. Other files are ignored, and existing pictures
        /// are overwritten.
        /// </summary>
        private void dgvMain_DragDrop(object sender, DragEventArgs e)
        {
            string[] fl = (string[])e.Data.GetData(DataFormats.FileDrop);//显示拖入文件的完整路径
            foreach (string f in fl)
            {
                if (System.IO.File.Exists(f))
                {
                    if (f.ToLower().EndsWith(".png"))
                    {
                        System.IO.File.Copy(f, CurrTNInfo.strFullPath + CurrTNInfo.strPicName.Replace(".jpg", ".png"), true);
                        StringOperate.Alert("保存当前节点【picture.png】完成！");
                    }
                    else if (f.ToLower().EndsWith(".jpg"))
                    {
                        System.IO.File.Copy(f, CurrTNInfo.strFullPath + CurrTNInfo.strPicName, true);
                        StringOperate.Alert("保存当前节点【picture.jpg】完成！");
                    }
                }
            }
        }





        //新的数据库生成
        private void createWebDBToolItem_Click_1(object sender, EventArgs e)
        {
            // Rebuilds the AProductMX rows of the selected company over direct SQL connections
            // taken from app.cfg. It needs the online library, a company node with CompID above
            // zero, and both connection strings set.
            if (!bLibIsWeb)
            {
                MessageBox.Show("请打开在线库操作！否则无法获取企业ID！");
                return;
            }

            TreeNode startTN = CurrTN;
            if (startTN == null) return;

            if (!CurrTNInfo.bIsCompany)
            {
                MessageBox.Show("只能在一个企业节点下执行此操作！");
                return;
            }
            int istid = CurrTNInfo.CompID;
            if (istid <= 0)
            {
                MessageBox.Show("不知道企业的ID，无法操作！");
                return;
            }

            cfgInfo ci = new cfgInfo();
            string connStrSR = ci.getValue("connstrSR");
            string connStrSW = ci.getValue("connstrSW");
            if (connStrSR.Length == 0 || connStrSW.Length == 0)
            {
                StringOperate.Alert("请在app.cfg中设置链接字符串connstrSR=... connstrSW=...然后再重新执行！"); return;
            }

            DBSqlWeb dbv = new DBSqlWeb();
            dbv.cnR = new SqlConnection(connStrSR);//因为操作的网络数据库，所以使用服务器的；
            dbv.cnW = new SqlConnection(connStrSW);
            // Existing rows for the company are deleted first, so running again does not duplicate
            // them.
            dbv.Excute("delete from [AProductMX] where CompID=" + CurrTNInfo.CompID, null, null);

            //检查一下模块ID，如果找到了就向下传递
            string TypeNameStr = startTN.Parent.Text.Trim();
            // The type ID is looked up by the parent node's text; with no match it becomes 0.
            object TIDR = dbv.FirstValue("select TID from AType where [name]='" + TypeNameStr.Replace("'", "''") + "'");
            int iTypeID = TIDR != null ? Convert.ToInt32(TIDR) : 0;

            int iFailure = 0;
            int iSuccess = 0;
            CurrTNInfo.tn.ExpandAll();
            // -1 means no package found yet, so createWebDBRef looks one up by node title.
            int iPkgid = -1;
            createWebDBRef(dbv, startTN, istid, ref iSuccess, ref iFailure, iPkgid, iTypeID, 0);
            MessageBox.Show("成功插入【" + iSuccess + "】行数据,失败了【" + iFailure + "】行！");
        }

        /// <summary>
        /// Walks the subtree and inserts one AProductMX row per leaf node. Package ID, type and
        /// subtype are searched by node title while no package is known and the node's ImageIndex
        /// is 2 or less. Found values pass down to descendants only, because iPkgID is passed by
        /// value.
        /// </summary>
        private void createWebDBRef(DBSqlWeb dbv, TreeNode tnn, int compID, ref int iCount, ref int iError, int iPkgID, int iType, int iTypesub)
        {
            if (iPkgID <= 0 && tnn.ImageIndex <= 2)
            {
                // If several packages share the title, the first returned row is used.
                DataTable dt = dbv.DBTable("select id,typeid,typesubid from AProductPkg where CompID=" + compID + " and [title]='" + tnn.Text.Trim().Replace("'", "''") + "'");
                if (dt != null && dt.Rows.Count > 0)
                {
                    iPkgID = Convert.ToInt32(dt.Rows[0][0]);
                    iType = Convert.ToInt32(dt.Rows[0][1]);
                    iTypesub = Convert.ToInt32(dt.Rows[0][2]);
                }
            }

            foreach (TreeNode tn2 in tnn.Nodes)
            {
                // A node with children never gets its own row; only leaves are inserted.
                if (tn2.Nodes.Count > 0)
                {
                    createWebDBRef(dbv, tn2, compID, ref iCount, ref iError, iPkgID, iType, iTypesub);
                }
                else
                {
                    TNInfoWeb tn3 = new TNInfoWeb(tn2);
                    string strNodePath = tn3.strNodePath;
                    string strNodName = tn3.tn.Text;
                    string strPicName = tn3.strPicName;
                    string strSldName = tn3.strSldOnlyName;
                    string strHtmName = tn3.strDescAOnlyName;
                    string strGuiGeList = "";
                    bool bIsNew = false;

                    // The first-column values of the node's table are joined, each followed by a
                    // comma and empty ones skipped, e.g. "A", "", "B" give "A,B,".
                    DataTable dttmp = bm.readDatFileToTB(tn3.strTbdat, ref bIsNew);
                    if (dttmp != null)
                    {
                        foreach (DataRow dr in dttmp.Rows)
                        {
                            string strDots = dr[0].ToString();
                            if (strDots.Length > 0) strGuiGeList += strDots + ",";
                        }
                    }
                    string strIMGList = "";
                    // Each image entry is prefixed with the image folder name, e.g. "img/1.png,".
                    ArrayList alpngs = ReadFileAndFolderName(tn3.strFullPath + tn3.strIMGName, 1, false);
                    foreach (object o in alpngs)
                    {
                        strIMGList += tn3.strIMGName + "/" + o.ToString() + ",";
                    }

                    object[] objAddArr = new object[] { compID, iPkgID, strNodePath, strNodName, strPicName, strSldName, strHtmName, strGuiGeList, strIMGList, iType, iTypesub };
                    // Column names line up one-to-one with objAddArr, so the two lists must change
                    // together.
                    int isr = dbv.Insert("AProductMX", new string[]{"CompID","pkgid","NodPath","NodName","PicName","SldName","HtmName","GuiGeList","IMGList"
                                    ,"typeid","typesubid"}, objAddArr);

                    // An insert counts as a success only when the call reports exactly one row.
                    if (isr == 1) iCount++; else iError++;
                }
            }
        }

        /// <summary>
        /// Web-service version of the AProductMX build. createWebDBRef_Two inserts or updates the
        /// rows. If anything was inserted, the service refreshes the company tree. Then the
        /// company's tvv6.mdzip is rewritten with the matching tv2File branch attached under a
        /// temporary "files" node.
        /// </summary>
        private void createWebDBToolItem2_Click(object sender, EventArgs e)
        {
            if (!bLibIsWeb)
            {
                MessageBox.Show("请打开在线库操作！否则无法获取企业ID！");
                return;
            }

            TreeNode startTN = CurrTN;
            if (startTN == null) return;

            if (!CurrTNInfo.bIsCompany)
            {
                MessageBox.Show("只能在一个企业节点下执行此操作！");
                return;
            }
            int istid = CurrTNInfo.CompID;
            if (istid <= 0)
            {
                MessageBox.Show("不知道企业的ID，无法操作！");
                return;
            }

            //检查一下模块ID，如果找到了就向下传递
            string TypeNameStr = startTN.Parent.Text.Trim();
            WebServiceRef wsr = new WebServiceRef();
            object o = wsr.InvokeWebService(WebServiceRef.url_Mgr, "Mgr", "getTypeIDByTypeName", new object[] { TypeNameStr, strWebServicePwd });
            // A null answer from getTypeIDByTypeName gives type ID 0.
            int iTypeID = o != null ? Convert.ToInt32(o) : 0;

            int iFailure = 0;
            int iSuccess = 0;
            int iUpdate = 0;
            CurrTNInfo.tn.ExpandAll();
            int iPkgid = -1;
            
            createWebDBRef_Two(wsr, startTN, istid, ref iSuccess, ref iUpdate, ref iFailure, iPkgid, iTypeID, 0);
            MessageBox.Show("成功插入【" + iSuccess + "】行数据,更新了【" + iUpdate + "】行数据,失败了【" + iFailure + "】行！");

            // Only new insertions trigger the tree refresh; updates alone do not.
            if (iSuccess > 0)
            {
                //刷新webTV树
                wsr.InvokeWebService(WebServiceRef.url_Mgr, "Mgr", "refreshCompTree", new object[] { istid, strWebServicePwd });
            }

            //重新生成目录树，并保储下来
            TNInfoWeb tncc = new TNInfoWeb(startTN);
            tv1List.SelectedNode = startTN;
            // The tv2File node with the same node path as the company supplies the file listing.
            TreeNode tnWebTwo = tvs.GetNodeByFullPath(tncc.strNodePath, tv2File);
            TreeNode[] tnc = new TreeNode[tnWebTwo.Nodes.Count]; //先复制子节点列表，移动节点时不受影响
            tnWebTwo.Nodes.CopyTo(tnc, 0);
            TreeNode fileNode = startTN.Nodes.Add("files", "files", -1, -1);

            foreach (TreeNode tn3 in tnc)
            {
                // A TreeNode can belong to only one collection, so each node must be removed from
                // tnWebTwo before it is added under fileNode.
                tnWebTwo.Nodes.Remove(tn3);
                fileNode.Nodes.Add(tn3);
            }

            // The path is read from CurrTNInfo after startTN was selected above.
            string strZpFile = CurrTNInfo.compFullPath + "tvv6.mdzip";
            if (System.IO.File.Exists(strZpFile)) System.IO.File.Delete(strZpFile);
            tvs.SaveTreeViewData(startTN, strZpFile);

            // Moving the nodes back in array order keeps their original order in tv2File.
            foreach (TreeNode tn3 in tnc)
            {
                fileNode.Nodes.Remove(tn3);
                tnWebTwo.Nodes.Add(tn3);//还原
            }
            // The temporary node is removed so that the visible company tree is unchanged.
            startTN.Nodes.Remove(fileNode);

            MessageBox.Show("重新创建目录树成功，请重新上传企业目录树！");
        }
	}
}
