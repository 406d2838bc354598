namespace LordeNix.UI
{
    partial class FrmMain
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.menuItemSystem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemLogin = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemRegister = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemConfigData = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemTaxrateDic = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemCostItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemData = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemSystem,
            this.menuItemConfigData,
            this.menuItemData});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(484, 25);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // menuItemSystem
            // 
            this.menuItemSystem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemLogin,
            this.menuItemRegister,
            this.menuItemExit});
            this.menuItemSystem.Name = "menuItemSystem";
            this.menuItemSystem.Size = new System.Drawing.Size(44, 21);
            this.menuItemSystem.Text = "系统";
            // 
            // menuItemLogin
            // 
            this.menuItemLogin.Name = "menuItemLogin";
            this.menuItemLogin.Size = new System.Drawing.Size(100, 22);
            this.menuItemLogin.Tag = "-1";
            this.menuItemLogin.Text = "登录";
            this.menuItemLogin.Click += new System.EventHandler(this.menuItemLogin_Click);
            // 
            // menuItemRegister
            // 
            this.menuItemRegister.Name = "menuItemRegister";
            this.menuItemRegister.Size = new System.Drawing.Size(100, 22);
            this.menuItemRegister.Tag = "-1";
            this.menuItemRegister.Text = "注册";
            this.menuItemRegister.Click += new System.EventHandler(this.menuItemRegister_Click);
            // 
            // menuItemExit
            // 
            this.menuItemExit.Name = "menuItemExit";
            this.menuItemExit.Size = new System.Drawing.Size(100, 22);
            this.menuItemExit.Tag = "-1";
            this.menuItemExit.Text = "退出";
            this.menuItemExit.Click += new System.EventHandler(this.menuItemExit_Click);
            // 
            // menuItemConfigData
            // 
            this.menuItemConfigData.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemTaxrateDic,
            this.menuItemCostItem});
            this.menuItemConfigData.Name = "menuItemConfigData";
            this.menuItemConfigData.Size = new System.Drawing.Size(68, 21);
            this.menuItemConfigData.Text = "基础数据";
            // 
            // menuItemTaxrateDic
            // 
            this.menuItemTaxrateDic.Name = "menuItemTaxrateDic";
            this.menuItemTaxrateDic.Size = new System.Drawing.Size(124, 22);
            this.menuItemTaxrateDic.Tag = "-1";
            this.menuItemTaxrateDic.Text = "税率字典";
            this.menuItemTaxrateDic.Click += new System.EventHandler(this.menuItemTaxrateDic_Click);
            // 
            // menuItemCostItem
            // 
            this.menuItemCostItem.Name = "menuItemCostItem";
            this.menuItemCostItem.Size = new System.Drawing.Size(124, 22);
            this.menuItemCostItem.Tag = "-1";
            this.menuItemCostItem.Text = "成本项目";
            this.menuItemCostItem.Click += new System.EventHandler(this.menuItemCostItem_Click);
            // 
            // menuItemData
            // 
            this.menuItemData.Name = "menuItemData";
            this.menuItemData.Size = new System.Drawing.Size(44, 21);
            this.menuItemData.Text = "数据";
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(484, 661);
            this.Controls.Add(this.menuStrip1);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CALROLIN";
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menuItemSystem;
        private System.Windows.Forms.ToolStripMenuItem menuItemLogin;
        private System.Windows.Forms.ToolStripMenuItem menuItemRegister;
        private System.Windows.Forms.ToolStripMenuItem menuItemExit;
        private System.Windows.Forms.ToolStripMenuItem menuItemConfigData;
        private System.Windows.Forms.ToolStripMenuItem menuItemTaxrateDic;
        private System.Windows.Forms.ToolStripMenuItem menuItemCostItem;
        private System.Windows.Forms.ToolStripMenuItem menuItemData;
    }
}
