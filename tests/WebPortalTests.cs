using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Interop.Office.Core;
using Md.Plugin;
using Md.Plugin.Kernal;
using MDTV;
using Mono.Data.Sqlite;
using PipeFittings.Tools;
using Xunit;

namespace Interop.Office.Core.Tests
{
    //配件网替身：测试开始时在空闲端口上启动，服务一个小模型库，插件的网络请求经代理到达它；库由发布者的窗口生成目录树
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
            File.WriteAllText(Path.Combine(bbb, "dot.prtdot"), "D1@草图1=20\n");
            File.WriteAllText(Path.Combine(comp, "md_b", "aaa001_螺栓", "M10.SLDPRT"), "D1@草图1=10\n");
            File.WriteAllText(Path.Combine(comp, "cmp.cfg"), "生产厂家=测试公司\n");
            TcpListener tl = new TcpListener(IPAddress.Loopback, 0);
            tl.Start();
            int port = ((IPEndPoint)tl.LocalEndpoint).Port;
            tl.Stop();
            Portal.Program.Start(port, site, pwd);
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);

            //发布者在本机模型库上生成序列化树信息（两个问题都回答“是”）
            using (fntWebCompany frm = Window(0, lib))
            {
                TreeView tv = (TreeView)TestHelper.Get(frm, "tv1List");
                tv.SelectedNode = tv.Nodes[0].Nodes[0];
                WebPortalTests.Answer(() => TestHelper.Call(frm, "生成序列化数据ToolStripMenuItem_Click", null, null));
            }
        }

        internal fntWebCompany Window(int libMode, string libPath)
        {
            string app = TestHelper.NewStartUp(libPath);
            File.WriteAllText(Path.Combine(app, "app.cfg"), "LibMode=" + libMode + "\nLibPath=" + libPath + "\nbIsMD=True\nWebServicePwd=" + pwd + "\n");
            fntWebCompany frm = new fntWebCompany();
            frm.Show();
            TestHelper.PumpUntil(() => ((TreeView)TestHelper.Get(frm, "tv1List")).Nodes.Count > 0);
            return frm;
        }

        internal int Count(string sql)
        {
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + Path.Combine(site, "portal.db")))
            {
                conn.Open();
                return Convert.ToInt32(new SqliteCommand(sql, conn).ExecuteScalar());
            }
        }
    }

    public class WebPortalTests : IClassFixture<PortalFixture>
    {
        PortalFixture pf;

        public WebPortalTests(PortalFixture fixture)
        {
            pf = fixture;
        }

        //运行 action，期间的提示框都回答“是”，返回提示的文字
        internal static List<string> Answer(Action action)
        {
            List<string> texts = new List<string>();
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    FieldInfo fi = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (fi == null) continue;
                    texts.Add((string)fi.GetValue(f));
                    f.DialogResult = DialogResult.Yes;
                    f.Close();
                    break;
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return texts;
        }

        static string Dump(TreeNodeCollection nodes)
        {
            StringBuilder sb = new StringBuilder();
            foreach (TreeNode tn in nodes)
            {
                sb.Append(tn.Name + "|" + tn.Text + "|" + tn.ImageIndex + "|" + tn.SelectedImageIndex + "|" + tn.ToolTipText + "(" + Dump(tn.Nodes) + ")");
            }
            return sb.ToString();
        }

        [Fact]
        public void SerializedTreesCarryCompanyIDsAndFilesAndLoadBackTheSame()
        {
            TreeSerializerRoundTrip(Path.Combine(pf.lib, "tvv6.mdzip"));
            TreeView tv = TreeSerializerRoundTrip(Path.Combine(pf.comp, "tvv6.mdzip"));
            Assert.Equal("螺栓|0 六角螺栓|3 files|-1", string.Join(" ", Array.ConvertAll(new TreeNode[] { tv.Nodes[0], tv.Nodes[1], tv.Nodes[2] }, n => n.Text + "|" + n.ImageIndex)));
            Assert.Equal("M10", tv.Nodes[0].Nodes[0].Text);
            TreeNode tb = new TreeViewSerializer().GetNodeByFullPath("files\\md_b\\bbb001_六角螺栓\\TB.DAT", tv);
            Assert.Equal(new FileInfo(Path.Combine(pf.comp, "md_b", "bbb001_六角螺栓", "tb.dat")).Length + "♂", tb.Text.Split(new[] { '♂' }, 2)[1]);

            TreeView top = new TreeView();
            new TreeViewSerializer().LoadTreeViewData(top, Path.Combine(pf.lib, "tvv6.mdzip"));
            TreeNode company = top.Nodes[0].Nodes[0];
            Assert.Equal("测试公司", company.Text);
            Assert.Equal("CompID:" + pf.Count("select CompID from AComp where name='测试公司'"), company.ToolTipText);
            Assert.Equal("Temp", company.Nodes[0].Text);
            Assert.Equal(new[] { "201测试公司:" }, new TreeViewSerializer().GetFileAndFolderNames("MD3DParts\\101紧固件", top));
        }

        static TreeView TreeSerializerRoundTrip(string file)
        {
            TreeView tv1 = new TreeView(), tv2 = new TreeView();
            TreeViewSerializer tvs = new TreeViewSerializer();
            tvs.LoadTreeViewData(tv1, file);
            string copy = Path.Combine(TestHelper.NewDir("tv"), "tvv6.mdzip");
            tvs.SaveTreeViewData(tv1, copy);
            tvs.LoadTreeViewData(tv2, copy);
            Assert.Equal(Dump(tv1.Nodes), Dump(tv2.Nodes));
            return tv1;
        }

        [Fact]
        public void WebModeShowsCompanyTreeAndDownloadsTheSelectedNodesFiles()
        {
            string cache = TestHelper.NewDir("cache");
            using (fntWebCompany frm = pf.Window(2, cache))
            {
                TreeView tv = (TreeView)TestHelper.Get(frm, "tv1List");
                TreeNode company = tv.Nodes[0].Nodes[0];
                company.Expand();
                Assert.Equal("六角螺栓", company.Nodes[1].Text);
                Assert.Equal(2, company.Nodes.Count);
                tv.SelectedNode = company.Nodes[1];
                string bbb = Path.Combine(cache, "101紧固件", "201测试公司", "md_b", "bbb001_六角螺栓");
                Assert.Equal(File.ReadAllText(Path.Combine(pf.comp, "md_b", "bbb001_六角螺栓", "tb.dat")), File.ReadAllText(Path.Combine(bbb, "tb.dat")));
                Assert.True(File.Exists(Path.Combine(bbb, "dot.dat")));
                Assert.Equal(2, ((DataGridView)TestHelper.Get(frm, "dgvMain")).Rows.Count);
                TestHelper.Call(frm, "显示文件目录树TV2ToolStripMenuItem_Click", null, null);
                Assert.NotNull(((TreeView)TestHelper.Get(frm, "tv2File")).Nodes[0].Nodes[0].Nodes["md_b"].Nodes["bbb001_六角螺栓"].Nodes["tb.dat"]);
            }
        }
    

        [Fact]
        public void CreateWebDBAddsProductsWritesMXIDsAndCountsUpdatesThenClears()
        {
            using (fntWebCompany frm = pf.Window(2, pf.lib))
            {
                TreeView tv = (TreeView)TestHelper.Get(frm, "tv1List");
                TreeNode company = tv.Nodes[0].Nodes[0];
                tv.SelectedNode = company;
                int compID = new TNInfoWeb(company).CompID;
                List<string> texts = Answer(() => TestHelper.Call(frm, "createWebDBToolItem2_Click", null, null));
                Assert.Equal("成功插入【2】行数据,更新了【0】行数据,失败了【0】行！", texts[0]);
                Assert.Equal(2, pf.Count("select count(*) from AProductMX where CompID=" + compID));
                Assert.Equal(1, pf.Count("select count(*) from AProductMX a join AProductPkg p on a.pkgid=p.id where p.title='螺栓'"));
                TreeNode bbb = company.Nodes[1];
                int mxid = (int)frm.GetType().GetMethod("getMXID", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { bbb, "" });
                Assert.Equal(1, pf.Count("select count(*) from AProductMX where id=" + mxid + " and NodName='六角螺栓' and GuiGeList='M10,M12,'"));

                texts = Answer(() => TestHelper.Call(frm, "createWebDBToolItem2_Click", null, null));
                Assert.Equal("成功插入【0】行数据,更新了【2】行数据,失败了【0】行！", texts[0]);
                tv.SelectedNode = company;
                texts = Answer(() => TestHelper.Call(frm, "清理现有数据ToolStripMenuItem_Click", null, null));
                Assert.Equal("清空原有数据信息：2", texts[1]);
                texts = Answer(() => TestHelper.Call(frm, "createWebDBToolItem_Click_1", null, null));
                Assert.StartsWith("请在app.cfg中设置链接字符串", texts[0]);
            }
        }

        [Fact]
        public void SignedInUserCollectsCompanyAndPagesChoiceIsOpenedAndRecorded()
        {
            using (fntWebCompany frm = pf.Window(2, TestHelper.NewDir("cache")))
            {
                webPageInfo page = new webPageInfo(frm);
                page.SetLogin(7);
                TreeView tv = (TreeView)TestHelper.Get(frm, "tv1List");
                tv.SelectedNode = tv.Nodes[0].Nodes[0];
                int compID = new TNInfoWeb(tv.SelectedNode).CompID;
                Assert.Equal(new[] { "收藏成功！" }, Answer(() => TestHelper.Call(frm, "favToolMenuItem_Click", null, null)));
                Assert.Equal(new[] { "您已经收藏过这个企业了！" }, Answer(() => TestHelper.Call(frm, "favToolMenuItem_Click", null, null)));
                Assert.Equal(1, pf.Count("select count(*) from CollectComp where LoginID=7 and CompID=" + compID));

                page.CreatePart("101紧固件/201测试公司/md_b/bbb001_六角螺栓", "", "", "", "7", "mdt1");
                Assert.Equal("六角螺栓", tv.SelectedNode.Text);
                //生成之后（注册检查通过以后）的在线记录，参数如 btnOK_MouseUp 所传
                Assert.True(TransWeb.bOnline);
                object ret = new WebServiceRef().InvokeWebService(WebServiceRef.url_Mgr, "Mgr", "AddGeneratedRecord",
                    new object[] { 5, TransWeb.htWebParams["Mdt"].ToString(), 7, "code", "M10", pf.pwd });
                Assert.True(Convert.ToInt32(ret) > 0);
                Assert.Equal(1, pf.Count("select count(*) from GeneratedRecord where MXID=5 and Mdt='mdt1' and LoginID=7 and Style='M10'"));
                page.SetLogin(0);
            }
        }

        [Fact]
        public void DownloadsStopMidwayAndFetchOnlyChangedPortalFiles()
        {
            string big = Path.Combine(pf.site, "MD", "big.bin");
            File.WriteAllBytes(big, new byte[4 << 20]);
            string target = Path.Combine(TestHelper.NewDir("down"), "big.bin");
            using (Form f = new Form())
            {
                StatusStrip ss = new StatusStrip();
                ToolStripProgressBar pb = new ToolStripProgressBar();
                ss.Items.Add(pb);
                f.Controls.Add(ss);
                f.Show();
                Timer stop = new Timer();
                stop.Interval = 1;
                stop.Tick += delegate { TransWeb.bStopDown = true; };
                stop.Start();
                Assert.Equal("下载已停止", new TransWeb().WebDownFile("http://www.partsportal.example/MD/big.bin", target, pb, 0));
                stop.Dispose();
                Assert.False(File.Exists(target));
                Assert.Equal("", new TransWeb().WebDownFile("http://www.partsportal.example/MD/big.bin", target, pb, 0));
                Assert.Equal(4 << 20, new FileInfo(target).Length);
            }

            string cache = TestHelper.NewDir("cache");
            string portalFile = Path.Combine(pf.lib, "新文件.txt"), cached = Path.Combine(cache, "新文件.txt");
            File.WriteAllText(portalFile, "new");
            File.WriteAllText(cached, "old");
            File.SetLastWriteTime(cached, DateTime.Now.AddDays(-2));
            using (fntWebCompany frm = pf.Window(2, cache))
            {
                File.SetLastWriteTime(portalFile, DateTime.Now.AddDays(-3));
                frm.CheckAndDownFile(cache + "\\新文件.txt");
                Assert.Equal("old", File.ReadAllText(cached));
                File.SetLastWriteTime(portalFile, DateTime.Now);
                frm.CheckAndDownFile(cache + "\\新文件.txt");
                Assert.Equal("new", File.ReadAllText(cached));
            }
        }

        [Fact]
        public void GetSizeStrUsesBinaryUnits()
        {
            DBSqlWeb dbv = new DBSqlWeb();
            Assert.Equal("500B", dbv.GetSizeStr(500, 2));
            Assert.Equal("1.5KB", dbv.GetSizeStr(1536, 2));
            Assert.Equal("1.33MB", dbv.GetSizeStr(1394606, 2));
            Assert.Equal("2GB", dbv.GetSizeStr(2L << 30, 2));
        }
    }
}
