namespace LordeNix.UI
{
    partial class FrmTaxrateDicView
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            this.treeViewTaxrateItem = new System.Windows.Forms.TreeView();
            this.dataGridViewTaxrate = new System.Windows.Forms.DataGridView();
            this.colTaxpayerTypeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTaxrateValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnImportLog = new System.Windows.Forms.Button();
            this.btnUpdateLog = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTaxrate)).BeginInit();
            this.SuspendLayout();
            // 
            // treeViewTaxrateItem
            // 
            this.treeViewTaxrateItem.Location = new System.Drawing.Point(14, 32);
            this.treeViewTaxrateItem.Name = "treeViewTaxrateItem";
            this.treeViewTaxrateItem.Size = new System.Drawing.Size(212, 350);
            this.treeViewTaxrateItem.TabIndex = 2;
            this.treeViewTaxrateItem.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewTaxrateItem_AfterSelect);
            this.treeViewTaxrateItem.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewTaxrateItem_NodeMouseDoubleClick);
            // 
            // dataGridViewTaxrate
            // 
            this.dataGridViewTaxrate.AllowUserToAddRows = false;
            this.dataGridViewTaxrate.AllowUserToDeleteRows = false;
            this.dataGridViewTaxrate.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewTaxrate.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTaxpayerTypeName,
            this.colTaxrateValue});
            this.dataGridViewTaxrate.Location = new System.Drawing.Point(232, 32);
            this.dataGridViewTaxrate.Name = "dataGridViewTaxrate";
            this.dataGridViewTaxrate.ReadOnly = true;
            this.dataGridViewTaxrate.RowHeadersWidth = 20;
            this.dataGridViewTaxrate.RowTemplate.Height = 23;
            this.dataGridViewTaxrate.Size = new System.Drawing.Size(305, 350);
            this.dataGridViewTaxrate.TabIndex = 3;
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
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(12, 4);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(88, 23);
            this.btnImport.TabIndex = 4;
            this.btnImport.Text = "导入税率标准";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(106, 4);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(89, 23);
            this.btnExport.TabIndex = 5;
            this.btnExport.Text = "导出税率字典";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(368, 4);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(88, 23);
            this.btnUpdate.TabIndex = 6;
            this.btnUpdate.Text = "升级税率字典";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnImportLog
            // 
            this.btnImportLog.Location = new System.Drawing.Point(201, 4);
            this.btnImportLog.Name = "btnImportLog";
            this.btnImportLog.Size = new System.Drawing.Size(75, 23);
            this.btnImportLog.TabIndex = 7;
            this.btnImportLog.Text = "导入记录";
            this.btnImportLog.UseVisualStyleBackColor = true;
            // 
            // btnUpdateLog
            // 
            this.btnUpdateLog.Location = new System.Drawing.Point(462, 4);
            this.btnUpdateLog.Name = "btnUpdateLog";
            this.btnUpdateLog.Size = new System.Drawing.Size(75, 23);
            this.btnUpdateLog.TabIndex = 8;
            this.btnUpdateLog.Text = "更新记录";
            this.btnUpdateLog.UseVisualStyleBackColor = true;
            this.btnUpdateLog.Click += new System.EventHandler(this.btnUpdateLog_Click);
            // 
            // FrmTaxrateDicView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(549, 394);
            this.Controls.Add(this.btnUpdateLog);
            this.Controls.Add(this.btnImportLog);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.dataGridViewTaxrate);
            this.Controls.Add(this.treeViewTaxrateItem);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmTaxrateDicView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "税率";
            this.Load += new System.EventHandler(this.FrmTaxrateDicView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTaxrate)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TreeView treeViewTaxrateItem;
        private System.Windows.Forms.DataGridView dataGridViewTaxrate;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTaxpayerTypeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTaxrateValue;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnImportLog;
        private System.Windows.Forms.Button btnUpdateLog;
    }
}
