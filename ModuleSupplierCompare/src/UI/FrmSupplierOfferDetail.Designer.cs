namespace ModuleSupplierCompare.UI
{
    partial class  FrmSupplierOfferDetail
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
            this.dataGridViewOffer = new System.Windows.Forms.DataGridView();
            this.colSupplierName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOffer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAdjust = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOfferAfterAdjust = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnExport = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewOffer)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewOffer
            // 
            this.dataGridViewOffer.AllowUserToAddRows = false;
            this.dataGridViewOffer.AllowUserToDeleteRows = false;
            this.dataGridViewOffer.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewOffer.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSupplierName,
            this.colOffer,
            this.colAdjust,
            this.colOfferAfterAdjust});
            this.dataGridViewOffer.Location = new System.Drawing.Point(12, 12);
            this.dataGridViewOffer.MultiSelect = false;
            this.dataGridViewOffer.Name = "dataGridViewOffer";
            this.dataGridViewOffer.ReadOnly = true;
            this.dataGridViewOffer.RowTemplate.Height = 23;
            this.dataGridViewOffer.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewOffer.Size = new System.Drawing.Size(545, 330);
            this.dataGridViewOffer.TabIndex = 1;
            this.dataGridViewOffer.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridViewOffer_CellFormatting);
            // 
            // colSupplierName
            // 
            this.colSupplierName.HeaderText = "供应商名称";
            this.colSupplierName.Name = "colSupplierName";
            this.colSupplierName.ReadOnly = true;
            this.colSupplierName.Width = 180;
            // 
            // colOffer
            // 
            this.colOffer.HeaderText = "报价金额";
            this.colOffer.Name = "colOffer";
            this.colOffer.ReadOnly = true;
            // 
            // colAdjust
            // 
            this.colAdjust.HeaderText = "调价空间";
            this.colAdjust.Name = "colAdjust";
            this.colAdjust.ReadOnly = true;
            // 
            // colOfferAfterAdjust
            // 
            this.colOfferAfterAdjust.HeaderText = "调价后金额";
            this.colOfferAfterAdjust.Name = "colOfferAfterAdjust";
            this.colOfferAfterAdjust.ReadOnly = true;
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(247, 348);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(75, 23);
            this.btnExport.TabIndex = 2;
            this.btnExport.Text = "导出";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // FrmSupplierOfferDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(569, 383);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.dataGridViewOffer);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSupplierOfferDetail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "供应商降价空间明细";
            this.Load += new System.EventHandler(this.FrmSupplierOfferDetail_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewOffer)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridViewOffer;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSupplierName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOffer;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAdjust;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOfferAfterAdjust;
        private System.Windows.Forms.Button btnExport;
    }
}
