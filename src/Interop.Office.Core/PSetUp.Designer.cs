namespace Interop.Office.Core
{
    partial class PSetUp
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tabSetUp = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.txtFirstColName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtExcelExtension = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.numDecimals = new System.Windows.Forms.NumericUpDown();
            this.chkIsKg = new System.Windows.Forms.CheckBox();
            this.chkSetUniteIsKG = new System.Windows.Forms.CheckBox();
            this.chkHiddenDims = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.numReWriteAttType = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.txtNameStyle = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbLibMode = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtLibPath = new System.Windows.Forms.TextBox();
            this.btnLibPath = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.txtServerIP = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.numServerPort = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tabSetUp.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDecimals)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numReWriteAttType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numServerPort)).BeginInit();
            this.SuspendLayout();
            // 
            // tabSetUp
            // 
            this.tabSetUp.Controls.Add(this.tabPage1);
            this.tabSetUp.Controls.Add(this.tabPage2);
            this.tabSetUp.Controls.Add(this.tabPage3);
            this.tabSetUp.Location = new System.Drawing.Point(12, 12);
            this.tabSetUp.Name = "tabSetUp";
            this.tabSetUp.SelectedIndex = 0;
            this.tabSetUp.Size = new System.Drawing.Size(360, 200);
            this.tabSetUp.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.txtFirstColName);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.txtExcelExtension);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.numDecimals);
            this.tabPage1.Controls.Add(this.chkIsKg);
            this.tabPage1.Controls.Add(this.chkSetUniteIsKG);
            this.tabPage1.Controls.Add(this.chkHiddenDims);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(352, 174);
            this.tabPage1.TabIndex = 1;
            this.tabPage1.Text = "生成";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.numReWriteAttType);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Controls.Add(this.txtNameStyle);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(352, 174);
            this.tabPage2.TabIndex = 2;
            this.tabPage2.Text = "属性";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.label6);
            this.tabPage3.Controls.Add(this.cmbLibMode);
            this.tabPage3.Controls.Add(this.label7);
            this.tabPage3.Controls.Add(this.txtLibPath);
            this.tabPage3.Controls.Add(this.btnLibPath);
            this.tabPage3.Controls.Add(this.label8);
            this.tabPage3.Controls.Add(this.txtServerIP);
            this.tabPage3.Controls.Add(this.label9);
            this.tabPage3.Controls.Add(this.numServerPort);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(352, 174);
            this.tabPage3.TabIndex = 3;
            this.tabPage3.Text = "模型库";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "规格列的列名：";
            // 
            // txtFirstColName
            // 
            this.txtFirstColName.Location = new System.Drawing.Point(130, 12);
            this.txtFirstColName.Name = "txtFirstColName";
            this.txtFirstColName.Size = new System.Drawing.Size(200, 21);
            this.txtFirstColName.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "Excel表的扩展名：";
            // 
            // txtExcelExtension
            // 
            this.txtExcelExtension.Location = new System.Drawing.Point(130, 39);
            this.txtExcelExtension.Name = "txtExcelExtension";
            this.txtExcelExtension.Size = new System.Drawing.Size(200, 21);
            this.txtExcelExtension.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 12);
            this.label3.TabIndex = 8;
            this.label3.Text = "小数位数：";
            // 
            // numDecimals
            // 
            this.numDecimals.Location = new System.Drawing.Point(130, 66);
            this.numDecimals.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numDecimals.Name = "numDecimals";
            this.numDecimals.Size = new System.Drawing.Size(60, 21);
            this.numDecimals.TabIndex = 9;
            // 
            // chkIsKg
            // 
            this.chkIsKg.AutoSize = true;
            this.chkIsKg.Location = new System.Drawing.Point(12, 96);
            this.chkIsKg.Name = "chkIsKg";
            this.chkIsKg.Size = new System.Drawing.Size(200, 16);
            this.chkIsKg.TabIndex = 10;
            this.chkIsKg.Text = "质量以千克(kg)为单位";
            this.chkIsKg.UseVisualStyleBackColor = true;
            // 
            // chkSetUniteIsKG
            // 
            this.chkSetUniteIsKG.AutoSize = true;
            this.chkSetUniteIsKG.Location = new System.Drawing.Point(12, 118);
            this.chkSetUniteIsKG.Name = "chkSetUniteIsKG";
            this.chkSetUniteIsKG.Size = new System.Drawing.Size(200, 16);
            this.chkSetUniteIsKG.TabIndex = 11;
            this.chkSetUniteIsKG.Text = "把零件的质量单位设为千克";
            this.chkSetUniteIsKG.UseVisualStyleBackColor = true;
            // 
            // chkHiddenDims
            // 
            this.chkHiddenDims.AutoSize = true;
            this.chkHiddenDims.Location = new System.Drawing.Point(12, 140);
            this.chkHiddenDims.Name = "chkHiddenDims";
            this.chkHiddenDims.Size = new System.Drawing.Size(200, 16);
            this.chkHiddenDims.TabIndex = 12;
            this.chkHiddenDims.Text = "生成后隐藏尺寸";
            this.chkHiddenDims.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(320, 12);
            this.label4.TabIndex = 13;
            this.label4.Text = "模型已有的属性不写入(2:新值为空时 3:为空或默认值时 4:总是 小于2:都写入)：";
            // 
            // numReWriteAttType
            // 
            this.numReWriteAttType.Location = new System.Drawing.Point(12, 33);
            this.numReWriteAttType.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numReWriteAttType.Name = "numReWriteAttType";
            this.numReWriteAttType.Size = new System.Drawing.Size(60, 21);
            this.numReWriteAttType.TabIndex = 14;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 66);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(320, 12);
            this.label5.TabIndex = 15;
            this.label5.Text = "文件名样式(名称 标准 代号 规格 材料 级别)：";
            // 
            // txtNameStyle
            // 
            this.txtNameStyle.Location = new System.Drawing.Point(12, 84);
            this.txtNameStyle.Name = "txtNameStyle";
            this.txtNameStyle.Size = new System.Drawing.Size(320, 21);
            this.txtNameStyle.TabIndex = 16;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 15);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(110, 12);
            this.label6.TabIndex = 17;
            this.label6.Text = "模型库：";
            // 
            // cmbLibMode
            // 
            this.cmbLibMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLibMode.FormattingEnabled = true;
            this.cmbLibMode.Items.AddRange(new object[] {
            "本机模型库",
            "文件服务器上的模型库",
            "网络模型库"});
            this.cmbLibMode.Location = new System.Drawing.Point(130, 12);
            this.cmbLibMode.Name = "cmbLibMode";
            this.cmbLibMode.Size = new System.Drawing.Size(200, 20);
            this.cmbLibMode.TabIndex = 18;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 42);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(110, 12);
            this.label7.TabIndex = 19;
            this.label7.Text = "模型库目录：";
            // 
            // txtLibPath
            // 
            this.txtLibPath.Location = new System.Drawing.Point(130, 39);
            this.txtLibPath.Name = "txtLibPath";
            this.txtLibPath.Size = new System.Drawing.Size(170, 21);
            this.txtLibPath.TabIndex = 20;
            // 
            // btnLibPath
            // 
            this.btnLibPath.Location = new System.Drawing.Point(304, 38);
            this.btnLibPath.Name = "btnLibPath";
            this.btnLibPath.Size = new System.Drawing.Size(26, 23);
            this.btnLibPath.TabIndex = 21;
            this.btnLibPath.Text = "...";
            this.btnLibPath.UseVisualStyleBackColor = true;
            this.btnLibPath.Click += new System.EventHandler(this.btnLibPath_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 69);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(110, 12);
            this.label8.TabIndex = 22;
            this.label8.Text = "服务器地址：";
            // 
            // txtServerIP
            // 
            this.txtServerIP.Location = new System.Drawing.Point(130, 66);
            this.txtServerIP.Name = "txtServerIP";
            this.txtServerIP.Size = new System.Drawing.Size(200, 21);
            this.txtServerIP.TabIndex = 23;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 96);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(110, 12);
            this.label9.TabIndex = 24;
            this.label9.Text = "服务器端口：";
            // 
            // numServerPort
            // 
            this.numServerPort.Location = new System.Drawing.Point(130, 93);
            this.numServerPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numServerPort.Name = "numServerPort";
            this.numServerPort.Size = new System.Drawing.Size(80, 21);
            this.numServerPort.TabIndex = 25;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(216, 222);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 26;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(297, 222);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 27;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // PSetUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 257);
            this.Controls.Add(this.tabSetUp);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PSetUp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "设置";
            this.Load += new System.EventHandler(this.PSetUp_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numDecimals)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numReWriteAttType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numServerPort)).EndInit();
            this.tabSetUp.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabSetUp;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtFirstColName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtExcelExtension;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numDecimals;
        private System.Windows.Forms.CheckBox chkIsKg;
        private System.Windows.Forms.CheckBox chkSetUniteIsKG;
        private System.Windows.Forms.CheckBox chkHiddenDims;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numReWriteAttType;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtNameStyle;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbLibMode;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtLibPath;
        private System.Windows.Forms.Button btnLibPath;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtServerIP;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown numServerPort;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
