/*
 * Builds a model library whose files all share one fixed old write time. It opens the main form on
 * that library with IMG\null.mddat placed in the program folder, then runs model-file menu actions
 * on the folder or company node. The tests check encryption and decryption of model files and
 * encryption driven by per-model dat files. They also check refusal to work from an encrypted
 * model, packing a node and unpacking it into an empty library, and the failure count for a broken
 * package.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Interop.Office.Core;
using Xunit;

namespace Interop.Office.Core.Tests
{
    //模型文件加密解密（AutoAddRef）、打包为mdpkgs 和模型包的解包
    public class PackageTests
    {
        /// <summary>
        /// Every file gets this time, so the unpack test can check that write times survive
        /// packing.
        /// </summary>
        static readonly DateTime tOld = new DateTime(2015, 6, 7, 8, 9, 10);

        //一个模型库：企业目录中 cmp.cfg，文件夹“螺栓”中三个零件和子目录，模板“六角螺栓”
        static string NewLib(out string folder, out string bbb)
        {
            string lib = TestHelper.NewDir("lib");
            string comp = Path.Combine(lib, "101紧固件", "201测试有限公司");
            folder = Path.Combine(comp, "md_b", "aaa001_螺栓");
            bbb = Path.Combine(comp, "md_b", "bbb001_六角螺栓");
            Directory.CreateDirectory(Path.Combine(folder, "aaa001_子目录"));
            Directory.CreateDirectory(bbb);
            File.WriteAllText(Path.Combine(comp, "cmp.cfg"), "生产厂家=测试\n");
            foreach (string m in new[] { "M10", "M12", "M16" }) File.WriteAllText(Path.Combine(folder, m + ".SLDPRT"), "D1@草图1=" + m + "\n");
            File.WriteAllText(Path.Combine(folder, "aaa001_子目录", "垫圈.sldasm"), "组件\n");
            File.WriteAllText(Path.Combine(bbb, "dot.prtdot"), "D1@草图1=6\n");
            foreach (string f in Directory.GetFiles(lib, "*", SearchOption.AllDirectories)) File.SetLastWriteTime(f, tOld);
            return lib;
        }

        //在模型库上打开窗口（程序目录中有 IMG\null.mddat），返回企业节点
        static fntWebCompany Open(string lib, out TreeNode comp)
        {
            string app = TestHelper.NewStartUp(lib);
            Directory.CreateDirectory(Path.Combine(app, "IMG"));
            // null.mddat is taken from an IMG folder beside the test assembly.
            File.Copy(Path.Combine(Path.GetDirectoryName(typeof(TestHelper).Assembly.Location), "IMG", "null.mddat"), Path.Combine(app, "IMG", "null.mddat"));
            fntWebCompany frm = new fntWebCompany();
            frm.Show();
            TreeView tv = (TreeView)TestHelper.Get(frm, "tv1List");
            TestHelper.PumpUntil(() => tv.Nodes.Count > 0);
            comp = tv.Nodes[0].Nodes[0];
            // The company node is expanded before callers index its children.
            comp.Expand();
            return frm;
        }

        static void Menu(fntWebCompany frm, TreeNode node, string handler, string item)
        {
            node.TreeView.SelectedNode = node;
            // The menu item itself goes in as sender. The tests route the encrypt, decrypt and
            // by-dat items through one handler name, so the sender is what tells them apart.
            TestHelper.WithAlerts(() => TestHelper.Call(frm, handler, TestHelper.Get(frm, item), EventArgs.Empty));
        }

        [Fact]
        public void EncryptAndDecryptModelFilesThroughMenu()
        {
            string folder, bbb;
            string lib = NewLib(out folder, out bbb);
            string m10 = Path.Combine(folder, "M10.SLDPRT"), asm = Path.Combine(folder, "aaa001_子目录", "垫圈.sldasm");
            byte[] plain = File.ReadAllBytes(m10);
            // Used only to query bHasEnced.
            AutoAddRef aar = new AutoAddRef(false, 10, "");
            TreeNode comp;
            using (fntWebCompany frm = Open(lib, out comp))
            {
                Menu(frm, comp.Nodes[0], "加密模型文件ToolStripMenuItem_Click", "加密模型文件ToolStripMenuItem");
                Assert.True(aar.bHasEnced(m10));
                Assert.True(aar.bHasEnced(asm));
                Assert.NotEqual(plain, File.ReadAllBytes(m10));
                // Encrypting the folder node reaches the assembly in its subfolder but not the
                // template in the sibling bbb folder.
                Assert.False(aar.bHasEnced(Path.Combine(bbb, "dot.prtdot")));
                Menu(frm, comp.Nodes[0], "加密模型文件ToolStripMenuItem_Click", "解密模型文件ToolStripMenuItem");
                Assert.False(aar.bHasEnced(m10));
                // Decryption restores the exact original bytes.
                Assert.Equal(plain, File.ReadAllBytes(m10));
            }
        }

        [Fact]
        public void EncryptByDatFollowsEachModelsDat()
        {
            string folder, bbb;
            string lib = NewLib(out folder, out bbb);
            backMethod bm = new backMethod();
            File.WriteAllText(Path.Combine(folder, "M10.SLDPRT.tb.dat"), bm.mAdd2("规格\nM10"));
            File.WriteAllText(Path.Combine(folder, "M12.SLDPRT.tb.dat"), bm.mAdd("规格\nM12"));
            File.WriteAllText(Path.Combine(bbb, "tb.dat"), bm.mAdd2("规格\nM6"));
            AutoAddRef aar = new AutoAddRef(false, 10, "");
            string s = ""; int n = 0;
            // AutoAddFilesRef runs over the folder first. M16, which has no dat of its own, ends
            // encrypted.
            aar.AutoAddFilesRef(new DirectoryInfo(folder), ref s, ref n, true, false);
            TreeNode comp;
            using (fntWebCompany frm = Open(lib, out comp))
            {
                Menu(frm, comp, "加密模型文件ToolStripMenuItem_Click", "根据dat自动加密或解密ToolStripMenuItem");
            }
            Assert.True(aar.bHasEnced(Path.Combine(folder, "M10.SLDPRT")));
            // M10's dat was written with mAdd2 and M12's with mAdd: the first part ends encrypted,
            // the second not. The template follows bbb's tb.dat, also written with mAdd2.
            Assert.False(aar.bHasEnced(Path.Combine(folder, "M12.SLDPRT")));
            Assert.True(aar.bHasEnced(Path.Combine(folder, "M16.SLDPRT")));
            Assert.True(aar.bHasEnced(Path.Combine(bbb, "dot.prtdot")));
        }

        [Fact]
        public void GeneratingFromEncryptedModelIsRefusedByLicence()
        {
            string folder, bbb;
            string lib = NewLib(out folder, out bbb);
            string m10 = Path.Combine(folder, "M10.SLDPRT"), m12 = Path.Combine(folder, "M12.SLDPRT");
            string s = ""; int n = 0;
            new AutoAddRef(false, 10, "").AutoAddFilesRef(new DirectoryInfo(folder), ref s, ref n, true, false);
            // Rewriting M12 as plain text leaves it the only unencrypted part.
            File.WriteAllText(m12, "D1@草图1=12\n");
            TreeNode comp;
            // Binding port 0 on loopback gets a free port, and stopping the listener leaves
            // nothing listening there for WithProxy to use.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            using (fntWebCompany frm = Open(lib, out comp))
            {
                // AutoReduce is non-public, so it is found and invoked by reflection.
                var mi = typeof(fntWebCompany).GetMethod("AutoReduce", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                TestHelper.WithProxy(port, () => Assert.StartsWith("Alert:", (string)mi.Invoke(frm, new object[] { m10, true })));
                // The plain model comes back as its own path, while the encrypted one gives an
                // Alert: string instead.
                Assert.Equal(m12, (string)mi.Invoke(frm, new object[] { m12, true }));
            }
        }

        [Fact]
        public void PackedNodeUnpacksIntoEmptyLibrary()
        {
            string folder, bbb;
            string lib = NewLib(out folder, out bbb);
            string md_b = Path.GetDirectoryName(folder), pkg = Path.Combine(md_b, "紧固件_测试_螺栓.mdpkgs");
            TreeNode comp;
            using (fntWebCompany frm = Open(lib, out comp))
            {
                Menu(frm, comp.Nodes[0], "打包当前节点ToolStripMenuItem_Click", "打包为mdpkgsToolStripMenuItem");
            }
            // Packing leaves a .rar beside the .mdpkgs in md_b.
            Assert.True(File.Exists(Path.Combine(md_b, "紧固件_测试_螺栓.rar")));

            string lib2 = TestHelper.NewDir("lib2");
            // The package, renamed to .mddat, is unpacked when the form opens on lib2 and is then
            // removed.
            File.Copy(pkg, Path.Combine(lib2, "螺栓.mddat"));
            using (fntWebCompany frm = Open(lib2, out comp))
            {
                Assert.Equal("测试有限公司", comp.Text);
            }
            Assert.False(File.Exists(Path.Combine(lib2, "螺栓.mddat")));
            string[] files = Directory.GetFiles(lib2, "*", SearchOption.AllDirectories);
            // Five files: cmp.cfg, the three parts and the assembly. The template folder is not
            // part of the packed node.
            Assert.Equal(5, files.Length);
            foreach (string f in files)
            {
                // Maps each unpacked file to its source by swapping the library root.
                string f1 = lib + f.Substring(lib2.Length);
                Assert.Equal(File.ReadAllBytes(f1), File.ReadAllBytes(f));
                Assert.Equal(tOld, File.GetLastWriteTime(f));
            }
        }

        [Fact]
        public void BrokenPackageCountsAFailure()
        {
            string dir = TestHelper.NewDir("pkgs");
            File.WriteAllText(Path.Combine(dir, "坏.mddat"), "不是模型包");
            int iSuc = 0, iErr = 0;
            new AutoAddRef(false, 10, "").OpenMddatPkgs(dir, true, ref iSuc, ref iErr);
            Assert.Equal(0, iSuc);
            Assert.Equal(1, iErr);
            // The broken file counts once in iErr and stays in place.
            Assert.True(File.Exists(Path.Combine(dir, "坏.mddat")));
        }
    }
}
