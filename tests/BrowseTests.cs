/*
 * Builds a throwaway model library on disk, starts the program against it and checks what
 * fntWebCompany shows. The tree is filled on a background load, so the test pumps messages until
 * the first node appears. Type and company nodes come from the library folders, while folder and
 * file nodes appear only when their parent is expanded. Selecting a file node fills CurrTNInfo and
 * the property grid. The last step calls ThreadProc after the form has been disposed.
 */
using System.Collections;
using System.IO;
using System.Windows.Forms;
using Interop.Office.Core;
using Xunit;

namespace Interop.Office.Core.Tests
{
    public class BrowseTests
    {
        [Fact]
        public void LocalLibraryShowsTypesCompaniesFoldersAndFiles()
        {
            string lib = TestHelper.NewDir("lib");
            // The asserted node texts drop the numeric prefix of the type and company folders and
            // the part up to "_" in the md_b subfolders; "101紧固件" shows as "紧固件" and "aaa001_螺栓"
            // as "螺栓".
            string md_b = Path.Combine(lib, "101紧固件", "201测试公司", "md_b");
            Directory.CreateDirectory(Path.Combine(md_b, "aaa001_螺栓"));
            Directory.CreateDirectory(Path.Combine(md_b, "bbb001_六角螺栓"));
            Directory.CreateDirectory(Path.Combine(md_b, "ddd001_垫圈"));
            File.WriteAllText(Path.Combine(md_b, "aaa001_螺栓", "M10.SLDPRT"), "D1@草图1=10\n");
            File.WriteAllText(Path.Combine(md_b, "aaa001_螺栓", "组件.sldasm"), "");
            File.WriteAllText(Path.Combine(md_b, "aaa001_螺栓", "M10.SLDPRT.tb.dat"), "规格\tL\tK\r\nM10\t40\t7");
            // The K line sets Hidden to True, which is why no grid row for K is expected below,
            // while L, with Hidden empty, shows its table value 40.
            File.WriteAllText(Path.Combine(md_b, "aaa001_螺栓", "M10.SLDPRT.dot.dat"), "colname\tdimname\tInPPt\tHidden\r\nL\tD1@草图1\tTrue\t\r\nK\tD2@草图1\tTrue\tTrue");
            File.WriteAllText(Path.Combine(md_b, "ddd001_垫圈", "平垫圈.tb.dat"), "");
            File.WriteAllText(Path.Combine(md_b, "bbb001_六角螺栓", "说明"), "");
            // cmp.cfg is a list of key=value lines in the company folder; its 生产厂家 and 材料 are what
            // the grid is expected to show later.
            File.WriteAllText(Path.Combine(lib, "101紧固件", "201测试公司", "cmp.cfg"), "生产厂家=测试公司\n材料=45\n");
            TestHelper.NewStartUp(lib);

            using (fntWebCompany frm = new fntWebCompany())
            {
                frm.Show();
                TreeView tv = (TreeView)TestHelper.Get(frm, "tv1List");
                TestHelper.PumpUntil(() => tv.Nodes.Count > 0);

                TreeNode type = tv.Nodes[0];
                Assert.Equal("紧固件", type.Text.Trim());
                Assert.Equal(11, type.ImageIndex);
                TreeNode comp = type.Nodes[0];
                Assert.Equal("测试公司", comp.Text);
                Assert.Equal(7, comp.ImageIndex);

                comp.Expand();
                // Icons tell folders apart: 螺栓 and 垫圈, each holding a .tb.dat, get 0, and 六角螺栓,
                // holding only a file without an extension, gets 3.
                Assert.Equal(new[] { "螺栓:0", "六角螺栓:3", "垫圈:0" }, Names(comp));
                TreeNode folder = comp.Nodes[0];
                folder.Expand();
                // The .tb.dat and .dot.dat files next to the part are not listed as nodes; the
                // part gets icon 5 and the assembly 6.
                Assert.Equal(new[] { "M10:5", "组件:6" }, Names(folder));
                comp.Nodes[2].Expand();
                // 平垫圈.tb.dat is listed as 平垫圈 with icon 4 even though no model file of that name
                // exists.
                Assert.Equal(new[] { "平垫圈:4" }, Names(comp.Nodes[2]));

                tv.SelectedNode = folder.Nodes[0];
                TNInfoWeb ti = (TNInfoWeb)TestHelper.Get(frm, "CurrTNInfo");
                // The expected path is built with "\\" because the program writes Windows-style
                // separators even when run on Mono.
                string expect = lib + "\\101紧固件\\201测试公司\\md_b\\aaa001_螺栓\\";
                Assert.Equal(expect, ti.strFullPath);
                Assert.Equal(expect + "M10.SLDPRT.tb.dat", ti.strTbdat);
                // arFiles holds every file of the folder, lower-cased, including the .dat files.
                Assert.Equal(new ArrayList { "m10.sldprt", "m10.sldprt.dot.dat", "m10.sldprt.tb.dat", "组件.sldasm" }, ti.arFiles);
                Assert.Equal("测试公司", ((fntWebCompany)frm).GetDGVValue("生产厂家"));
                // 名称 comes from the selected file name without its extension, and L from the M10
                // row of the table.
                Assert.Equal("M10", ((fntWebCompany)frm).GetDGVValue("名称"));
                Assert.Equal("45", frm.GetDGVValue("材料"));
                Assert.Equal("40", frm.GetDGVValue("L"));
                Assert.Null(frm.GetDGVValueRow("K"));

                //没有 tb.dat 的模板目录，文件名里没有点也列出零件表
                tv.SelectedNode = comp.Nodes[1];
                Assert.Equal(3, ((DataGridView)TestHelper.Get(frm, "dgvMain")).Columns.Count);

                //窗口关闭后载入树的线程才完成：不再回到窗口
                frm.Dispose();
                TestHelper.Call(frm, "ThreadProc");
            }
        }

        /// <summary>
        /// Turns the child nodes into "text:imageIndex" strings, so one assertion checks names,
        /// order and icons together.
        /// </summary>
        static string[] Names(TreeNode tn)
        {
            ArrayList ar = new ArrayList();
            foreach (TreeNode n in tn.Nodes) ar.Add(n.Text + ":" + n.ImageIndex);
            return (string[])ar.ToArray(typeof(string));
        }
    }
}
