namespace Cylatra.Authority
{
    partial class RegistApp
    {
        private System.Windows.Forms.PictureBox picAppIco;
        private System.Windows.Forms.Label lbOne;
        private System.Windows.Forms.Button btnRegisterCurrentPc;
        private System.Windows.Forms.Label lbAppName;
        private System.Windows.Forms.Button btnQuit;
        private System.Windows.Forms.Button btnGetCode;
        private System.Windows.Forms.RichTextBox lblInformation;

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lbOne = new System.Windows.Forms.Label();
            this.btnRegisterCurrentPc = new System.Windows.Forms.Button();
            this.lbAppName = new System.Windows.Forms.Label();
            this.picAppIco = new System.Windows.Forms.PictureBox();
            this.btnQuit = new System.Windows.Forms.Button();
            this.btnGetCode = new System.Windows.Forms.Button();
            this.lblInformation = new System.Windows.Forms.RichTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.picAppIco)).BeginInit();
            this.SuspendLayout();
            // 
            // lbOne
            // 
            this.lbOne.BackColor = System.Drawing.Color.Silver;
            this.lbOne.Location = new System.Drawing.Point(0, -1);
            this.lbOne.Name = "lbOne";
            this.lbOne.Size = new System.Drawing.Size(1, 61);
            this.lbOne.TabIndex = 1;
            // 
            // btnRegisterCurrentPc
            // 
            this.btnRegisterCurrentPc.BackColor = System.Drawing.SystemColors.Control;
            this.btnRegisterCurrentPc.Location = new System.Drawing.Point(139, 118);
            this.btnRegisterCurrentPc.Name = "btnRegisterCurrentPc";
            this.btnRegisterCurrentPc.Size = new System.Drawing.Size(112, 23);
            this.btnRegisterCurrentPc.TabIndex = 3;
            this.btnRegisterCurrentPc.Text = "注册当前电脑";
            this.btnRegisterCurrentPc.UseVisualStyleBackColor = true;
            this.btnRegisterCurrentPc.Click += new System.EventHandler(this.btnRegisterCurrentPc_Click);
            // 
            // lbAppName
            // 
            this.lbAppName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbAppName.Location = new System.Drawing.Point(68, 9);
            this.lbAppName.Name = "lbAppName";
            this.lbAppName.Size = new System.Drawing.Size(185, 14);
            this.lbAppName.TabIndex = 7;
            this.lbAppName.Text = "XXX采集器2011版(收费)";
            // 
            // picAppIco
            // 
            this.picAppIco.Location = new System.Drawing.Point(22, 11);
            this.picAppIco.Name = "picAppIco";
            this.picAppIco.Size = new System.Drawing.Size(40, 40);
            this.picAppIco.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picAppIco.TabIndex = 0;
            this.picAppIco.TabStop = false;
            // 
            // btnQuit
            // 
            this.btnQuit.Location = new System.Drawing.Point(369, 118);
            this.btnQuit.Name = "btnQuit";
            this.btnQuit.Size = new System.Drawing.Size(67, 23);
            this.btnQuit.TabIndex = 13;
            this.btnQuit.Text = "退出";
            this.btnQuit.UseVisualStyleBackColor = true;
            this.btnQuit.Click += new System.EventHandler(this.btnQuit_Click);
            // 
            // btnGetCode
            // 
            this.btnGetCode.Location = new System.Drawing.Point(265, 118);
            this.btnGetCode.Name = "btnGetCode";
            this.btnGetCode.Size = new System.Drawing.Size(95, 23);
            this.btnGetCode.TabIndex = 14;
            this.btnGetCode.Text = "获取机器码";
            this.btnGetCode.UseVisualStyleBackColor = true;
            this.btnGetCode.Click += new System.EventHandler(this.btnGetCode_Click);
            // 
            // lblInformation
            // 
            this.lblInformation.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblInformation.ForeColor = System.Drawing.Color.DimGray;
            this.lblInformation.Location = new System.Drawing.Point(71, 30);
            this.lblInformation.Name = "lblInformation";
            this.lblInformation.ReadOnly = true;
            this.lblInformation.Size = new System.Drawing.Size(365, 76);
            this.lblInformation.TabIndex = 20;
            this.lblInformation.Text = "注意事项：\n1.如果您是第一次注册使用,注册后该电脑将会被绑定;\n2.如果当前电脑已注册过,不会重复注册;\n3.如果您" +
                "注册电脑数超限,当前电脑将无法注册.";
            // 
            // RegistApp
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(456, 165);
            this.Controls.Add(this.btnGetCode);
            this.Controls.Add(this.btnQuit);
            this.Controls.Add(this.btnRegisterCurrentPc);
            this.Controls.Add(this.lbAppName);
            this.Controls.Add(this.lbOne);
            this.Controls.Add(this.picAppIco);
            this.Controls.Add(this.lblInformation);
            this.Name = "RegistApp";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "注册当前电脑";
            this.Load += new System.EventHandler(this.RegistApp_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picAppIco)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
