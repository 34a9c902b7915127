/*
 * NodeLib lays out a small model library on disk, opens the main form on it and waits for the
 * tree, and answers message boxes from a timer. Each test calls Lib first and passes its root to
 * Open. It then selects a node, calls the context-menu handler by name and checks folders, files
 * and node keys and texts. A folder such as aaa001_螺柱 shows in the tree as 螺柱, keyed by its path
 * below the company folder.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Interop.Office.Core;
using Xunit;
using static Interop.Office.Core.Tests.NodeLib;

namespace Interop.Office.Core.Tests
{
    //节点工具（contextMenuTree）用的模型库、窗体和提示框
    static class NodeLib
    {
        //模型库：紧固件/测试公司/md_b/aaa001_螺栓/bbb001_六角螺栓（tb.dat、Picture.jpg）
        internal static string Lib(out string aaa, out string bbb)
        {
            // Returns the library root. aaa is a folder under the company's md_b and bbb sits
            // inside it, holding a two-row tab-separated tb.dat and a 300 by 200 picture, while
            // cmp.cfg sits at company level.
            string lib = TestHelper.NewDir("lib8");
            aaa = Path.Combine(lib, "101紧固件", "201测试公司", "md_b", "aaa001_螺栓");
            bbb = Path.Combine(aaa, "bbb001_六角螺栓");
            Directory.CreateDirectory(bbb);
            File.WriteAllText(Path.Combine(bbb, "tb.dat"), "规格\tL\r\nM8\t20\r\nM10\t25");
            Pic(Path.Combine(bbb, "Picture.jpg"), 300, 200, ImageFormat.Jpeg);
            File.WriteAllText(Path.Combine(lib, "101紧固件", "201测试公司", "cmp.cfg"), "生产厂家=测试公司\n");
            return lib;
        }

        internal static fntWebCompany Open(string lib, out TreeView tv)
        {
            TestHelper.NewStartUp(lib);
            fntWebCompany frm = new fntWebCompany();
            frm.Show();
            // The out parameter can't be used inside the lambda below, so the local t carries the
            // same TreeView into it.
            TreeView t = tv = (TreeView)TestHelper.Get(frm, "tv1List");
            TestHelper.PumpUntil(() => t.Nodes.Count > 0);
            return frm;
        }

        internal static void Pic(string path, int w, int h, ImageFormat fmt)
        {
            using (Bitmap b = new Bitmap(w, h))
            {
                using (Graphics g = Graphics.FromImage(b)) g.Clear(Color.SteelBlue);
                b.Save(path, fmt);
            }
        }

        //提示框一律回答 r
        internal static void Answer(DialogResult r, Action action)
        {
            // A WinForms Timer ticks on the UI thread's message loop, which a modal box keeps
            // running, so the tick can close the box that action is blocked on. Each tick answers
            // only the first open form whose type name contains MessageBox.
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.GetType().Name.IndexOf("MessageBox") != -1) { f.DialogResult = r; break; }
                }
            };
            timer.Start();
            // The finally stops and disposes the timer even if action throws, so no later box in
            // the test gets answered by this call.
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        internal static void Click(object form, string button, DialogResult r = DialogResult.OK)
        {
            Answer(r, () => ((Button)TestHelper.Get(form, button)).PerformClick());
        }

        internal static string[] Texts(TreeNode tn)
        {
            ArrayList ar = new ArrayList();
            foreach (TreeNode n in tn.Nodes) ar.Add(n.Text);
            return (string[])ar.ToArray(typeof(string));
        }
    }

    //节点工具（contextMenuTree）
    public class NodeToolsTests
    {
        [Fact]
        public void RenameNewFolderAndDeleteChangeFoldersAndTree()
        {
            string aaa, bbb;
            string lib = Lib(out aaa, out bbb);
            string md_b = Path.GetDirectoryName(aaa);
            // A second aaa001 folder gives the rename below an existing name to collide with.
            Directory.CreateDirectory(Path.Combine(md_b, "aaa001_螺柱"));
            TreeView tv;
            using (fntWebCompany frm = Open(lib, out tv))
            {
                TreeNode comp = tv.Nodes[0].Nodes[0];
                comp.Expand();
                tv.SelectedNode = comp;
                TestHelper.Call(frm, "创建零件目录ToolStripMenuItem_Click", null, null);
                TreeNode n = comp.Nodes[comp.Nodes.Count - 1];
                // The new node is the last child, and setting its label creates the folder, here
                // bbb101_垫圈 with a bbb prefix and number 101.
                TestHelper.Call(frm, "treeView1_AfterLabelEdit", tv, new NodeLabelEditEventArgs(n, "垫圈"));
                Assert.True(Directory.Exists(Path.Combine(md_b, "bbb101_垫圈")));

                // Node keys are paths relative to the company folder, with a backslash separator.
                TreeNode bolt = comp.Nodes["md_b\\aaa001_螺栓"];
                tv.SelectedNode = bolt;
                TestHelper.Call(frm, "重命名节点ToolStripMenuItem_Click", null, null);
                TestHelper.Call(frm, "treeView1_AfterLabelEdit", tv, new NodeLabelEditEventArgs(bolt, "螺钉"));
                Assert.True(Directory.Exists(Path.Combine(md_b, "aaa001_螺钉", "bbb001_六角螺栓")));
                // Renaming moves the folder with its contents: bbb001_六角螺栓 now sits under
                // aaa001_螺钉 and the old path is gone.
                Assert.False(Directory.Exists(aaa));

                //改为已有的名称：提示，节点和目录不变
                Answer(DialogResult.OK, () => TestHelper.Call(frm, "treeView1_AfterLabelEdit", tv, new NodeLabelEditEventArgs(bolt, "螺柱")));
                // The clashing name is refused after a prompt, and the key still carries the
                // earlier rename.
                Assert.Equal("md_b\\aaa001_螺钉", bolt.Name);
                Assert.True(Directory.Exists(Path.Combine(md_b, "aaa001_螺钉")));

                tv.SelectedNode = bolt;
                Answer(DialogResult.Yes, () => TestHelper.Call(frm, "删除节点ToolStripMenuItem_Click", null, null));
                Assert.False(Directory.Exists(Path.Combine(md_b, "aaa001_螺钉")));
                // The remaining child texts keep tree order: the untouched 螺柱 folder first, the
                // new 垫圈 last.
                Assert.Equal(new[] { "螺柱", "垫圈" }, Texts(comp));

                //ccc 目录改为 ddd 类节点
                Directory.CreateDirectory(Path.Combine(md_b, "ccc001_组件"));
                // The node is added by hand, with key, text and image indexes 0 and 1, since the
                // folder was made outside the form.
                tv.SelectedNode = comp.Nodes.Add("md_b\\ccc001_组件", "组件", 0, 1);
                Answer(DialogResult.Yes, () => TestHelper.Call(frm, "把此节点改为dddToolStripMenuItem_Click", null, null));
                // The ccc prefix becomes ddd, keeping number and name.
                Assert.True(Directory.Exists(Path.Combine(md_b, "ddd001_组件")));

                //删除企业节点：回答否时不变，回答是时删除企业目录
                tv.SelectedNode = comp;
                Answer(DialogResult.No, () => TestHelper.Call(frm, "删除节点ToolStripMenuItem_Click", null, null));
                // With No, cmp.cfg in the company folder, the parent of md_b, is still there.
                Assert.True(File.Exists(Path.Combine(md_b, "..", "cmp.cfg")));
                Answer(DialogResult.Yes, () => TestHelper.Call(frm, "删除节点ToolStripMenuItem_Click", null, null));
                Assert.False(Directory.Exists(Path.GetDirectoryName(md_b)));
                // With Yes, the whole company folder goes and the node loses all its children.
                Assert.Empty(Texts(comp));
            }
        }

        [Fact]
        public void AddCompanyMakesCompanyThatTheTreeShows()
        {
            string aaa, bbb;
            string lib = Lib(out aaa, out bbb);
            TreeView tv;
            using (fntWebCompany frm = Open(lib, out tv))
            {
                tv.SelectedNode = tv.Nodes[0];
                TestHelper.Call(frm, "创建子目录ToolStripMenuItem_Click", null, null);
                AddCompany add = (AddCompany)Application.OpenForms["AddCompany"];
                // With company 201 already present, the dialog proposes number 202.
                Assert.Equal("202", ((TextBox)TestHelper.Get(add, "txtNum")).Text);
                ((TextBox)TestHelper.Get(add, "txtName")).Text = "新公司";
                Click(add, "btnOK");
                string comp = Path.Combine(lib, "101紧固件", "202新公司");
                Assert.True(Directory.Exists(Path.Combine(comp, "md_b")));
                // The company folder name is number plus name with no underscore. It gets an md_b
                // folder and a cmp.cfg whose 生产厂家 value is the name.
                Assert.Equal("新公司", new cfgInfo { strFile = Path.Combine(comp, "cmp.cfg") }.getValue("生产厂家"));
                TreeNode tn = tv.Nodes[0].Nodes["202新公司"];
                Assert.Equal("新公司", tn.Text);
                // The tree keys the node by folder name, shows the name alone and uses image index
                // 7.
                Assert.Equal(7, tn.ImageIndex);
            }
        }

        [Fact]
        public void UpdateExtensionChangesAndDeletesByExtension()
        {
            string dir = TestHelper.NewDir("ext");
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            // f.txt next to f.bak sets up a clash for the rename, and b.TXT tests case.
            foreach (string f in new[] { "a.txt", "sub/b.TXT", "c.dat", "sub/d.dat", "e.htm", "f.txt", "f.bak" }) File.WriteAllText(Path.Combine(dir, f), f);
            using (ZFileType.UpdateExtension ue = new ZFileType.UpdateExtension(dir))
            {
                ue.Show();
                ((TextBox)TestHelper.Get(ue, "txtOldExt")).Text = "txt";
                ((TextBox)TestHelper.Get(ue, "txtNewExt")).Text = ".bak";
                //已有 f.bak 的 f.txt 跳过，其余照常改名
                var texts = TestHelper.WithAlerts(() => ((Button)TestHelper.Get(ue, "btnRename")).PerformClick());
                // Two files are renamed, a.txt and sub/b.TXT, so matching ignores case and reaches
                // subfolders, and the dot in either box is optional.
                Assert.Equal("修改了 2 个文件的扩展名！", texts[texts.Count - 1]);
                ((TextBox)TestHelper.Get(ue, "txtOldExt")).Text = ".dat";
                Click(ue, "btnDelete", DialogResult.Yes);
            }
            string[] left = Directory.GetFiles(dir, "*", SearchOption.AllDirectories);
            Array.Sort(left);
            // Sorted full paths put the file in sub last. f.bak keeps its own text, so the skipped
            // rename didn't overwrite it.
            Assert.Equal(new[] { "a.bak", "e.htm", "f.bak", "f.txt", "b.bak" }, Array.ConvertAll(left, Path.GetFileName));
            Assert.Equal("f.bak", File.ReadAllText(Path.Combine(dir, "f.bak")));
        }

        [Fact]
        public void SaveExcelTableReadsModelsIntoASizeTable()
        {
            string dir = TestHelper.NewDir("models");
            // The model files here are plain text of name=value lines, and a prop: line becomes a
            // 属性_ column.
            File.WriteAllText(Path.Combine(dir, "M8.SLDPRT"), "D1@草图1=8\nD2@凸台-拉伸1=20\nprop:材料=Q235\n");
            File.WriteAllText(Path.Combine(dir, "M10.SLDPRT"), "D1@草图1=10\nD2@凸台-拉伸1=25\n");
            AllData.iSwApp = new SolidWorks.Interop.sldworks.SldWorks();
            using (ZFileType.SaveExcelTable frm = new ZFileType.SaveExcelTable(dir + "\\"))
            {
                frm.Show();
                Click(frm, "btnRead");
                Click(frm, "btnSave");
            }
            bool b = false;
            DataTable tb = new backMethod().readDatFileToTB(Path.Combine(dir, "tb.dat"), ref b);
            // Rows come out M10 then M8, and M10, lacking the property, gets an empty cell.
            Assert.Equal("规格\tD1@草图1\tD2@凸台-拉伸1\t属性_材料\r\nM10\t10\t25\t\r\nM8\t8\t20\tQ235", new backMethod().ChangeTBToString(tb));
            DataTable dot = new backMethod().readDatFileToTB(Path.Combine(dir, "dot.dat"), ref b);
            // dot.dat maps each dimension column to itself.
            Assert.Equal("dwgname\tcolname\r\nD1@草图1\tD1@草图1\r\nD2@凸台-拉伸1\tD2@凸台-拉伸1", new backMethod().ChangeTBToString(dot));
        }
    }
}
