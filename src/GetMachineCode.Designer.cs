namespace Cylatra.Authority
{
    partial class GetMachineCode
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
            this.txtMC = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lbClipTip = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtMC
            // 
            this.txtMC.BackColor = System.Drawing.SystemColors.Info;
            this.txtMC.Location = new System.Drawing.Point(12, 47);
            this.txtMC.Multiline = true;
            this.txtMC.Name = "txtMC";
            this.txtMC.ReadOnly = true;
            this.txtMC.Size = new System.Drawing.Size(349, 65);
            this.txtMC.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(294, 123);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(67, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(113, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "当前电脑的机器码：";
            // 
            // lbClipTip
            // 
            this.lbClipTip.AutoSize = true;
            this.lbClipTip.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lbClipTip.Location = new System.Drawing.Point(17, 126);
            this.lbClipTip.Name = "lbClipTip";
            this.lbClipTip.Size = new System.Drawing.Size(113, 12);
            this.lbClipTip.TabIndex = 3;
            this.lbClipTip.Text = "已经复制到剪切板！";
            // 
            // GetMachineCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(382, 153);
            this.Controls.Add(this.lbClipTip);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.txtMC);
            this.MaximizeBox = false;
            this.Name = "GetMachineCode";
            this.ShowIcon = false;
            this.Text = "获取机器码";
            this.Load += new System.EventHandler(this.GetMachineCode_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtMC;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbClipTip;

    }
}
