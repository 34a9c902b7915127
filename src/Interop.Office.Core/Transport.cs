/*
 * Talks to a file server at ipaddr:port with one TCP connection per request. Every public
 * operation goes through Ask, which connects with a five-second limit, writes the command, two
 * paths and a length-prefixed byte block, then reads an error string, a text string and a byte
 * block. Each wrapper turns that reply into its own convention: an empty string, an Error: prefix,
 * OK, a bool or an empty array.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace Interop.Office.Core
{
    /// <summary>
    /// 文件服务器的客户端（TCP）。每个操作连接一次服务器：
    /// 请求 = 命令、路径1、路径2、数据；应答 = 错误信息（成功时为空）、文本、数据。
    /// 服务器路径是相对服务器根目录的路径，如 MD3DParts\101紧固件\...（见 BackServerPath）
    /// </summary>
    internal class Transport
    {
        internal string ipaddr = "";
        internal int port = 0;

        //能连接服务器时返回空字符串，否则返回原因
        internal string CanLinkServer
        {
            // Connection and protocol failures also come back as the message, so an empty result
            // means the server answered LINK with no error.
            get { string s; byte[] b; return Ask("LINK", "", "", null, out s, out b); }
        }

        //文件的修改时间和大小：时间♂大小，出错时以Error开头
        internal string FileInfo(string serverPath)
        {
            string s; byte[] b;
            string msg = Ask("INFO", serverPath, "", null, out s, out b);
            // Failures inside Ask are messages too, so any problem gives the Error: prefix and
            // callers need only test for it.
            return msg.Length > 0 ? "Error:" + msg : s;
        }

        //目录下的目录名（以:结尾）和文件名
        internal string[] ReadFileAndFolderName(string serverPath)
        {
            string s; byte[] b;
            if (Ask("LIST", serverPath, "", null, out s, out b).Length > 0) return new string[0];
            // Entries are separated by newlines and empty entries are dropped; an empty folder and
            // a failed request both return an empty array.
            return s.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }

        internal string TCPDownFile(string serverPath, string clientFullPath)
        {
            string s; byte[] b;
            // The whole file arrives in memory as the reply bytes; the local folder is created
            // first so that writing to a new path works.
            string msg = Ask("DOWN", serverPath, "", null, out s, out b);
            if (msg.Length > 0) return msg;
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(clientFullPath));
                File.WriteAllBytes(clientFullPath, b);
                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        internal string TCPUpFile(string clientFullPath, string serverPath)
        {
            string s; byte[] b;
            if (!File.Exists(clientFullPath)) return "文件不存在：" + clientFullPath;
            // The file is sent whole as the data block; the result is Ask's error string, empty on
            // success.
            return Ask("UP", serverPath, "", File.ReadAllBytes(clientFullPath), out s, out b);
        }

        //成功时返回OK（调用处以OK判断）
        internal string RenameFileOrFolder(string oldServerPath, string newServerPath)
        {
            string s; byte[] b;
            string msg = Ask("RENAME", oldServerPath, newServerPath, null, out s, out b);
            return msg.Length > 0 ? msg : "OK";
        }

        internal bool DeleteFileAndFolder(string serverPath)
        {
            string s; byte[] b;
            // True only when the connection worked and the server reported no error.
            return Ask("DELETE", serverPath, "", null, out s, out b).Length == 0;
        }

        //把本机目录下的所有文件传到服务器的目录，iNum 为上传成功的文件数，返回出现的问题
        internal string saveFolderToServer2(string localPath, string serverPath, ref int iNum)
        {
            string msg = "";
            if (!Directory.Exists(localPath)) return "目录不存在：" + localPath;
            // Trailing separators are trimmed so that the relative part starts with one. For
            // example, localPath C:\lib\ and file C:\lib\a\b.sldprt give \a\b.sldprt, which is
            // sent to serverPath\a\b.sldprt with backslashes.
            localPath = localPath.TrimEnd('\\', '/');
            serverPath = serverPath.TrimEnd('\\');
            foreach (string f in Directory.GetFiles(localPath, "*", SearchOption.AllDirectories))
            {
                string sub = f.Substring(localPath.Length).Replace('/', '\\');
                // Each file uses its own connection. Failures are added one per line and the loop
                // goes on, and iNum counts only successes, on top of the value the caller passed
                // in.
                string s = TCPUpFile(f, serverPath + sub);
                if (s.Length > 0) msg += f + "：" + s + Environment.NewLine;
                else iNum++;
            }
            return msg;
        }

        private string Ask(string cmd, string path1, string path2, byte[] data, out string text, out byte[] back)
        {
            text = "";
            back = null;
            try
            {
                using (TcpClient tc = new TcpClient())
                {
                    // Wait(5000) gives up after five seconds; a refused connection throws instead
                    // and is handled by the catch.
                    if (!tc.ConnectAsync(ipaddr, port).Wait(5000)) return "连接超时：" + ipaddr + ":" + port;
                    NetworkStream ns = tc.GetStream();
                    // BinaryWriter writes each string with a 7-bit encoded length and UTF-8 bytes,
                    // and the int as four little-endian bytes. So the server must read cmd, path1,
                    // path2, length and bytes in exactly this order, and reply in the order read
                    // below.
                    BinaryWriter bw = new BinaryWriter(ns, Encoding.UTF8);
                    bw.Write(cmd);
                    bw.Write(path1);
                    bw.Write(path2);
                    // A null block is sent as length 0, so every request has the same shape.
                    if (data == null) data = new byte[0];
                    bw.Write(data.Length);
                    bw.Write(data);
                    bw.Flush();
                    BinaryReader br = new BinaryReader(ns, Encoding.UTF8);
                    string msg = br.ReadString();
                    text = br.ReadString();
                    back = br.ReadBytes(br.ReadInt32());
                    return msg;
                }
            }
            catch (Exception ex)
            {
                // GetBaseException unwraps the AggregateException that Wait throws for a failed
                // connect, so the socket's own message is returned.
                return ex.GetBaseException().Message;
            }
        }
    }
}
