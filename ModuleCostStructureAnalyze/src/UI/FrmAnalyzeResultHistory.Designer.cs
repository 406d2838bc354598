namespace ModuleCostStructureAnalyze.UI
{
    partial class FrmAnalyzeResultHistory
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
            this.dataGridViewAnalyzeResult = new System.Windows.Forms.DataGridView();
            this.btnSearch = new System.Windows.Forms.Button();
            this.dateTimePickerEnd = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dateTimePickerStart = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.colAnalyzeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAnalyzeDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAnalyzeResult)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewAnalyzeResult
            // 
            this.dataGridViewAnalyzeResult.AllowUserToAddRows = false;
            this.dataGridViewAnalyzeResult.AllowUserToDeleteRows = false;
            this.dataGridViewAnalyzeResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewAnalyzeResult.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colAnalyzeName,
            this.colAnalyzeDate});
            this.dataGridViewAnalyzeResult.Location = new System.Drawing.Point(12, 39);
            this.dataGridViewAnalyzeResult.MultiSelect = false;
            this.dataGridViewAnalyzeResult.Name = "dataGridViewAnalyzeResult";
            this.dataGridViewAnalyzeResult.ReadOnly = true;
            this.dataGridViewAnalyzeResult.RowTemplate.Height = 23;
            this.dataGridViewAnalyzeResult.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewAnalyzeResult.Size = new System.Drawing.Size(471, 316);
            this.dataGridViewAnalyzeResult.TabIndex = 11;
            this.dataGridViewAnalyzeResult.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewAnalyzeResult_CellDoubleClick);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(385, 10);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 10;
            this.btnSearch.Text = "查找";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // dateTimePickerEnd
            // 
            this.dateTimePickerEnd.Location = new System.Drawing.Point(233, 12);
            this.dateTimePickerEnd.Name = "dateTimePickerEnd";
            this.dateTimePickerEnd.Size = new System.Drawing.Size(129, 21);
            this.dateTimePickerEnd.TabIndex = 9;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(216, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(11, 12);
            this.label2.TabIndex = 8;
            this.label2.Text = "-";
            // 
            // dateTimePickerStart
            // 
            this.dateTimePickerStart.Location = new System.Drawing.Point(80, 12);
            this.dateTimePickerStart.Name = "dateTimePickerStart";
            this.dateTimePickerStart.Size = new System.Drawing.Size(130, 21);
            this.dateTimePickerStart.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 6;
            this.label1.Text = "计算日期";
            // 
            // colAnalyzeName
            // 
            this.colAnalyzeName.HeaderText = "名称";
            this.colAnalyzeName.Name = "colAnalyzeName";
            this.colAnalyzeName.ReadOnly = true;
            this.colAnalyzeName.Width = 250;
            // 
            // colAnalyzeDate
            // 
            this.colAnalyzeDate.HeaderText = "计算日期";
            this.colAnalyzeDate.Name = "colAnalyzeDate";
            this.colAnalyzeDate.ReadOnly = true;
            // 
            // FrmAnalyzeResultHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(496, 373);
            this.Controls.Add(this.dataGridViewAnalyzeResult);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.dateTimePickerEnd);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dateTimePickerStart);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAnalyzeResultHistory";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "测试历史";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAnalyzeResult)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dataGridViewAnalyzeResult;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.DateTimePicker dateTimePickerEnd;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dateTimePickerStart;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAnalyzeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAnalyzeDate;
    }
}
