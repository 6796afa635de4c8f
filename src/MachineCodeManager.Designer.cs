namespace Cylatra.Authority
{
    partial class MachineCodeManager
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.lvPCList = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.btnForbidMC = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lvPCList);
            this.panel1.Controls.Add(this.btnForbidMC);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Location = new System.Drawing.Point(14, 42);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(420, 188);
            this.panel1.TabIndex = 20;
            // 
            // lvPCList
            // 
            this.lvPCList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lvPCList.FullRowSelect = true;
            this.lvPCList.HideSelection = false;
            this.lvPCList.Location = new System.Drawing.Point(6, 10);
            this.lvPCList.Name = "lvPCList";
            this.lvPCList.Size = new System.Drawing.Size(377, 138);
            this.lvPCList.TabIndex = 15;
            this.lvPCList.UseCompatibleStateImageBehavior = false;
            this.lvPCList.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "电脑名称";
            this.columnHeader1.Width = 197;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "是否有客户端在线";
            this.columnHeader2.Width = 173;
            // 
            // btnForbidMC
            // 
            this.btnForbidMC.Enabled = false;
            this.btnForbidMC.Location = new System.Drawing.Point(255, 154);
            this.btnForbidMC.Name = "btnForbidMC";
            this.btnForbidMC.Size = new System.Drawing.Size(128, 23);
            this.btnForbidMC.TabIndex = 16;
            this.btnForbidMC.Text = "禁用选中电脑";
            this.btnForbidMC.UseVisualStyleBackColor = true;
            this.btnForbidMC.Click += new System.EventHandler(this.btnForbidMC_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.DimGray;
            this.label2.Location = new System.Drawing.Point(25, 159);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(197, 12);
            this.label2.TabIndex = 17;
            this.label2.Text = "注册电脑已满，需要先禁用其他电脑";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(257, 12);
            this.label1.TabIndex = 19;
            this.label1.Text = "被禁用电脑上的采集器客户端将会被强制下线。";
            // 
            // MachineCodeManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 247);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.Name = "MachineCodeManager";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "客户端管理";
            this.Load += new System.EventHandler(this.MachineCodeManager_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ListView lvPCList;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Button btnForbidMC;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
    }
}
