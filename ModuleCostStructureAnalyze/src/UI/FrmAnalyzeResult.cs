/*
 * When the form loads, it fills its read-only grid with one line per AnalyzeResultRow, showing the
 * name and the before and after values as formatted text.
 */
using System;
using System.Windows.Forms;
using ModuleCostStructureAnalyze.Data;

namespace ModuleCostStructureAnalyze.UI
{
    /// <summary>
    /// 测算结果：改革前后对比
    /// </summary>
    public partial class FrmAnalyzeResult : Form
    {
        private AnalyzeResult _analyzeResult = null;

        public FrmAnalyzeResult(AnalyzeResult analyzeResult)
        {
            _analyzeResult = analyzeResult;
            InitializeComponent();
        }

        private void FrmAnalyzeResult_Load(object sender, EventArgs e)
        {
            // Without a result the grid stays empty.
            if (null == _analyzeResult)
                return;

            foreach (AnalyzeResultRow resultRow in _analyzeResult.Rows)
            {
                // 百分比行以百分数显示，其他行两位小数带千分位
                string format = resultRow.IsPercent ? "P2" : "N2";
                // Rows.Add returns the new row's index, and the cells are then set through the
                // column names given in the designer.
                int index = dataGridViewResult.Rows.Add();
                DataGridViewRow row = dataGridViewResult.Rows[index];
                row.Cells["colName"].Value = resultRow.Name;
                // The cells hold strings; with "P2" a value of 0.08 shows as 8.00 percent, written
                // in the current culture's style.
                row.Cells["colBeforeChange"].Value = resultRow.BeforeChange.ToString(format);
                row.Cells["colAfterChange"].Value = resultRow.AfterChange.ToString(format);
            }
        }
    }
}
