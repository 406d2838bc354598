namespace ModuleSupplierCompare.UI
{
    partial class FrmCompareResultHistory
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.dateTimePickerStart = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dateTimePickerEnd = new System.Windows.Forms.DateTimePicker();
            this.btnSearch = new System.Windows.Forms.Button();
            this.dataGridViewCompareResult = new System.Windows.Forms.DataGridView();
            this.colCompareResultName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCompareDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQiYeSuoDeShui = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colZengZhiShuiJiFuJia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCompareResult)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(94, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "计算日期";
            // 
            // dateTimePickerStart
            // 
            this.dateTimePickerStart.Location = new System.Drawing.Point(153, 13);
            this.dateTimePickerStart.Name = "dateTimePickerStart";
            this.dateTimePickerStart.Size = new System.Drawing.Size(130, 21);
            this.dateTimePickerStart.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(289, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(11, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "-";
            // 
            // dateTimePickerEnd
            // 
            this.dateTimePickerEnd.Location = new System.Drawing.Point(306, 13);
            this.dateTimePickerEnd.Name = "dateTimePickerEnd";
            this.dateTimePickerEnd.Size = new System.Drawing.Size(129, 21);
            this.dateTimePickerEnd.TabIndex = 3;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(458, 11);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 4;
            this.btnSearch.Text = "查找";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // dataGridViewCompareResult
            // 
            this.dataGridViewCompareResult.AllowUserToAddRows = false;
            this.dataGridViewCompareResult.AllowUserToDeleteRows = false;
            this.dataGridViewCompareResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewCompareResult.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCompareResultName,
            this.colCompareDate,
            this.colQiYeSuoDeShui,
            this.colZengZhiShuiJiFuJia});
            this.dataGridViewCompareResult.Location = new System.Drawing.Point(12, 40);
            this.dataGridViewCompareResult.MultiSelect = false;
            this.dataGridViewCompareResult.Name = "dataGridViewCompareResult";
            this.dataGridViewCompareResult.ReadOnly = true;
            this.dataGridViewCompareResult.RowTemplate.Height = 23;
            this.dataGridViewCompareResult.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewCompareResult.Size = new System.Drawing.Size(602, 318);
            this.dataGridViewCompareResult.TabIndex = 5;
            this.dataGridViewCompareResult.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewCompareResult_CellDoubleClick);
            // 
            // colCompareResultName
            // 
            this.colCompareResultName.HeaderText = "名称";
            this.colCompareResultName.Name = "colCompareResultName";
            this.colCompareResultName.ReadOnly = true;
            this.colCompareResultName.Width = 200;
            // 
            // colCompareDate
            // 
            this.colCompareDate.HeaderText = "计算日期";
            this.colCompareDate.Name = "colCompareDate";
            this.colCompareDate.ReadOnly = true;
            // 
            // colQiYeSuoDeShui
            // 
            this.colQiYeSuoDeShui.HeaderText = "企业所得税";
            this.colQiYeSuoDeShui.Name = "colQiYeSuoDeShui";
            this.colQiYeSuoDeShui.ReadOnly = true;
            // 
            // colZengZhiShuiJiFuJia
            // 
            this.colZengZhiShuiJiFuJia.HeaderText = "附加税";
            this.colZengZhiShuiJiFuJia.Name = "colZengZhiShuiJiFuJia";
            this.colZengZhiShuiJiFuJia.ReadOnly = true;
            // 
            // FrmCompareResultHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(626, 370);
            this.Controls.Add(this.dataGridViewCompareResult);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.dateTimePickerEnd);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dateTimePickerStart);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCompareResultHistory";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "比较结果数据";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCompareResult)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dateTimePickerStart;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dateTimePickerEnd;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.DataGridView dataGridViewCompareResult;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCompareResultName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCompareDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colQiYeSuoDeShui;
        private System.Windows.Forms.DataGridViewTextBoxColumn colZengZhiShuiJiFuJia;
    }
}
