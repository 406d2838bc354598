namespace ModuleSupplierCompare.UI
{
    partial class FrmSelectTaxrateItem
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

        private void InitializeComponent()
        {
            this.dataGridViewCostItem = new System.Windows.Forms.DataGridView();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.colTaxrateItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCostItem)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewCostItem
            // 
            this.dataGridViewCostItem.AllowUserToAddRows = false;
            this.dataGridViewCostItem.AllowUserToDeleteRows = false;
            this.dataGridViewCostItem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewCostItem.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTaxrateItemName});
            this.dataGridViewCostItem.Location = new System.Drawing.Point(12, 12);
            this.dataGridViewCostItem.MultiSelect = false;
            this.dataGridViewCostItem.Name = "dataGridViewCostItem";
            this.dataGridViewCostItem.ReadOnly = true;
            this.dataGridViewCostItem.RowHeadersWidth = 10;
            this.dataGridViewCostItem.RowTemplate.Height = 23;
            this.dataGridViewCostItem.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewCostItem.Size = new System.Drawing.Size(260, 208);
            this.dataGridViewCostItem.TabIndex = 1;
            this.dataGridViewCostItem.SelectionChanged += new System.EventHandler(this.dataGridViewCostItem_SelectionChanged);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(45, 227);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "确定";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(165, 227);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // colTaxrateItemName
            // 
            this.colTaxrateItemName.HeaderText = "税目";
            this.colTaxrateItemName.Name = "colTaxrateItemName";
            this.colTaxrateItemName.ReadOnly = true;
            this.colTaxrateItemName.Width = 200;
            // 
            // FrmSelectTaxrateItem
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.dataGridViewCostItem);
            this.Name = "FrmSelectTaxrateItem";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择成本项目";
            this.Load += new System.EventHandler(this.FrmSelectTaxrateItem_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCostItem)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridViewCostItem;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTaxrateItemName;
    }
}
