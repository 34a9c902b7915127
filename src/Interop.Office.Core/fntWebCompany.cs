using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Md.Plugin.Kernal;
using Md.Plugin.Manager;
using MDTV;
using PipeFittings.Tools;

namespace Interop.Office.Core
{
    internal delegate void MyInvoke();

    internal partial class fntWebCompany : Form
    {
        private System.ComponentModel.IContainer components = null;

        private backMethod bm = new backMethod();
        private backMethod pm = new backMethod();
        private DBMethod db2 = null;
        private Transport tsp = null;
        private TransWeb tsweb = null;
        private TreeViewSerializer tvs = null;
        private IMGOperate IMGop = null;
        private Dbtool Dbtool2 = null;

        private TNInfoWeb CurrTNInfo = null;
        private TreeNode zzzCurrTN = null;
        private DataTable dt = null;
        private DataTable dtDim = null;
        private int rowIndex = -1;
        private string firstColName = "规格";
        private string SaveName = "";
        private string strID = "";
        private string strOneTypeName = "";
        private string strASMTempPath = "";
        private string strWebServicePwd = "";
        private string zzzstrtime = "";
        private string zzzAdLastInFullPath = "";
        private string zzzAdLastOutFullPath = "";
        private TreeNode lastColorNode = null;
        private Hashtable htMyCompIDs = new Hashtable();

        private bool bLibIsServer = false;   //使用服务器上的模型库（文件服务器或网络）
        private bool bLibIsWeb = false;      //使用网络上的模型库
        private bool bInDT1 = false;
        private bool atLoadingTreeNode = false;
        private bool bAtLoadingDgvPPt = false;
        private bool CheckAndDownFile_DownOK = false;
        private bool bOk0 = false;
        private bool bOK1 = false;
        private bool bOK2 = false;

        internal fntWebCompany()
        {
            InitializeComponent();
        }

        //当前选中的节点，设置时同时生成CurrTNInfo，并读取节点目录下的文件名（小写）
        internal TreeNode CurrTN
        {
            get { return zzzCurrTN; }
            set
            {
                zzzCurrTN = value;
                // Clearing the node also clears CurrTNInfo, so code reading it sees no selection.
                if (value == null)
                {
                    CurrTNInfo = null;
                    return;
                }
                CurrTNInfo = new TNInfoWeb(value);
                CurrTNInfo.arFiles = ReadFileAndFolderName(CurrTNInfo.strFullPath, 1, true);
            }
        }

        private void fntWebCompany_Load(object sender, EventArgs e)
        {
            PSetUp.LoadSetting();
            // Mode 2 sets both flags, mode 1 only bLibIsServer, and 0 neither.
            bLibIsServer = PSetUp.iLibMode >= 1;
            bLibIsWeb = PSetUp.iLibMode == 2;
            string basePath = PSetUp.strLibPath;
            // Names are appended directly to this base, so a trailing backslash is added. An empty
            // path stays empty.
            if (basePath.Length > 0 && !basePath.EndsWith("\\")) basePath += "\\";
            TNInfoWeb.strBasePath = basePath;

            db2 = AllData.getDBMethod(dbnames.symbol);
            tsp = new Transport();
            tsp.ipaddr = PSetUp.fntWeb_ServerIP;
            tsp.port = PSetUp.fntWeb_ServerPort;
            tsweb = new TransWeb();
            tvs = new TreeViewSerializer();
            IMGop = new IMGOperate();
            Dbtool2 = new Dbtool();
            strWebServicePwd = new cfgInfo().getValue("WebServicePwd");

            bool bAdmin = PSetUp.bIsMD || PSetUp.bIsManager;
            menuMgr.Visible = bAdmin;
            // Only MD users and managers get the tree and grid context menus; other users get
            // none.
            if (bAdmin)
            {
                tv1List.ContextMenuStrip = contextMenuTree;
                dgvMain.ContextMenuStrip = contextMenuDt1;
            }
            MDToolStripMenuItem.Visible = PSetUp.bIsMD;

            LoadTopTreeNode();
        }

        //载入属性栏：全局属性表中的属性和本节点尺寸表(dot.dat)中标记的属性（隐藏的除外），数值取企业配置(cmp.cfg)中的默认值，再按选中的规格更新
        private void LoadTreeCompanyPPT()
        {
            // Marks the grid as loading while rows are rebuilt. It is cleared before
            // UpdateDGVValues so that call runs as a normal update.
            bAtLoadingDgvPPt = true;
            // Controls tagged with a grid row belong to rows about to be cleared, so they are
            // hidden first.
            foreach (Control c in dgvPPT.Parent.Controls)
            {
                if (c.Tag is DataGridViewRow) c.Visible = false;
            }
            dgvPPT.Rows.Clear();
            // Global attributes are added first, then the unhidden dimension-table rows, which
            // fixes the row order.
            DataTable dtPPT = db2.DBTable("select * from [inpart_cfg] order by [sort] ASC");
            if (dtPPT != null)
            {
                foreach (DataRow dr in dtPPT.Rows)
                {
                    LoadOnePPt(dr, false, true, false);
                }
            }
            if (dtDim != null)
            {
                foreach (DataRow dr in dtDim.Rows)
                {
                    if (!new DGVRowInfo(dr).bHidden) LoadOnePPt(dr, true, true, false);
                }
            }
            cfgInfo ci = new cfgInfo();
            // This needs a selected node, because CurrTNInfo is null otherwise.
            ci.strFile = CurrTNInfo.compFullPath + "cmp.cfg";
            // In server mode the config file is fetched before it is read, so the defaults come
            // from the current copy.
            if (bLibIsServer) CheckAndDownFile(ci.strFile);
            foreach (DataGridViewRow dvr in dgvPPT.Rows)
            {
                DGVRowInfo di = (DGVRowInfo)dvr.Tag;
                string strDef = ci.getValue(di.AttName);
                // An empty default keeps the value the row already had.
                if (strDef.Length > 0)
                {
                    di.DefValue = strDef;
                    SetDGVValue(di.AttName, strDef);
                }
            }
            bAtLoadingDgvPPt = false;
            UpdateDGVValues(null, "DGV", true);
        }

        //模型文件加密解密用的字符串，在app.cfg中设置
        private string mGetString_mStrs()
        {
            return new cfgInfo().getValue("mStrs");
        }

        private void fntWebCompany_FormClosing(object sender, FormClosingEventArgs e)
        {
            Properties.Settings.Default.Save();
        }
    }
}
