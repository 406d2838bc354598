namespace LordeNix.UI {
    partial class FrmManageCostItem {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemAddCostItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemDeleteCostItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemModifyCostItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.dataGridViewTaxrate = new System.Windows.Forms.DataGridView();
            this.colTaxpayerTypeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTaxrateValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCostItem = new System.Windows.Forms.DataGridView();
            this.colCostItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInvalid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTaxrate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCostItem)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemAddCostItem,
            this.menuItemDeleteCostItem,
            this.menuItemModifyCostItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(153, 92);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // menuItemAddCostItem
            // 
            this.menuItemAddCostItem.Name = "menuItemAddCostItem";
            this.menuItemAddCostItem.Size = new System.Drawing.Size(152, 22);
            this.menuItemAddCostItem.Text = "新增";
            this.menuItemAddCostItem.Click += new System.EventHandler(this.menuItemAddCostItem_Click);
            // 
            // menuItemDeleteCostItem
            // 
            this.menuItemDeleteCostItem.Enabled = false;
            this.menuItemDeleteCostItem.Name = "menuItemDeleteCostItem";
            this.menuItemDeleteCostItem.Size = new System.Drawing.Size(152, 22);
            this.menuItemDeleteCostItem.Text = "删除";
            this.menuItemDeleteCostItem.Click += new System.EventHandler(this.menuItemDeleteCostItem_Click);
            // 
            // menuItemModifyCostItem
            // 
            this.menuItemModifyCostItem.Enabled = false;
            this.menuItemModifyCostItem.Name = "menuItemModifyCostItem";
            this.menuItemModifyCostItem.Size = new System.Drawing.Size(152, 22);
            this.menuItemModifyCostItem.Text = "修改";
            this.menuItemModifyCostItem.Click += new System.EventHandler(this.menuItemModifyCostItem_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.dataGridViewCostItem);
            this.splitContainer1.Panel2.Controls.Add(this.dataGridViewTaxrate);
            this.splitContainer1.Size = new System.Drawing.Size(590, 383);
            this.splitContainer1.SplitterDistance = 280;
            this.splitContainer1.TabIndex = 5;
            // 
            // dataGridViewTaxrate
            // 
            this.dataGridViewTaxrate.AllowUserToAddRows = false;
            this.dataGridViewTaxrate.AllowUserToDeleteRows = false;
            this.dataGridViewTaxrate.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewTaxrate.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTaxpayerTypeName,
            this.colTaxrateValue});
            this.dataGridViewTaxrate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewTaxrate.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewTaxrate.Name = "dataGridViewTaxrate";
            this.dataGridViewTaxrate.ReadOnly = true;
            this.dataGridViewTaxrate.RowHeadersWidth = 20;
            this.dataGridViewTaxrate.RowTemplate.Height = 23;
            this.dataGridViewTaxrate.Size = new System.Drawing.Size(306, 383);
            this.dataGridViewTaxrate.TabIndex = 5;
            // 
            // colTaxpayerTypeName
            // 
            this.colTaxpayerTypeName.HeaderText = "纳税人类型";
            this.colTaxpayerTypeName.Name = "colTaxpayerTypeName";
            this.colTaxpayerTypeName.ReadOnly = true;
            this.colTaxpayerTypeName.Width = 150;
            // 
            // colTaxrateValue
            // 
            this.colTaxrateValue.HeaderText = "税率";
            this.colTaxrateValue.Name = "colTaxrateValue";
            this.colTaxrateValue.ReadOnly = true;
            // 
            // dataGridViewCostItem
            // 
            this.dataGridViewCostItem.AllowUserToAddRows = false;
            this.dataGridViewCostItem.AllowUserToDeleteRows = false;
            this.dataGridViewCostItem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewCostItem.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCostItemName,
            this.colInvalid});
            this.dataGridViewCostItem.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridViewCostItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewCostItem.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewCostItem.MultiSelect = false;
            this.dataGridViewCostItem.Name = "dataGridViewCostItem";
            this.dataGridViewCostItem.ReadOnly = true;
            this.dataGridViewCostItem.RowHeadersWidth = 5;
            this.dataGridViewCostItem.RowTemplate.Height = 23;
            this.dataGridViewCostItem.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewCostItem.Size = new System.Drawing.Size(280, 383);
            this.dataGridViewCostItem.TabIndex = 1;
            this.dataGridViewCostItem.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewCostItem_CellDoubleClick);
            this.dataGridViewCostItem.SelectionChanged += new System.EventHandler(this.dataGridViewCostItem_SelectionChanged);
            // 
            // colCostItemName
            // 
            this.colCostItemName.HeaderText = "成本项目";
            this.colCostItemName.Name = "colCostItemName";
            this.colCostItemName.ReadOnly = true;
            this.colCostItemName.Width = 180;
            // 
            // colInvalid
            // 
            this.colInvalid.HeaderText = "失效";
            this.colInvalid.Name = "colInvalid";
            this.colInvalid.ReadOnly = true;
            this.colInvalid.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colInvalid.Width = 60;
            // 
            // FrmManageCostItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(590, 383);
            this.Controls.Add(this.splitContainer1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmManageCostItem";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "成本项目";
            this.Load += new System.EventHandler(this.FrmManageCostItem_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTaxrate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCostItem)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menuItemAddCostItem;
        private System.Windows.Forms.ToolStripMenuItem menuItemDeleteCostItem;
        private System.Windows.Forms.ToolStripMenuItem menuItemModifyCostItem;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.DataGridView dataGridViewCostItem;
        private System.Windows.Forms.DataGridView dataGridViewTaxrate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTaxpayerTypeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTaxrateValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCostItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInvalid;
    }
}
