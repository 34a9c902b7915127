/*
 * Lets the user pick an extension and either rename every matching file under a directory and all
 * its subdirectories to a new extension, or delete all such files after a Yes/No confirmation.
 * Both buttons normalise the typed extensions through BackExt and pass the work to ChangeFiles.
 * ChangeFiles walks the tree from the path given to the constructor and compares extensions
 * without regard to case. It counts only the files it handled without an exception, and each
 * failing file gets its own alert and is skipped.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Interop.Office.Core;

namespace ZFileType
{
    //文件批量操作：把目录（含子目录）下某种扩展名的文件改为另一个扩展名，或者删除它们
    internal partial class UpdateExtension : Form
    {
        private string strPath = "";

        internal UpdateExtension(string strPath)
        {
            InitializeComponent();
            // strPath is the root that ChangeFiles enumerates; txtPath only displays it and is
            // read-only, so the text box cannot change which directory is processed.
            this.strPath = strPath;
            txtPath.Text = strPath;
        }

        private void btnRename_Click(object sender, EventArgs e)
        {
            string oldExt = BackExt(txtOldExt.Text);
            string newExt = BackExt(txtNewExt.Text);
            if (oldExt.Length == 0 || newExt.Length == 0)
            {
                StringOperate.Alert("请输入原扩展名和新扩展名！");
                return;
            }
            int n = ChangeFiles(oldExt, newExt);
            StringOperate.Alert("修改了 " + n + " 个文件的扩展名！");
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            string oldExt = BackExt(txtOldExt.Text);
            if (oldExt.Length == 0)
            {
                StringOperate.Alert("请输入要删除的文件的扩展名！");
                return;
            }
            if (StringOperate.Alert("确认要删除【" + strPath + "】里所有扩展名为【" + oldExt + "】的文件吗？", "删除提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            // Passing null as the new extension is what makes ChangeFiles delete the files instead
            // of renaming them.
            int n = ChangeFiles(oldExt, null);
            StringOperate.Alert("删除了 " + n + " 个文件！");
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        //扩展名前面补上“.”
        private string BackExt(string ext)
        {
            ext = ext.Trim();
            // Example: " txt " becomes ".txt", ".TXT" stays as it is, and blank input stays empty,
            // which both click handlers reject.
            return (ext.Length == 0 || ext.StartsWith(".")) ? ext : "." + ext;
        }

        //newExt 为 null 时删除文件，否则改扩展名；返回处理的文件数
        private int ChangeFiles(string oldExt, string newExt)
        {
            int n = 0;
            foreach (FileInfo fi in new DirectoryInfo(strPath).GetFiles("*", SearchOption.AllDirectories))
            {
                // FileInfo.Extension holds only the last dot and what follows it, so a file
                // "a.tar.gz" matches ".gz", but an entered "tar.gz" (made ".tar.gz") never matches
                // any file.
                if (fi.Extension.ToLower() != oldExt.ToLower()) continue;
                try
                {
                    if (newExt == null)
                    {
                        fi.Delete();
                    }
                    else
                    {
                        // Cuts oldExt.Length characters off the full name, which removes the
                        // extension in whatever case it has, then appends newExt as typed: a.TXT,
                        // renamed from ".txt" to ".md", becomes a.md.
                        fi.MoveTo(fi.FullName.Remove(fi.FullName.Length - oldExt.Length) + newExt);
                    }
                    n++;
                }
                catch (Exception ex)
                {
                    //已有同名文件、只读或被占用的文件跳过，其余的照常处理
                    StringOperate.Alert("文件【" + fi.FullName + "】没有处理：" + ex.Message);
                }
            }
            return n;
        }
    }
}
