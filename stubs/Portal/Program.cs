//迈迪配件网门户的替身（厂商的网站在这里无法得到）：一个 HttpListener 小程序，回答代码用到的各个主机名
//（经 http_proxy=http://127.0.0.1:端口 到达这里）：
//  asmx/Mgr.asmx、asmx/MDTool.asmx  SOAP 网络服务，?wsdl 由服务类写出（ServiceDescriptionReflector）；
//  MD/...                          所服务目录下 MD/ 中的静态文件（模型库 MD/MD3DParts/...），带 Content-Length 和 Last-Modified；
//  reg/check.aspx                  迈迪的注册服务：总是回答 "0"（未注册）。
//记录保存在所服务目录下的 portal.db（SQLite）。用法：mono Portal.exe 端口 目录 [网络服务密码]
using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Web.Services.Description;
using System.Xml;
using System.Xml.Serialization;

namespace Portal
{
    public static class Program
    {
        internal static string strFolder = "";
        internal static string strPwd = "";

        static void Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("用法：mono Portal.exe 端口 目录 [网络服务密码]");
                return;
            }
            Start(Convert.ToInt32(args[0]), args[1], args.Length > 2 ? args[2] : "");
            Console.WriteLine("门户替身在 http://127.0.0.1:" + args[0] + "/ 上服务目录 " + strFolder);
            Thread.Sleep(Timeout.Infinite);
        }

        //开始监听并在后台线程中回答请求；目录下 MD/MD3DParts 中的类别和企业登记到记录中
        public static HttpListener Start(int port, string folder, string pwd)
        {
            strFolder = Path.GetFullPath(folder);
            strPwd = pwd;
            Records.Open(Path.Combine(strFolder, "portal.db"));
            Records.AddLibrary(Path.Combine(strFolder, "MD", "MD3DParts"));
            HttpListener hl = new HttpListener();
            hl.Prefixes.Add("http://*:" + port + "/");
            hl.Start();
            Thread t = new Thread(delegate ()
            {
                while (hl.IsListening)
                {
                    HttpListenerContext ctx;
                    try { ctx = hl.GetContext(); }
                    catch { break; }
                    ThreadPool.QueueUserWorkItem(delegate { Answer(ctx); });
                }
            });
            t.IsBackground = true;
            t.Start();
            return hl;
        }

        static void Answer(HttpListenerContext ctx)
        {
            HttpListenerResponse res = ctx.Response;
            try
            {
                string path = Uri.UnescapeDataString(ctx.Request.Url.AbsolutePath).TrimStart('/');
                string lower = path.ToLower();
                FileInfo fi = lower.StartsWith("md/") ? FindFile(path) : null;
                if (lower == "reg/check.aspx")
                    Write(res, "text/plain", "0");
                else if (lower == "asmx/mgr.asmx")
                    Soap(ctx, typeof(Mgr));
                else if (lower == "asmx/mdtool.asmx")
                    Soap(ctx, typeof(MDTool));
                else if (fi != null)
                    SendFile(ctx, fi);
                else
                {
                    res.StatusCode = 404;
                    Write(res, "text/plain", "404 " + path);
                }
            }
            catch (Exception ex)
            {
                try
                {
                    // Any exception, including one thrown inside a service method, comes back as a
                    // plain-text 500 holding the stack trace, not as the SOAP fault an ASP.NET web
                    // service sends.
                    res.StatusCode = 500;
                    Write(res, "text/plain", ex.ToString());
                }
                catch
                {
                    res.Abort();   //客户端已断开（如停止下载）
                }
            }
        }

        static void Write(HttpListenerResponse res, string type, string text)
        {
            Write(res, type, Encoding.UTF8.GetBytes(text));
        }

        static void Write(HttpListenerResponse res, string type, byte[] b)
        {
            res.ContentType = type + "; charset=utf-8";
            res.ContentLength64 = b.Length;
            res.OutputStream.Write(b, 0, b.Length);
            res.Close();
        }

        //按路径找文件，名称不分大小写（客户端按小写请求）
        static FileInfo FindFile(string path)
        {
            DirectoryInfo di = new DirectoryInfo(strFolder);
            string[] parts = path.Split('/');
            for (int i = 0; i < parts.Length; i++)
            {
                FileSystemInfo found = null;
                foreach (FileSystemInfo fsi in di.GetFileSystemInfos())
                {
                    if (string.Equals(fsi.Name, parts[i], StringComparison.OrdinalIgnoreCase)) found = fsi;
                }
                if (i == parts.Length - 1) return found as FileInfo;
                di = found as DirectoryInfo;
                if (di == null) return null;
            }
            return null;
        }

        static void SendFile(HttpListenerContext ctx, FileInfo fi)
        {
            HttpListenerResponse res = ctx.Response;
            res.ContentType = "application/octet-stream";
            res.ContentLength64 = fi.Length;
            res.Headers.Add("Last-Modified", fi.LastWriteTimeUtc.ToString("R"));
            if (ctx.Request.HttpMethod != "HEAD")
            {
                using (FileStream fs = fi.OpenRead())
                {
                    fs.CopyTo(res.OutputStream);
                }
            }
            res.Close();
        }

        //SOAP：?wsdl 写出服务说明；POST 的请求体中找到方法和参数，调用服务类的方法，写回结果
        static void Soap(HttpListenerContext ctx, Type service)
        {
            string url = "http://" + ctx.Request.Url.Authority + ctx.Request.Url.AbsolutePath;
            // Every GET gets the WSDL, with or without ?wsdl; an ASP.NET .asmx page answers a
            // plain GET with an HTML help page instead.
            if (ctx.Request.HttpMethod == "GET")
            {
                ServiceDescriptionReflector sdr = new ServiceDescriptionReflector();
                sdr.Reflect(service, url);
                MemoryStream ms = new MemoryStream();
                sdr.ServiceDescriptions[0].Write(ms);
                Write(ctx.Response, "text/xml", ms.ToArray());
                return;
            }
            XmlDocument req = new XmlDocument();
            req.Load(ctx.Request.InputStream);
            XmlElement call = null;
            foreach (XmlNode n in req.DocumentElement.ChildNodes)
            {
                if (n.LocalName == "Body") call = (XmlElement)n.SelectSingleNode("*");
            }
            MethodInfo mi = service.GetMethod(call.LocalName);
            ParameterInfo[] ps = mi.GetParameters();
            object[] args = new object[ps.Length];
            for (int i = 0; i < ps.Length; i++)
            {
                XmlNode v = call.SelectSingleNode("*[local-name()='" + ps[i].Name + "']");
                args[i] = Convert.ChangeType(v == null ? "" : v.InnerText, ps[i].ParameterType, System.Globalization.CultureInfo.InvariantCulture);
            }
            object ret = mi.Invoke(Activator.CreateInstance(service), args);

            string ns = call.NamespaceURI;
            StringWriter body = new StringWriter();
            XmlSerializerNamespaces xsn = new XmlSerializerNamespaces();
            xsn.Add("", ns);
            using (XmlWriter xw = XmlWriter.Create(body, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                new XmlSerializer(mi.ReturnType, new XmlRootAttribute(mi.Name + "Result") { Namespace = ns }).Serialize(xw, ret, xsn);
            }
            Write(ctx.Response, "text/xml", "<?xml version=\"1.0\" encoding=\"utf-8\"?>"
                + "<soap:Envelope xmlns:soap=\"" + req.DocumentElement.NamespaceURI + "\"><soap:Body>"
                + "<" + mi.Name + "Response xmlns=\"" + ns + "\">" + body + "</" + mi.Name + "Response>"
                + "</soap:Body></soap:Envelope>");
        }
    }
}
