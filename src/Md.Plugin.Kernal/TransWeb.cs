/*
 * Holds the shared static login state and web parameters that the page sets, and downloads portal
 * files to a local path. WebFileInfo asks the server for a file's date and size with a HEAD
 * request. WebDownFile streams the file into a temporary .down file and renames it only on
 * success. ShowProgress drives an optional status-bar progress bar and lets the UI thread process
 * messages, so setting bStopDown can end a running download.
 */
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace Md.Plugin.Kernal
{
    //从配件网下载模型库的文件；登录状态和网页传来的参数由网页通过 webPageInfo 设置
    internal class TransWeb
    {
        internal static int LoginID = 0;
        internal static bool bOnline = false;
        internal static bool bStopDown = false;
        private static int iDowning = 0;     //正在进行的下载数：下载中处理消息时又开始的下载（Mono 的树在鼠标抬起时再次选中节点）不清除停止
        internal static Hashtable htWebCfg = new Hashtable();
        internal static Hashtable htWebParams = new Hashtable();

        //配件网上文件的时间和大小："时间♂大小♂"，出错时返回以 Error 开头的说明
        internal string WebFileInfo(string serverPath)
        {
            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create("http://www.partsportal.example/MD/" + serverPath.Replace('\\', '/'));
                req.Method = "HEAD";
                using (HttpWebResponse res = (HttpWebResponse)req.GetResponse())
                {
                    return res.LastModified + "♂" + res.ContentLength + "♂";
                }
            }
            catch (Exception ex)
            {
                return "Error:" + ex.Message;
            }
        }

        //下载到本机缓存，进度显示在 pb 上，bStopDown 为 true 时停止（连同其中又开始的下载）；成功返回 ""，否则返回出错的原因
        internal string WebDownFile(string webPath, string clientFullPath, ToolStripProgressBar pb, long lServerSize)
        {
            // Only the outermost download clears a pending stop. A nested download started while
            // messages are processed keeps the stop, so one stop ends both.
            if (iDowning++ == 0) bStopDown = false;
            // Data goes to NAME.down first, so a failed or stopped download never replaces an
            // existing file.
            string tmpFile = clientFullPath + ".down";
            try
            {
                int k = Math.Max(clientFullPath.LastIndexOf('\\'), clientFullPath.LastIndexOf('/'));
                if (k > 0) Directory.CreateDirectory(clientFullPath.Remove(k));
                ShowProgress(pb, 0, true);
                using (WebResponse res = WebRequest.Create(webPath).GetResponse())
                using (Stream s = res.GetResponseStream())
                using (FileStream fs = File.Create(tmpFile))
                {
                    // When the response gives no length, the caller's size is used. With neither,
                    // the bar stays at 0.
                    long lSize = res.ContentLength > 0 ? res.ContentLength : lServerSize;
                    byte[] buf = new byte[8192];
                    long lDown = 0;
                    int n, iLast = 0;
                    while ((n = s.Read(buf, 0, buf.Length)) > 0 && !bStopDown)
                    {
                        fs.Write(buf, 0, n);
                        lDown += n;
                        // 4096 of 8192 bytes gives 50. Updating only on a change keeps the redraws
                        // and DoEvents calls to about 100 per file.
                        int iPercent = lSize > 0 ? (int)Math.Min(100, lDown * 100 / lSize) : 0;
                        if (iPercent != iLast) ShowProgress(pb, iLast = iPercent, true);
                    }
                }
                if (bStopDown)
                {
                    File.Delete(tmpFile);
                    return "下载已停止";
                }
                if (File.Exists(clientFullPath)) File.Delete(clientFullPath);
                File.Move(tmpFile, clientFullPath);
                return "";
            }
            catch (Exception ex)
            {
                if (File.Exists(tmpFile)) File.Delete(tmpFile);
                return ex.Message;
            }
            finally
            {
                // Runs on every exit path, so the counter drops and the bar is hidden even after
                // an exception.
                iDowning--;
                ShowProgress(pb, 0, false);
            }
        }

        //在界面线程上显示进度并处理消息（用户可点进度条停止下载），在其他线程上交给界面线程显示
        private void ShowProgress(ToolStripProgressBar pb, int iValue, bool bVisible)
        {
            Control c = pb == null ? null : pb.Owner;
            // Without a bar, or before its owner has a window handle, nothing is shown and no
            // messages are processed.
            if (c == null || !c.IsHandleCreated) return;
            MethodInvoker show = delegate
            {
                pb.Visible = bVisible;
                pb.Value = iValue;
            };
            if (c.InvokeRequired)
            {
                c.BeginInvoke(show);
            }
            else
            {
                show();
                // Processing messages here lets a user's stop click be handled while the read loop
                // is still running.
                Application.DoEvents();
            }
        }
    }
}
