namespace ZFileType
{
    partial class InputStr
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
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.groupSelect = new System.Windows.Forms.GroupBox();
            this.rbString = new System.Windows.Forms.RadioButton();
            this.rbInt = new System.Windows.Forms.RadioButton();
            this.rbFloat = new System.Windows.Forms.RadioButton();
            this.rbBool = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupSelect.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "列名：";
            // 
            // comboBox1
            // 
            this.comboBox1.Location = new System.Drawing.Point(59, 12);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(213, 20);
            this.comboBox1.TabIndex = 1;
            // 
            // groupSelect
            // 
            this.groupSelect.Controls.Add(this.rbString);
            this.groupSelect.Controls.Add(this.rbInt);
            this.groupSelect.Controls.Add(this.rbFloat);
            this.groupSelect.Controls.Add(this.rbBool);
            this.groupSelect.Location = new System.Drawing.Point(12, 42);
            this.groupSelect.Name = "groupSelect";
            this.groupSelect.Size = new System.Drawing.Size(260, 48);
            this.groupSelect.TabIndex = 2;
            this.groupSelect.TabStop = false;
            this.groupSelect.Text = "列的类型";
            // 
            // rbString
            // 
            this.rbString.AutoSize = true;
            this.rbString.Checked = true;
            this.rbString.Location = new System.Drawing.Point(8, 20);
            this.rbString.Name = "rbString";
            this.rbString.Size = new System.Drawing.Size(59, 16);
            this.rbString.TabIndex = 0;
            this.rbString.TabStop = true;
            this.rbString.Tag = "1";
            this.rbString.Text = "字符串";
            // 
            // rbInt
            // 
            this.rbInt.AutoSize = true;
            this.rbInt.Location = new System.Drawing.Point(73, 20);
            this.rbInt.Name = "rbInt";
            this.rbInt.Size = new System.Drawing.Size(47, 16);
            this.rbInt.TabIndex = 1;
            this.rbInt.Tag = "4";
            this.rbInt.Text = "整数";
            // 
            // rbFloat
            // 
            this.rbFloat.AutoSize = true;
            this.rbFloat.Location = new System.Drawing.Point(126, 20);
            this.rbFloat.Name = "rbFloat";
            this.rbFloat.Size = new System.Drawing.Size(47, 16);
            this.rbFloat.TabIndex = 2;
            this.rbFloat.Tag = "5";
            this.rbFloat.Text = "小数";
            // 
            // rbBool
            // 
            this.rbBool.AutoSize = true;
            this.rbBool.Location = new System.Drawing.Point(179, 20);
            this.rbBool.Name = "rbBool";
            this.rbBool.Size = new System.Drawing.Size(47, 16);
            this.rbBool.TabIndex = 3;
            this.rbBool.Tag = "6";
            this.rbBool.Text = "是否";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(116, 100);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(197, 100);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // InputStr
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(284, 135);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.groupSelect);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InputStr";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "输入列名";
            this.groupSelect.ResumeLayout(false);
            this.groupSelect.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.ComboBox comboBox1;
        internal System.Windows.Forms.GroupBox groupSelect;
        private System.Windows.Forms.RadioButton rbString;
        private System.Windows.Forms.RadioButton rbInt;
        private System.Windows.Forms.RadioButton rbFloat;
        private System.Windows.Forms.RadioButton rbBool;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
