/*
 * Builds a folder thumbnail from up to four node images and writes JPEG files at a chosen quality.
 * CreateAAAPicture_jpg gathers candidates with GetNodePictures and loads them with LoadImage so no
 * file stays locked. SaveThumbJPEG tiles them on a white 200 by 150 canvas, and KiSaveAsJPEG
 * encodes the result.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;

namespace Interop.Office.Core
{
    //图片处理：节点的简图、目录的缩略图（~PicFolder.jpg），保存为指定质量的 jpg
    internal class IMGOperate
    {
        internal const int iThumbWidth = 200;
        internal const int iThumbHeight = 150;

        //目录的缩略图 ~PicFolder.jpg：取目录里前四个子节点的简图，拼成一张；返回是否生成了
        internal bool CreateAAAPicture_jpg(string folder, bool bOverWrite)
        {
            folder = folder.TrimEnd('\\') + "\\";
            string picFile = folder + "~PicFolder.jpg";
            // An existing thumbnail is kept unless bOverWrite is set; both that case and a folder
            // with no candidate images return false.
            if (File.Exists(picFile) && !bOverWrite) return false;
            ArrayList pics = GetNodePictures(new DirectoryInfo(folder));
            if (pics.Count == 0) return false;
            Image[] imgs = new Image[Math.Min(pics.Count, 4)];
            try
            {
                for (int i = 0; i < imgs.Length; i++) imgs[i] = LoadImage(pics[i].ToString());
                return SaveThumbJPEG(imgs, picFile, iThumbWidth, iThumbHeight, 80);
            }
            finally
            {
                // Runs even if LoadImage throws partway, disposing only the images already loaded;
                // the exception still propagates.
                foreach (Image img in imgs) if (img != null) img.Dispose();
            }
        }

        //子节点的简图：子目录的 Picture.jpg 或 ~PicFolder.jpg，零件和装配的 x.sldprt.jpg、x.sldasm.jpg
        private ArrayList GetNodePictures(DirectoryInfo di)
        {
            ArrayList pics = new ArrayList();
            if (!di.Exists) return pics;
            foreach (DirectoryInfo sub in di.GetDirectories())
            {
                // Subfolders come first, in the order GetDirectories returns them. Names starting
                // with ~, or with IMG in any case, are skipped, and Picture.jpg wins over
                // ~PicFolder.jpg.
                if (sub.Name.StartsWith("~") || sub.Name.ToUpper().StartsWith("IMG")) continue;
                foreach (string name in new string[] { "Picture.jpg", "~PicFolder.jpg" })
                {
                    if (File.Exists(Path.Combine(sub.FullName, name)))
                    {
                        pics.Add(Path.Combine(sub.FullName, name));
                        break;
                    }
                }
            }
            foreach (FileInfo fi in di.GetFiles("*.jpg"))
            {
                string n = fi.Name.ToLower();
                if (!fi.Name.StartsWith("~") && (n.EndsWith(".sldprt.jpg") || n.EndsWith(".sldasm.jpg"))) pics.Add(fi.FullName);
            }
            return pics;
        }

        //读入图片，不占用文件
        internal Image LoadImage(string fullPath)
        {
            using (MemoryStream ms = new MemoryStream(File.ReadAllBytes(fullPath)))
            {
                using (Image img = Image.FromStream(ms))
                {
                    // Copying into a new Bitmap detaches the image from the stream, so both the
                    // stream and the file can be released.
                    return new Bitmap(img);
                }
            }
        }

        //把几张图片按比例缩放，拼在 width x height 的白底上（一张占满，两张并排，三四张分四格），存为 jpg
        internal bool SaveThumbJPEG(Image[] imgs, string fullPath, int width, int height, int quality)
        {
            // Grid: one image is 1 by 1, two are side by side at 2 by 1, and three or four are 2
            // by 2; an empty array saves a plain white image.
            int cols = imgs.Length == 1 ? 1 : 2;
            int rows = imgs.Length <= 2 ? 1 : 2;
            using (Bitmap bmp = new Bitmap(width, height))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    int cw = width / cols, ch = height / rows;
                    for (int i = 0; i < imgs.Length; i++)
                    {
                        // Each image is scaled to fit its cell and centred, upscaling when
                        // smaller. Example: one 100 by 100 image on 200 by 150 gives k = min(2,
                        // 1.5) = 1.5, so it is drawn 150 by 150 at x = 25, y = 0.
                        double k = Math.Min((double)cw / imgs[i].Width, (double)ch / imgs[i].Height);
                        int w = Math.Max(1, (int)(imgs[i].Width * k)), h = Math.Max(1, (int)(imgs[i].Height * k));
                        g.DrawImage(imgs[i], (i % cols) * cw + (cw - w) / 2, (i / cols) * ch + (ch - h) / 2, w, h);
                    }
                }
                return KiSaveAsJPEG(bmp, fullPath, quality);
            }
        }

        //把图片保存为 jpg，quality 是质量（0~100）
        internal bool KiSaveAsJPEG(Image img, string fullPath, int quality)
        {
            if (img == null) return false;
            try
            {
                // Uses the first encoder whose MIME type is image/jpeg; with none, or on any
                // exception while saving, the method returns false.
                foreach (ImageCodecInfo ici in ImageCodecInfo.GetImageEncoders())
                {
                    if (ici.MimeType == "image/jpeg")
                    {
                        EncoderParameters eps = new EncoderParameters(1);
                        eps.Param[0] = new EncoderParameter(Encoder.Quality, quality);
                        using (FileStream fs = new FileStream(fullPath, FileMode.Create))
                        {
                            img.Save(fs, ici, eps);
                        }
                        return true;
                    }
                }
            }
            catch (Exception)
            {
            }
            return false;
        }
    }
}
