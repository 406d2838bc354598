namespace ModuleCostStructureAnalyze.UI
{
    partial class FrmTaxpayerPercent
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnOk = new System.Windows.Forms.Button();
            this.dataGridViewTaxpayer = new System.Windows.Forms.DataGridView();
            this.colTaxpayerTypeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCostPercent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTaxpayer)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(141, 347);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // dataGridViewTaxpayer
            // 
            this.dataGridViewTaxpayer.AllowUserToAddRows = false;
            this.dataGridViewTaxpayer.AllowUserToDeleteRows = false;
            this.dataGridViewTaxpayer.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewTaxpayer.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTaxpayerTypeName,
            this.colCostPercent});
            this.dataGridViewTaxpayer.Location = new System.Drawing.Point(12, 12);
            this.dataGridViewTaxpayer.Name = "dataGridViewTaxpayer";
            this.dataGridViewTaxpayer.RowHeadersWidth = 4;
            this.dataGridViewTaxpayer.RowTemplate.Height = 23;
            this.dataGridViewTaxpayer.Size = new System.Drawing.Size(333, 329);
            this.dataGridViewTaxpayer.TabIndex = 1;
            this.dataGridViewTaxpayer.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewTaxpayer_CellEndEdit);
            // 
            // colTaxpayerTypeName
            // 
            this.colTaxpayerTypeName.HeaderText = "纳税人类型";
            this.colTaxpayerTypeName.Name = "colTaxpayerTypeName";
            this.colTaxpayerTypeName.ReadOnly = true;
            this.colTaxpayerTypeName.Width = 200;
            // 
            // colCostPercent
            // 
            this.colCostPercent.HeaderText = "成本百分比";
            this.colCostPercent.Name = "colCostPercent";
            // 
            // FrmTaxpayerPercent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(357, 382);
            this.Controls.Add(this.dataGridViewTaxpayer);
            this.Controls.Add(this.btnOk);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmTaxpayerPercent";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "纳税人类型成本百分比";
            this.Load += new System.EventHandler(this.FrmTaxpayerPercent_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTaxpayer)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.DataGridView dataGridViewTaxpayer;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTaxpayerTypeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCostPercent;
    }
}
