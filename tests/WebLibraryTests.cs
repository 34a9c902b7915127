/*
 * Checks the web-mode company window built by the shared portal fixture, along with the download
 * helpers it uses. Selecting a company's part node copies that part's files into a local cache
 * folder, and they then show in the grid and the file tree. A download can be stopped through a
 * static stop flag and then run again in full. A cached file is replaced only when the portal copy
 * is newer. Byte counts are formatted with 1024-based units.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Interop.Office.Core;
using Md.Plugin;
using Md.Plugin.Kernal;
using Xunit;

namespace Interop.Office.Core.Tests
{
    /// <summary>
    /// Classes in the same xUnit collection never run in parallel with each other, so these tests
    /// can share one fixture and its portal data.
    /// </summary>
    [Collection("portal")]
    public class WebLibraryTests
    {
        PortalFixture pf;

        public WebLibraryTests(PortalFixture fixture)
        {
            pf = fixture;
        }

        [Fact]
        public void WebModeShowsCompanyTreeAndDownloadsTheSelectedNodesFiles()
        {
            string cache = TestHelper.NewDir("cache");
            // The window reads from a fresh cache directory, so any file found there afterwards
            // was downloaded during this test.
            using (fntWebCompany frm = pf.Window(2, cache))
            {
                TreeView tv = (TreeView)TestHelper.Get(frm, "tv1List");
                TreeNode company = tv.Nodes[0].Nodes[0];
                company.Expand();
                Assert.Equal(2, company.Nodes.Count);
                // Selecting the second child starts the download checked below; the cache path
                // mirrors the tree path of category, company, md_b and part folder.
                tv.SelectedNode = company.Nodes[1];
                Assert.Equal("六角螺栓", tv.SelectedNode.Text);
                string bbb = Path.Combine(cache, "101紧固件", "201测试公司", "md_b", "bbb001_六角螺栓");
                // Comparing contents with the portal's company folder shows the file was copied,
                // not just created.
                Assert.Equal(File.ReadAllText(Path.Combine(pf.comp, "md_b", "bbb001_六角螺栓", "tb.dat")), File.ReadAllText(Path.Combine(bbb, "tb.dat")));
                Assert.True(File.Exists(Path.Combine(bbb, "dot.dat")));
                Assert.Equal(2, ((DataGridView)TestHelper.Get(frm, "dgvMain")).Rows.Count);
                TreeView tv2 = (TreeView)TestHelper.Get(frm, "tv2File");
                Assert.NotNull(tv2.Nodes[0].Nodes[0].Nodes["md_b"].Nodes["bbb001_六角螺栓"].Nodes["tb.dat"]);
            }
        }

        [Fact]
        public void DownloadsStopMidwayAndFetchOnlyChangedPortalFiles()
        {
            // 4 << 20 is 4,194,304 zero bytes, which is large enough for the 1 ms timer to tick
            // before the transfer ends.
            File.WriteAllBytes(Path.Combine(pf.site, "MD", "big.bin"), new byte[4 << 20]);
            string target = Path.Combine(TestHelper.NewDir("down"), "big.bin");
            using (Form f = new Form())
            using (Timer stop = new Timer())
            {
                StatusStrip ss = new StatusStrip();
                ToolStripProgressBar pb = new ToolStripProgressBar();
                ss.Items.Add(pb);
                f.Controls.Add(ss);
                f.Show();
                stop.Interval = 1;
                // The tick runs on the UI thread, so the stop flag only takes effect if the tick
                // fires while WebDownFile is still running.
                stop.Tick += delegate { TransWeb.bStopDown = true; };
                stop.Start();
                Assert.Equal("下载已停止", new TransWeb().WebDownFile("http://www.partsportal.example/MD/big.bin", target, pb, 0));
                stop.Stop();
                // A stopped download leaves no partial file at the target.
                Assert.False(File.Exists(target));
                // This call returns an empty string and writes all 4 MiB, so the stop flag set
                // above does not block later downloads.
                Assert.Equal("", new TransWeb().WebDownFile("http://www.partsportal.example/MD/big.bin", target, pb, 0));
                Assert.Equal(4 << 20, new FileInfo(target).Length);
            }

            string cache = TestHelper.NewDir("cache");
            string portalFile = Path.Combine(pf.lib, "新文件.txt"), cached = Path.Combine(cache, "新文件.txt");
            File.WriteAllText(portalFile, "new");
            File.WriteAllText(cached, "old");
            // The cache copy is two days old; the portal copy is first set to three days old,
            // which must not replace it, and then to now, which must.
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
            // Worked values: 1536/1024 = 1.5KB; 1394606/1048576 ≈ 1.33MB at two decimals; 2L << 30
            // is exactly 2 GiB, shown as "2GB" with no trailing zeros.
            Assert.Equal("500B", dbv.GetSizeStr(500, 2));
            Assert.Equal("1.5KB", dbv.GetSizeStr(1536, 2));
            Assert.Equal("1.33MB", dbv.GetSizeStr(1394606, 2));
            Assert.Equal("2GB", dbv.GetSizeStr(2L << 30, 2));
        }
    }
}
