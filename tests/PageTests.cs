/*
 * Checks the pictures made for a library folder, the descA.htm pages generated per node, and the
 * online page's addresses. The picture tests read back size, format and JPEG quality. The page
 * tests drive the main form's handlers, drop image files on the size table, and swap
 * TransWeb.htWebCfg and the BROWSER variable to catch addresses, restoring both afterwards.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Interop.Office.Core;
using Md.Plugin;
using Md.Plugin.Kernal;
using Xunit;
using static Interop.Office.Core.Tests.NodeLib;

namespace Interop.Office.Core.Tests
{
    //节点的图片、技术资料页（descA.htm）和在线选型页
    public class PageTests
    {
        //jpg 的质量：第一张量化表的第一个值（libjpeg 的标准表按质量缩放，80 时是 6）
        static int Quant0(string jpg)
        {
            // Scans for the FF DB marker that opens a quantization table. After the two marker
            // bytes, two length bytes and one precision and table-id byte, b[i + 5] is the table's
            // first value. A return of -1 means no table was found.
            byte[] b = File.ReadAllBytes(jpg);
            for (int i = 0; i + 5 < b.Length; i++)
                if (b[i] == 0xFF && b[i + 1] == 0xDB) return b[i + 5];
            return -1;
        }

        [Fact]
        public void FolderPicturesMadeAtSizeAndQuality()
        {
            string aaa, bbb;
            Lib(out aaa, out bbb);
            File.Delete(Path.Combine(bbb, "Picture.jpg"));
            // Picture.jpg is removed and a PNG is left in its place, and the jpg checked below is
            // made from it.
            Pic(Path.Combine(bbb, "图.png"), 400, 300, ImageFormat.Png);
            File.WriteAllText(Path.Combine(aaa, "M10.SLDPRT"), "D1@草图1=10\n");
            Pic(Path.Combine(aaa, "M10.png"), 100, 300, ImageFormat.Png);
            using (frmAutoIMG frm = new frmAutoIMG(aaa))
            {
                frm.Show();
                ((NumericUpDown)TestHelper.Get(frm, "numWidth")).Value = 120;
                ((NumericUpDown)TestHelper.Get(frm, "numHeight")).Value = 90;
                Click(frm, "btnOK");
            }
            foreach (string f in new[] { Path.Combine(bbb, "Picture.jpg"), Path.Combine(aaa, "M10.SLDPRT.jpg"), Path.Combine(aaa, "~PicFolder.jpg") })
            {
                using (Image img = Image.FromFile(f))
                {
                    Assert.Equal(ImageFormat.Jpeg, img.RawFormat);
                    // The part's and template's pictures take the 120 by 90 set on the form, while
                    // ~PicFolder.jpg comes out 200 by 150.
                    Assert.Equal(f.EndsWith("~PicFolder.jpg") ? new Size(200, 150) : new Size(120, 90), img.Size);
                }
                // So all three are saved at the same quality.
                Assert.Equal(6, Quant0(f));
            }
            //没有图片的目录：不生成缩略图
            string empty = TestHelper.NewDir("aaa002_空");
            Assert.False(new IMGOperate().CreateAAAPicture_jpg(empty, true));
            Assert.False(File.Exists(Path.Combine(empty, "~PicFolder.jpg")));
        }

        [Fact]
        public void DescAWrittenWithTableAndPictures()
        {
            string aaa, bbb;
            string lib = Lib(out aaa, out bbb);
            TreeView tv;
            using (fntWebCompany frm = Open(lib, out tv))
            {
                TabControl tab = (TabControl)TestHelper.Get(frm, "tabCtl");
                tv.SelectedNode = tv.Nodes[0];
                Answer(DialogResult.OK, () => TestHelper.Call(frm, "生成每个节点的descAToolStripMenuItem_Click", null, null));
                // The company-level page, two folders above aaa, points to the folder picture by
                // its path below the company.
                string compHtm = File.ReadAllText(Path.Combine(aaa, "..", "..", "descA.htm"));
                Assert.Contains("md_b\\aaa001_螺栓\\~PicFolder.jpg", compHtm);
                Assert.True(File.Exists(Path.Combine(aaa, "~PicFolder.jpg")));
                string htm = File.ReadAllText(Path.Combine(bbb, "descA.htm"));
                Assert.Contains("<img id='img_Picture' src=\"Picture.jpg\" />", htm);
                // The M10 row comes from bbb's tb.dat.
                Assert.Contains("<tr><td>M10</td><td>25</td></tr>", htm);

                //拖入图片到尺寸表，刷新后 descA.htm 里有这张图片
                tv.SelectedNode = tv.Nodes[0].Nodes[0].Nodes[0].Nodes[0];
                string png = Path.Combine(TestHelper.NewDir("drop"), "a.png");
                Pic(png, 50, 50, ImageFormat.Png);
                DataObject data = new DataObject(DataFormats.FileDrop, new[] { png });
                Answer(DialogResult.OK, () => TestHelper.Call(frm, "dgvMain_DragDrop", null, new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.All)));
                // A dropped PNG is saved as Picture.png beside the existing Picture.jpg.
                Assert.True(File.Exists(Path.Combine(bbb, "Picture.png")));
                //节点已有 Picture.jpg：拖入的 jpg 替换它
                string jpg = Path.ChangeExtension(png, ".jpg");
                Pic(jpg, 50, 50, ImageFormat.Jpeg);
                data = new DataObject(DataFormats.FileDrop, new[] { jpg });
                Answer(DialogResult.OK, () => TestHelper.Call(frm, "dgvMain_DragDrop", null, new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.All)));
                // A width of 50 rather than 300 shows the jpg was replaced.
                using (Image img = Image.FromFile(Path.Combine(bbb, "Picture.jpg"))) Assert.Equal(50, img.Width);
                tab.SelectedIndex = 1;
                TestHelper.Call(frm, "btnRefreshWeb_Click", null, null);
                // After a refresh on tab 1, the page lists the second picture as img_Picture2.
                Assert.Contains("<img id='img_Picture2' src=\"Picture.png\" />", File.ReadAllText(Path.Combine(bbb, "descA.htm")));
            }
        }

        //记下写入的值的 Hashtable
        class RecordTable : Hashtable
        {
            /// <summary>
            /// Every value written through the indexer or Add, in order. Reads go to the base table
            /// unchanged.
            /// </summary>
            internal ArrayList Set = new ArrayList();
            public override object this[object key]
            {
                get { return base[key]; }
                set { Set.Add(value); base[key] = value; }
            }
            public override void Add(object key, object value)
            {
                Set.Add(value);
                base.Add(key, value);
            }
        }

        [Fact]
        public void PortalPageSearchAndLinksBuildTheirAddresses()
        {
            string aaa, bbb;
            string lib = Lib(out aaa, out bbb);
            string log = Path.Combine(TestHelper.NewDir("browser"), "url.txt");
            // The script writes its first argument to the log, and chmod makes it executable.
            File.WriteAllText(log + ".sh", "#!/bin/sh\necho \"$1\" > " + log + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + log + ".sh").WaitForExit();
            Environment.SetEnvironmentVariable("BROWSER", log + ".sh");
            TreeView tv;
            RecordTable rec = new RecordTable();
            Hashtable old = TransWeb.htWebCfg;
            // The form's writes to TransWeb.htWebCfg land in rec while the test runs, and the
            // finally puts the old table back.
            TransWeb.htWebCfg = rec;
            try
            {
                using (fntWebCompany frm = Open(lib, out tv))
                {
                    TreeNode comp = tv.Nodes[0].Nodes[0];
                    tv.SelectedNode = comp;
                    ((TabControl)TestHelper.Get(frm, "tabCtl")).SelectedIndex = 2;
                    // Selecting tab 2 sets the online browser's Tag to an address whose path
                    // parameter is percent-encoded in UTF-8, with lowercase hex and %2f for the
                    // separator.
                    Assert.Equal("http://www.partsportal.example/MD/MDV6.aspx?path=101%e7%b4%a7%e5%9b%ba%e4%bb%b6%2f201%e6%b5%8b%e8%af%95%e5%85%ac%e5%8f%b8",
                        ((WebBrowser)TestHelper.Get(frm, "webOnline")).Tag);

                    ((TextBox)TestHelper.Get(frm, "txtSearch")).Text = " M10螺栓 ";
                    TestHelper.Call(frm, "toolStripMISearch_Click", null, null);
                    // The search text is trimmed and lowercased before encoding, and the first
                    // value written to the table is the search address.
                    Assert.Equal("http://www.parts-library.example/MD/MDBSearch.aspx?key=m10%e8%9e%ba%e6%a0%93", rec.Set[0]);

                    //访问公司首页：用系统的浏览器打开（BROWSER 记下网址）
                    TestHelper.Call(frm, "linkWebPage_Click", null, null);
                    // The script runs in another process, so the test keeps pumping until the log
                    // has text.
                    TestHelper.PumpUntil(() => File.Exists(log) && File.ReadAllText(log).Length > 0);
                    string code = ((Md.Plugin.Manager.Dbtool)TestHelper.Get(frm, "Dbtool2")).strError.Text;
                    // The address carries Dbtool2's strError text as its b parameter.
                    Assert.Contains("&b=" + code + "&t=101紧固件&c3=27979,35797,20844,21496&code=1234", File.ReadAllText(log));

                }
            }
            finally
            {
                TransWeb.htWebCfg = old;
                Environment.SetEnvironmentVariable("BROWSER", null);
            }
        }
    }
}
