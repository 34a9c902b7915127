/*
 * Walks a folder tree depth first and builds JPEG thumbnails. Folders named bbb… or ddd… get a
 * Picture.jpg, and each part or assembly gets NAME.sldprt.jpg or NAME.sldasm.jpg. Each thumbnail
 * is scaled from an image already in the same folder, using the form's width, height and quality.
 * Folders named aaa… or ccc… get their picture through IMGOperate. The number of files written is
 * reported.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Interop.Office.Core;

namespace Md.Plugin
{
    //图片处理：为目录下的节点生成简图——模板目录和 ddd 目录的 Picture.jpg，零件和装配体的 x.sldprt.jpg
    //（取目录里同名的图片），aaa、ccc 目录的缩略图 ~PicFolder.jpg；按设定的大小和质量存为 jpg
    internal partial class frmAutoIMG : Form
    {
        private string strPath = "";
        private IMGOperate IMGop = new IMGOperate();
        private static readonly string[] imgExts = new string[] { ".jpg", ".jpeg", ".png", ".bmp", ".gif" };

        internal frmAutoIMG(string strPath)
        {
            InitializeComponent();
            this.strPath = strPath;
            txtPath.Text = strPath;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!Directory.Exists(strPath))
            {
                StringOperate.Alert("目录不存在：" + strPath);
                return;
            }
            int n = MakeFolderPictures(new DirectoryInfo(strPath));
            StringOperate.Alert("处理完成，共生成了 " + n + " 张图片！");
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        //先处理子目录，再生成本目录里节点的简图，最后生成目录的缩略图；返回生成的图片数
        private int MakeFolderPictures(DirectoryInfo di)
        {
            string name = di.Name.ToLower();
            // Folders starting with ~ or img are skipped together with everything below them.
            if (name.StartsWith("~") || name.StartsWith("img")) return 0;
            int n = 0;
            foreach (DirectoryInfo sub in di.GetDirectories())
            {
                n += MakeFolderPictures(sub);
            }
            if (name.StartsWith("bbb") || name.StartsWith("ddd"))
            {
                // For these folders, any image can stand in when none is named Picture.
                n += MakePicture(di, "Picture", "Picture.jpg", true);
            }
            foreach (FileInfo fi in di.GetFiles())
            {
                string ext = fi.Extension.ToLower();
                if (ext == ".sldprt" || ext == ".sldasm")
                {
                    // Only the extension is dropped: Bolt.sldprt looks for an image named Bolt and
                    // writes Bolt.sldprt.jpg.
                    n += MakePicture(di, fi.Name.Remove(fi.Name.Length - ext.Length), fi.Name + ".jpg", false);
                }
            }
            if ((name.StartsWith("aaa") || name.StartsWith("ccc")) && IMGop.CreateAAAPicture_jpg(di.FullName, chkOverWrite.Checked))
            {
                n++;
            }
            return n;
        }

        //用目录里名为 baseName 的图片（bAnyImage 时没有就用第一张图片）生成简图 picName
        private int MakePicture(DirectoryInfo di, string baseName, string picName, bool bAnyImage)
        {
            string picFile = Path.Combine(di.FullName, picName);
            // An existing picture is kept unless overwrite is checked.
            if (File.Exists(picFile) && !chkOverWrite.Checked) return 0;
            string src = null;
            foreach (FileInfo fi in di.GetFiles())
            {
                string ext = fi.Extension.ToLower();
                if (fi.Name.StartsWith("~") || Array.IndexOf(imgExts, ext) == -1) continue;
                string bn = fi.Name.Remove(fi.Name.Length - ext.Length);
                // An exact name match wins and ends the search. Otherwise, with bAnyImage set, the
                // first image in GetFiles order is used. The output file itself also counts as a
                // match.
                if (bn.ToLower() == baseName.ToLower() || fi.Name.ToLower() == picName.ToLower())
                {
                    src = fi.FullName;
                    break;
                }
                if (bAnyImage && src == null) src = fi.FullName;
            }
            if (src == null) return 0;
            using (Image img = IMGop.LoadImage(src))
            {
                // Counts 1 only when SaveThumbJPEG reports success, so the total is the number of
                // files written.
                return IMGop.SaveThumbJPEG(new Image[] { img }, picFile, (int)numWidth.Value, (int)numHeight.Value, (int)numQuality.Value) ? 1 : 0;
            }
        }
    }
}
