using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Interop.Office.Core;
using SolidWorks.Interop.sldworks;
using Xunit;

namespace Interop.Office.Core.Tests
{
    //生成模型：注册检查拒绝生成；检查之后 btnOK_MouseUp 调用的方法生成的文档（SolidWorks 为 stubs/SolidWorks 替身）
    public class GenerateTests
    {
        [Fact]
        public void LicenceRefusesGenerationAndTellsTheMachineCode()
        {
            // Port 0 lets the system pick a free port. The thread accepts exactly one connection,
            // keeps its first request line and answers "HTTP/1.0 200 OK\r\n\r\n0", which is 15 + 4
            // + 1 = 20 bytes, hence the count passed to Write.
            TcpListener server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            string request = "";
            new Thread(() =>
            {
                using (TcpClient c = server.AcceptTcpClient())
                {
                    request = new StreamReader(c.GetStream()).ReadLine();
                    c.GetStream().Write(Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\n\r\n0"), 0, 20);
                }
            }).Start();
            using (fntWebCompany frm = Open(1, 1))
            {
                // The machine code is read from the strError box inside Dbtool2 before the click,
                // and is then expected both in the alert and in the requested address.
                string code = ((TextBox)TestHelper.Get(TestHelper.Get(frm, "Dbtool2"), "strError")).Text, alerts = "";
                // WithProxy sends the program's web request through the local listener. A request
                // line sent to a proxy carries the absolute address, so the assertion below can
                // look for the whole address with the code.
                TestHelper.WithProxy(((IPEndPoint)server.LocalEndpoint).Port, () => alerts = string.Join("\n", TestHelper.WithAlerts(() => Run(frm, "btnOK_MouseUp", TestHelper.Get(frm, "btnOK"), null))));
                server.Stop();
                Assert.Contains("本机还没有注册", alerts);
                Assert.Contains(code, alerts);
                Assert.Contains("http://www.partsportal.example/reg/check.aspx?code=" + code, request);
                // After the refusal, no document may be open and no generated record file may be
                // written.
                Assert.Null(AllData.iSwApp.ActiveDoc);
                Assert.False(File.Exists(Path.Combine(AllData.StartUpPath, "GeneratedRecord.cfg")));
            }
        }

        [Fact]
        public void TemplateRowGeneratesPartWithDimensionsAndProperties()
        {
            using (fntWebCompany frm = Open(1, 1))
            {
                frm.SetDGVValue("材料", "Q235");
                ModelDoc2 part = null;
                // Row 1 is the M10 row (L 30, A 20), so the template's D1 10 and D2 30 deg become
                // 30 and 20 deg. The title joins the folder name and the 规格 value.
                Assert.Empty(TestHelper.WithAlerts(() => part = (ModelDoc2)Run(frm, "CreateFilePrtdot", true, "", false, "")));
                Assert.Equal("六角螺栓 M10.SLDPRT", part.GetTitle());
                int e = 0, w = 0;
                Assert.True(part.SaveAs4(lib + "/out.sldprt", 0, 1, ref e, ref w));
                // 单重 1.57 is volume × density: 200000 mm³ = 0.0002 m³, and 0.0002 × 7850 = 1.57
                // kg. 生产厂家 stays empty because this library has no cmp.cfg.
                Assert.Contains("D1@草图1=30\nD2@草图1=20 deg\nconfig:默认\nprop@默认:材料=Q235\nprop@默认:生产厂家=\nprop@默认:单重=1.57\nmaterial:Q235\n", File.ReadAllText(lib + "/out.sldprt"));
                // 123 is the value mapped to $属性@MXID in the template's dot.dat.
                Assert.Equal(123, Run(frm, "getMXID", TestHelper.Get(frm, "CurrTN"), ""));
                //不是数值的格只提示，其余尺寸照设
                ((DataGridView)TestHelper.Get(frm, "dgvMain")).Rows[1].Cells["L"].Value = "见标准";
                Assert.Equal("列[L] 的值不是数值：见标准\n\n", string.Join("|", TestHelper.WithAlerts(() => part = (ModelDoc2)Run(frm, "CreateFilePrtdot", true, "", false, ""))));
                // D2 still gets the A value 20 although the L cell failed.
                Assert.Equal(20, ((Dimension)part.Parameter("D2@草图1")).GetValue2(""), 9);
            }
        }

        [Fact]
        public void AssemblyAndParasolidPartAreGenerated()
        {
            using (fntWebCompany frm = Open(0, 0, "", 0))
            {
                SetTempPath(frm);
                ModelDoc2 asm = null;
                // Row 0 of the assembly table is A1, whose 零件代号_销<1> is P8. The saved assembly is
                // named "组件 A1" and its comp: line names configuration P8.
                Assert.Empty(TestHelper.WithAlerts(() => asm = (ModelDoc2)Run(frm, "CreateFileAssembly")));
                string dir = Path.GetDirectoryName(asm.GetPathName().Replace('\\', '/')) + "/";
                Assert.Contains("comp:销.sldprt|P8\n", File.ReadAllText(dir + "组件 A1.SLDASM"));
                // The pin gets D1 40 from the P8 row of its own table, reached through the
                // assembly's $配置@销<1> mapping, and keeps a 默认 configuration beside P8.
                Assert.StartsWith("D1@草图1=40\nface:face2\nconfig:默认\nconfig:P8\n", File.ReadAllText(dir + "销.sldprt"));

                ((TreeView)TestHelper.Get(frm, "tv1List")).SelectedNode = ((TreeNode)TestHelper.Get(frm, "CurrTN")).Parent.Parent.Nodes[2];
                Run(frm, "updatePartAndCfgName", new object[] { null });
                Assert.Empty(TestHelper.WithAlerts(() => Run(frm, "CreateFileX_B")));
                string xb = ((ModelDoc2)AllData.iSwApp.ActiveDoc).GetPathName();
                Assert.EndsWith("法兰-f100\\法兰-f100.sldasm", xb);
                // The imported document is saved as an assembly whose name is lower-cased and
                // prefixed with the folder name. The file begins with the lines of the .x_b file.
                Assert.StartsWith("D1@草图1=100\nface:上顶面\n", File.ReadAllText(xb.Replace('\\', '/')));

                //宏零件：交给 RunMacro 的宏文件保留中文（替身没有宏引擎，提示失败时读宏文件）
                TreeView tv = (TreeView)TestHelper.Get(frm, "tv1List");
                // Under the single type and company, index 5 is bbb005_宏.
                tv.SelectedNode = tv.Nodes[0].Nodes[0].Nodes[5];
                Run(frm, "updatePartAndCfgName", new object[] { null });
                string swb = Path.GetTempPath() + "abc.swb", macro = "";
                // Polls every 50 ms and keeps the latest text of abc.swb in the temp folder, so
                // the macro handed to RunMacro can be checked after CreateFileSwb returns.
                System.Windows.Forms.Timer read = new System.Windows.Forms.Timer { Interval = 50 };
                read.Tick += delegate { if (File.Exists(swb)) macro = File.ReadAllText(swb); };
                read.Start();
                Assert.Equal(new[] { "生成零件失败!" }, TestHelper.WithAlerts(() => Run(frm, "CreateFileSwb")));
                read.Dispose();
                // A Chinese comment line surviving in the macro file shows the text was written
                // without losing those characters.
                Assert.Contains("' 视图 前视", macro);
            }
        }

        [Fact]
        public void GeneratedPartIsAddedToActiveAssembly()
        {
            using (fntWebCompany frm = Open(0, 1, "", 1))
            {
                SetTempPath(frm);
                // Type 2 is swDocASSEMBLY. Opening the library assembly makes it the active
                // document that the new part is added to.
                ModelDoc2 asm = (ModelDoc2)AllData.iSwApp.OpenDoc(lib + "/101紧固件/201测试公司/md_b/aaa001_销组件/组件.sldasm", 2);
                ModelDoc2 part = null;
                Assert.Empty(TestHelper.WithAlerts(() => part = (ModelDoc2)Run(frm, "CreateFilePrtdot", false, "", true, "")));
                //拖放开始后松开鼠标（没有放到 SolidWorks 中）：Mono 的拖放循环收到 WM_LBUTTONUP 就结束；拖放中计时器不走，从另一线程发
                Control btn = (Control)TestHelper.Get(frm, "btnOKAsmbly");
                // Reaches Mono's internal XplatUI.PostMessage by reflection. 0x202 is
                // WM_LBUTTONUP, posted to the button's handle.
                Type xp = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI"), msg = xp.Assembly.GetType("System.Windows.Forms.Msg");
                MethodInfo post = xp.GetMethod("PostMessage", BindingFlags.NonPublic | BindingFlags.Static, null, new[] { typeof(IntPtr), msg, typeof(IntPtr), typeof(IntPtr) }, null);
                object[] up = { btn.Handle, Enum.ToObject(msg, 0x202), IntPtr.Zero, IntPtr.Zero };
                bool done = false;
                // Posts the button-up every 200 ms until done, so it reaches the drag loop
                // whenever AddPartToAssem starts it. The finally sets done so the thread ends even
                // if the call throws.
                new Thread(() => { while (!done) { Thread.Sleep(200); post.Invoke(null, up); } }).Start();
                try { new AddPartToAssembly().AddPartToAssem(ref asm, ref part, btn, null, null); }
                finally { done = true; }
                Assert.Contains("D1@草图1=40\n", File.ReadAllText(part.GetPathName().Replace('\\', '/')));
                // Two components: the one from the assembly's own comp: line plus the generated
                // part.
                Assert.Equal(2, ((AssemblyDoc)asm).GetComponentCount(true));
                Assert.Same(asm, AllData.iSwApp.ActiveDoc);
            }
        }

        [Fact]
        public void GearRowDrawsToothSketchWithComputedDiameters()
        {
            string log = TestHelper.NewDir("log") + "/sw.log";
            Environment.SetEnvironmentVariable("SW_STUB_LOG", log);
            try
            {
                using (fntWebCompany frm = Open(3, 0))
                    Assert.Empty(TestHelper.WithAlerts(() => Run(frm, "CreateFilePrtdot", true, "", false, "")));
            }
            finally { Environment.SetEnvironmentVariable("SW_STUB_LOG", null); }
            string[] lines = File.ReadAllLines(log);
            string line = Array.Find(lines, l => l.Contains("CreateLine2("));
            // Split at commas, field 4 of "CreateLine2(x1, y1, z1, x2, y2, z2)" is y2 of the first
            // line drawn.
            Assert.Equal(0.022, double.Parse(line.Split(',')[4], System.Globalization.CultureInfo.InvariantCulture), 9);   //齿顶圆半径 (20+2)*2/2 mm
            Assert.True(Array.FindAll(lines, l => l.Contains("SketchSpline(")).Length > 10);
            Assert.Contains(lines, l => l.Contains("SketchMirror()"));
            // The pattern count 20 is the 齿数 of the z20 row.
            Assert.Contains(lines, l => l.Contains("FeatureCircularPattern2(20, "));
        }

        [Fact]
        public void GenerateAllListsNodeWithEmptyTable()
        {
            using (fntWebCompany frm = Open(4, -1))
            {
                // Run passes this array to Invoke, which writes the changed second argument back
                // into args[1]. bbb004's tb.dat holds only its header.
                object[] args = { TestHelper.Get(frm, "CurrTN"), "", 2 };
                Run(frm, "autoCreateModelDocTraverse", args);
                Assert.Equal("节点【空表】的尺寸表为空！" + Environment.NewLine, args[1]);
            }
        }

        [Fact]
        public void GearPairDiametersExternalAndInternal()
        {
            using (frmExpert_1 fe = new frmExpert_1())
            {
                // The Trans fields are set before frmExpert_Load.
                fe.Trans.Z1 = 20;
                fe.Trans.Z2 = 60;
                fe.Trans.M = 2;
                fe.Trans.B = 15;
                fe.frmExpert_Load(null, null);
                ((NumericUpDown)TestHelper.Get(fe, "numX1")).Value = 0.5m;
                fe.btnCalculate_Click(null, null);
                //斜齿外齿轮 x=0.5：mt=2/cos15°，d=z*mt，da=d+2(1+0.5)m，df=d-2(1.25-0.5)m，db=d*cos(atan(tan20°/cos15°))
                Assert.Equal(41.41105, fe.Trans.G1.Dn * 1000, 3);
                Assert.Equal(47.41105, fe.Trans.Da1 * 1000, 3);
                Assert.Equal(38.41105, fe.Trans.Df1 * 1000, 3);
                Assert.Equal(38.75127, fe.Trans.G1.Db * 1000, 3);
                fe.Trans.Type = false;
                fe.Trans.B = 0;
                fe.frmExpert_Load(null, null);
                fe.btnCalculate_Click(null, null);
                //直齿内齿轮：d=120，da=d-2m，df=d+2*1.25m，db=d*cos20°
                Assert.False(fe.Trans.G2.bOutGear);
                // With numbers: d = 60 × 2 = 120, da = 120 − 4 = 116, df = 120 + 5 = 125 and db =
                // 120 × cos20° ≈ 112.763 mm.
                Assert.Equal(116, fe.Trans.Da2 * 1000, 3);
                Assert.Equal(125, fe.Trans.Df2 * 1000, 3);
                Assert.Equal(112.76311, fe.Trans.G2.Db * 1000, 3);
                //直齿轮的齿形：GetPoints1（由 m*z 算直径）与 GetPoints 相同，单位 m；GetPoints1 的内齿轮也用外齿轮公式的齿顶圆、齿根圆
                AllData.iSwApp = new SldWorks();
                SamePoints(fe.Trans.G1);
                // Sets the internal gear's diameters to the external formulas, 0.124 and 0.115 m,
                // so that GetPoints is compared with GetPoints1 on the same circles.
                fe.Trans.G2.Da = fe.Trans.G2.Dn + 2 * fe.Trans.G2.m / 1000;
                fe.Trans.G2.Df = fe.Trans.G2.Dn - 2 * 1.25 * fe.Trans.G2.m / 1000;
                SamePoints(fe.Trans.G2);
            }
        }

        /// <summary>
        /// Compares the first 101 points of both arrays, x and y, to 9 decimal places.
        /// </summary>
        static void SamePoints(gear G)
        {
            double[,] a = new aDeFine().GetPoints(G), b = new aDeFine().GetPoints1(G);
            for (int i = 0; i < 101; i++)
                for (int j = 0; j < 2; j++) Assert.Equal(a[i, j], b[i, j], 9);
        }

        [Fact]
        public void PropertiesFollowWeightUnitsAndReWriteAttType()
        {
            //单重：有材料时取模型的质量，没有材料时用 PMaterial 的密度乘体积（200000 mm³）；kg 或 g
            using (fntWebCompany frm = Open(1, 1))
            {
                Assert.Equal("1.57", Property(frm, "", "材料", "Q235", "单重", true));
                // The same mass in grams: 1.57 kg gives 1570.
                Assert.Equal("1570", Property(frm, "", "材料", "Q235", "单重", false));
                //已有的属性：ReWriteAttType 2 值为空时不写，4 总是不写
                string old = "prop@默认:生产厂家=旧厂\n";
                Assert.Equal("旧厂", Property(frm, old, "生产厂家", "", "生产厂家", true));
                Assert.Equal("新厂", Property(frm, old, "生产厂家", "新厂", "生产厂家", true));
                // Type 4 never overwrites an existing property. Setting 2 back makes later calls
                // in this test behave as the first two.
                PSetUp.ReWriteAttType = 4;
                Assert.Equal("旧厂", Property(frm, old, "生产厂家", "新厂", "生产厂家", true));
                PSetUp.ReWriteAttType = 2;
                //把零件的质量单位设为千克：质量单位 kg，长度单位不变
                PSetUp.bSetUniteIsKG = true;
                Property(frm, "", "材料", "Q235", "单重", true);
                PSetUp.bSetUniteIsKG = false;
                ModelDocExtension ext = ((ModelDoc2)AllData.iSwApp.ActiveDoc).Extension;
                // 78 and 51 are the swconst values of swUnitsMassPropMass and swUnitsLinear. Mass
                // becomes 3 (kilograms), and linear stays 0.
                Assert.Equal(3, ext.GetUserPreferenceInteger(78, 0));   //swUnitsMassPropMass = swUnitsMassPropMass_Kilograms
                Assert.Equal(0, ext.GetUserPreferenceInteger(51, 0));   //swUnitsLinear
            }
            // Clearing InPPt of the 材料 row means the part gets no material, so the weight comes
            // from PMaterial's density. 1686 g over 200 cm³ is 8.43 g/cm³ for H62.
            using (fntWebCompany frm = Open(1, 1, "", -1, "update [inpart_cfg] set [InPPt]='' where [属性]='材料'"))
            {
                Assert.Equal("1.69", Property(frm, "", "材料", "H62", "单重", true));
                Assert.Equal("1686", Property(frm, "", "材料", "H62", "单重", false));
            }
            // bIsKg is static, so the test leaves it true for the tests after it.
            PSetUp.bIsKg = true;
        }

        //新零件（模板内容 doc + 体积、密度）按属性栏写属性（AddProperty），返回属性 result 的值
        static string Property(fntWebCompany frm, string doc, string name, string value, string result, bool bIsKg)
        {
            // A fresh file name gives each call its own template. volume and density follow the
            // given document lines.
            string file = lib + "/" + Guid.NewGuid().ToString("N") + ".prtdot";
            File.WriteAllText(file, doc + "volume:200000\ndensity:7850\n");
            ModelDoc2 part = (ModelDoc2)AllData.NewDoc(false, false, file);
            frm.SetDGVValue(name, value);
            PSetUp.bIsKg = bIsKg;
            Run(frm, "AddProperty", part);
            return part.GetCustomInfoValue("默认", result);
        }

        static string lib;

        //模型库：aaa001 零件和装配，bbb001 模板，bbb002 x_b，bbb003 齿轮模板，bbb004 空表，bbb005 宏零件
        static readonly string[] files = {
            "aaa001_销组件/销.sldprt", "D1@草图1=10\nface:face2\n",
            "aaa001_销组件/销.sldprt.tb.dat", "规格\tL\r\nP6\t30\r\nP8\t40",
            "aaa001_销组件/销.sldprt.dot.dat", "dwgname\tcolname\r\nD1@草图1\tL",
            "aaa001_销组件/组件.sldasm", "comp:销.sldprt\n",
            "aaa001_销组件/组件.sldasm.tb.dat", "规格\t零件代号_销<1>\r\nA1\tP8",
            "aaa001_销组件/组件.sldasm.dot.dat", "dwgname\tcolname\r\n$配置@销<1>\t零件代号_销<1>",
            "bbb001_六角螺栓/tb.dat", "规格\tL\tA\r\nM8\t25\t15\r\nM10\t30\t20",
            "bbb001_六角螺栓/dot.dat", "dwgname\tcolname\r\nD1@草图1\tL\r\nD2@草图1\tA\r\n$属性@MXID\t123",
            "bbb001_六角螺栓/dot.prtdot", "D1@草图1=10\nD2@草图1=30 deg\nvolume:200000\ndensity:7850\n",
            "bbb002_法兰/F100.x_b", "D1@草图1=100\nface:上顶面\n",
            "bbb003_齿轮/tb.dat", "规格\t齿数\t模数\r\nz20\t20\t2",
            "bbb003_齿轮/dot.dat", "dwgname\tcolname",
            "bbb003_齿轮/dot.prtdot", "face:PlaneGear\n",
            "bbb004_空表/tb.dat", "规格",
            "bbb004_空表/dot.prtdot", "",
            "bbb005_宏/a1.end", "Sub main()\r\n' 视图 前视\r\nEnd Sub\r\n" };

        //新的模型库和程序目录，打开零件库窗口，选中公司下第 node 个节点（或它的第 child 个子节点）的第 row 行
        static fntWebCompany Open(int node, int row, string cfg = "", int child = -1, string sql = "")
        {
            lib = TestHelper.NewDir("gen");
            // files holds pairs of a path under md_b and its content, so the index moves by 2.
            for (int i = 0; i < files.Length; i += 2)
            {
                string file = Path.Combine(lib, "101紧固件/201测试公司/md_b", files[i]);
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.WriteAllText(file, files[i + 1]);
            }
            // cfg is appended as one line to app.cfg in the new program directory that NewStartUp
            // returns.
            File.AppendAllText(TestHelper.NewStartUp(lib) + "/app.cfg", cfg + "\n");
            // The SQL runs after NewStartUp, so it changes the database of the new program
            // directory.
            if (sql.Length > 0) AllData.getDBMethod(dbnames.symbol).Excute(sql);
            AllData.iSwApp = new SldWorks();
            fntWebCompany frm = new fntWebCompany();
            frm.Show();
            TreeView tv = (TreeView)TestHelper.Get(frm, "tv1List");
            TestHelper.PumpUntil(() => tv.Nodes.Count > 0);
            // Nodes[0].Nodes[0] is the only company under the only type.
            TreeNode tn = tv.Nodes[0].Nodes[0];
            tn.Expand();
            tn = tn.Nodes[node];
            tn.Expand();
            tv.SelectedNode = child >= 0 ? tn.Nodes[child] : tn;
            // A negative row leaves the grid as loaded and skips updatePartAndCfgName.
            if (row < 0) return frm;
            DataGridView dgv = (DataGridView)TestHelper.Get(frm, "dgvMain");
            // Clears the selection first, so that only the chosen row is selected.
            dgv.ClearSelection();
            dgv.Rows[row].Selected = true;
            Run(frm, "updatePartAndCfgName", new object[] { null });
            return frm;
        }

        //全部生成一遍时设的目录：生成的文件不用保存对话框
        static void SetTempPath(fntWebCompany frm)
        {
            // The path ends with "\\" because the program joins file names straight onto it.
            typeof(fntWebCompany).GetField("strASMTempPath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(frm, TestHelper.NewDir("out") + "\\");
        }

        static object Run(object o, string name, params object[] args)
        {
            // Only non-public instance methods are found. Invoke copies ref arguments back into
            // args.
            return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }
    }
}
