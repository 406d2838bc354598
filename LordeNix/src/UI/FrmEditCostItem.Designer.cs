namespace LordeNix.UI
{
    partial class FrmEditCostItem
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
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
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxCostItemName = new LordeNix.Controls.TextBoxColorBoarder();
            this.dataGridViewTaxrate = new System.Windows.Forms.DataGridView();
            this.colTaxpayerTypeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTaxrateValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxTaxrateItemName = new LordeNix.Controls.TextBoxColorBoarder();
            this.btnSelectTaxrateItem = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTaxrate)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "成本项目名称";
            // 
            // textBoxCostItemName
            // 
            this.textBoxCostItemName.BorderColor = System.Drawing.Color.FromArgb(220, 184, 130);
            this.textBoxCostItemName.Location = new System.Drawing.Point(95, 6);
            this.textBoxCostItemName.Name = "textBoxCostItemName";
            this.textBoxCostItemName.Size = new System.Drawing.Size(287, 21);
            this.textBoxCostItemName.TabIndex = 1;
            // 
            // dataGridViewTaxrate
            // 
            this.dataGridViewTaxrate.AllowUserToAddRows = false;
            this.dataGridViewTaxrate.AllowUserToDeleteRows = false;
            this.dataGridViewTaxrate.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewTaxrate.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTaxpayerTypeName,
            this.colTaxrateValue});
            this.dataGridViewTaxrate.Location = new System.Drawing.Point(14, 60);
            this.dataGridViewTaxrate.Name = "dataGridViewTaxrate";
            this.dataGridViewTaxrate.ReadOnly = true;
            this.dataGridViewTaxrate.RowHeadersWidth = 20;
            this.dataGridViewTaxrate.RowTemplate.Height = 23;
            this.dataGridViewTaxrate.Size = new System.Drawing.Size(368, 179);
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
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "关联的税目";
            // 
            // textBoxTaxrateItemName
            // 
            this.textBoxTaxrateItemName.BorderColor = System.Drawing.Color.FromArgb(220, 184, 130);
            this.textBoxTaxrateItemName.Location = new System.Drawing.Point(95, 33);
            this.textBoxTaxrateItemName.Name = "textBoxTaxrateItemName";
            this.textBoxTaxrateItemName.ReadOnly = true;
            this.textBoxTaxrateItemName.Size = new System.Drawing.Size(250, 21);
            this.textBoxTaxrateItemName.TabIndex = 7;
            // 
            // btnSelectTaxrateItem
            // 
            this.btnSelectTaxrateItem.Location = new System.Drawing.Point(351, 31);
            this.btnSelectTaxrateItem.Name = "btnSelectTaxrateItem";
            this.btnSelectTaxrateItem.Size = new System.Drawing.Size(31, 23);
            this.btnSelectTaxrateItem.TabIndex = 8;
            this.btnSelectTaxrateItem.Text = "...";
            this.btnSelectTaxrateItem.UseVisualStyleBackColor = true;
            this.btnSelectTaxrateItem.Click += new System.EventHandler(this.btnSelectTaxrateItem_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(103, 245);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(217, 245);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmEditCostItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(394, 280);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnSelectTaxrateItem);
            this.Controls.Add(this.textBoxTaxrateItemName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dataGridViewTaxrate);
            this.Controls.Add(this.textBoxCostItemName);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmEditCostItem";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "编辑成本项目";
            this.Load += new System.EventHandler(this.FrmEditCostItem_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTaxrate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private LordeNix.Controls.TextBoxColorBoarder textBoxCostItemName;
        private System.Windows.Forms.DataGridView dataGridViewTaxrate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTaxpayerTypeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTaxrateValue;
        private System.Windows.Forms.Label label2;
        private LordeNix.Controls.TextBoxColorBoarder textBoxTaxrateItemName;
        private System.Windows.Forms.Button btnSelectTaxrateItem;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
