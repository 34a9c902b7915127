namespace Interop.Office.Core
{
    partial class frmExpert_1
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
            this.numZ1 = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.numZ2 = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.numM = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.numBeta = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.numX1 = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.numX2 = new System.Windows.Forms.NumericUpDown();
            this.chkIn = new System.Windows.Forms.CheckBox();
            this.btnCalculate = new System.Windows.Forms.Button();
            this.txtResult = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.numZ1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numZ2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBeta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX2)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "齿轮1齿数 z1";
            // 
            // numZ1
            // 
            this.numZ1.Location = new System.Drawing.Point(110, 12);
            this.numZ1.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numZ1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numZ1.Name = "numZ1";
            this.numZ1.Size = new System.Drawing.Size(100, 21);
            this.numZ1.TabIndex = 1;
            this.numZ1.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "齿轮2齿数 z2";
            // 
            // numZ2
            // 
            this.numZ2.Location = new System.Drawing.Point(110, 40);
            this.numZ2.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numZ2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numZ2.Name = "numZ2";
            this.numZ2.Size = new System.Drawing.Size(100, 21);
            this.numZ2.TabIndex = 3;
            this.numZ2.Value = new decimal(new int[] {
            40,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "模数 m";
            // 
            // numM
            // 
            this.numM.DecimalPlaces = 3;
            this.numM.Location = new System.Drawing.Point(110, 68);
            this.numM.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numM.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numM.Name = "numM";
            this.numM.Size = new System.Drawing.Size(100, 21);
            this.numM.TabIndex = 5;
            this.numM.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 100);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "螺旋角 β(°)";
            // 
            // numBeta
            // 
            this.numBeta.DecimalPlaces = 2;
            this.numBeta.Location = new System.Drawing.Point(110, 96);
            this.numBeta.Maximum = new decimal(new int[] {
            45,
            0,
            0,
            0});
            this.numBeta.Name = "numBeta";
            this.numBeta.Size = new System.Drawing.Size(100, 21);
            this.numBeta.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 128);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(90, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "变位系数 x1";
            // 
            // numX1
            // 
            this.numX1.DecimalPlaces = 3;
            this.numX1.Location = new System.Drawing.Point(110, 124);
            this.numX1.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numX1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.numX1.Name = "numX1";
            this.numX1.Size = new System.Drawing.Size(100, 21);
            this.numX1.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 156);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(90, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "变位系数 x2";
            // 
            // numX2
            // 
            this.numX2.DecimalPlaces = 3;
            this.numX2.Location = new System.Drawing.Point(110, 152);
            this.numX2.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numX2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.numX2.Name = "numX2";
            this.numX2.Size = new System.Drawing.Size(100, 21);
            this.numX2.TabIndex = 11;
            // 
            // chkIn
            // 
            this.chkIn.AutoSize = true;
            this.chkIn.Location = new System.Drawing.Point(14, 180);
            this.chkIn.Name = "chkIn";
            this.chkIn.Size = new System.Drawing.Size(150, 16);
            this.chkIn.TabIndex = 12;
            this.chkIn.Text = "内啮合（齿轮2为内齿轮）";
            this.chkIn.UseVisualStyleBackColor = true;
            // 
            // btnCalculate
            // 
            this.btnCalculate.Location = new System.Drawing.Point(230, 12);
            this.btnCalculate.Name = "btnCalculate";
            this.btnCalculate.Size = new System.Drawing.Size(75, 23);
            this.btnCalculate.TabIndex = 13;
            this.btnCalculate.Text = "计算";
            this.btnCalculate.UseVisualStyleBackColor = true;
            this.btnCalculate.Click += new System.EventHandler(this.btnCalculate_Click);
            // 
            // txtResult
            // 
            this.txtResult.Location = new System.Drawing.Point(12, 208);
            this.txtResult.Multiline = true;
            this.txtResult.Name = "txtResult";
            this.txtResult.ReadOnly = true;
            this.txtResult.Size = new System.Drawing.Size(400, 50);
            this.txtResult.TabIndex = 14;
            // 
            // frmExpert_1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 270);
            this.Controls.Add(this.txtResult);
            this.Controls.Add(this.btnCalculate);
            this.Controls.Add(this.chkIn);
            this.Controls.Add(this.numX2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.numX1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.numBeta);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.numM);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numZ2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numZ1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmExpert_1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "齿轮副专家";
            this.Load += new System.EventHandler(this.frmExpert_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numZ1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numZ2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBeta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.NumericUpDown numZ1;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.NumericUpDown numZ2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numM;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numBeta;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown numX1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown numX2;
        private System.Windows.Forms.CheckBox chkIn;
        private System.Windows.Forms.Button btnCalculate;
        private System.Windows.Forms.TextBox txtResult;
    }
}
