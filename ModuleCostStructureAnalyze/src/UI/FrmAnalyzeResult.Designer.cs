namespace ModuleCostStructureAnalyze.UI
{
    partial class FrmAnalyzeResult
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
            this.dataGridViewResult = new System.Windows.Forms.DataGridView();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBeforeChange = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAfterChange = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewResult)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewResult
            // 
            this.dataGridViewResult.AllowUserToAddRows = false;
            this.dataGridViewResult.AllowUserToDeleteRows = false;
            this.dataGridViewResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewResult.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colBeforeChange,
            this.colAfterChange});
            this.dataGridViewResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewResult.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewResult.Name = "dataGridViewResult";
            this.dataGridViewResult.ReadOnly = true;
            this.dataGridViewResult.RowHeadersWidth = 4;
            this.dataGridViewResult.RowTemplate.Height = 23;
            this.dataGridViewResult.Size = new System.Drawing.Size(424, 161);
            this.dataGridViewResult.TabIndex = 0;
            // 
            // colName
            // 
            this.colName.HeaderText = "项目";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.Width = 120;
            // 
            // colBeforeChange
            // 
            this.colBeforeChange.HeaderText = "改革前 (营业税)";
            this.colBeforeChange.Name = "colBeforeChange";
            this.colBeforeChange.ReadOnly = true;
            this.colBeforeChange.Width = 140;
            // 
            // colAfterChange
            // 
            this.colAfterChange.HeaderText = "改革后 (增值税)";
            this.colAfterChange.Name = "colAfterChange";
            this.colAfterChange.ReadOnly = true;
            this.colAfterChange.Width = 140;
            // 
            // FrmAnalyzeResult
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(424, 161);
            this.Controls.Add(this.dataGridViewResult);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAnalyzeResult";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "测算结果";
            this.Load += new System.EventHandler(this.FrmAnalyzeResult_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewResult)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridViewResult;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBeforeChange;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAfterChange;
    }
}
