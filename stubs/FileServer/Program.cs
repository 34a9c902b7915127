// 替身：迈迪文件服务器的替身（不是迈迪的服务器）。一个小的控制台程序，在命令行给出的端口上提供一个目录，
// 说 Transport（src/Interop.Office.Core/Transport.cs）的协议：每个连接一个请求，
// 请求 = 命令、路径1、路径2、数据；应答 = 错误信息（成功时为空）、文本、数据（BinaryWriter 的 UTF-8 字符串和 Int32 长度）。
// 命令：LINK、INFO（时间♂大小）、LIST（目录名以:结尾，一行一个）、DOWN、UP、RENAME、DELETE。
// 路径相对于所提供的目录（如 MD3DParts\101紧固件\...），分隔符为 \ 或 /，不区分大小写（客户端的路径是小写的）。
// 用法：mono FileServer.exe <目录> <端口>
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace FileServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("用法：mono FileServer.exe <目录> <端口>");
                return;
            }
            TcpListener listener = new TcpListener(IPAddress.Any, Convert.ToInt32(args[1]));
            listener.Start();
            Console.WriteLine("文件服务器：" + Path.GetFullPath(args[0]) + " 端口 " + ((IPEndPoint)listener.LocalEndpoint).Port);
            Serve(listener, args[0]);
        }

        public static void Serve(TcpListener listener, string root)
        {
            root = Path.GetFullPath(root);
            while (true)
            {
                TcpClient tc = listener.AcceptTcpClient();
                ThreadPool.QueueUserWorkItem(delegate { Answer(tc, root); });
            }
        }

        static void Answer(TcpClient tc, string root)
        {
            using (tc)
            {
                NetworkStream ns = tc.GetStream();
                BinaryReader br = new BinaryReader(ns, Encoding.UTF8);
                string cmd = br.ReadString(), p1 = br.ReadString(), p2 = br.ReadString();
                byte[] data = br.ReadBytes(br.ReadInt32());
                string msg = "", text = "";
                byte[] back = new byte[0];
                try
                {
                    string f1 = Resolve(root, p1);
                    if (cmd == "INFO")
                    {
                        if (!File.Exists(f1)) throw new Exception("文件不存在：" + p1);
                        text = File.GetLastWriteTime(f1).ToString("yyyy-MM-dd HH:mm:ss") + "♂" + new FileInfo(f1).Length;
                    }
                    else if (cmd == "LIST")
                    {
                        foreach (string d in Directory.GetDirectories(f1)) text += Path.GetFileName(d) + ":\n";
                        foreach (string f in Directory.GetFiles(f1)) text += Path.GetFileName(f) + "\n";
                    }
                    else if (cmd == "DOWN") back = File.ReadAllBytes(f1);
                    else if (cmd == "UP")
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(f1));
                        File.WriteAllBytes(f1, data);
                    }
                    else if (cmd == "RENAME")
                    {
                        string f2 = Resolve(root, p2);
                        if (Directory.Exists(f1)) Directory.Move(f1, f2);
                        else File.Move(f1, f2);
                    }
                    else if (cmd == "DELETE")
                    {
                        if (Directory.Exists(f1)) Directory.Delete(f1, true);
                        else if (File.Exists(f1)) File.Delete(f1);
                        else throw new Exception("不存在：" + p1);
                    }
                    else if (cmd != "LINK") throw new Exception("未知的命令：" + cmd);
                }
                catch (Exception ex)
                {
                    msg = ex.Message;
                }
                Console.WriteLine(cmd + " " + p1 + " " + p2 + (msg.Length > 0 ? " 错误：" + msg : ""));
                BinaryWriter bw = new BinaryWriter(ns, Encoding.UTF8);
                bw.Write(msg);
                bw.Write(text);
                bw.Write(back.Length);
                bw.Write(back);
                bw.Flush();
            }
        }

        //服务器上的路径：逐级找不区分大小写的同名目录或文件，找不到时用给出的名称
        static string Resolve(string root, string path)
        {
            string full = root;
            foreach (string s in path.Split(new char[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (s == "..") throw new Exception("路径不能含有..：" + path);
                string next = Path.Combine(full, s);
                if (!File.Exists(next) && !Directory.Exists(next) && Directory.Exists(full))
                {
                    foreach (string e in Directory.GetFileSystemEntries(full))
                    {
                        if (string.Equals(Path.GetFileName(e), s, StringComparison.OrdinalIgnoreCase)) next = e;
                    }
                }
                full = next;
            }
            return full;
        }
    }
}
