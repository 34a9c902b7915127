/*
 * Sets up one shared test fixture for the "portal" collection. It builds a small model library
 * under a temporary site folder and starts Portal.Program on a free loopback port to serve that
 * site. It then points the default web proxy at that server, so the plug-in's web requests reach
 * it. The constructor opens the company window on the library, selects the company node and runs
 * the serialize-tree menu, answering every prompt. Tests then use Window for more windows with the
 * same password, Count to query the server's portal.db, and Answer to dismiss dialogs raised
 * during an action.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Interop.Office.Core;
using Mono.Data.Sqlite;
using Xunit;

namespace Interop.Office.Core.Tests
{
    [CollectionDefinition("portal")]
    public class PortalCollection : ICollectionFixture<PortalFixture> { }

    //配件网替身：在空闲端口上启动，服务一个小模型库（site/MD/MD3DParts），插件的网络请求经代理到达它；
    //发布者先在本机模型库上生成序列化树信息（两个问题都回答“是”）
    public class PortalFixture
    {
        internal string site, lib, comp, pwd = "mdpwd";

        public PortalFixture()
        {
            site = TestHelper.NewDir("site");
            lib = Path.Combine(site, "MD", "MD3DParts");
            comp = Path.Combine(lib, "101紧固件", "201测试公司");
            string bbb = Path.Combine(comp, "md_b", "bbb001_六角螺栓");
            Directory.CreateDirectory(bbb);
            Directory.CreateDirectory(Path.Combine(comp, "md_b", "aaa001_螺栓"));
            File.WriteAllText(Path.Combine(bbb, "tb.dat"), "规格\tL\r\nM10\t20\r\nM12\t25");
            File.WriteAllText(Path.Combine(bbb, "dot.dat"), "dwgname\tcolname\r\nD1@草图1\tL");
            File.WriteAllText(Path.Combine(comp, "md_b", "aaa001_螺栓", "M10.SLDPRT"), "D1@草图1=10\n");
            File.WriteAllText(Path.Combine(comp, "cmp.cfg"), "生产厂家=测试公司\n");
            // Binding to port 0 lets the OS choose a free port; the listener is stopped at once so
            // Portal.Program.Start can bind that same port.
            TcpListener tl = new TcpListener(IPAddress.Loopback, 0);
            tl.Start();
            int port = ((IPEndPoint)tl.LocalEndpoint).Port;
            tl.Stop();
            Portal.Program.Start(port, site, pwd);
            // The default proxy is process-wide and stays set after the constructor, so every
            // later WebRequest in the run goes to this local server.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);

            using (fntWebCompany frm = Window(0, lib))
            {
                TreeView tv = (TreeView)TestHelper.Get(frm, "tv1List");
                // Nodes[0] is the category and its first child is the company 201测试公司; the menu
                // handler acts on whatever node is selected.
                tv.SelectedNode = tv.Nodes[0].Nodes[0];
                Answer(() => TestHelper.Call(frm, "生成序列化数据ToolStripMenuItem_Click", null, null));
            }
        }

        internal fntWebCompany Window(int libMode, string libPath)
        {
            string app = TestHelper.NewStartUp(libPath);
            // Overwrites the app.cfg that NewStartUp wrote, so LibMode, LibPath, bIsMD and
            // WebServicePwd come from the arguments and the fixture's password.
            File.WriteAllText(Path.Combine(app, "app.cfg"), "LibMode=" + libMode + "\nLibPath=" + libPath + "\nbIsMD=True\nWebServicePwd=" + pwd + "\n");
            fntWebCompany frm = new fntWebCompany();
            frm.Show();
            // Pumps messages until the tree has nodes; PumpUntil fails the test after 20 seconds.
            TestHelper.PumpUntil(() => ((TreeView)TestHelper.Get(frm, "tv1List")).Nodes.Count > 0);
            return frm;
        }

        //门户记录中的一个数
        internal int Count(string sql)
        {
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + Path.Combine(site, "portal.db")))
            {
                conn.Open();
                // Opens a new connection per call and converts the first column of the first row
                // to int, e.g. a count(*) result.
                return Convert.ToInt32(new SqliteCommand(sql, conn).ExecuteScalar());
            }
        }

        //运行 action，期间的提示框都回答“是”（选目录的对话框“确定”），返回提示的文字
        internal static List<string> Answer(Action action)
        {
            List<string> texts = new List<string>();
            // A WinForms Timer ticks on the UI thread, so it only fires while the action is
            // pumping messages, such as inside a modal dialog's loop.
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    FieldInfo fi = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    // A form with a private msgbox_text field is treated as a message box and gets
                    // Yes with its text recorded; a form typed DialogForm gets OK; any other form
                    // is skipped.
                    if (fi == null && f.GetType().Name != "DialogForm") continue;
                    if (fi != null) texts.Add((string)fi.GetValue(f));
                    f.DialogResult = fi != null ? DialogResult.Yes : DialogResult.OK;
                    f.Close();
                    // Only one form is closed per tick, so a chain of prompts is answered one
                    // every 100 ms.
                    break;
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return texts;
        }
    }
}
