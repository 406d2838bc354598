/*
 * A dialog for splitting a cost item's cost among taxpayer types. On load it lists each
 * AnalyzeInputTaxpayerTaxrate with its Percent shown as a whole-number percentage, followed by a
 * gray, read-only total row that has no Tag. Editing a percent cell normalises the text and
 * refreshes the total row. OK checks that the entries add up to exactly 100, and only then writes
 * each one back as a fraction to its AnalyzeInputTaxpayerTaxrate and closes with DialogResult.OK.
 * Callers set CostItem and AnalyzeInputTaxpayerTaxrates before showing the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using LordeNix.BaseObject;

namespace ModuleCostStructureAnalyze.UI
{
    public partial class FrmTaxpayerPercent : Form
    {
        #region 私有变量
        /// <summary>
        /// 成本项
        /// </summary>
        private LordeNix.BaseObject.CostItemObject m_CostItem;

        /// <summary>
        /// 纳税人类型与成本占比
        /// </summary>
        private List<Data.AnalyzeInputTaxpayerTaxrate> m_AnalyzeInputTaxpayerTaxrates;
        #endregion

        public FrmTaxpayerPercent()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 成本项
        /// </summary>
        public LordeNix.BaseObject.CostItemObject CostItem
        {
            get { return m_CostItem; }
            set { m_CostItem = value; } 
        }

        /// <summary>
        /// 纳税人类型与成本占比
        /// </summary>
        public List<Data.AnalyzeInputTaxpayerTaxrate> AnalyzeInputTaxpayerTaxrates
        {
            get { return m_AnalyzeInputTaxpayerTaxrates; }
            set { m_AnalyzeInputTaxpayerTaxrates = value; }
        }

        private void FrmTaxpayerPercent_Load(object sender, EventArgs e)
        {
            // Without a CostItem the grid stays empty, with no total row either.
            if (null == CostItem)
                return;

            int row_index = -1;
            DataGridViewRow row = null;
            foreach (Data.AnalyzeInputTaxpayerTaxrate tp in AnalyzeInputTaxpayerTaxrates)
            {
                row_index = this.dataGridViewTaxpayer.Rows.Add();
                row = this.dataGridViewTaxpayer.Rows[row_index];

                row.Cells["colTaxpayerTypeName"].Value = tp.TaxpayerTaxrate.TaxpayerType.Name;
                // Percent is a fraction shown with the P format at zero decimals, so 0.3 appears
                // as 30%; the spacing follows the current culture.
                row.Cells["colCostPercent"].Value = tp.Percent.ToString("P00");
                row.Tag = tp;
            }

            // The total row is always added last and has a null Tag; the other handlers rely on
            // this by stopping their loops at Rows.Count - 1.
            row_index = this.dataGridViewTaxpayer.Rows.Add();
            row = this.dataGridViewTaxpayer.Rows[row_index];
            row.Cells["colTaxpayerTypeName"].Value = "合计";
            row.Cells["colTaxpayerTypeName"].Style.BackColor = Color.Gray;
            row.Cells["colCostPercent"].Value = "100%";
            row.Cells["colCostPercent"].Style.BackColor = Color.Gray;

            row.Cells["colCostPercent"].ReadOnly = true;
        }

        private void dataGridViewTaxpayer_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Column 1 is the percent column; the name column and the total row's percent cell are
            // read-only, so only taxpayer rows reach this normalisation.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 1)
            {
                DataGridViewCell cell = this.dataGridViewTaxpayer.Rows[e.RowIndex].Cells[e.ColumnIndex];

                string cellValue = Convert.ToString(cell.Value);
                if (cellValue.Length < 1)
                {
                    cellValue = "0%";
                }

                // The text is normalised to end in %: empty becomes 0%, 25 becomes 25%, and text
                // such as abc that does not parse becomes 0%.
                if (cellValue[cellValue.Length - 1] != '%')
                    cellValue = string.Format("{0}%", cellValue);

                string str = cellValue.Substring(0, cellValue.Length - 1);
                decimal value = 0;
                if (!decimal.TryParse(str, out value))
                {
                    cellValue = "0%";
                    str = "0";
                }

                if (!decimal.TryParse(str, out value))
                    return;

                cell.Value = cellValue;
            }

            DataGridViewRow row = null;
            decimal sum = 0;
            for (int i = 0; i < this.dataGridViewTaxpayer.Rows.Count - 1; i++)
            {
                row = this.dataGridViewTaxpayer.Rows[i];
                decimal value = 0;
                string rowValue = Convert.ToString(row.Cells["colCostPercent"].Value).Replace("%", "");
                decimal.TryParse(rowValue, out value);
                // Each value is rounded to a whole number before summing, so entries of 30% and
                // 45.6% show a total of 76%.
                sum += decimal.Round(value);
            }

            if (this.dataGridViewTaxpayer.Rows.Count > 0)
            {
                row = this.dataGridViewTaxpayer.Rows[this.dataGridViewTaxpayer.Rows.Count - 1];
                // Writing only when the last row has no Tag keeps a taxpayer row from being
                // overwritten when there is no total row.
                if (null == row.Tag)
                {
                    row.Cells["colCostPercent"].Value = string.Format("{0}%", sum);
                }
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (null == CostItem || null == AnalyzeInputTaxpayerTaxrates)
            {
                // Missing inputs close the dialog as cancelled, without any validation.
                this.DialogResult = DialogResult.Cancel;
                return;
            }

            decimal all = 0;
            for (int i = 0; i < this.dataGridViewTaxpayer.Rows.Count - 1; i++)
            {
                DataGridViewRow row = this.dataGridViewTaxpayer.Rows[i];

                string percent = Convert.ToString(row.Cells["colCostPercent"].Value);
                decimal value = 0;
                percent = percent.Replace("%", "");
                // A cell that does not parse adds nothing to the sum, and later keeps its old
                // Percent.
                if (!decimal.TryParse(percent, out value))
                    continue;

                all += value;
            }
            // This check uses the unrounded entries, so three entries of 33.3% fail at 99.9. On
            // failure DialogResult stays unset and the dialog stays open.
            if (all != 100)
            {
                MessageBox.Show("成本百分比合计不是100%错误！");
                return;
            }

            for (int i = 0; i < this.dataGridViewTaxpayer.Rows.Count - 1; i++)
            {
                DataGridViewRow row = this.dataGridViewTaxpayer.Rows[i];
                Data.AnalyzeInputTaxpayerTaxrate ritem = row.Tag as Data.AnalyzeInputTaxpayerTaxrate;

                if (null == ritem)
                    continue;

                string percent = Convert.ToString(row.Cells["colCostPercent"].Value);
                decimal value = 0;
                percent = percent.Replace("%", "");
                if (!decimal.TryParse(percent, out value))
                    continue;

                // Stored as a fraction rounded to two places: 33.33% becomes 0.3333 and then 0.33.
                ritem.Percent = decimal.Round(value / 100, 2);
                
            }

            // Setting DialogResult on a modal form closes it and returns OK to the caller.
            this.DialogResult = DialogResult.OK;
        }
    }
}
