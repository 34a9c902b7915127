/*
 * A Windows Forms tool that compares a newer source tree with an older copy, where either side can
 * be a live folder or a list file saved earlier. CreateList writes such a list by walking a tree,
 * and BackHTByFileList reads one back into a Hashtable keyed by path relative to the listed root.
 * The backup action collects source files and folders that are missing or changed in the copy and
 * copies them into a timestamped _New_ folder beside the source. The removal action collects copy
 * entries that the source lacks and moves them into a _Del_ folder beside the copy. The iBaseLenth
 * field is shared state: each action sets it from its root before walking, so that relative paths
 * match the list keys.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.IO;


namespace Interop.Office.Core
{
    /// <summary>
    /// MDBackFiles 的摘要说明
    /// </summary>
    public class MDBackFiles : System.Windows.Forms.Form
    {
        /// <summary>
        /// Controls named New sit in the first group box, which is the newer source given as a
        /// folder or a list file. Controls named Old sit in the second, which is the older copy. On
        /// each side the folder box and the list box are used one or the other.
        /// </summary>
        private System.Windows.Forms.Button btnSelNewPath;
        private System.Windows.Forms.Button btnSelOldFile;
        private System.Windows.Forms.TextBox txtNewPath;
        private System.Windows.Forms.TextBox txtSelOldFile;
        private System.Windows.Forms.Button btnCreateNewList;
        private System.Windows.Forms.Button btnStartBak;
        private System.Windows.Forms.Button btnSelOldPath;
        private System.Windows.Forms.TextBox txtOldPath;
        private System.Windows.Forms.Button btnCreateOldList;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnSelNewFile;
        private System.Windows.Forms.TextBox txtSelNewFile;
        private System.Windows.Forms.Button btnStartBack;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox3;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Number of characters cut from a full path to make it relative to the current root,
        /// counting the separator after the root. Example: the root D:\Data has length 7, so the
        /// value is 8 and D:\Data\a\b.txt becomes a\b.txt.
        /// </summary>
        int iBaseLenth = 0;

        public MDBackFiles()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        #region 按钮控制

        private void btnSelPath_Click(object sender, System.EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Choosing a folder clears the list box on the same side. The start buttons read
                // the folder box first, so a leftover list path would be ignored anyway.
                txtNewPath.Text = dlg.SelectedPath;
                txtSelNewFile.Text = "";
            }
        }

        private void btnSelPath2_Click(object sender, System.EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                txtOldPath.Text = dlg.SelectedPath;
                txtSelOldFile.Text = "";
            }
        }

        private void btnSelNewFile_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Choosing a list file clears the folder box, because a non-empty folder box would
                // otherwise win over the list.
                txtSelNewFile.Text = dlg.FileName;
                txtNewPath.Text = "";
            }
        }

        private void btnSelFile2_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                txtSelOldFile.Text = dlg.FileName;
                txtOldPath.Text = "";
            }
        }

        #endregion

        #region 生成备份文件列表

        private void btnCreateList_Click(object sender, System.EventArgs e)
        {
            CreateList(new DirectoryInfo(txtNewPath.Text));
        }

        private void btnCreateList2_Click(object sender, System.EventArgs e)
        {
            CreateList(new DirectoryInfo(txtOldPath.Text));
        }

        /// <summary>
        /// Writes fileBackList.txt into the root of dir: a timestamp line, one line per folder and
        /// file, then a blank line. A missing folder returns without a message. FileMode.Create
        /// replaces a list left by an earlier run.
        /// </summary>
        private void CreateList(DirectoryInfo dir)
        {
            if (dir == null || !dir.Exists) return;

            // Must be set before TraversePath, which cuts every path it writes with this value.
            iBaseLenth = dir.FullName.Length + 1;//去掉前缀path
            string fileBackList = dir.FullName + "\\fileBackList.txt";

            FileStream fs = File.Open(fileBackList, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
            // The encoding must match the one BackHTByFileList reads with, or non-ASCII names will
            // not match the keys.
            TextWriter tw = new StreamWriter(fs, System.Text.Encoding.GetEncoding("GB2312"));
            try
            {
                // BackHTByFileList discards this first line and parses from the second line on.
                tw.WriteLine(DateTime.Now);
                TraversePath(dir, tw);
                tw.WriteLine();
            }
            finally
            {
                // Closing the writer first flushes its buffered lines into the stream, before the
                // stream itself is closed.
                tw.Close();
                tw.Dispose();

                fs.Close();
                fs.Dispose();
            }

            StringOperate.Alert("操作完成！");
        }

        /// <summary>
        /// Walks depth-first, files before subfolders. A file line is relative path, write time and
        /// size joined by ♂. A folder line is only its relative path, so the reader stores it with
        /// a null value. In each folder only the first listed file carries its full relative path.
        /// Later files are written as [same] plus the bare name, and the reader rebuilds them from
        /// that first line.
        /// </summary>
        private void TraversePath(DirectoryInfo dir, TextWriter tw)
        {
            bool flagName = true;

            foreach (FileInfo di in dir.GetFiles())
            {
                // Thumbs.db is skipped in every walk and comparison, in any letter case.
                if (di.Name.ToLower() == "thumbs.db")
                    continue;

                // The list file was already created in the root before the walk, so this skip
                // keeps the list from naming itself.
                if (di.Name == "fileBackList.txt")
                    continue;

                if (flagName)
                {
                    // Example: the file D:\Data\a\b.txt under root D:\Data gives a\b.txt♂ followed
                    // by the write time (DateTime's default string form), another ♂ and the
                    // length.
                    tw.WriteLine(di.FullName.Substring(iBaseLenth) + "♂" + di.LastWriteTime + "♂" + di.Length);
                    flagName = false;
                }
                else
                {
                    //把相同的名称给过滤掉
                    tw.WriteLine("[same]" + di.Name + "♂" + di.LastWriteTime + "♂" + di.Length);
                }
            }


            foreach (DirectoryInfo di2 in dir.GetDirectories())
            {
                // The folder line comes before its contents. The first file inside restarts the
                // full-path form, so [same] lines never depend on an earlier folder.
                tw.WriteLine(di2.FullName.Substring(iBaseLenth));
                TraversePath(di2, tw);
            }
        }
        #endregion


        #region 将差异备份出来
        /// <summary>
        /// Backs up the source folder against the copy folder or, if that box is empty, against a
        /// list file of the copy. A filled but non-existent copy folder returns without a message.
        /// If neither box is filled, nothing is collected and the message reports zero.
        /// </summary>
        private void btnStartBak_Click(object sender, System.EventArgs e)
        {
            DirectoryInfo dir1 = new DirectoryInfo(txtNewPath.Text);

            if (!dir1.Exists)
            {
                StringOperate.Alert("必须要指定目录1才能将新文件备份出来!");
                return;
            }

            ArrayList arNew = new ArrayList();


            // List keys are relative to the copy's root, so source paths are cut from the source
            // root into the same form.
            iBaseLenth = dir1.FullName.Length + 1;

            //传入时就已经过滤了空的！！！

            if (txtOldPath.Text.Length > 0)
            {
                DirectoryInfo dir2 = new DirectoryInfo(txtOldPath.Text);
                if (!dir2.Exists) return;

                AutoBack(dir1, dir2, ref arNew);
            }
            else if (txtSelOldFile.Text.Length > 0)
            {
                Hashtable htFiles = BackHTByFileList(txtSelOldFile.Text);

                if (htFiles.Count > 0)
                {
                    AutoBack(dir1, ref htFiles, ref arNew);
                }
            }


            //开始拷贝
            int iValidDir = dir1.FullName.Length;

            // The target is a sibling of dir1 named <name>_New_<month>.<day>.<hour>.<minute>. For
            // D:\Work\Proj it starts with D:\Work\Proj_New_. Runs within the same minute reuse
            // this folder.
            string path3 = dir1.FullName.Remove(dir1.FullName.LastIndexOf(Path.DirectorySeparatorChar)) + "\\" + dir1.Name + "_New_" + DateTime.Now.Month + "." + DateTime.Now.Day + "." + DateTime.Now.Hour + "." + DateTime.Now.Minute;

            if (arNew.Count > 0)
            {
                foreach (object oo in arNew)
                {
                    string strName = oo.ToString();
                    // iValidDir has no +1, so the relative part keeps its leading separator.
                    // D:\Work\Proj\a\b.txt gives \a\b.txt, which is appended to path3.
                    string tName = path3 + strName.Substring(iValidDir);//只是获取相对目录
                    tName = tName.TrimEnd('\\');//支持最后一个目录名
                    // Folder entries end with a separator; trimming it makes GetDirectoryName
                    // return the parent, so the parent is made here and the folder itself below. A
                    // new folder is listed before its files, so it exists before they are copied.
                    string tDir = Path.GetDirectoryName(tName);
                    if (!Directory.Exists(tDir)) Directory.CreateDirectory(tDir);
                    if (strName.EndsWith("\\"))
                    {
                        Directory.CreateDirectory(tName);
                    }
                    else
                    {
                        File.Copy(strName, tName, true);//同一分钟内再次备份时目录名相同
                    }
                }
            }


            StringOperate.Alert("操作完成，共备份数据【" + arNew.Count + "】条, 到目录【" + path3 + "】中");

        }

        /// <summary>
        /// 自动拷贝差异文件   与指定的目录进行比较
        /// </summary>
        /// <param name="dir1"></param>
        /// <param name="dir2"></param>
        /// <param name="arNew"></param>
        private void AutoBack(DirectoryInfo dir1, DirectoryInfo dir2, ref ArrayList arNew)
        {
            //先文件后目录原则

            foreach (FileInfo fi in dir1.GetFiles())
            {
                if (fi.Name.ToLower() == "thumbs.db")
                    continue;

                FileInfo file2 = new FileInfo(dir2.FullName + @"\" + fi.Name);

                // A file counts as changed when the copy lacks it or its length or last write time
                // differs; content is not compared.
                if (!file2.Exists || (fi.Length != file2.Length) || fi.LastWriteTime != file2.LastWriteTime)
                {
                    arNew.Add(fi.FullName);
                }
            }

            foreach (DirectoryInfo di in dir1.GetDirectories())
            {
                DirectoryInfo dir22 = new DirectoryInfo(dir2.FullName + @"\" + di.Name);

                // A folder missing from the copy is recorded with a trailing separator so the copy
                // loop creates it. It is still walked below, and since its copy path does not
                // exist, every file in it is recorded too.
                if (!dir22.Exists)
                {
                    arNew.Add(di.FullName + "\\");
                }

                AutoBack(di, dir22, ref arNew);
            }
        }

        /// <summary>
        /// 通过指定的列表进行检索  要拷贝新文件是  
        /// </summary>
        /// <param name="dir1"></param>
        /// <param name="htFiles"></param>
        /// <param name="arNew"></param>
        private void AutoBack(DirectoryInfo dir1, ref Hashtable htFiles, ref ArrayList arNew)
        {
            //先文件后目录原则

            foreach (FileInfo fi in dir1.GetFiles())
            {
                if (fi.Name.ToLower() == "thumbs.db")
                    continue;

                // Key form matches the list: the path relative to dir1's root, as set in
                // iBaseLenth by btnStartBak_Click.
                string fiFullName = fi.FullName.Substring(iBaseLenth);

                bool flagNew = true;

                if (htFiles.ContainsKey(fiFullName))
                {
                    object value2 = htFiles[fiFullName];

                    if (value2 != null)
                    {
                        // Only the write time is compared, not the length. It is compared as text,
                        // so it matches only if this machine formats DateTime the same way as the
                        // one that wrote the list.
                        if (fi.LastWriteTime.ToString() == value2.ToString())
                        {
                            flagNew = false;
                        }
                    }
                }

                if (flagNew)
                {
                    arNew.Add(fi.FullName);
                }

            }

            foreach (DirectoryInfo di in dir1.GetDirectories())
            {
                string diFullName = di.FullName.Substring(iBaseLenth);

                bool flagNew = true;

                if (htFiles.ContainsKey(diFullName))
                {
                    // A folder is known only if its key exists with a null value; a file line with
                    // the same relative name does not count.
                    if (htFiles[diFullName] == null)
                    {
                        flagNew = false;
                    }
                }

                if (flagNew)
                {
                    arNew.Add(di.FullName + "\\");
                }

                // Every folder is walked, new or not, so files inside are checked against the list
                // as well.
                AutoBack(di, ref htFiles, ref arNew);
            }
        }

        #endregion

        #region 移除正本中副本已经移除的部分
        /// <summary>
        /// Finds entries of the copy that the source no longer has, by comparing against the source
        /// folder or, if that box is empty, a source list file. It then moves them out of the copy
        /// into a _Del_ folder beside it. A filled but non-existent source folder returns without a
        /// message.
        /// </summary>
        private void btnStartBack_Click(object sender, System.EventArgs e)
        {
            DirectoryInfo dir2 = new DirectoryInfo(txtOldPath.Text);
            if (!dir2.Exists)
            {
                StringOperate.Alert("必须要指定目录2才能进行操作！");
                return;
            }

            ArrayList arDel = new ArrayList();

            // Set from the copy's root, because source list keys are matched against the copy's
            // relative paths.
            iBaseLenth = dir2.FullName.Length + 1;


            //传入时就已经过滤了空的！！！
            if (txtNewPath.Text.Length > 0)
            {
                DirectoryInfo dir1 = new DirectoryInfo(txtNewPath.Text);
                if (!dir1.Exists) return;

                AutoDelete(dir1, dir2, ref arDel);
            }
            else if (txtSelNewFile.Text.Length > 0)
            {
                Hashtable htFiles = BackHTByFileList(txtSelNewFile.Text);

                if (htFiles.Count > 0)
                {
                    AutoDelete(ref htFiles, dir2, ref arDel);
                }
            }

            //开始移动
            int iValidDir = dir2.FullName.Length;

            // Same naming as the backup target, with _Del_ in place of _New_.
            string path3 = dir2.FullName.Remove(dir2.FullName.LastIndexOf(Path.DirectorySeparatorChar)) + "\\" + dir2.Name + "_Del_" + DateTime.Now.Month + "." + DateTime.Now.Day + "." + DateTime.Now.Hour + "." + DateTime.Now.Minute;


            if (arDel.Count > 0)
            {
                foreach (object oo in arDel)
                {
                    string strName = oo.ToString();
                    string tName = path3 + strName.Substring(iValidDir);//只是获取相对目录
                    tName = tName.TrimEnd('\\');//支持最后一个目录名
                    string tDir = Path.GetDirectoryName(tName);
                    if (!Directory.Exists(tDir)) Directory.CreateDirectory(tDir);
                    if (strName.EndsWith("\\"))
                    {
                        // A folder is recorded only when it is missing from the source as a whole,
                        // and it is not walked. No later entry lies inside a folder that has
                        // already been moved away.
                        Directory.Move(strName, tName);
                    }
                    else
                    {
                        File.Move(strName, tName);
                    }
                }
            }

            string strMes = "操作完成，共找到原版已经删除的文件【" + arDel.Count + "】条" + Environment.NewLine;
            strMes += "到目录【" + path3 + "】中" + Environment.NewLine;
            strMes += "若不想将这些文件拷出，可以将其剪切到原目录中！";
            StringOperate.Alert(strMes);
        }

        //对比的是副本
        private void AutoDelete(DirectoryInfo dir1, DirectoryInfo dir2, ref ArrayList arDel)
        {
            //先文件后目录原则

            foreach (FileInfo fi in dir2.GetFiles())
            {
                if (fi.Name.ToLower() == "thumbs.db")
                    continue;


                // Only existence by name is checked; a file that exists on both sides is kept even
                // if it changed.
                if (!File.Exists(dir1.FullName + "\\" + fi.Name))
                {
                    arDel.Add(fi.FullName);
                }
            }

            foreach (DirectoryInfo di in dir2.GetDirectories())
            {
                // A folder present on both sides is walked. A missing one is recorded whole, and
                // its contents move with it.
                if (Directory.Exists(dir1.FullName + "\\" + di.Name))
                {
                    AutoDelete(new DirectoryInfo(dir1.FullName + "\\" + di.Name), di, ref arDel);
                }
                else
                {
                    arDel.Add(di.FullName + "\\");
                }
            }
        }

        /// <summary>
        /// Same walk as the folder version. A copy entry is kept only if its relative path is a key
        /// of the source list; ContainsKey ignores whether the value is null, so files and folders
        /// are treated alike.
        /// </summary>
        private void AutoDelete(ref Hashtable htFiles, DirectoryInfo dir2, ref ArrayList arDel)
        {
            //先文件后目录原则

            foreach (FileInfo fi in dir2.GetFiles())
            {
                if (fi.Name.ToLower() == "thumbs.db")
                    continue;

                // TraversePath never lists fileBackList.txt, so without this skip the copy's own
                // list would always be moved.
                if (fi.Name == "fileBackList.txt")
                    continue;

                string fiName = fi.FullName.Substring(iBaseLenth);
                if (!htFiles.ContainsKey(fiName))
                {
                    arDel.Add(fi.FullName);
                }
            }

            foreach (DirectoryInfo di in dir2.GetDirectories())
            {
                string diName = di.FullName.Substring(iBaseLenth);
                if (htFiles.ContainsKey(diName))
                {
                    AutoDelete(ref htFiles, di, ref arDel);
                }
                else
                {
                    arDel.Add(di.FullName + "\\");
                }
            }
        }
        #endregion

        /// <summary>
        /// 从列表中获取需要备份的HT
        /// </summary>
        private Hashtable BackHTByFileList(string fileBackList)
        {
            // Maps each relative path to its write time string, or to null for folder lines. A
            // missing file gives an empty table, and callers then collect nothing.
            Hashtable ht = new Hashtable(); //保存文件的信息

            //生成需要备份的文件的列表
            if (!File.Exists(fileBackList)) return ht;

            FileStream fs = File.Open(fileBackList, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
            TextReader tr = new StreamReader(fs, System.Text.Encoding.GetEncoding("GB2312"));

            string curDir = "";
            string str = tr.ReadLine();//第一行是备份的时间
            str = tr.ReadLine();
            while (str != null)
            {
                if (str.Length > 0)//去掉空的
                {
                    if (str.StartsWith("[same]"))
                    {
                        // A [same] line takes the folder part of the last full file line. After
                        // a\b.txt♂…, the line [same]c.txt♂… becomes a\c.txt♂….
                        str = curDir + str.Substring(6);
                    }
                    else if (str.IndexOf('♂') > 0)
                    {//判断是不是文件
                        if (str.IndexOf(Path.DirectorySeparatorChar) > 0)
                        {
                            // Keeps text up to and including the last separator before the first
                            // ♂. A root-level file has no separator, so it resets the folder part
                            // to empty.
                            curDir = str.Remove(str.LastIndexOf(Path.DirectorySeparatorChar, str.IndexOf('♂')) + 1);//获取最近处理的目录
                        }
                        else
                        {
                            curDir = "";
                        }
                    }

                    string[] strs = str.Split('♂');

                    if (strs.Length > 1)
                    {
                        // Only the first two fields are kept; the size is read but not stored.
                        // Hashtable.Add throws on a duplicate path, so each relative path may
                        // appear only once.
                        ht.Add(strs[0], strs[1]);
                    }
                    else
                    {
                        // A line without ♂ is a folder.
                        ht.Add(strs[0], null);
                    }
                }

                str = tr.ReadLine();
            }
            tr.Close();
            tr.Dispose();

            fs.Close();
            fs.Dispose();

            return ht;
        }


        /// <summary>
        /// 清理资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose, not when called with
            // disposing false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MDBackFiles));
            this.btnSelNewPath = new System.Windows.Forms.Button();
            this.btnSelOldFile = new System.Windows.Forms.Button();
            this.txtNewPath = new System.Windows.Forms.TextBox();
            this.txtSelOldFile = new System.Windows.Forms.TextBox();
            this.btnCreateNewList = new System.Windows.Forms.Button();
            this.btnStartBak = new System.Windows.Forms.Button();
            this.btnSelOldPath = new System.Windows.Forms.Button();
            this.txtOldPath = new System.Windows.Forms.TextBox();
            this.btnCreateOldList = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnSelNewFile = new System.Windows.Forms.Button();
            this.txtSelNewFile = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnStartBack = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSelNewPath
            // 
            this.btnSelNewPath.Location = new System.Drawing.Point(282, 19);
            this.btnSelNewPath.Name = "btnSelNewPath";
            this.btnSelNewPath.Size = new System.Drawing.Size(158, 23);
            this.btnSelNewPath.TabIndex = 23;
            this.btnSelNewPath.Text = "选择要备份的目录";
            this.btnSelNewPath.UseVisualStyleBackColor = true;
            this.btnSelNewPath.Click += new System.EventHandler(this.btnSelPath_Click);
            // 
            // btnSelOldFile
            // 
            this.btnSelOldFile.Location = new System.Drawing.Point(282, 91);
            this.btnSelOldFile.Name = "btnSelOldFile";
            this.btnSelOldFile.Size = new System.Drawing.Size(158, 23);
            this.btnSelOldFile.TabIndex = 24;
            this.btnSelOldFile.Text = "选择文件列表";
            this.btnSelOldFile.UseVisualStyleBackColor = true;
            this.btnSelOldFile.Click += new System.EventHandler(this.btnSelFile2_Click);
            // 
            // txtNewPath
            // 
            this.txtNewPath.Location = new System.Drawing.Point(6, 20);
            this.txtNewPath.Name = "txtNewPath";
            this.txtNewPath.Size = new System.Drawing.Size(270, 21);
            this.txtNewPath.TabIndex = 25;
            // 
            // txtSelOldFile
            // 
            this.txtSelOldFile.Location = new System.Drawing.Point(6, 93);
            this.txtSelOldFile.Name = "txtSelOldFile";
            this.txtSelOldFile.Size = new System.Drawing.Size(270, 21);
            this.txtSelOldFile.TabIndex = 26;
            // 
            // btnCreateNewList
            // 
            this.btnCreateNewList.Location = new System.Drawing.Point(282, 48);
            this.btnCreateNewList.Name = "btnCreateNewList";
            this.btnCreateNewList.Size = new System.Drawing.Size(158, 23);
            this.btnCreateNewList.TabIndex = 27;
            this.btnCreateNewList.Text = "生成文件列表";
            this.btnCreateNewList.UseVisualStyleBackColor = true;
            this.btnCreateNewList.Click += new System.EventHandler(this.btnCreateList_Click);
            // 
            // btnStartBak
            // 
            this.btnStartBak.Location = new System.Drawing.Point(290, 390);
            this.btnStartBak.Name = "btnStartBak";
            this.btnStartBak.Size = new System.Drawing.Size(158, 23);
            this.btnStartBak.TabIndex = 28;
            this.btnStartBak.Text = "备份出修改过的文件";
            this.btnStartBak.UseVisualStyleBackColor = true;
            this.btnStartBak.Click += new System.EventHandler(this.btnStartBak_Click);
            // 
            // btnSelOldPath
            // 
            this.btnSelOldPath.Location = new System.Drawing.Point(282, 33);
            this.btnSelOldPath.Name = "btnSelOldPath";
            this.btnSelOldPath.Size = new System.Drawing.Size(158, 23);
            this.btnSelOldPath.TabIndex = 29;
            this.btnSelOldPath.Text = "选择对照的目录";
            this.btnSelOldPath.UseVisualStyleBackColor = true;
            this.btnSelOldPath.Click += new System.EventHandler(this.btnSelPath2_Click);
            // 
            // txtOldPath
            // 
            this.txtOldPath.Location = new System.Drawing.Point(6, 35);
            this.txtOldPath.Name = "txtOldPath";
            this.txtOldPath.Size = new System.Drawing.Size(270, 21);
            this.txtOldPath.TabIndex = 30;
            // 
            // btnCreateOldList
            // 
            this.btnCreateOldList.Location = new System.Drawing.Point(282, 62);
            this.btnCreateOldList.Name = "btnCreateOldList";
            this.btnCreateOldList.Size = new System.Drawing.Size(158, 23);
            this.btnCreateOldList.TabIndex = 32;
            this.btnCreateOldList.Text = "生成副本的文件列表";
            this.btnCreateOldList.UseVisualStyleBackColor = true;
            this.btnCreateOldList.Click += new System.EventHandler(this.btnCreateList2_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnSelNewFile);
            this.groupBox1.Controls.Add(this.txtSelNewFile);
            this.groupBox1.Controls.Add(this.txtNewPath);
            this.groupBox1.Controls.Add(this.btnSelNewPath);
            this.groupBox1.Controls.Add(this.btnCreateNewList);
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(455, 120);
            this.groupBox1.TabIndex = 34;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "[正本]要备份的目录或文件列表（较新）（两者指定其一）";
            // 
            // btnSelNewFile
            // 
            this.btnSelNewFile.Location = new System.Drawing.Point(282, 79);
            this.btnSelNewFile.Name = "btnSelNewFile";
            this.btnSelNewFile.Size = new System.Drawing.Size(158, 23);
            this.btnSelNewFile.TabIndex = 28;
            this.btnSelNewFile.Text = "选择文件列表";
            this.btnSelNewFile.UseVisualStyleBackColor = true;
            this.btnSelNewFile.Click += new System.EventHandler(this.btnSelNewFile_Click);
            // 
            // txtSelNewFile
            // 
            this.txtSelNewFile.Location = new System.Drawing.Point(6, 81);
            this.txtSelNewFile.Name = "txtSelNewFile";
            this.txtSelNewFile.Size = new System.Drawing.Size(270, 21);
            this.txtSelNewFile.TabIndex = 29;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnSelOldFile);
            this.groupBox2.Controls.Add(this.txtSelOldFile);
            this.groupBox2.Controls.Add(this.btnCreateOldList);
            this.groupBox2.Controls.Add(this.btnSelOldPath);
            this.groupBox2.Controls.Add(this.txtOldPath);
            this.groupBox2.Location = new System.Drawing.Point(8, 134);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(455, 132);
            this.groupBox2.TabIndex = 35;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "[副本]旧的目录或文件列表（两者指定其一）";
            // 
            // btnStartBack
            // 
            this.btnStartBack.Location = new System.Drawing.Point(126, 390);
            this.btnStartBack.Name = "btnStartBack";
            this.btnStartBack.Size = new System.Drawing.Size(158, 23);
            this.btnStartBack.TabIndex = 36;
            this.btnStartBack.Text = "移除正本中已删除的文件";
            this.btnStartBack.UseVisualStyleBackColor = true;
            this.btnStartBack.Click += new System.EventHandler(this.btnStartBack_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(479, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(569, 168);
            this.label1.TabIndex = 37;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // groupBox3
            // 
            this.groupBox3.Location = new System.Drawing.Point(8, 290);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(455, 66);
            this.groupBox3.TabIndex = 38;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "文件过滤";
            // 
            // MDBackFiles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(493, 425);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnStartBack);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnStartBak);
            this.Name = "MDBackFiles";
            this.ShowIcon = false;
            this.Tag = "4";
            this.Text = "文件差异备份工具";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


    }
}
