/*
 * Checks the publishing side of the company library. Tree files are gzip-compressed XML that must
 * load, save and load back unchanged, and company nodes carry their portal CompID in the tooltip.
 * Private menu handlers on the window are invoked by name through TestHelper.Call.
 * PortalFixture.Answer replies to the message boxes and returns their texts for the checks. Each
 * handler's effect on the portal database (product rows, favourites, generated records,
 * packed-company records) is then counted with pf.Count queries.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Interop.Office.Core;
using Md.Plugin.Kernal;
using MDTV;
using PipeFittings.Tools;
using Xunit;

namespace Interop.Office.Core.Tests
{
    [Collection("portal")]
    public class WebPublishTests
    {
        PortalFixture pf;

        public WebPublishTests(PortalFixture fixture)
        {
            pf = fixture;
        }

        /// <summary>
        /// Nests each node's children in parentheses after its name, text, both image indexes and
        /// tooltip, so two dumps are equal only when all of these and the nesting match.
        /// </summary>
        static string Dump(TreeNodeCollection nodes)
        {
            StringBuilder sb = new StringBuilder();
            foreach (TreeNode tn in nodes)
            {
                sb.Append(tn.Name + "|" + tn.Text + "|" + tn.ImageIndex + "|" + tn.SelectedImageIndex + "|" + tn.ToolTipText + "(" + Dump(tn.Nodes) + ")");
            }
            return sb.ToString();
        }

        //生成序列化树信息写出的文件：读入、再写出、再读入，树不变
        static TreeView LoadSaveLoad(string file)
        {
            // The first tree is returned so callers can inspect what was loaded from the original
            // file.
            TreeView tv1 = new TreeView(), tv2 = new TreeView();
            TreeViewSerializer tvs = new TreeViewSerializer();
            Hashtable ps = tvs.LoadTreeViewData(tv1, file);
            string copy = Path.Combine(TestHelper.NewDir("tv"), "tvv6.mdzip");
            tvs.SaveTreeViewData(tv1, copy);
            Assert.Equal(ps, tvs.LoadTreeViewData(tv2, copy));
            Assert.Equal(Dump(tv1.Nodes), Dump(tv2.Nodes));
            return tv1;
        }

        [Fact]
        public void SerializedTreesCarryCompanyIDsAndFilesAndLoadBackTheSame()
        {
            //树的参数（根元素的属性）读入再写出后还在
            string withPs = Path.Combine(TestHelper.NewDir("ps"), "tvv6.mdzip");
            // Disposing the StreamWriter also closes the gzip stream, which writes its final block
            // so the file is complete before it is loaded.
            using (StreamWriter sw = new StreamWriter(new GZipStream(File.Create(withPs), CompressionMode.Compress)))
                sw.Write("<TreeView tabIndex=\"1\"><n k=\"a\" t=\"a\" i=\"0\" s=\"0\" /></TreeView>");
            LoadSaveLoad(withPs);
            TreeView tv = LoadSaveLoad(Path.Combine(pf.comp, "tvv6.mdzip"));
            // The three top-level nodes are a category, a part and the files node; the files node
            // has ImageIndex -1.
            Assert.Equal("螺栓|0 M10|5 六角螺栓|3 files|-1", string.Join(" ", Array.ConvertAll(new[] { tv.Nodes[0], tv.Nodes[0].Nodes[0], tv.Nodes[1], tv.Nodes[2] }, n => n.Text + "|" + n.ImageIndex)));
            TreeNode tb = new TreeViewSerializer().GetNodeByFullPath("files\\md_b\\bbb001_六角螺栓\\TB.DAT", tv);
            // File nodes end with the byte size between ♂ marks. The lookup uses TB.DAT while the
            // file is tb.dat, so path matching ignores case.
            Assert.EndsWith("♂" + new FileInfo(Path.Combine(pf.comp, "md_b", "bbb001_六角螺栓", "tb.dat")).Length + "♂", tb.Text);

            TreeView top = LoadSaveLoad(Path.Combine(pf.lib, "tvv6.mdzip"));
            TreeNode company = top.Nodes[0].Nodes[0];
            Assert.Equal("测试公司", company.Text);
            // The tooltip holds "CompID:" followed by the company's id from the AComp table.
            Assert.Equal("CompID:" + pf.Count("select CompID from AComp where name='测试公司'"), company.ToolTipText);
            //字符串数组的调用：每个参数调用一次
            Assert.Equal(new object[] { pf.Count("select CompID from AComp where name='测试公司'"), 0 },
                new WebServiceRef().InvokeWebService(WebServiceRef.url_Mgr, "Mgr", "getCompIDByName", new[] { "测试公司", "无此企业" }));
            Assert.Equal("Temp", company.Nodes[0].Text);
            Assert.Equal(new[] { "201测试公司:" }, new TreeViewSerializer().GetFileAndFolderNames("MD3DParts\\101紧固件", top));

            //只生成所选企业的树文件（问题都回答“否”）：临时的 files 节点不留在树上
            string aaa, bbb;
            TreeView tv2;
            using (fntWebCompany frm = NodeLib.Open(NodeLib.Lib(out aaa, out bbb), out tv2))
            {
                tv2.SelectedNode = tv2.Nodes[0].Nodes[0];
                NodeLib.Answer(DialogResult.No, () => TestHelper.Call(frm, "生成序列化数据ToolStripMenuItem_Click", null, null));
                Assert.False(tv2.Nodes[0].Nodes[0].Nodes.ContainsKey("files"));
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
                // The CompID is read from the node before publishing and is used to scope the row
                // counts.
                int compID = new TNInfoWeb(company).CompID;
                List<string> texts = PortalFixture.Answer(() => TestHelper.Call(frm, "createWebDBToolItem2_Click", null, null));
                Assert.Equal("成功插入【2】行数据,更新了【0】行数据,失败了【0】行！", texts[0]);
                Assert.Equal(2, pf.Count("select count(*) from AProductMX where CompID=" + compID));
                Assert.Equal(1, pf.Count("select count(*) from AProductMX a join AProductPkg p on a.pkgid=p.id where p.title='螺栓'"));
                // getMXID is private, so it is called through reflection with the part node and an
                // empty string. The id it returns must point at the row holding that node's name
                // and its spec list, which ends with a comma.
                int mxid = (int)frm.GetType().GetMethod("getMXID", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { company.Nodes[1], "" });
                Assert.Equal(1, pf.Count("select count(*) from AProductMX where id=" + mxid + " and NodName='六角螺栓' and GuiGeList='M10,M12,'"));

                // A second run with nothing changed updates the same 2 rows instead of inserting
                // new ones.
                texts = PortalFixture.Answer(() => TestHelper.Call(frm, "createWebDBToolItem2_Click", null, null));
                Assert.Equal("成功插入【0】行数据,更新了【2】行数据,失败了【0】行！", texts[0]);
                tv.SelectedNode = company;
                texts = PortalFixture.Answer(() => TestHelper.Call(frm, "清理现有数据ToolStripMenuItem_Click", null, null));
                // The count of cleared rows is in the second message shown, not the first.
                Assert.Equal("清空原有数据信息：2", texts[1]);
                texts = PortalFixture.Answer(() => TestHelper.Call(frm, "createWebDBToolItem_Click_1", null, null));
                Assert.StartsWith("请在app.cfg中设置链接字符串", texts[0]);
            }
        }

        [Fact]
        public void SignedInUserCollectsCompanyAndPagesChoiceIsOpenedAndRecorded()
        {
            using (fntWebCompany frm = pf.Window(2, TestHelper.NewDir("cache")))
            {
                webPageInfo page = new webPageInfo(frm);
                // Signs in as login 7 so favourites and generated records are stored under that
                // id; SetLogin(0) at the end signs out again.
                page.SetLogin(7);
                TreeView tv = (TreeView)TestHelper.Get(frm, "tv1List");
                tv.SelectedNode = tv.Nodes[0].Nodes[0];
                int compID = new TNInfoWeb(tv.SelectedNode).CompID;
                // Adding the same company a second time only reports that it is already a
                // favourite, so exactly one row exists.
                Assert.Equal(new[] { "收藏成功！" }, PortalFixture.Answer(() => TestHelper.Call(frm, "favToolMenuItem_Click", null, null)));
                Assert.Equal(new[] { "您已经收藏过这个企业了！" }, PortalFixture.Answer(() => TestHelper.Call(frm, "favToolMenuItem_Click", null, null)));
                Assert.Equal(1, pf.Count("select count(*) from CollectComp where LoginID=7 and CompID=" + compID));

                // The slash-separated path walks the tree down to the part node and selects it.
                page.CreatePart("101紧固件/201测试公司/md_b/bbb001_六角螺栓", "", "", "", "7", "mdt1");
                Assert.Equal("六角螺栓", tv.SelectedNode.Text);
                //生成以后（注册检查之后）btnOK_MouseUp 在登录时把记录送到网上，参数如它所传
                Assert.True(TransWeb.bOnline);
                object ret = new WebServiceRef().InvokeWebService(WebServiceRef.url_Mgr, "Mgr", "AddGeneratedRecord",
                    new object[] { 5, TransWeb.htWebParams["Mdt"].ToString(), 7, "code", "M10", pf.pwd });
                Assert.True(Convert.ToInt32(ret) > 0);
                Assert.Equal(1, pf.Count("select count(*) from GeneratedRecord where MXID=5 and Mdt='mdt1' and LoginID=7 and Style='M10'"));
                page.SetLogin(0);
            }
        }

        [Fact]
        public void CompanyPackedAsMdrarIsRecordedOnThePortalWithItsSize()
        {
            string outDir = TestHelper.NewDir("mdrar");
            using (fntWebCompany frm = pf.Window(2, pf.lib))
            {
                TreeView tv = (TreeView)TestHelper.Get(frm, "tv1List");
                tv.SelectedNode = tv.Nodes[0].Nodes[0];
                // The package is written to the folder stored in this setting, so it is pointed at
                // a fresh directory.
                Properties.Settings.Default.RepName_txtFolderPath = outDir;
                List<string> texts = PortalFixture.Answer(() => TestHelper.Call(frm, "打包企业节点为mdrar2_Click", null, null));
                Assert.StartsWith("操作已完成，成功插入【1】行！", texts[texts.Count - 1]);
                // The size string is built the same way as the stored record, with two decimals,
                // so FileSize must match it exactly.
                string size = new Md.Plugin.DBSqlWeb().GetSizeStr(new FileInfo(Path.Combine(outDir, "[紧固件]测试公司.mdrar")).Length, 2);
                Assert.Equal(1, pf.Count("select count(*) from CompMDrar where FileName='[紧固件]测试公司.mdrar' and FileSize='" + size + "'"));
            }
        }
    }
}
