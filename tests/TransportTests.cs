/*
 * Tests the Transport client, and the company window in file-server library mode, against
 * FileServer.Program serving a temporary root on a background thread. ServerLibrary puts one
 * company folder with a part and its tb.dat on the server, and points a new app.cfg at that server
 * with an empty local cache. The window browses the server, downloads files into the cache when
 * they are selected, uploads saved tables and renames folders on the server. CheckAndDownFile is
 * checked against file write times, and a closed port checks that Transport calls report errors.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Interop.Office.Core;
using Xunit;

namespace Interop.Office.Core.Tests
{
    public class TransportTests
    {
        //在空闲端口上启动文件服务器（stubs/FileServer），服务 root 目录
        static int StartServer(string root)
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            // The started listener goes straight to the server, so its port is known before the
            // thread runs; the background thread does not keep the test process alive.
            Thread t = new Thread(() => FileServer.Program.Serve(l, root));
            t.IsBackground = true;
            t.Start();
            return ((IPEndPoint)l.LocalEndpoint).Port;
        }

        //服务器上的企业目录，零件窗口设为文件服务器模式，缓存目录为空
        static string ServerLibrary(out string cache)
        {
            string root = TestHelper.NewDir("server");
            string comp = Path.Combine(root, "MD3DParts", "101紧固件", "201测试公司");
            Directory.CreateDirectory(Path.Combine(comp, "md_b", "aaa001_螺栓"));
            File.WriteAllText(Path.Combine(comp, "md_b", "aaa001_螺栓", "M10.SLDPRT"), "D1@草图1=10\n");
            File.WriteAllText(Path.Combine(comp, "md_b", "aaa001_螺栓", "M10.SLDPRT.tb.dat"), "规格\tD1\nM10\t10\nM12\t12\n");
            cache = TestHelper.NewDir("cache");
            string app = TestHelper.NewStartUp(cache);
            // Replaces NewStartUp's app.cfg: LibMode=1 selects the server library, and the empty
            // cache is the local LibPath.
            File.WriteAllText(Path.Combine(app, "app.cfg"), "LibMode=1\nLibPath=" + cache + "\nServerIP=127.0.0.1\nServerPort=" + StartServer(root) + "\n");
            return root;
        }

        [Fact]
        public void ServerLibraryBrowsesDownloadsOnSelectionAndRenamesOnServer()
        {
            string cache;
            string root = ServerLibrary(out cache);
            using (fntWebCompany frm = new fntWebCompany())
            {
                frm.Show();
                TreeView tv = (TreeView)TestHelper.Get(frm, "tv1List");
                TestHelper.PumpUntil(() => tv.Nodes.Count > 0);
                TreeNode comp = tv.Nodes[0].Nodes[0];
                // Node text drops the numeric prefix, so 201测试公司 shows as 测试公司, aaa001_螺栓 as 螺栓
                // and M10.SLDPRT as M10.
                Assert.Equal("测试公司", comp.Text);
                comp.Expand();
                TreeNode folder = comp.Nodes[0];
                Assert.Equal("螺栓", folder.Text);
                folder.Expand();
                Assert.Equal("M10", folder.Nodes[0].Text);

                tv.SelectedNode = folder.Nodes[0];
                // Selecting the part downloads its table into the cache along the same relative
                // path as on the server; the two data rows fill the grid.
                string cached = Path.Combine(cache, "101紧固件", "201测试公司", "md_b", "aaa001_螺栓", "M10.SLDPRT.tb.dat");
                Assert.Equal("规格\tD1\nM10\t10\nM12\t12\n", File.ReadAllText(cached));
                Assert.Equal(2, ((DataGridView)TestHelper.Get(frm, "dgvMain")).Rows.Count);
                TestHelper.Call(frm, "保存数据ToolStripMenuItem_Click", null, EventArgs.Empty);
                // Saving uploads the table to the server in encoded form.
                Assert.StartsWith("MDDAT1:", File.ReadAllText(Path.Combine(root, "MD3DParts", "101紧固件", "201测试公司", "md_b", "aaa001_螺栓", "M10.SLDPRT.tb.dat")));

                //本地已有同名目录：改名被拒，服务器上的目录也不改
                string md_b = Path.Combine(root, "MD3DParts", "101紧固件", "201测试公司", "md_b");
                // A local folder aaa001_螺帽 already exists, so renaming to 螺帽 is refused and the
                // server folder stays as it is.
                Directory.CreateDirectory(Path.Combine(cache, "101紧固件", "201测试公司", "md_b", "aaa001_螺帽"));
                tv.SelectedNode = folder;
                TestHelper.Call(frm, "重命名节点ToolStripMenuItem_Click", null, null);
                // The label edit is simulated by calling AfterLabelEdit with the new text, after
                // the rename menu has started edit mode.
                TestHelper.WithAlerts(() => TestHelper.Call(frm, "treeView1_AfterLabelEdit", tv, new NodeLabelEditEventArgs(folder, "螺帽")));
                Assert.False(Directory.Exists(Path.Combine(md_b, "aaa001_螺帽")));
                TestHelper.WithAlerts(() => TestHelper.Call(frm, "treeView1_AfterLabelEdit", tv, new NodeLabelEditEventArgs(folder, "螺母")));
                // Renaming to 螺母 moves the server folder together with its file, and the old name
                // is gone.
                Assert.True(File.Exists(Path.Combine(md_b, "aaa001_螺母", "M10.SLDPRT.tb.dat")));
                Assert.False(Directory.Exists(Path.Combine(md_b, "aaa001_螺栓")));
            }
        }

        [Fact]
        public void ChangedServerFileIsDownloadedAgainUnchangedOneNot()
        {
            string cache;
            string root = ServerLibrary(out cache);
            //窗口里的路径：缓存目录\类型\企业\md_b\目录\文件
            string folder = "\\101紧固件\\201测试公司\\md_b\\aaa001_螺栓\\";
            string changed = folder + "M10.SLDPRT.tb.dat", same = folder + "M10.SLDPRT";
            Directory.CreateDirectory(cache + folder);
            foreach (string f in new[] { changed, same })
            {
                File.WriteAllText(cache + f, "缓存");
                // Both cached copies are 2 days old. The server's tb.dat is 1 day old, newer than
                // the cache, so it is fetched again; the server's SLDPRT is 3 days old, so the
                // cached copy is kept.
                File.SetLastWriteTime(cache + f, DateTime.Now.AddDays(-2));
            }
            File.SetLastWriteTime(root + "\\MD3DParts" + changed, DateTime.Now.AddDays(-1));
            File.SetLastWriteTime(root + "\\MD3DParts" + same, DateTime.Now.AddDays(-3));
            using (fntWebCompany frm = new fntWebCompany())
            {
                frm.Show();
                Assert.Equal("", frm.CheckAndDownFile(cache + changed));
                Assert.Equal("规格\tD1\nM10\t10\nM12\t12\n", File.ReadAllText(cache + changed));
                Assert.Equal("", frm.CheckAndDownFile(cache + same));
                Assert.Equal("缓存", File.ReadAllText(cache + same));
                // An empty result means success, and a file absent on the server returns a
                // non-empty reason.
                Assert.NotEqual("", frm.CheckAndDownFile(cache + folder + "无此文件.dat"));
            }
        }

        [Fact]
        public void UnreachableServerGivesReasonAndFolderUploadCountsFiles()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int closed = ((IPEndPoint)l.LocalEndpoint).Port;
            // The port is released again, so nothing listens there and every call below fails to
            // connect.
            l.Stop();
            Transport off = new Transport();
            off.ipaddr = "127.0.0.1";
            off.port = closed;
            Assert.NotEqual("", off.CanLinkServer);
            Assert.StartsWith("Error", off.FileInfo("MD3DParts\\a.dat"));
            Assert.NotEqual("", off.TCPUpFile(typeof(TransportTests).Assembly.Location, "MD3DParts\\a.dll"));

            string root = TestHelper.NewDir("server");
            string local = TestHelper.NewDir("local");
            Directory.CreateDirectory(Path.Combine(local, "IMG"));
            File.WriteAllText(Path.Combine(local, "tb.dat"), "规格\n");
            File.WriteAllText(Path.Combine(local, "dot.dat"), "colname\n");
            File.WriteAllText(Path.Combine(local, "IMG", "a.jpg"), "jpg");
            Transport tsp = new Transport();
            tsp.ipaddr = "127.0.0.1";
            tsp.port = StartServer(root);
            Assert.Equal("", tsp.CanLinkServer);
            int n = 0;
            // n counts uploaded files: tb.dat, dot.dat and IMG\a.jpg make 3, and the IMG subfolder
            // is recreated on the server.
            Assert.Equal("", tsp.saveFolderToServer2(local + "\\", "MD3DParts\\101紧固件\\aaa001_x\\", ref n));
            Assert.Equal(3, n);
            Assert.Equal("jpg", File.ReadAllText(Path.Combine(root, "MD3DParts", "101紧固件", "aaa001_x", "IMG", "a.jpg")));
            // The path is given in different letter case and still lists the uploaded folder;
            // folder names come back with a trailing ':', as in "IMG:".
            string[] names = tsp.ReadFileAndFolderName("md3dparts\\101紧固件\\AAA001_X");
            // Sorted before comparing, so the check does not depend on the order the server lists
            // entries.
            Array.Sort(names, StringComparer.Ordinal);
            Assert.Equal(new[] { "IMG:", "dot.dat", "tb.dat" }, names);
        }
    }
}
