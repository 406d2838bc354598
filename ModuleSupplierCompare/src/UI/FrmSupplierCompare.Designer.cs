namespace ModuleSupplierCompare.UI
{
    partial class FrmSupplierCompare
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
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.menuItemData = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxQiYeSuoDeShui = new LordeNix.Controls.ThousandPointsTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxZengZhiShuiJiFuJia = new LordeNix.Controls.ThousandPointsTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.dataGridViewSupplier = new System.Windows.Forms.DataGridView();
            this.colSupplierName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTaxpayerType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colTaxrateItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOfferPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnCompare = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSupplier)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemData});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(456, 25);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // menuItemData
            // 
            this.menuItemData.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemHistory});
            this.menuItemData.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.menuItemData.MergeIndex = 3;
            this.menuItemData.Name = "menuItemData";
            this.menuItemData.Size = new System.Drawing.Size(44, 21);
            this.menuItemData.Text = "数据";
            // 
            // menuItemHistory
            // 
            this.menuItemHistory.Name = "menuItemHistory";
            this.menuItemHistory.Size = new System.Drawing.Size(124, 22);
            this.menuItemHistory.Text = "历史数据";
            this.menuItemHistory.Click += new System.EventHandler(this.menuItemHistory_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label1.Location = new System.Drawing.Point(174, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(109, 19);
            this.label1.TabIndex = 1;
            this.label1.Text = "供应商比价";
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(12, 62);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(432, 10);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Maroon;
            this.label2.Location = new System.Drawing.Point(10, 82);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "企业所得税";
            // 
            // textBoxQiYeSuoDeShui
            // 
            this.textBoxQiYeSuoDeShui.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(184)))), ((int)(((byte)(130)))));
            this.textBoxQiYeSuoDeShui.Location = new System.Drawing.Point(81, 79);
            this.textBoxQiYeSuoDeShui.Name = "textBoxQiYeSuoDeShui";
            this.textBoxQiYeSuoDeShui.Size = new System.Drawing.Size(50, 21);
            this.textBoxQiYeSuoDeShui.SmallDigits = -1;
            this.textBoxQiYeSuoDeShui.TabIndex = 4;
            this.textBoxQiYeSuoDeShui.Text = "0.00";
            this.textBoxQiYeSuoDeShui.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(137, 82);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(11, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "%";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Maroon;
            this.label4.Location = new System.Drawing.Point(180, 82);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "增值税附加";
            // 
            // textBoxZengZhiShuiJiFuJia
            // 
            this.textBoxZengZhiShuiJiFuJia.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(184)))), ((int)(((byte)(130)))));
            this.textBoxZengZhiShuiJiFuJia.Location = new System.Drawing.Point(251, 79);
            this.textBoxZengZhiShuiJiFuJia.Name = "textBoxZengZhiShuiJiFuJia";
            this.textBoxZengZhiShuiJiFuJia.Size = new System.Drawing.Size(50, 21);
            this.textBoxZengZhiShuiJiFuJia.SmallDigits = -1;
            this.textBoxZengZhiShuiJiFuJia.TabIndex = 7;
            this.textBoxZengZhiShuiJiFuJia.Text = "0.00";
            this.textBoxZengZhiShuiJiFuJia.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(307, 82);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(11, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "%";
            // 
            // dataGridViewSupplier
            // 
            this.dataGridViewSupplier.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSupplier.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSupplierName,
            this.colTaxpayerType,
            this.colTaxrateItem,
            this.colOfferPrice});
            this.dataGridViewSupplier.Location = new System.Drawing.Point(14, 110);
            this.dataGridViewSupplier.Name = "dataGridViewSupplier";
            this.dataGridViewSupplier.RowHeadersWidth = 20;
            this.dataGridViewSupplier.RowTemplate.Height = 23;
            this.dataGridViewSupplier.Size = new System.Drawing.Size(430, 440);
            this.dataGridViewSupplier.TabIndex = 9;
            this.dataGridViewSupplier.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewSupplier_CellDoubleClick);
            this.dataGridViewSupplier.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewSupplier_CellValueChanged);
            // 
            // colSupplierName
            // 
            this.colSupplierName.HeaderText = "供应商名称";
            this.colSupplierName.Name = "colSupplierName";
            this.colSupplierName.Width = 120;
            // 
            // colTaxpayerType
            // 
            this.colTaxpayerType.HeaderText = "纳税人类型";
            this.colTaxpayerType.Name = "colTaxpayerType";
            // 
            // colTaxrateItem
            // 
            this.colTaxrateItem.HeaderText = "税目";
            this.colTaxrateItem.Name = "colTaxrateItem";
            this.colTaxrateItem.ReadOnly = true;
            // 
            // colOfferPrice
            // 
            this.colOfferPrice.HeaderText = "报价";
            this.colOfferPrice.Name = "colOfferPrice";
            this.colOfferPrice.Width = 85;
            // 
            // btnCompare
            // 
            this.btnCompare.Location = new System.Drawing.Point(128, 558);
            this.btnCompare.Name = "btnCompare";
            this.btnCompare.Size = new System.Drawing.Size(75, 23);
            this.btnCompare.TabIndex = 10;
            this.btnCompare.Text = "比较";
            this.btnCompare.UseVisualStyleBackColor = true;
            this.btnCompare.Click += new System.EventHandler(this.btnCompare_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(253, 558);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 11;
            this.btnClose.Text = "返回";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmSupplierCompare
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(456, 593);
            this.ControlBox = false;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnCompare);
            this.Controls.Add(this.dataGridViewSupplier);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBoxZengZhiShuiJiFuJia);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxQiYeSuoDeShui);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSupplierCompare";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FrmSupplierCompare_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSupplier)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menuItemData;
        private System.Windows.Forms.ToolStripMenuItem menuItemHistory;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private LordeNix.Controls.ThousandPointsTextBox textBoxQiYeSuoDeShui;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private LordeNix.Controls.ThousandPointsTextBox textBoxZengZhiShuiJiFuJia;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DataGridView dataGridViewSupplier;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSupplierName;
        private System.Windows.Forms.DataGridViewComboBoxColumn colTaxpayerType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTaxrateItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOfferPrice;
        private System.Windows.Forms.Button btnCompare;
        private System.Windows.Forms.Button btnClose;
    }
}
