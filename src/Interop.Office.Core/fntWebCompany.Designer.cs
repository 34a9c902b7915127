namespace Interop.Office.Core {
    partial class fntWebCompany {

        #region Windows 窗体设计器生成的代码


        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fntWebCompany));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnOK = new System.Windows.Forms.Button();
            this.dgvMain = new System.Windows.Forms.DataGridView();
            this.tv1List = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.picSearch = new System.Windows.Forms.PictureBox();
            this.picRefresh = new System.Windows.Forms.PictureBox();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.btnRefreshWeb = new System.Windows.Forms.Button();
            this.tabCtl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnHidden = new System.Windows.Forms.Button();
            this.btnDisplay = new System.Windows.Forms.Button();
            this.splitPPt = new System.Windows.Forms.SplitContainer();
            this.txtlocation = new System.Windows.Forms.TextBox();
            this.dgvPPT = new System.Windows.Forms.DataGridView();
            this.属性 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.数值 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.menuMgr = new System.Windows.Forms.MenuStrip();
            this.新建行ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除行ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.插入列ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.InsertNewColTool = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.InsertPPTColTool = new System.Windows.Forms.ToolStripMenuItem();
            this.InsertRebulidColTool = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.InsertVisibleColTool = new System.Windows.Forms.ToolStripMenuItem();
            this.trueToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.falseToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.InsertEnablecolTool = new System.Windows.Forms.ToolStripMenuItem();
            this.trueToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.falseToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.savenameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.InsertInPPTCol = new System.Windows.Forms.ToolStripMenuItem();
            this.写入到配置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.写入到全局列ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.inNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inStandToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inStyleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.hiddenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.InsertDimColToolbtn = new System.Windows.Forms.ToolStripMenuItem();
            this.xcountToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addcountToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addcolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addcolxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.isangleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.suppressToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.refcolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sqlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.名称ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.备注ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.编辑列ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.修改列名ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.向前移动ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.向后移动ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.设为隐藏列ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.设为属性列ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.删除列ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TableChangeToolbtn = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMSaveTB = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSetUpPPT = new System.Windows.Forms.ToolStripMenuItem();
            this.全局属性表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.当前企业配置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.文件上传工具ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.下拉列表数据库ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.webInfo = new System.Windows.Forms.WebBrowser();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.webOnline = new System.Windows.Forms.WebBrowser();
            this.tv2File = new System.Windows.Forms.TreeView();
            this.linkJoinIn = new System.Windows.Forms.LinkLabel();
            this.linkWebPage = new System.Windows.Forms.LinkLabel();
            this.linkSetting = new System.Windows.Forms.LinkLabel();
            this.btnPrintScreen = new System.Windows.Forms.Button();
            this.btnOKAsmbly = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStatuslbl = new System.Windows.Forms.ToolStripStatusLabel();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.contextMenuTree = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.原始文本datToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.设为都可用ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.设为注册用户能用ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.加密模型文件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.解密模型文件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.根据dat自动加密或解密ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.生成每个节点的descAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.修改扩展名删除文件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            this.生成序列化数据ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
            this.创建企业规格数据库ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createWebDBToolItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator24 = new System.Windows.Forms.ToolStripSeparator();
            this.createWebDBToolItem = new System.Windows.Forms.ToolStripMenuItem();
            this.清理现有数据ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator26 = new System.Windows.Forms.ToolStripSeparator();
            this.模型库打包ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.打包为mdrar客户端ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator27 = new System.Windows.Forms.ToolStripSeparator();
            this.打包为mdpkgsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.解包mddat文件包ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator23 = new System.Windows.Forms.ToolStripSeparator();
            this.显示文件目录树TV2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.全部生成一遍记录错误ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.把此节点改为dddToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.图片处理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator25 = new System.Windows.Forms.ToolStripSeparator();
            this.智能截图ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator28 = new System.Windows.Forms.ToolStripSeparator();
            this.InsertToGBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.打开目录ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.打开数据表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.打开尺寸表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.重命名节点ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.创建子节点ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.创建子目录ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.创建零件目录ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.创建装配目录ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除节点ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
            this.提取模型数据ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.文件打包ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.全部折叠ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.全部展开ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.刷新节点ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.加此列值到属性中ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.加次列值到规格中ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.设此列为下拉列表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.设此列为普通下拉列表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuDt1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.设此列为隐藏ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.删除此列ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除此行ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.创建此列的列表项表HlistdatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.把此列的值设为整数ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.把此列值设为两位小数ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.把列的值字符串替换ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.删除每行都为空的列ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cMenuFav = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.favToolMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRefresh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.tabCtl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitPPt)).BeginInit();
            this.splitPPt.Panel1.SuspendLayout();
            this.splitPPt.Panel2.SuspendLayout();
            this.splitPPt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPPT)).BeginInit();
            this.menuMgr.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.contextMenuTree.SuspendLayout();
            this.contextMenuDt1.SuspendLayout();
            this.cMenuFav.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOK.Location = new System.Drawing.Point(566, 471);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(78, 23);
            this.btnOK.TabIndex = 23;
            this.btnOK.Text = "生成模型";
            this.btnOK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnOK.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnOK_MouseUp);
            // 
            // dgvMain
            // 
            this.dgvMain.AllowDrop = true;
            this.dgvMain.AllowUserToAddRows = false;
            this.dgvMain.AllowUserToDeleteRows = false;
            this.dgvMain.AllowUserToOrderColumns = true;
            this.dgvMain.ColumnHeadersHeight = 21;
            this.dgvMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvMain.Cursor = System.Windows.Forms.Cursors.Default;
            this.dgvMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMain.Location = new System.Drawing.Point(0, 0);
            this.dgvMain.Margin = new System.Windows.Forms.Padding(0);
            this.dgvMain.MultiSelect = false;
            this.dgvMain.Name = "dgvMain";
            this.dgvMain.RowHeadersWidth = 25;
            this.dgvMain.RowTemplate.Height = 23;
            this.dgvMain.Size = new System.Drawing.Size(412, 418);
            this.dgvMain.TabIndex = 21;
            this.dgvMain.ColumnAdded += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dataGridViewMain_ColumnAdded);
            this.dgvMain.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewMain_DataError);
            this.dgvMain.SelectionChanged += new System.EventHandler(this.dgvMain_SelectionChanged);
            this.dgvMain.DragDrop += new System.Windows.Forms.DragEventHandler(this.dgvMain_DragDrop);
            this.dgvMain.DragEnter += new System.Windows.Forms.DragEventHandler(this.dgvMain_DragEnter);
            // 
            // tv1List
            // 
            this.tv1List.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tv1List.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tv1List.ImageIndex = 0;
            this.tv1List.ImageList = this.imageList1;
            this.tv1List.Indent = 19;
            this.tv1List.ItemHeight = 20;
            this.tv1List.Location = new System.Drawing.Point(-1, 23);
            this.tv1List.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.tv1List.Name = "tv1List";
            this.tv1List.SelectedImageIndex = 0;
            this.tv1List.Size = new System.Drawing.Size(221, 476);
            this.tv1List.TabIndex = 18;
            this.tv1List.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView1_AfterLabelEdit);
            this.tv1List.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.tv1List_AfterCollapse);
            this.tv1List.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterExpand);
            this.tv1List.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            this.tv1List.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeView1_MouseDown);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "folder1");
            this.imageList1.Images.SetKeyName(1, "folder2");
            this.imageList1.Images.SetKeyName(2, "folder3");
            this.imageList1.Images.SetKeyName(3, "part1");
            this.imageList1.Images.SetKeyName(4, "part3.png");
            this.imageList1.Images.SetKeyName(5, "part2");
            this.imageList1.Images.SetKeyName(6, "asmbly");
            this.imageList1.Images.SetKeyName(7, "computer");
            this.imageList1.Images.SetKeyName(8, "SW");
            this.imageList1.Images.SetKeyName(9, "Overlay-ok.gif");
            this.imageList1.Images.SetKeyName(10, "0.gif");
            this.imageList1.Images.SetKeyName(11, "1.gif");
            this.imageList1.Images.SetKeyName(12, "2.gif");
            this.imageList1.Images.SetKeyName(13, "3.gif");
            this.imageList1.Images.SetKeyName(14, "4.gif");
            this.imageList1.Images.SetKeyName(15, "5.gif");
            this.imageList1.Images.SetKeyName(16, "6.gif");
            this.imageList1.Images.SetKeyName(17, "7.gif");
            this.imageList1.Images.SetKeyName(18, "8.gif");
            this.imageList1.Images.SetKeyName(19, "9.gif");
            this.imageList1.Images.SetKeyName(20, "10.png");
            this.imageList1.Images.SetKeyName(21, "11.png");
            this.imageList1.Images.SetKeyName(22, "12.png");
            this.imageList1.Images.SetKeyName(23, "13.png");
            this.imageList1.Images.SetKeyName(24, "14.png");
            this.imageList1.Images.SetKeyName(25, "15.png");
            this.imageList1.Images.SetKeyName(26, "16.png");
            this.imageList1.Images.SetKeyName(27, "17.png");
            this.imageList1.Images.SetKeyName(28, "18.png");
            this.imageList1.Images.SetKeyName(29, "19.png");
            this.imageList1.Images.SetKeyName(30, "20.png");
            this.imageList1.Images.SetKeyName(31, "21.png");
            this.imageList1.Images.SetKeyName(32, "22.png");
            this.imageList1.Images.SetKeyName(33, "23.png");
            this.imageList1.Images.SetKeyName(34, "24.png");
            this.imageList1.Images.SetKeyName(35, "25.png");
            this.imageList1.Images.SetKeyName(36, "26.png");
            this.imageList1.Images.SetKeyName(37, "27.png");
            this.imageList1.Images.SetKeyName(38, "28.png");
            this.imageList1.Images.SetKeyName(39, "29.png");
            this.imageList1.Images.SetKeyName(40, "30.png");
            // 
            // splitContainer2
            // 
            this.splitContainer2.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.BackColor = System.Drawing.Color.White;
            this.splitContainer2.Panel1.Controls.Add(this.picSearch);
            this.splitContainer2.Panel1.Controls.Add(this.picRefresh);
            this.splitContainer2.Panel1.Controls.Add(this.picLoading);
            this.splitContainer2.Panel1.Controls.Add(this.txtSearch);
            this.splitContainer2.Panel1.Controls.Add(this.tv1List);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer2.Panel2.Controls.Add(this.btnRefreshWeb);
            this.splitContainer2.Panel2.Controls.Add(this.tabCtl);
            this.splitContainer2.Panel2.Controls.Add(this.linkJoinIn);
            this.splitContainer2.Panel2.Controls.Add(this.linkWebPage);
            this.splitContainer2.Panel2.Controls.Add(this.linkSetting);
            this.splitContainer2.Panel2.Controls.Add(this.btnPrintScreen);
            this.splitContainer2.Panel2.Controls.Add(this.btnOKAsmbly);
            this.splitContainer2.Panel2.Controls.Add(this.btnOK);
            this.splitContainer2.Size = new System.Drawing.Size(874, 497);
            this.splitContainer2.SplitterDistance = 219;
            this.splitContainer2.TabIndex = 0;
            // 
            // picSearch
            // 
            this.picSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picSearch.BackColor = System.Drawing.Color.White;
            this.picSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picSearch.Image = global::Interop.Office.Core.Properties.Resources.search;
            this.picSearch.Location = new System.Drawing.Point(199, 3);
            this.picSearch.Name = "picSearch";
            this.picSearch.Size = new System.Drawing.Size(16, 16);
            this.picSearch.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picSearch.TabIndex = 40;
            this.picSearch.TabStop = false;
            this.picSearch.Click += new System.EventHandler(this.toolStripMISearch_Click);
            // 
            // picRefresh
            // 
            this.picRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picRefresh.Image = global::Interop.Office.Core.Properties.Resources.refresh;
            this.picRefresh.Location = new System.Drawing.Point(4, 4);
            this.picRefresh.Name = "picRefresh";
            this.picRefresh.Size = new System.Drawing.Size(16, 15);
            this.picRefresh.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picRefresh.TabIndex = 39;
            this.picRefresh.TabStop = false;
            this.picRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // picLoading
            // 
            this.picLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picLoading.BackColor = System.Drawing.SystemColors.Window;
            this.picLoading.Image = ((System.Drawing.Image)(resources.GetObject("picLoading.Image")));
            this.picLoading.Location = new System.Drawing.Point(97, 200);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(39, 39);
            this.picLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picLoading.TabIndex = 37;
            this.picLoading.TabStop = false;
            this.picLoading.Visible = false;
            // 
            // txtSearch
            // 
            this.txtSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSearch.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSearch.Location = new System.Drawing.Point(30, 5);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(164, 14);
            this.txtSearch.TabIndex = 36;
            this.txtSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.toolStripTxtSearch_KeyUp);
            // 
            // btnRefreshWeb
            // 
            this.btnRefreshWeb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefreshWeb.Image = ((System.Drawing.Image)(resources.GetObject("btnRefreshWeb.Image")));
            this.btnRefreshWeb.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRefreshWeb.Location = new System.Drawing.Point(388, 471);
            this.btnRefreshWeb.Name = "btnRefreshWeb";
            this.btnRefreshWeb.Size = new System.Drawing.Size(77, 23);
            this.btnRefreshWeb.TabIndex = 47;
            this.btnRefreshWeb.Text = "刷新";
            this.btnRefreshWeb.UseVisualStyleBackColor = true;
            this.btnRefreshWeb.Click += new System.EventHandler(this.btnRefreshWeb_Click);
            // 
            // tabCtl
            // 
            this.tabCtl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabCtl.Controls.Add(this.tabPage1);
            this.tabCtl.Controls.Add(this.tabPage3);
            this.tabCtl.Controls.Add(this.tabPage7);
            this.tabCtl.HotTrack = true;
            this.tabCtl.ImageList = this.imageList1;
            this.tabCtl.Location = new System.Drawing.Point(-2, 0);
            this.tabCtl.Margin = new System.Windows.Forms.Padding(0);
            this.tabCtl.Name = "tabCtl";
            this.tabCtl.SelectedIndex = 0;
            this.tabCtl.Size = new System.Drawing.Size(656, 470);
            this.tabCtl.TabIndex = 0;
            this.tabCtl.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.btnHidden);
            this.tabPage1.Controls.Add(this.btnDisplay);
            this.tabPage1.Controls.Add(this.splitPPt);
            this.tabPage1.Controls.Add(this.menuMgr);
            this.tabPage1.Location = new System.Drawing.Point(4, 23);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(648, 443);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "  型号列表  ";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // btnHidden
            // 
            this.btnHidden.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnHidden.BackColor = System.Drawing.Color.White;
            this.btnHidden.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnHidden.Image = ((System.Drawing.Image)(resources.GetObject("btnHidden.Image")));
            this.btnHidden.Location = new System.Drawing.Point(411, 199);
            this.btnHidden.Name = "btnHidden";
            this.btnHidden.Size = new System.Drawing.Size(6, 50);
            this.btnHidden.TabIndex = 36;
            this.btnHidden.Tag = "全部节点";
            this.toolTip1.SetToolTip(this.btnHidden, "隐藏属性栏");
            this.btnHidden.UseVisualStyleBackColor = false;
            this.btnHidden.Click += new System.EventHandler(this.btnHidden_Click);
            // 
            // btnDisplay
            // 
            this.btnDisplay.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnDisplay.BackColor = System.Drawing.Color.White;
            this.btnDisplay.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDisplay.Image = ((System.Drawing.Image)(resources.GetObject("btnDisplay.Image")));
            this.btnDisplay.Location = new System.Drawing.Point(411, 248);
            this.btnDisplay.Name = "btnDisplay";
            this.btnDisplay.Size = new System.Drawing.Size(6, 50);
            this.btnDisplay.TabIndex = 37;
            this.btnDisplay.Tag = "全部节点";
            this.toolTip1.SetToolTip(this.btnDisplay, "显示属性栏");
            this.btnDisplay.UseVisualStyleBackColor = false;
            this.btnDisplay.Click += new System.EventHandler(this.btnDisplay_Click);
            // 
            // splitPPt
            // 
            this.splitPPt.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.splitPPt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitPPt.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitPPt.Location = new System.Drawing.Point(0, 25);
            this.splitPPt.Name = "splitPPt";
            // 
            // splitPPt.Panel1
            // 
            this.splitPPt.Panel1.Controls.Add(this.dgvMain);
            // 
            // splitPPt.Panel2
            // 
            this.splitPPt.Panel2.AutoScroll = true;
            this.splitPPt.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.splitPPt.Panel2.Controls.Add(this.txtlocation);
            this.splitPPt.Panel2.Controls.Add(this.dgvPPT);
            this.splitPPt.Panel2MinSize = 0;
            this.splitPPt.Size = new System.Drawing.Size(648, 418);
            this.splitPPt.SplitterDistance = 412;
            this.splitPPt.TabIndex = 22;
            this.splitPPt.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitPPt_SplitterMoved);
            // 
            // txtlocation
            // 
            this.txtlocation.BackColor = System.Drawing.SystemColors.ControlDark;
            this.txtlocation.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtlocation.Location = new System.Drawing.Point(3, 377);
            this.txtlocation.Name = "txtlocation";
            this.txtlocation.Size = new System.Drawing.Size(1, 14);
            this.txtlocation.TabIndex = 24;
            // 
            // dgvPPT
            // 
            this.dgvPPT.AllowUserToAddRows = false;
            this.dgvPPT.AllowUserToDeleteRows = false;
            this.dgvPPT.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPPT.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvPPT.ColumnHeadersHeight = 21;
            this.dgvPPT.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvPPT.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.属性,
            this.数值});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvPPT.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvPPT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPPT.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvPPT.Location = new System.Drawing.Point(0, 0);
            this.dgvPPT.MultiSelect = false;
            this.dgvPPT.Name = "dgvPPT";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPPT.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvPPT.RowHeadersVisible = false;
            this.dgvPPT.RowHeadersWidth = 4;
            this.dgvPPT.RowTemplate.Height = 23;
            this.dgvPPT.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvPPT.Size = new System.Drawing.Size(232, 418);
            this.dgvPPT.TabIndex = 22;
            // 
            // 属性
            // 
            this.属性.HeaderText = "属性";
            this.属性.Name = "属性";
            this.属性.ReadOnly = true;
            // 
            // 数值
            // 
            this.数值.HeaderText = "数值";
            this.数值.Name = "数值";
            this.数值.Width = 130;
            // 
            // menuMgr
            // 
            this.menuMgr.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.新建行ToolStripMenuItem,
            this.删除行ToolStripMenuItem1,
            this.插入列ToolStripMenuItem,
            this.编辑列ToolStripMenuItem,
            this.删除列ToolStripMenuItem,
            this.TableChangeToolbtn,
            this.toolStripMSaveTB,
            this.toolStripSetUpPPT});
            this.menuMgr.Location = new System.Drawing.Point(0, 0);
            this.menuMgr.Name = "menuMgr";
            this.menuMgr.Size = new System.Drawing.Size(648, 25);
            this.menuMgr.TabIndex = 22;
            this.menuMgr.Text = "menuStrip2";
            // 
            // 新建行ToolStripMenuItem
            // 
            this.新建行ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("新建行ToolStripMenuItem.Image")));
            this.新建行ToolStripMenuItem.Name = "新建行ToolStripMenuItem";
            this.新建行ToolStripMenuItem.Size = new System.Drawing.Size(72, 21);
            this.新建行ToolStripMenuItem.Text = "新建行";
            this.新建行ToolStripMenuItem.Click += new System.EventHandler(this.添加行ToolStripMenuItem_Click);
            // 
            // 删除行ToolStripMenuItem1
            // 
            this.删除行ToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("删除行ToolStripMenuItem1.Image")));
            this.删除行ToolStripMenuItem1.Name = "删除行ToolStripMenuItem1";
            this.删除行ToolStripMenuItem1.Size = new System.Drawing.Size(72, 21);
            this.删除行ToolStripMenuItem1.Text = "删除行";
            this.删除行ToolStripMenuItem1.Click += new System.EventHandler(this.删除行ToolStripMenuItem_Click);
            // 
            // 插入列ToolStripMenuItem
            // 
            this.插入列ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.InsertNewColTool,
            this.toolStripSeparator1,
            this.InsertPPTColTool,
            this.InsertRebulidColTool,
            this.InsertVisibleColTool,
            this.InsertEnablecolTool,
            this.savenameToolStripMenuItem,
            this.toolStripSeparator8,
            this.InsertInPPTCol,
            this.InsertDimColToolbtn});
            this.插入列ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("插入列ToolStripMenuItem.Image")));
            this.插入列ToolStripMenuItem.Name = "插入列ToolStripMenuItem";
            this.插入列ToolStripMenuItem.Size = new System.Drawing.Size(72, 21);
            this.插入列ToolStripMenuItem.Text = "插入列";
            // 
            // InsertNewColTool
            // 
            this.InsertNewColTool.Name = "InsertNewColTool";
            this.InsertNewColTool.Size = new System.Drawing.Size(136, 22);
            this.InsertNewColTool.Text = "插入新列";
            this.InsertNewColTool.Click += new System.EventHandler(this.插入新列ToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(133, 6);
            // 
            // InsertPPTColTool
            // 
            this.InsertPPTColTool.Name = "InsertPPTColTool";
            this.InsertPPTColTool.Size = new System.Drawing.Size(136, 22);
            this.InsertPPTColTool.Text = "插入属性列";
            // 
            // InsertRebulidColTool
            // 
            this.InsertRebulidColTool.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem7,
            this.toolStripMenuItem8,
            this.toolStripMenuItem9,
            this.toolStripMenuItem10});
            this.InsertRebulidColTool.Name = "InsertRebulidColTool";
            this.InsertRebulidColTool.Size = new System.Drawing.Size(136, 22);
            this.InsertRebulidColTool.Text = "重建次数列";
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(83, 22);
            this.toolStripMenuItem7.Text = "1";
            this.toolStripMenuItem7.Click += new System.EventHandler(this.插入重建次数列ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(83, 22);
            this.toolStripMenuItem8.Text = "2";
            this.toolStripMenuItem8.Click += new System.EventHandler(this.插入重建次数列ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(83, 22);
            this.toolStripMenuItem9.Text = "3";
            this.toolStripMenuItem9.Click += new System.EventHandler(this.插入重建次数列ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(83, 22);
            this.toolStripMenuItem10.Text = "4";
            this.toolStripMenuItem10.Click += new System.EventHandler(this.插入重建次数列ToolStripMenuItem_Click);
            // 
            // InsertVisibleColTool
            // 
            this.InsertVisibleColTool.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.trueToolStripMenuItem2,
            this.falseToolStripMenuItem2});
            this.InsertVisibleColTool.Name = "InsertVisibleColTool";
            this.InsertVisibleColTool.Size = new System.Drawing.Size(136, 22);
            this.InsertVisibleColTool.Text = "是否可见列";
            // 
            // trueToolStripMenuItem2
            // 
            this.trueToolStripMenuItem2.Name = "trueToolStripMenuItem2";
            this.trueToolStripMenuItem2.Size = new System.Drawing.Size(103, 22);
            this.trueToolStripMenuItem2.Tag = "Visible";
            this.trueToolStripMenuItem2.Text = "true";
            this.trueToolStripMenuItem2.Click += new System.EventHandler(this.xcountToolStripMenuItem_Click);
            // 
            // falseToolStripMenuItem2
            // 
            this.falseToolStripMenuItem2.Name = "falseToolStripMenuItem2";
            this.falseToolStripMenuItem2.Size = new System.Drawing.Size(103, 22);
            this.falseToolStripMenuItem2.Tag = "Visible";
            this.falseToolStripMenuItem2.Text = "false";
            this.falseToolStripMenuItem2.Click += new System.EventHandler(this.xcountToolStripMenuItem_Click);
            // 
            // InsertEnablecolTool
            // 
            this.InsertEnablecolTool.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.trueToolStripMenuItem3,
            this.falseToolStripMenuItem3});
            this.InsertEnablecolTool.Name = "InsertEnablecolTool";
            this.InsertEnablecolTool.Size = new System.Drawing.Size(136, 22);
            this.InsertEnablecolTool.Text = "是否可用列";
            // 
            // trueToolStripMenuItem3
            // 
            this.trueToolStripMenuItem3.Name = "trueToolStripMenuItem3";
            this.trueToolStripMenuItem3.Size = new System.Drawing.Size(103, 22);
            this.trueToolStripMenuItem3.Tag = "Enable";
            this.trueToolStripMenuItem3.Text = "true";
            this.trueToolStripMenuItem3.Click += new System.EventHandler(this.xcountToolStripMenuItem_Click);
            // 
            // falseToolStripMenuItem3
            // 
            this.falseToolStripMenuItem3.Name = "falseToolStripMenuItem3";
            this.falseToolStripMenuItem3.Size = new System.Drawing.Size(103, 22);
            this.falseToolStripMenuItem3.Tag = "Enable";
            this.falseToolStripMenuItem3.Text = "false";
            this.falseToolStripMenuItem3.Click += new System.EventHandler(this.xcountToolStripMenuItem_Click);
            // 
            // savenameToolStripMenuItem
            // 
            this.savenameToolStripMenuItem.Name = "savenameToolStripMenuItem";
            this.savenameToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.savenameToolStripMenuItem.Text = "保存名称列";
            this.savenameToolStripMenuItem.Click += new System.EventHandler(this.保存名称列ToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(133, 6);
            // 
            // InsertInPPTCol
            // 
            this.InsertInPPTCol.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.写入到配置ToolStripMenuItem,
            this.写入到全局列ToolStripMenuItem,
            this.toolStripSeparator9,
            this.inNameToolStripMenuItem,
            this.inStandToolStripMenuItem,
            this.inStyleToolStripMenuItem,
            this.toolStripSeparator12,
            this.hiddenToolStripMenuItem});
            this.InsertInPPTCol.Enabled = false;
            this.InsertInPPTCol.Name = "InsertInPPTCol";
            this.InsertInPPTCol.Size = new System.Drawing.Size(136, 22);
            this.InsertInPPTCol.Text = "写入属性列";
            // 
            // 写入到配置ToolStripMenuItem
            // 
            this.写入到配置ToolStripMenuItem.Name = "写入到配置ToolStripMenuItem";
            this.写入到配置ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.写入到配置ToolStripMenuItem.Tag = "InPPt";
            this.写入到配置ToolStripMenuItem.Text = "写入到配置列";
            this.写入到配置ToolStripMenuItem.Click += new System.EventHandler(this.xcountToolStripMenuItem_Click);
            // 
            // 写入到全局列ToolStripMenuItem
            // 
            this.写入到全局列ToolStripMenuItem.Name = "写入到全局列ToolStripMenuItem";
            this.写入到全局列ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.写入到全局列ToolStripMenuItem.Tag = "InPPTGeneral";
            this.写入到全局列ToolStripMenuItem.Text = "写入到全局列";
            this.写入到全局列ToolStripMenuItem.Click += new System.EventHandler(this.xcountToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(145, 6);
            // 
            // inNameToolStripMenuItem
            // 
            this.inNameToolStripMenuItem.Name = "inNameToolStripMenuItem";
            this.inNameToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.inNameToolStripMenuItem.Text = "InName";
            this.inNameToolStripMenuItem.Click += new System.EventHandler(this.xcountToolStripMenuItem_Click);
            // 
            // inStandToolStripMenuItem
            // 
            this.inStandToolStripMenuItem.Name = "inStandToolStripMenuItem";
            this.inStandToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.inStandToolStripMenuItem.Text = "InStand";
            this.inStandToolStripMenuItem.Click += new System.EventHandler(this.xcountToolStripMenuItem_Click);
            // 
            // inStyleToolStripMenuItem
            // 
            this.inStyleToolStripMenuItem.Name = "inStyleToolStripMenuItem";
            this.inStyleToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.inStyleToolStripMenuItem.Text = "InStyle";
            this.inStyleToolStripMenuItem.Click += new System.EventHandler(this.xcountToolStripMenuItem_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(145, 6);
            // 
            // hiddenToolStripMenuItem
            // 
            this.hiddenToolStripMenuItem.Name = "hiddenToolStripMenuItem";
            this.hiddenToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.hiddenToolStripMenuItem.Text = "Hidden";
            this.hiddenToolStripMenuItem.Click += new System.EventHandler(this.xcountToolStripMenuItem_Click);
            // 
            // InsertDimColToolbtn
            // 
            this.InsertDimColToolbtn.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.xcountToolStripMenuItem,
            this.addcountToolStripMenuItem,
            this.addcolToolStripMenuItem,
            this.addcolxToolStripMenuItem,
            this.isangleToolStripMenuItem,
            this.suppressToolStripMenuItem,
            this.toolStripSeparator6,
            this.refcolToolStripMenuItem,
            this.sqlToolStripMenuItem,
            this.toolStripSeparator7,
            this.名称ToolStripMenuItem,
            this.备注ToolStripMenuItem});
            this.InsertDimColToolbtn.Enabled = false;
            this.InsertDimColToolbtn.Name = "InsertDimColToolbtn";
            this.InsertDimColToolbtn.Size = new System.Drawing.Size(136, 22);
            this.InsertDimColToolbtn.Text = "插入特定列";
            // 
            // xcountToolStripMenuItem
            // 
            this.xcountToolStripMenuItem.Name = "xcountToolStripMenuItem";
            this.xcountToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            this.xcountToolStripMenuItem.Text = "xcount";
            this.xcountToolStripMenuItem.Click += new System.EventHandler(this.xcountToolStripMenuItem_Click);
            // 
            // addcountToolStripMenuItem
            // 
            this.addcountToolStripMenuItem.Name = "addcountToolStripMenuItem";
            this.addcountToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            this.addcountToolStripMenuItem.Text = "addcount";
            this.addcountToolStripMenuItem.Click += new System.EventHandler(this.xcountToolStripMenuItem_Click);
            // 
            // addcolToolStripMenuItem
            // 
            this.addcolToolStripMenuItem.Name = "addcolToolStripMenuItem";
            this.addcolToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            this.addcolToolStripMenuItem.Text = "addcol";
            this.addcolToolStripMenuItem.Click += new System.EventHandler(this.xcountToolStripMenuItem_Click);
            // 
            // addcolxToolStripMenuItem
            // 
            this.addcolxToolStripMenuItem.Name = "addcolxToolStripMenuItem";
            this.addcolxToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            this.addcolxToolStripMenuItem.Text = "addcolx";
            this.addcolxToolStripMenuItem.Click += new System.EventHandler(this.xcountToolStripMenuItem_Click);
            // 
            // isangleToolStripMenuItem
            // 
            this.isangleToolStripMenuItem.Name = "isangleToolStripMenuItem";
            this.isangleToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            this.isangleToolStripMenuItem.Text = "isangle";
            this.isangleToolStripMenuItem.Click += new System.EventHandler(this.xcountToolStripMenuItem_Click);
            // 
            // suppressToolStripMenuItem
            // 
            this.suppressToolStripMenuItem.Name = "suppressToolStripMenuItem";
            this.suppressToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            this.suppressToolStripMenuItem.Text = "suppress";
            this.suppressToolStripMenuItem.Click += new System.EventHandler(this.xcountToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(128, 6);
            // 
            // refcolToolStripMenuItem
            // 
            this.refcolToolStripMenuItem.Name = "refcolToolStripMenuItem";
            this.refcolToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            this.refcolToolStripMenuItem.Text = "refcol";
            this.refcolToolStripMenuItem.Click += new System.EventHandler(this.xcountToolStripMenuItem_Click);
            // 
            // sqlToolStripMenuItem
            // 
            this.sqlToolStripMenuItem.Name = "sqlToolStripMenuItem";
            this.sqlToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            this.sqlToolStripMenuItem.Text = "sql";
            this.sqlToolStripMenuItem.Click += new System.EventHandler(this.xcountToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(128, 6);
            // 
            // 名称ToolStripMenuItem
            // 
            this.名称ToolStripMenuItem.Name = "名称ToolStripMenuItem";
            this.名称ToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            this.名称ToolStripMenuItem.Text = "名称";
            this.名称ToolStripMenuItem.Click += new System.EventHandler(this.xcountToolStripMenuItem_Click);
            // 
            // 备注ToolStripMenuItem
            // 
            this.备注ToolStripMenuItem.Name = "备注ToolStripMenuItem";
            this.备注ToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            this.备注ToolStripMenuItem.Text = "备注";
            this.备注ToolStripMenuItem.Click += new System.EventHandler(this.xcountToolStripMenuItem_Click);
            // 
            // 编辑列ToolStripMenuItem
            // 
            this.编辑列ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.修改列名ToolStripMenuItem,
            this.向前移动ToolStripMenuItem,
            this.向后移动ToolStripMenuItem,
            this.toolStripSeparator14,
            this.设为隐藏列ToolStripMenuItem1,
            this.设为属性列ToolStripMenuItem1});
            this.编辑列ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("编辑列ToolStripMenuItem.Image")));
            this.编辑列ToolStripMenuItem.Name = "编辑列ToolStripMenuItem";
            this.编辑列ToolStripMenuItem.Size = new System.Drawing.Size(72, 21);
            this.编辑列ToolStripMenuItem.Text = "编辑列";
            // 
            // 修改列名ToolStripMenuItem
            // 
            this.修改列名ToolStripMenuItem.Name = "修改列名ToolStripMenuItem";
            this.修改列名ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.修改列名ToolStripMenuItem.Text = "修改列名";
            this.修改列名ToolStripMenuItem.Click += new System.EventHandler(this.修改列名称ToolStripMenuItem_Click);
            // 
            // 向前移动ToolStripMenuItem
            // 
            this.向前移动ToolStripMenuItem.Name = "向前移动ToolStripMenuItem";
            this.向前移动ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.向前移动ToolStripMenuItem.Text = "向前移动";
            this.向前移动ToolStripMenuItem.Click += new System.EventHandler(this.向前移动列ToolStripMenuItem_Click);
            // 
            // 向后移动ToolStripMenuItem
            // 
            this.向后移动ToolStripMenuItem.Name = "向后移动ToolStripMenuItem";
            this.向后移动ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.向后移动ToolStripMenuItem.Text = "向后移动";
            this.向后移动ToolStripMenuItem.Click += new System.EventHandler(this.向后移动列ToolStripMenuItem_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(133, 6);
            // 
            // 设为隐藏列ToolStripMenuItem1
            // 
            this.设为隐藏列ToolStripMenuItem1.Name = "设为隐藏列ToolStripMenuItem1";
            this.设为隐藏列ToolStripMenuItem1.Size = new System.Drawing.Size(136, 22);
            this.设为隐藏列ToolStripMenuItem1.Text = "设为隐藏列";
            this.设为隐藏列ToolStripMenuItem1.Click += new System.EventHandler(this.设为隐藏列ToolStripMenuItem_Click);
            // 
            // 设为属性列ToolStripMenuItem1
            // 
            this.设为属性列ToolStripMenuItem1.Name = "设为属性列ToolStripMenuItem1";
            this.设为属性列ToolStripMenuItem1.Size = new System.Drawing.Size(136, 22);
            this.设为属性列ToolStripMenuItem1.Text = "设为属性列";
            this.设为属性列ToolStripMenuItem1.Click += new System.EventHandler(this.设为属性列ToolStripMenuItem_Click);
            // 
            // 删除列ToolStripMenuItem
            // 
            this.删除列ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("删除列ToolStripMenuItem.Image")));
            this.删除列ToolStripMenuItem.Name = "删除列ToolStripMenuItem";
            this.删除列ToolStripMenuItem.Size = new System.Drawing.Size(72, 21);
            this.删除列ToolStripMenuItem.Text = "删除列";
            this.删除列ToolStripMenuItem.Click += new System.EventHandler(this.删除选中列ToolStripMenuItem_Click);
            // 
            // TableChangeToolbtn
            // 
            this.TableChangeToolbtn.Image = ((System.Drawing.Image)(resources.GetObject("TableChangeToolbtn.Image")));
            this.TableChangeToolbtn.Name = "TableChangeToolbtn";
            this.TableChangeToolbtn.Size = new System.Drawing.Size(72, 21);
            this.TableChangeToolbtn.Text = "尺寸表";
            this.TableChangeToolbtn.Click += new System.EventHandler(this.TableChangeToolbtn_Click);
            // 
            // toolStripMSaveTB
            // 
            this.toolStripMSaveTB.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMSaveTB.Image")));
            this.toolStripMSaveTB.Name = "toolStripMSaveTB";
            this.toolStripMSaveTB.Size = new System.Drawing.Size(60, 21);
            this.toolStripMSaveTB.Text = "保存";
            this.toolStripMSaveTB.Click += new System.EventHandler(this.保存数据ToolStripMenuItem_Click);
            // 
            // toolStripSetUpPPT
            // 
            this.toolStripSetUpPPT.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.全局属性表ToolStripMenuItem,
            this.当前企业配置ToolStripMenuItem,
            this.文件上传工具ToolStripMenuItem,
            this.下拉列表数据库ToolStripMenuItem});
            this.toolStripSetUpPPT.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSetUpPPT.Image")));
            this.toolStripSetUpPPT.Name = "toolStripSetUpPPT";
            this.toolStripSetUpPPT.Size = new System.Drawing.Size(60, 21);
            this.toolStripSetUpPPT.Text = "设置";
            // 
            // 全局属性表ToolStripMenuItem
            // 
            this.全局属性表ToolStripMenuItem.Name = "全局属性表ToolStripMenuItem";
            this.全局属性表ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.全局属性表ToolStripMenuItem.Text = "全局属性表";
            this.全局属性表ToolStripMenuItem.Click += new System.EventHandler(this.toolStripSetUpPPT_Click);
            // 
            // 当前企业配置ToolStripMenuItem
            // 
            this.当前企业配置ToolStripMenuItem.Name = "当前企业配置ToolStripMenuItem";
            this.当前企业配置ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.当前企业配置ToolStripMenuItem.Text = "当前企业配置";
            this.当前企业配置ToolStripMenuItem.Click += new System.EventHandler(this.当前企业配置ToolStripMenuItem_Click);
            // 
            // 文件上传工具ToolStripMenuItem
            // 
            this.文件上传工具ToolStripMenuItem.Name = "文件上传工具ToolStripMenuItem";
            this.文件上传工具ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.文件上传工具ToolStripMenuItem.Text = "文件上传工具";
            this.文件上传工具ToolStripMenuItem.Click += new System.EventHandler(this.文件上传工具ToolStripMenuItem_Click);
            // 
            // 下拉列表数据库ToolStripMenuItem
            // 
            this.下拉列表数据库ToolStripMenuItem.Name = "下拉列表数据库ToolStripMenuItem";
            this.下拉列表数据库ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.下拉列表数据库ToolStripMenuItem.Text = "下拉列表数据库";
            this.下拉列表数据库ToolStripMenuItem.Click += new System.EventHandler(this.下拉列表数据库ToolStripMenuItem_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.webInfo);
            this.tabPage3.Location = new System.Drawing.Point(4, 23);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(648, 443);
            this.tabPage3.TabIndex = 7;
            this.tabPage3.Text = "  产品数据  ";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // webInfo
            // 
            this.webInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webInfo.IsWebBrowserContextMenuEnabled = false;
            this.webInfo.Location = new System.Drawing.Point(0, 0);
            this.webInfo.Margin = new System.Windows.Forms.Padding(0);
            this.webInfo.MinimumSize = new System.Drawing.Size(20, 20);
            this.webInfo.Name = "webInfo";
            this.webInfo.Size = new System.Drawing.Size(648, 443);
            this.webInfo.TabIndex = 4;
            this.webInfo.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webInfo_DocumentCompleted);
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.webOnline);
            this.tabPage7.Controls.Add(this.tv2File);
            this.tabPage7.Location = new System.Drawing.Point(4, 23);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(648, 443);
            this.tabPage7.TabIndex = 6;
            this.tabPage7.Text = "  在线选型  ";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // webOnline
            // 
            this.webOnline.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webOnline.IsWebBrowserContextMenuEnabled = false;
            this.webOnline.Location = new System.Drawing.Point(0, 0);
            this.webOnline.Margin = new System.Windows.Forms.Padding(0);
            this.webOnline.MinimumSize = new System.Drawing.Size(20, 20);
            this.webOnline.Name = "webOnline";
            this.webOnline.Size = new System.Drawing.Size(648, 443);
            this.webOnline.TabIndex = 5;
            this.webOnline.Tag = "a";
            // 
            // tv2File
            // 
            this.tv2File.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tv2File.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.tv2File.Location = new System.Drawing.Point(1, 3);
            this.tv2File.Name = "tv2File";
            this.tv2File.Size = new System.Drawing.Size(321, 437);
            this.tv2File.TabIndex = 22;
            // 
            // linkJoinIn
            // 
            this.linkJoinIn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkJoinIn.AutoSize = true;
            this.linkJoinIn.Location = new System.Drawing.Point(120, 478);
            this.linkJoinIn.Name = "linkJoinIn";
            this.linkJoinIn.Size = new System.Drawing.Size(89, 12);
            this.linkJoinIn.TabIndex = 45;
            this.linkJoinIn.TabStop = true;
            this.linkJoinIn.Text = "加入迈迪配件库";
            this.linkJoinIn.Click += new System.EventHandler(this.linkJoinIn_Click);
            // 
            // linkWebPage
            // 
            this.linkWebPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkWebPage.AutoSize = true;
            this.linkWebPage.Location = new System.Drawing.Point(37, 478);
            this.linkWebPage.Name = "linkWebPage";
            this.linkWebPage.Size = new System.Drawing.Size(77, 12);
            this.linkWebPage.TabIndex = 44;
            this.linkWebPage.TabStop = true;
            this.linkWebPage.Text = "访问公司首页";
            this.linkWebPage.Click += new System.EventHandler(this.linkWebPage_Click);
            // 
            // linkSetting
            // 
            this.linkSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkSetting.AutoSize = true;
            this.linkSetting.Location = new System.Drawing.Point(3, 478);
            this.linkSetting.Name = "linkSetting";
            this.linkSetting.Size = new System.Drawing.Size(29, 12);
            this.linkSetting.TabIndex = 43;
            this.linkSetting.TabStop = true;
            this.linkSetting.Text = "设置";
            this.linkSetting.Click += new System.EventHandler(this.linkSetting_Click);
            // 
            // btnPrintScreen
            // 
            this.btnPrintScreen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrintScreen.Image = ((System.Drawing.Image)(resources.GetObject("btnPrintScreen.Image")));
            this.btnPrintScreen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrintScreen.Location = new System.Drawing.Point(304, 471);
            this.btnPrintScreen.Name = "btnPrintScreen";
            this.btnPrintScreen.Size = new System.Drawing.Size(78, 23);
            this.btnPrintScreen.TabIndex = 31;
            this.btnPrintScreen.Text = "截取简图";
            this.btnPrintScreen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPrintScreen.UseVisualStyleBackColor = true;
            this.btnPrintScreen.Visible = false;
            this.btnPrintScreen.Click += new System.EventHandler(this.btnPrintScreen_Click);
            // 
            // btnOKAsmbly
            // 
            this.btnOKAsmbly.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOKAsmbly.Image = ((System.Drawing.Image)(resources.GetObject("btnOKAsmbly.Image")));
            this.btnOKAsmbly.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOKAsmbly.Location = new System.Drawing.Point(470, 471);
            this.btnOKAsmbly.Name = "btnOKAsmbly";
            this.btnOKAsmbly.Size = new System.Drawing.Size(90, 23);
            this.btnOKAsmbly.TabIndex = 31;
            this.btnOKAsmbly.Text = "生成到装配";
            this.btnOKAsmbly.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOKAsmbly.UseVisualStyleBackColor = true;
            this.btnOKAsmbly.Click += new System.EventHandler(this.btnOKAsmbly_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripProgressBar1,
            this.toolStatuslbl});
            this.statusStrip1.Location = new System.Drawing.Point(0, 497);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(874, 22);
            this.statusStrip1.TabIndex = 40;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(200, 16);
            this.toolStripProgressBar1.Visible = false;
            this.toolStripProgressBar1.ProgressBar.Click += new System.EventHandler(this.toolStripProgressBar1_Click);
            // 
            // toolStatuslbl
            // 
            this.toolStatuslbl.Name = "toolStatuslbl";
            this.toolStatuslbl.Size = new System.Drawing.Size(68, 17);
            this.toolStatuslbl.Text = "当前节点：";
            // 
            // contextMenuTree
            // 
            this.contextMenuTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MDToolStripMenuItem,
            this.打开目录ToolStripMenuItem,
            this.打开数据表ToolStripMenuItem,
            this.打开尺寸表ToolStripMenuItem,
            this.toolStripSeparator10,
            this.重命名节点ToolStripMenuItem,
            this.创建子节点ToolStripMenuItem1,
            this.删除节点ToolStripMenuItem,
            this.toolStripSeparator22,
            this.提取模型数据ToolStripMenuItem,
            this.文件打包ToolStripMenuItem,
            this.toolStripSeparator3,
            this.全部折叠ToolStripMenuItem,
            this.全部展开ToolStripMenuItem,
            this.刷新节点ToolStripMenuItem});
            this.contextMenuTree.Name = "contextMenuTree";
            this.contextMenuTree.Size = new System.Drawing.Size(149, 286);
            // 
            // MDToolStripMenuItem
            // 
            this.MDToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.原始文本datToolStripMenuItem,
            this.设为都可用ToolStripMenuItem,
            this.设为注册用户能用ToolStripMenuItem,
            this.toolStripSeparator18,
            this.加密模型文件ToolStripMenuItem,
            this.解密模型文件ToolStripMenuItem,
            this.根据dat自动加密或解密ToolStripMenuItem,
            this.toolStripSeparator17,
            this.生成每个节点的descAToolStripMenuItem,
            this.toolStripSeparator19,
            this.修改扩展名删除文件ToolStripMenuItem,
            this.toolStripSeparator20,
            this.生成序列化数据ToolStripMenuItem,
            this.toolStripSeparator21,
            this.创建企业规格数据库ToolStripMenuItem,
            this.toolStripSeparator26,
            this.模型库打包ToolStripMenuItem,
            this.toolStripSeparator23,
            this.显示文件目录树TV2ToolStripMenuItem,
            this.全部生成一遍记录错误ToolStripMenuItem,
            this.把此节点改为dddToolStripMenuItem,
            this.toolStripSeparator16,
            this.图片处理ToolStripMenuItem,
            this.toolStripSeparator25,
            this.智能截图ToolStripMenuItem,
            this.toolStripSeparator28,
            this.InsertToGBToolStripMenuItem});
            this.MDToolStripMenuItem.Name = "MDToolStripMenuItem";
            this.MDToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.MDToolStripMenuItem.Text = "迈迪专用";
            this.MDToolStripMenuItem.Visible = false;
            // 
            // 原始文本datToolStripMenuItem
            // 
            this.原始文本datToolStripMenuItem.Name = "原始文本datToolStripMenuItem";
            this.原始文本datToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.原始文本datToolStripMenuItem.Text = "原始文本.dat";
            this.原始文本datToolStripMenuItem.Click += new System.EventHandler(this.原始文本datToolStripMenuItem_Click);
            // 
            // 设为都可用ToolStripMenuItem
            // 
            this.设为都可用ToolStripMenuItem.Name = "设为都可用ToolStripMenuItem";
            this.设为都可用ToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.设为都可用ToolStripMenuItem.Text = "设为都可用.dat";
            this.设为都可用ToolStripMenuItem.Click += new System.EventHandler(this.设为都可用ToolStripMenuItem_Click);
            // 
            // 设为注册用户能用ToolStripMenuItem
            // 
            this.设为注册用户能用ToolStripMenuItem.Name = "设为注册用户能用ToolStripMenuItem";
            this.设为注册用户能用ToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.设为注册用户能用ToolStripMenuItem.Text = "设为注册可用.dat";
            this.设为注册用户能用ToolStripMenuItem.Click += new System.EventHandler(this.设为只有注册用户能用ToolStripMenuItem_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new System.Drawing.Size(200, 6);
            // 
            // 加密模型文件ToolStripMenuItem
            // 
            this.加密模型文件ToolStripMenuItem.Name = "加密模型文件ToolStripMenuItem";
            this.加密模型文件ToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.加密模型文件ToolStripMenuItem.Text = "加密模型文件";
            this.加密模型文件ToolStripMenuItem.Click += new System.EventHandler(this.加密模型文件ToolStripMenuItem_Click);
            // 
            // 解密模型文件ToolStripMenuItem
            // 
            this.解密模型文件ToolStripMenuItem.Name = "解密模型文件ToolStripMenuItem";
            this.解密模型文件ToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.解密模型文件ToolStripMenuItem.Text = "解密模型文件";
            this.解密模型文件ToolStripMenuItem.Click += new System.EventHandler(this.加密模型文件ToolStripMenuItem_Click);
            // 
            // 根据dat自动加密或解密ToolStripMenuItem
            // 
            this.根据dat自动加密或解密ToolStripMenuItem.Name = "根据dat自动加密或解密ToolStripMenuItem";
            this.根据dat自动加密或解密ToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.根据dat自动加密或解密ToolStripMenuItem.Text = "根据dat自动加密或解密";
            this.根据dat自动加密或解密ToolStripMenuItem.Click += new System.EventHandler(this.加密模型文件ToolStripMenuItem_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(200, 6);
            // 
            // 生成每个节点的descAToolStripMenuItem
            // 
            this.生成每个节点的descAToolStripMenuItem.Name = "生成每个节点的descAToolStripMenuItem";
            this.生成每个节点的descAToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.生成每个节点的descAToolStripMenuItem.Text = "重新生成节点的descA";
            this.生成每个节点的descAToolStripMenuItem.Click += new System.EventHandler(this.生成每个节点的descAToolStripMenuItem_Click);
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            this.toolStripSeparator19.Size = new System.Drawing.Size(200, 6);
            // 
            // 修改扩展名删除文件ToolStripMenuItem
            // 
            this.修改扩展名删除文件ToolStripMenuItem.Name = "修改扩展名删除文件ToolStripMenuItem";
            this.修改扩展名删除文件ToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.修改扩展名删除文件ToolStripMenuItem.Text = "文件批量操作";
            this.修改扩展名删除文件ToolStripMenuItem.Click += new System.EventHandler(this.修改扩展名删除文件ToolStripMenuItem_Click);
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            this.toolStripSeparator20.Size = new System.Drawing.Size(200, 6);
            // 
            // 生成序列化数据ToolStripMenuItem
            // 
            this.生成序列化数据ToolStripMenuItem.Name = "生成序列化数据ToolStripMenuItem";
            this.生成序列化数据ToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.生成序列化数据ToolStripMenuItem.Text = "生成序列化树信息";
            this.生成序列化数据ToolStripMenuItem.Click += new System.EventHandler(this.生成序列化数据ToolStripMenuItem_Click);
            // 
            // toolStripSeparator21
            // 
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            this.toolStripSeparator21.Size = new System.Drawing.Size(200, 6);
            // 
            // 创建企业规格数据库ToolStripMenuItem
            // 
            this.创建企业规格数据库ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createWebDBToolItem2,
            this.toolStripSeparator24,
            this.createWebDBToolItem,
            this.清理现有数据ToolStripMenuItem});
            this.创建企业规格数据库ToolStripMenuItem.Name = "创建企业规格数据库ToolStripMenuItem";
            this.创建企业规格数据库ToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.创建企业规格数据库ToolStripMenuItem.Text = "创建企业规格数据库";
            // 
            // createWebDBToolItem2
            // 
            this.createWebDBToolItem2.Name = "createWebDBToolItem2";
            this.createWebDBToolItem2.Size = new System.Drawing.Size(148, 22);
            this.createWebDBToolItem2.Text = "在客户端操作";
            this.createWebDBToolItem2.Click += new System.EventHandler(this.createWebDBToolItem2_Click);
            // 
            // toolStripSeparator24
            // 
            this.toolStripSeparator24.Name = "toolStripSeparator24";
            this.toolStripSeparator24.Size = new System.Drawing.Size(145, 6);
            // 
            // createWebDBToolItem
            // 
            this.createWebDBToolItem.Name = "createWebDBToolItem";
            this.createWebDBToolItem.Size = new System.Drawing.Size(148, 22);
            this.createWebDBToolItem.Text = "在服务器操作";
            this.createWebDBToolItem.Click += new System.EventHandler(this.createWebDBToolItem_Click_1);
            // 
            // 清理现有数据ToolStripMenuItem
            // 
            this.清理现有数据ToolStripMenuItem.Name = "清理现有数据ToolStripMenuItem";
            this.清理现有数据ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.清理现有数据ToolStripMenuItem.Text = "清理现有数据";
            this.清理现有数据ToolStripMenuItem.Click += new System.EventHandler(this.清理现有数据ToolStripMenuItem_Click);
            // 
            // toolStripSeparator26
            // 
            this.toolStripSeparator26.Name = "toolStripSeparator26";
            this.toolStripSeparator26.Size = new System.Drawing.Size(200, 6);
            // 
            // 模型库打包ToolStripMenuItem
            // 
            this.模型库打包ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.打包为mdrar客户端ToolStripMenuItem,
            this.toolStripSeparator27,
            this.打包为mdpkgsToolStripMenuItem,
            this.解包mddat文件包ToolStripMenuItem1});
            this.模型库打包ToolStripMenuItem.Name = "模型库打包ToolStripMenuItem";
            this.模型库打包ToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.模型库打包ToolStripMenuItem.Text = "模型库打包";
            // 
            // 打包为mdrar客户端ToolStripMenuItem
            // 
            this.打包为mdrar客户端ToolStripMenuItem.Name = "打包为mdrar客户端ToolStripMenuItem";
            this.打包为mdrar客户端ToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.打包为mdrar客户端ToolStripMenuItem.Text = "打包为mdrar";
            this.打包为mdrar客户端ToolStripMenuItem.Click += new System.EventHandler(this.打包企业节点为mdrar2_Click);
            // 
            // toolStripSeparator27
            // 
            this.toolStripSeparator27.Name = "toolStripSeparator27";
            this.toolStripSeparator27.Size = new System.Drawing.Size(171, 6);
            // 
            // 打包为mdpkgsToolStripMenuItem
            // 
            this.打包为mdpkgsToolStripMenuItem.Name = "打包为mdpkgsToolStripMenuItem";
            this.打包为mdpkgsToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.打包为mdpkgsToolStripMenuItem.Text = "打包为mdpkgs";
            this.打包为mdpkgsToolStripMenuItem.Click += new System.EventHandler(this.打包当前节点ToolStripMenuItem_Click);
            // 
            // 解包mddat文件包ToolStripMenuItem1
            // 
            this.解包mddat文件包ToolStripMenuItem1.Name = "解包mddat文件包ToolStripMenuItem1";
            this.解包mddat文件包ToolStripMenuItem1.Size = new System.Drawing.Size(174, 22);
            this.解包mddat文件包ToolStripMenuItem1.Text = "解包mddat文件包";
            this.解包mddat文件包ToolStripMenuItem1.Click += new System.EventHandler(this.解包mddat文件包ToolStripMenuItem_Click);
            // 
            // toolStripSeparator23
            // 
            this.toolStripSeparator23.Name = "toolStripSeparator23";
            this.toolStripSeparator23.Size = new System.Drawing.Size(200, 6);
            // 
            // 显示文件目录树TV2ToolStripMenuItem
            // 
            this.显示文件目录树TV2ToolStripMenuItem.Name = "显示文件目录树TV2ToolStripMenuItem";
            this.显示文件目录树TV2ToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.显示文件目录树TV2ToolStripMenuItem.Text = "显示文件目录树TV2";
            this.显示文件目录树TV2ToolStripMenuItem.Click += new System.EventHandler(this.显示文件目录树TV2ToolStripMenuItem_Click);
            // 
            // 全部生成一遍记录错误ToolStripMenuItem
            // 
            this.全部生成一遍记录错误ToolStripMenuItem.Name = "全部生成一遍记录错误ToolStripMenuItem";
            this.全部生成一遍记录错误ToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.全部生成一遍记录错误ToolStripMenuItem.Text = "全部生成一遍记录错误";
            this.全部生成一遍记录错误ToolStripMenuItem.Click += new System.EventHandler(this.全部生成一遍记录错误ToolStripMenuItem_Click);
            // 
            // 把此节点改为dddToolStripMenuItem
            // 
            this.把此节点改为dddToolStripMenuItem.Name = "把此节点改为dddToolStripMenuItem";
            this.把此节点改为dddToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.把此节点改为dddToolStripMenuItem.Text = "把此节点改为[ddd]";
            this.把此节点改为dddToolStripMenuItem.Click += new System.EventHandler(this.把此节点改为dddToolStripMenuItem_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(200, 6);
            // 
            // 图片处理ToolStripMenuItem
            // 
            this.图片处理ToolStripMenuItem.Name = "图片处理ToolStripMenuItem";
            this.图片处理ToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.图片处理ToolStripMenuItem.Text = "图片处理";
            this.图片处理ToolStripMenuItem.Click += new System.EventHandler(this.图片处理ToolStripMenuItem_Click);
            // 
            // toolStripSeparator25
            // 
            this.toolStripSeparator25.Name = "toolStripSeparator25";
            this.toolStripSeparator25.Size = new System.Drawing.Size(200, 6);
            // 
            // 智能截图ToolStripMenuItem
            // 
            this.智能截图ToolStripMenuItem.Name = "智能截图ToolStripMenuItem";
            this.智能截图ToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.智能截图ToolStripMenuItem.Text = "智能截图";
            this.智能截图ToolStripMenuItem.Click += new System.EventHandler(this.btnPrintScreen_Click);
            // 
            // toolStripSeparator28
            // 
            this.toolStripSeparator28.Name = "toolStripSeparator28";
            this.toolStripSeparator28.Size = new System.Drawing.Size(200, 6);
            // 
            // InsertToGBToolStripMenuItem
            // 
            this.InsertToGBToolStripMenuItem.Name = "InsertToGBToolStripMenuItem";
            this.InsertToGBToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.InsertToGBToolStripMenuItem.Text = "导入到迈迪国标库";
            this.InsertToGBToolStripMenuItem.Click += new System.EventHandler(this.InsertToGBToolStripMenuItem_Click);
            // 
            // 打开目录ToolStripMenuItem
            // 
            this.打开目录ToolStripMenuItem.Name = "打开目录ToolStripMenuItem";
            this.打开目录ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.打开目录ToolStripMenuItem.Text = "打开文件夹";
            this.打开目录ToolStripMenuItem.ToolTipText = "打开当前节点所在的文件夹";
            this.打开目录ToolStripMenuItem.Click += new System.EventHandler(this.打开当前节点所在的文件夹ToolStripMenuItem_Click);
            // 
            // 打开数据表ToolStripMenuItem
            // 
            this.打开数据表ToolStripMenuItem.Name = "打开数据表ToolStripMenuItem";
            this.打开数据表ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.打开数据表ToolStripMenuItem.Text = "打开数据表";
            this.打开数据表ToolStripMenuItem.ToolTipText = "tb.dat";
            this.打开数据表ToolStripMenuItem.Click += new System.EventHandler(this.OpenDatFileToolItem_Click);
            // 
            // 打开尺寸表ToolStripMenuItem
            // 
            this.打开尺寸表ToolStripMenuItem.Name = "打开尺寸表ToolStripMenuItem";
            this.打开尺寸表ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.打开尺寸表ToolStripMenuItem.Text = "打开尺寸表";
            this.打开尺寸表ToolStripMenuItem.ToolTipText = "dot.dat";
            this.打开尺寸表ToolStripMenuItem.Click += new System.EventHandler(this.OpenDatFileToolItem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(145, 6);
            // 
            // 重命名节点ToolStripMenuItem
            // 
            this.重命名节点ToolStripMenuItem.Name = "重命名节点ToolStripMenuItem";
            this.重命名节点ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.重命名节点ToolStripMenuItem.Text = "重命名节点";
            this.重命名节点ToolStripMenuItem.Click += new System.EventHandler(this.重命名节点ToolStripMenuItem_Click);
            // 
            // 创建子节点ToolStripMenuItem1
            // 
            this.创建子节点ToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.创建子目录ToolStripMenuItem,
            this.toolStripSeparator2,
            this.创建零件目录ToolStripMenuItem,
            this.创建装配目录ToolStripMenuItem});
            this.创建子节点ToolStripMenuItem1.Name = "创建子节点ToolStripMenuItem1";
            this.创建子节点ToolStripMenuItem1.Size = new System.Drawing.Size(148, 22);
            this.创建子节点ToolStripMenuItem1.Text = "创建子节点";
            // 
            // 创建子目录ToolStripMenuItem
            // 
            this.创建子目录ToolStripMenuItem.Name = "创建子目录ToolStripMenuItem";
            this.创建子目录ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.创建子目录ToolStripMenuItem.Text = "创建子目录";
            this.创建子目录ToolStripMenuItem.Click += new System.EventHandler(this.创建子目录ToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(145, 6);
            // 
            // 创建零件目录ToolStripMenuItem
            // 
            this.创建零件目录ToolStripMenuItem.Name = "创建零件目录ToolStripMenuItem";
            this.创建零件目录ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.创建零件目录ToolStripMenuItem.Text = "创建零件目录";
            this.创建零件目录ToolStripMenuItem.Click += new System.EventHandler(this.创建零件目录ToolStripMenuItem_Click);
            // 
            // 创建装配目录ToolStripMenuItem
            // 
            this.创建装配目录ToolStripMenuItem.Name = "创建装配目录ToolStripMenuItem";
            this.创建装配目录ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.创建装配目录ToolStripMenuItem.Text = "创建装配目录";
            this.创建装配目录ToolStripMenuItem.Click += new System.EventHandler(this.创建装配目录ToolStripMenuItem_Click);
            // 
            // 删除节点ToolStripMenuItem
            // 
            this.删除节点ToolStripMenuItem.Name = "删除节点ToolStripMenuItem";
            this.删除节点ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.删除节点ToolStripMenuItem.Text = "删除此节点";
            this.删除节点ToolStripMenuItem.Click += new System.EventHandler(this.删除节点ToolStripMenuItem_Click);
            // 
            // toolStripSeparator22
            // 
            this.toolStripSeparator22.Name = "toolStripSeparator22";
            this.toolStripSeparator22.Size = new System.Drawing.Size(145, 6);
            // 
            // 提取模型数据ToolStripMenuItem
            // 
            this.提取模型数据ToolStripMenuItem.Name = "提取模型数据ToolStripMenuItem";
            this.提取模型数据ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.提取模型数据ToolStripMenuItem.Text = "提取模型数据";
            this.提取模型数据ToolStripMenuItem.Click += new System.EventHandler(this.提取模型数据ToolStripMenuItem_Click);
            // 
            // 文件打包ToolStripMenuItem
            // 
            this.文件打包ToolStripMenuItem.Name = "文件打包ToolStripMenuItem";
            this.文件打包ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.文件打包ToolStripMenuItem.Text = "发布到服务器";
            this.文件打包ToolStripMenuItem.Click += new System.EventHandler(this.回传到服务器ToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(145, 6);
            // 
            // 全部折叠ToolStripMenuItem
            // 
            this.全部折叠ToolStripMenuItem.Name = "全部折叠ToolStripMenuItem";
            this.全部折叠ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.全部折叠ToolStripMenuItem.Text = "全部折叠";
            this.全部折叠ToolStripMenuItem.Click += new System.EventHandler(this.全部折叠ToolStripMenuItem_Click);
            // 
            // 全部展开ToolStripMenuItem
            // 
            this.全部展开ToolStripMenuItem.Name = "全部展开ToolStripMenuItem";
            this.全部展开ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.全部展开ToolStripMenuItem.Text = "全部展开";
            this.全部展开ToolStripMenuItem.Click += new System.EventHandler(this.全部展开ToolStripMenuItem_Click);
            // 
            // 刷新节点ToolStripMenuItem
            // 
            this.刷新节点ToolStripMenuItem.Name = "刷新节点ToolStripMenuItem";
            this.刷新节点ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.刷新节点ToolStripMenuItem.Text = "刷新节点";
            this.刷新节点ToolStripMenuItem.Click += new System.EventHandler(this.刷新节点ToolStripMenuItem_Click);
            // 
            // 加此列值到属性中ToolStripMenuItem
            // 
            this.加此列值到属性中ToolStripMenuItem.Name = "加此列值到属性中ToolStripMenuItem";
            this.加此列值到属性中ToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.加此列值到属性中ToolStripMenuItem.Text = "加此列值到属性中";
            this.加此列值到属性中ToolStripMenuItem.Click += new System.EventHandler(this.加此列值到属性中ToolStripMenuItem_Click);
            // 
            // 加次列值到规格中ToolStripMenuItem
            // 
            this.加次列值到规格中ToolStripMenuItem.Name = "加次列值到规格中ToolStripMenuItem";
            this.加次列值到规格中ToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.加次列值到规格中ToolStripMenuItem.Text = "加次列值到规格中";
            this.加次列值到规格中ToolStripMenuItem.Click += new System.EventHandler(this.加此列值到规格中ToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(197, 6);
            // 
            // 设此列为下拉列表ToolStripMenuItem
            // 
            this.设此列为下拉列表ToolStripMenuItem.Name = "设此列为下拉列表ToolStripMenuItem";
            this.设此列为下拉列表ToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.设此列为下拉列表ToolStripMenuItem.Text = "设此列为属性下拉列表";
            this.设此列为下拉列表ToolStripMenuItem.Click += new System.EventHandler(this.设此列为属性下拉列表ToolStripMenuItem_Click);
            // 
            // 设此列为普通下拉列表ToolStripMenuItem
            // 
            this.设此列为普通下拉列表ToolStripMenuItem.Name = "设此列为普通下拉列表ToolStripMenuItem";
            this.设此列为普通下拉列表ToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.设此列为普通下拉列表ToolStripMenuItem.Text = "设此列为普通下拉列表";
            this.设此列为普通下拉列表ToolStripMenuItem.Click += new System.EventHandler(this.设此列为普通下拉列表ToolStripMenuItem_Click);
            // 
            // contextMenuDt1
            // 
            this.contextMenuDt1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.设此列为隐藏ToolStripMenuItem,
            this.toolStripSeparator13,
            this.删除此列ToolStripMenuItem,
            this.删除此行ToolStripMenuItem,
            this.toolStripSeparator5,
            this.加此列值到属性中ToolStripMenuItem,
            this.加次列值到规格中ToolStripMenuItem,
            this.toolStripSeparator4,
            this.设此列为下拉列表ToolStripMenuItem,
            this.设此列为普通下拉列表ToolStripMenuItem,
            this.创建此列的列表项表HlistdatToolStripMenuItem,
            this.toolStripSeparator11,
            this.把此列的值设为整数ToolStripMenuItem,
            this.把此列值设为两位小数ToolStripMenuItem,
            this.把列的值字符串替换ToolStripMenuItem,
            this.toolStripSeparator15,
            this.删除每行都为空的列ToolStripMenuItem});
            this.contextMenuDt1.Name = "contextMenuDt1";
            this.contextMenuDt1.Size = new System.Drawing.Size(201, 298);
            // 
            // 设此列为隐藏ToolStripMenuItem
            // 
            this.设此列为隐藏ToolStripMenuItem.Name = "设此列为隐藏ToolStripMenuItem";
            this.设此列为隐藏ToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.设此列为隐藏ToolStripMenuItem.Text = "设此列为隐藏";
            this.设此列为隐藏ToolStripMenuItem.Click += new System.EventHandler(this.设为隐藏列ToolStripMenuItem_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(197, 6);
            // 
            // 删除此列ToolStripMenuItem
            // 
            this.删除此列ToolStripMenuItem.Name = "删除此列ToolStripMenuItem";
            this.删除此列ToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.删除此列ToolStripMenuItem.Text = "删除此列";
            this.删除此列ToolStripMenuItem.Click += new System.EventHandler(this.删除选中列ToolStripMenuItem_Click);
            // 
            // 删除此行ToolStripMenuItem
            // 
            this.删除此行ToolStripMenuItem.Name = "删除此行ToolStripMenuItem";
            this.删除此行ToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.删除此行ToolStripMenuItem.Text = "删除此行";
            this.删除此行ToolStripMenuItem.Click += new System.EventHandler(this.删除行ToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(197, 6);
            // 
            // 创建此列的列表项表HlistdatToolStripMenuItem
            // 
            this.创建此列的列表项表HlistdatToolStripMenuItem.Name = "创建此列的列表项表HlistdatToolStripMenuItem";
            this.创建此列的列表项表HlistdatToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.创建此列的列表项表HlistdatToolStripMenuItem.Text = "创建列表项表H_list.dat";
            this.创建此列的列表项表HlistdatToolStripMenuItem.Click += new System.EventHandler(this.创建列表项表HlistdatToolStripMenuItem_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(197, 6);
            // 
            // 把此列的值设为整数ToolStripMenuItem
            // 
            this.把此列的值设为整数ToolStripMenuItem.Name = "把此列的值设为整数ToolStripMenuItem";
            this.把此列的值设为整数ToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.把此列的值设为整数ToolStripMenuItem.Tag = "0";
            this.把此列的值设为整数ToolStripMenuItem.Text = "把此列的值设为整数";
            this.把此列的值设为整数ToolStripMenuItem.Click += new System.EventHandler(this.把此列的值设为整数或小数MenuItem_Click);
            // 
            // 把此列值设为两位小数ToolStripMenuItem
            // 
            this.把此列值设为两位小数ToolStripMenuItem.Name = "把此列值设为两位小数ToolStripMenuItem";
            this.把此列值设为两位小数ToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.把此列值设为两位小数ToolStripMenuItem.Tag = "2";
            this.把此列值设为两位小数ToolStripMenuItem.Text = "把此列值设为两位小数";
            this.把此列值设为两位小数ToolStripMenuItem.Click += new System.EventHandler(this.把此列的值设为整数或小数MenuItem_Click);
            // 
            // 把列的值字符串替换ToolStripMenuItem
            // 
            this.把列的值字符串替换ToolStripMenuItem.Name = "把列的值字符串替换ToolStripMenuItem";
            this.把列的值字符串替换ToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.把列的值字符串替换ToolStripMenuItem.Text = "把列的值字符串替换";
            this.把列的值字符串替换ToolStripMenuItem.Click += new System.EventHandler(this.把列的值字符串替换ToolStripMenuItem_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(197, 6);
            // 
            // 删除每行都为空的列ToolStripMenuItem
            // 
            this.删除每行都为空的列ToolStripMenuItem.Name = "删除每行都为空的列ToolStripMenuItem";
            this.删除每行都为空的列ToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.删除每行都为空的列ToolStripMenuItem.Text = "删除每行都为空的列";
            this.删除每行都为空的列ToolStripMenuItem.Click += new System.EventHandler(this.删除每行都为空的列ToolStripMenuItem_Click);
            // 
            // cMenuFav
            // 
            this.cMenuFav.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.favToolMenuItem});
            this.cMenuFav.Name = "cMenuFav";
            this.cMenuFav.Size = new System.Drawing.Size(149, 26);
            // 
            // favToolMenuItem
            // 
            this.favToolMenuItem.Image = global::Interop.Office.Core.Properties.Resources.add;
            this.favToolMenuItem.Name = "favToolMenuItem";
            this.favToolMenuItem.Size = new System.Drawing.Size(148, 22);
            this.favToolMenuItem.Text = "设为我的收藏";
            this.favToolMenuItem.Click += new System.EventHandler(this.favToolMenuItem_Click);
            // 
            // fntWebCompany
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(874, 519);
            this.Controls.Add(this.splitContainer2);
            this.Controls.Add(this.statusStrip1);
            this.helpProvider1.SetHelpKeyword(this, "4.配件网.html");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this, "4.配件网.html");
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuMgr;
            this.Name = "fntWebCompany";
            this.helpProvider1.SetShowHelp(this, true);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "3";
            this.Text = "迈迪配件网零件库－网络版";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fntWebCompany_FormClosing);
            this.Load += new System.EventHandler(this.fntWebCompany_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMain)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRefresh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.tabCtl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.splitPPt.Panel1.ResumeLayout(false);
            this.splitPPt.Panel2.ResumeLayout(false);
            this.splitPPt.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitPPt)).EndInit();
            this.splitPPt.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPPT)).EndInit();
            this.menuMgr.ResumeLayout(false);
            this.menuMgr.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.contextMenuTree.ResumeLayout(false);
            this.contextMenuDt1.ResumeLayout(false);
            this.cMenuFav.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.DataGridView dgvMain;
        private System.Windows.Forms.TreeView tv1List;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.PictureBox picSearch;
        private System.Windows.Forms.PictureBox picRefresh;
        private System.Windows.Forms.PictureBox picLoading;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.Button btnRefreshWeb;
        private System.Windows.Forms.TabControl tabCtl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Button btnHidden;
        private System.Windows.Forms.Button btnDisplay;
        private System.Windows.Forms.SplitContainer splitPPt;
        private System.Windows.Forms.TextBox txtlocation;
        private System.Windows.Forms.DataGridView dgvPPT;
        private System.Windows.Forms.DataGridViewTextBoxColumn 属性;
        private System.Windows.Forms.DataGridViewTextBoxColumn 数值;
        private System.Windows.Forms.MenuStrip menuMgr;
        private System.Windows.Forms.ToolStripMenuItem 新建行ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除行ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 插入列ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem InsertNewColTool;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem InsertPPTColTool;
        private System.Windows.Forms.ToolStripMenuItem InsertRebulidColTool;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem InsertVisibleColTool;
        private System.Windows.Forms.ToolStripMenuItem trueToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem falseToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem InsertEnablecolTool;
        private System.Windows.Forms.ToolStripMenuItem trueToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem falseToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem savenameToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem InsertInPPTCol;
        private System.Windows.Forms.ToolStripMenuItem 写入到配置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 写入到全局列ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem inNameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem inStandToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem inStyleToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem hiddenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem InsertDimColToolbtn;
        private System.Windows.Forms.ToolStripMenuItem xcountToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addcountToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addcolToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addcolxToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem isangleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem suppressToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem refcolToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sqlToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem 名称ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 备注ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 编辑列ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 修改列名ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 向前移动ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 向后移动ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripMenuItem 设为隐藏列ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 设为属性列ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 删除列ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem TableChangeToolbtn;
        private System.Windows.Forms.ToolStripMenuItem toolStripMSaveTB;
        private System.Windows.Forms.ToolStripMenuItem toolStripSetUpPPT;
        private System.Windows.Forms.ToolStripMenuItem 全局属性表ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 当前企业配置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 文件上传工具ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 下拉列表数据库ToolStripMenuItem;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.WebBrowser webInfo;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.WebBrowser webOnline;
        private System.Windows.Forms.TreeView tv2File;
        private System.Windows.Forms.LinkLabel linkJoinIn;
        private System.Windows.Forms.LinkLabel linkWebPage;
        private System.Windows.Forms.LinkLabel linkSetting;
        private System.Windows.Forms.Button btnPrintScreen;
        private System.Windows.Forms.Button btnOKAsmbly;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.ToolStripStatusLabel toolStatuslbl;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.ContextMenuStrip contextMenuTree;
        private System.Windows.Forms.ToolStripMenuItem MDToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 原始文本datToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 设为都可用ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 设为注册用户能用ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
        private System.Windows.Forms.ToolStripMenuItem 加密模型文件ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 解密模型文件ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 根据dat自动加密或解密ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        private System.Windows.Forms.ToolStripMenuItem 生成每个节点的descAToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator19;
        private System.Windows.Forms.ToolStripMenuItem 修改扩展名删除文件ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator20;
        private System.Windows.Forms.ToolStripMenuItem 生成序列化数据ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator21;
        private System.Windows.Forms.ToolStripMenuItem 创建企业规格数据库ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createWebDBToolItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator24;
        private System.Windows.Forms.ToolStripMenuItem createWebDBToolItem;
        private System.Windows.Forms.ToolStripMenuItem 清理现有数据ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator26;
        private System.Windows.Forms.ToolStripMenuItem 模型库打包ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 打包为mdrar客户端ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator27;
        private System.Windows.Forms.ToolStripMenuItem 打包为mdpkgsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 解包mddat文件包ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator23;
        private System.Windows.Forms.ToolStripMenuItem 显示文件目录树TV2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 全部生成一遍记录错误ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 把此节点改为dddToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.ToolStripMenuItem 图片处理ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator25;
        private System.Windows.Forms.ToolStripMenuItem 智能截图ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator28;
        private System.Windows.Forms.ToolStripMenuItem InsertToGBToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 打开目录ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 打开数据表ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 打开尺寸表ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem 重命名节点ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 创建子节点ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 创建子目录ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem 创建零件目录ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 创建装配目录ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除节点ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator22;
        private System.Windows.Forms.ToolStripMenuItem 提取模型数据ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 文件打包ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem 全部折叠ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 全部展开ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 刷新节点ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 加此列值到属性中ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 加次列值到规格中ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem 设此列为下拉列表ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 设此列为普通下拉列表ToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuDt1;
        private System.Windows.Forms.ToolStripMenuItem 设此列为隐藏ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem 删除此列ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除此行ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem 创建此列的列表项表HlistdatToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem 把此列的值设为整数ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 把此列值设为两位小数ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 把列的值字符串替换ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripMenuItem 删除每行都为空的列ToolStripMenuItem;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ContextMenuStrip cMenuFav;
        private System.Windows.Forms.ToolStripMenuItem favToolMenuItem;
    }
}
