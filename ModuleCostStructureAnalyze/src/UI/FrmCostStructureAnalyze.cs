/*
 * Builds a grid of cost items from Common.CostItems, gives each item an even default split across
 * its taxpayer tax rates, and keeps those splits in a dictionary alongside the grid rows. The user
 * enters header amounts and rates, edits each row's percent, and can double-click a row to change
 * its taxpayer split in a dialog. The analyze button checks every input, builds an AnalyzeInput
 * from the boxes, the rows and the splits, and runs AnalyzeProcess. It can then save the result to
 * SQLite as one header row plus detail rows, and it shows the result dialog. The grid rows, whose
 * Tag is a CostItemObject, and the dictionary are rebuilt together, and LoadCostItems must run
 * before Reset because Reset sizes its default percents from the rows it finds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ModuleCostStructureAnalyze.Data;
using System.Data.SQLite;
using LordeNix;
using LordeNix.BaseObject;
using LordeNix.UI;

namespace ModuleCostStructureAnalyze.UI
{
    /// <summary>
    /// Form where the user enters income, profit rate and tax rates and splits total cost across
    /// cost items, runs the estimate and can save the result. The grid always ends with one total
    /// row whose Tag is null. Loops that run to Rows.Count - 1, or that skip rows with a null Tag,
    /// rely on that row being last.
    /// </summary>
    public class FrmCostStructureAnalyze : Form
    {
        private PictureBox pictureBox1;
        private GroupBox groupBox1;
        private Label label1;
        private Label label2;
        private LordeNix.Controls.ThousandPointsTextBox textBoxTotalIncome;
        private Label label3;
        private LordeNix.Controls.ThousandPointsTextBox textBoxRateOfProfit;
        private Label label4;
        private LordeNix.Controls.ThousandPointsTextBox textBoxBusinessTaxrate;
        private Label label5;
        private Label label6;
        private LordeNix.Controls.ThousandPointsTextBox textBoxTaxrate;
        private Label label7;
        private Label label8;
        private LordeNix.Controls.ThousandPointsTextBox textBoxPretaxrate;
        private Label label9;
        private Label label10;
        /// <summary>
        /// Read-only in the designer. In this form only
        /// textBoxTotalIncomeAndRateOfProfit_TextChanged writes its Value, and btnAnalyze never
        /// reads it.
        /// </summary>
        private LordeNix.Controls.ThousandPointsTextBox textBoxTotalCost;
        private Label label11;
        /// <summary>
        /// The designer sets AllowUserToAddRows to false, so there is no blank new-row placeholder
        /// at the end. This is what lets Rows.Count - 1 point at the total row.
        /// </summary>
        private DataGridView dataGridViewCostStructure;
        private Button btnAnalyze;
        private Button btnReset;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem menuItemData;
        private ToolStripMenuItem menuItemHistory;
        private Button btnClose;
        private DataGridViewTextBoxColumn colCostItemName;
        /// <summary>
        /// Editable text column holding values such as "25%". Code reaches it both by name and as
        /// Cells[1].
        /// </summary>
        private DataGridViewTextBoxColumn colCostPercent;
        private ToolStripMenuItem menuItemConfigData;
        private ToolStripMenuItem menuItemManageCostItem;
        /// <summary>
        /// Stays null unless designer components are added; Dispose checks for that.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Keyed by CostItemObject.Name, not by the CostItemName shown in the grid. Each list holds
        /// one cost item's split across its taxpayer tax rates, and each split must add up to
        /// exactly 1 for the estimate to run.
        /// </summary>
        private Dictionary<string, List<AnalyzeInputTaxpayerTaxrate>>
            _analyzeInputTaxpayerTaxrateDic = new Dictionary<string, List<AnalyzeInputTaxpayerTaxrate>>();

        public FrmCostStructureAnalyze()
        {
            // Wires every event handler. The grid stays empty until the form is first shown and
            // VisibleChanged fills it.
            InitializeComponent();
        }

        /// <summary>
        /// 加载成本项目
        /// </summary>
        private void LoadCostItems()
        {
            // Rebuilds the grid and the taxpayer splits from Common.CostItems. Anything the user
            // typed or split before is discarded.
            CALROLINObjectDictionary<CostItemObject> costItems = Common.CostItems;
            // index and row are reused for each item row and again for the total row.
            int index = -1;
            DataGridViewRow row = null;

            // Both collections are cleared together so that every item row has a matching
            // dictionary entry under its Name.
            dataGridViewCostStructure.Rows.Clear();
            _analyzeInputTaxpayerTaxrateDic.Clear();

            foreach (CostItemObject costItem in costItems)
            {
                // Items without a tax rate item get no grid row and no dictionary entry.
                if (null == costItem.TaxrateItem)
                    continue;

                index = dataGridViewCostStructure.Rows.Add();                 
                row = dataGridViewCostStructure.Rows[index];
                row.Cells["colCostItemName"].Value = costItem.CostItemName;
                // Only the name cell is coloured here. The percent cell of an item row stays
                // editable.
                row.Cells["colCostItemName"].Style.BackColor = Color.FromArgb(255, 219, 153);
                // A placeholder value. Reset, which runs right after LoadCostItems in both callers
                // shown, overwrites it with the even split.
                row.Cells["colCostPercent"].Value = "0%";
                // btnAnalyze and CellDoubleClick read the CostItemObject back from here. The total
                // row leaves Tag null.
                row.Tag = costItem;

                List<AnalyzeInputTaxpayerTaxrate> analyzeInputTaxpayerTaxrates = new List<AnalyzeInputTaxpayerTaxrate>();
                // Dictionary.Add throws if two cost items share the same Name.
                _analyzeInputTaxpayerTaxrateDic.Add(costItem.Name, analyzeInputTaxpayerTaxrates);

                // Serves both as the divisor for the default share and as the countdown that finds
                // the last taxpayer.
                int taxpayerCount = costItem.TaxrateItem.Taxrates.Count;
                // The split is rounded to 2 places, and the last taxpayer takes whatever is left
                // so the parts add up to exactly 1. For example, 3 taxpayers get 0.33, 0.33 and 1
                // - 0.66 = 0.34. With 0 taxpayers this division throws.
                decimal defaultPercent = Decimal.Round(1 / (decimal)taxpayerCount, 2);
                // Starts at 1, and defaultPercent is subtracted after each taxpayer. For 6
                // taxpayers the share is 1/6 rounded to 0.17, and the last one gets 1 - 5 × 0.17 =
                // 0.15.
                decimal minPercent = new decimal(1);

                foreach (TaxpayerTaxrateObject taxpayerTaxrate in costItem.TaxrateItem.Taxrates)
                {
                    decimal newPercent = 0;
                    // taxpayerCount counts down to 1 on the last taxpayer, and minPercent then
                    // holds the remainder.
                    if (taxpayerCount == 1)
                        newPercent = minPercent;
                    else newPercent = defaultPercent;

                    // The share is a fraction from 0 to 1, while the grid shows percent units.
                    // btnAnalyze expects these shares to sum to exactly 1.
                    analyzeInputTaxpayerTaxrates.Add(new AnalyzeInputTaxpayerTaxrate(taxpayerTaxrate, newPercent));

                    minPercent -= defaultPercent;
                    taxpayerCount--;
                }

            }

            // The total row has a null Tag and a read-only percent cell. Other methods find it by
            // being last.
            index = dataGridViewCostStructure.Rows.Add();
            row = dataGridViewCostStructure.Rows[index];
            row.Cells["colCostItemName"].Value = "合计";
            row.Cells["colCostItemName"].Style.BackColor = Color.Gray;
            row.Cells["colCostPercent"].Value = "0%";
            row.Cells["colCostPercent"].Style.BackColor = Color.Gray;
            // Read-only, so the user cannot edit the total. Only CellEndEdit and Reset write it.
            row.Cells["colCostPercent"].ReadOnly = true;
        }

        /// <summary>
        /// 重置
        /// </summary>
        private void Reset()
        {
            // Zeroing every header box means the next analyze fails until each box is filled in,
            // because its check rejects 0.
            textBoxTotalIncome.Value = 0;
            textBoxRateOfProfit.Value = 0;
            textBoxBusinessTaxrate.Value = 0;
            textBoxTaxrate.Value = 0;
            textBoxPretaxrate.Value = 0;

            // Leaves out the total row. As in LoadCostItems, the last item takes what is left, so
            // 3 cost items show 33%, 33% and 34%. With exactly one item that row gets 100%.
            int count = dataGridViewCostStructure.Rows.Count - 1;
            // If the grid has only the total row, count is 0 and the share stays 0, so the loop
            // writes nothing but the total row.
            decimal defaultPercent = 0;

            if (count > 0)
                defaultPercent = Decimal.Round(1 / (decimal)count, 2);
            else defaultPercent = 0;

            decimal minPercent = new decimal(1);

            // Walks every row including the total row, which the null-Tag check below handles.
            foreach(DataGridViewRow row in dataGridViewCostStructure.Rows)
            {
                    // Only the total row has a null Tag. It is shown as 100% until the next edit
                    // recomputes it.
                    if (null == row.Tag)
                    {
                        row.Cells["colCostPercent"].Value = "100%";
                        continue;
                    }


                    decimal value = 0;
                   
                    // Same countdown as in LoadCostItems. For 6 rows that gives 17% five times and
                    // then 15%, which still totals 100.
                    if (count == 1)
                        value = minPercent;
                    else value = defaultPercent;

                    // P00 scales the fraction by 100 and drops decimals, so 0.33 is shown as 33%.
                    // CellEndEdit and CheckTextBoxDecimal both expect the percent sign at the end
                    // of this text.
                    row.Cells["colCostPercent"].Value = value.ToString("P00");

                    minPercent -= defaultPercent;
                    count--;
            }
                
        }
        
        /// <summary>
        /// Shared by the income and profit rate boxes. Total cost = income × (1 - profit% / 100).
        /// For example, 1000 at 20 gives 800. If an exception is thrown, the previous total cost is
        /// left as it is.
        /// </summary>
        private void textBoxTotalIncomeAndRateOfProfit_TextChanged(object sender, EventArgs e)
        {
            // Only the profit box is checked for empty text. An empty income box still reaches the
            // calculation below.
            if(textBoxRateOfProfit.Text.Length <= 0)
            {
                textBoxTotalCost.Value = 0;
                return;
            }

            try
            {
                // The box holds a percent such as 20, so it is divided by 100 before use.
                decimal rateOfProfit = textBoxRateOfProfit.Value / 100;
                textBoxTotalCost.Value = textBoxTotalIncome.Value * (1 - rateOfProfit);
                return;
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Clears the red marking that a failed validation put on the box.
        /// </summary>
        private void thousandPointsTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            (sender as LordeNix.Controls.ThousandPointsTextBox).BackColor = Color.White;
        }

        /// <summary>
        /// Normalizes the edited percent cell to end in "%" and then recomputes the total row.
        /// Column 1 is the percent column; the name column is read-only.
        /// </summary>
        private void dataGridViewCostStructure_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Only cells in the percent column are normalised. The total recalculation below runs
            // after every edit.
            if(e.RowIndex >=0 && e.ColumnIndex >= 1)
            {
                DataGridViewCell cell = dataGridViewCostStructure.Rows[e.RowIndex].Cells[e.ColumnIndex];
                // Convert.ToString turns a null cell value into an empty string, so the length
                // checks below do not fail on null.
                string value = Convert.ToString(cell.Value);

                // An empty cell counts as 0%.
                if (value.Length < 1)
                {
                    value = "0%";
                }

                // A bare number is accepted, so typing 25 is stored as "25%".
                if(value[value.Length - 1] != '%')
                {
                    value = string.Format("{0}%", value);
                }

                // Strips the trailing percent sign so that only the number is parsed.
                string newV = value.Substring(0, value.Length-1);
                decimal tempV = 0;

                // Text that is not a number is stored as 0%.
                if(decimal.TryParse(newV, out tempV) == false)
                {
                    value = "0%";
                    newV = "0";
                }

                // After the reset above, newV is "0", which parses, so this check passes in both
                // paths.
                if (decimal.TryParse(newV, out tempV) == false)
                {
                    return;
                }

                // Writes the normalised text back so that btnAnalyze's cell check, which requires
                // a trailing percent sign, accepts it.
                cell.Value = value;
            }

            DataGridViewRow row = null;
            decimal total = 0;

            // Stops before the last row so the total row is not added to itself.
            for (int i = 0; i < dataGridViewCostStructure.Rows.Count - 1; i++)
            {
                row = dataGridViewCostStructure.Rows[i];
                decimal d = 0;
                // Every percent sign is removed. An unparsable value leaves d at 0 and adds
                // nothing.
                string val = Convert.ToString(row.Cells["colCostPercent"].Value).Replace("%", "");
                decimal.TryParse(val, out d);

                // Each row is rounded to a whole percent with banker's rounding before summing, so
                // 33.5 counts as 34 and 32.5 as 32. The total shown can therefore differ from the
                // unrounded sum that btnAnalyze checks.
                total +=Decimal.Round( d);
            }

            // Guards against an empty grid before reading the last row.
            if (dataGridViewCostStructure.Rows.Count > 0)
            {
                row = dataGridViewCostStructure.Rows[dataGridViewCostStructure.Rows.Count - 1];

                if(null == row.Tag)
                {
                    // The total is a whole number here, for example "100%".
                    row.Cells["colCostPercent"].Value =string.Format("{0}%", total);
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // The form is hidden, not closed. Showing it again fires VisibleChanged, which reloads
            // the items and resets the inputs.
            this.Hide();
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Also zeroes the header boxes and redistributes the row percents evenly.
            Reset();
        }

        /// <summary>
        /// Validates in screen order and stops at the first error. Every rate box holds a percent
        /// and is divided by 100. The cost rows must add up to exactly 100 with no rounding, and
        /// each included row's taxpayer split must add up to exactly 1.
        /// </summary>
        private void btnAnalyze_Click(object sender, EventArgs e)
        {
            // Filled step by step. If any check fails, the method returns and the partly filled
            // input is dropped.
            AnalyzeInput input = new AnalyzeInput();

            // This overload rejects zero, so every header field must be greater than 0.
            if (false == CheckTextBoxDecimal(textBoxTotalIncome, "含税总收入", 0))
                return;

            // The income is kept as entered. Only the rate boxes below are converted from percent
            // to fraction.
            input.TotalIncome = textBoxTotalIncome.Value;

            if(false == CheckTextBoxDecimal(textBoxRateOfProfit, "利润率", 0))
                return;

            // For example, 20 in the box becomes 0.2.
            input.RateOfProfit = textBoxRateOfProfit.Value / 100;

            if(false == CheckTextBoxDecimal(textBoxBusinessTaxrate, "营业税率", 0))
                return;

            input.BusinessTaxrate = textBoxBusinessTaxrate.Value / 100;

            if(false == CheckTextBoxDecimal(textBoxTaxrate, "税率", 0))
                return;

            input.Taxrate = textBoxTaxrate.Value / 100;

            if(false == CheckTextBoxDecimal(textBoxPretaxrate, "预征税率", 0))
                return;

            input.Pretaxrate = textBoxPretaxrate.Value / 100;

            // The total row alone passes this check. With no item rows the loop adds nothing,
            // totalCostPercent stays 0 and the check against 100 below fails.
            if(dataGridViewCostStructure.Rows.Count <= 0)
            {
                MessageBox.Show("没有任何成本项目！");
                return;
            }

            decimal totalCostPercent = 0;

            foreach (DataGridViewRow row in dataGridViewCostStructure.Rows)
            {
                if (null == row.Tag)
                    continue;

                CostItemObject costItem = row.Tag as CostItemObject;

                  // The lookup uses Name, the dictionary key, not the CostItemName shown in the
                  // grid.
                  List<AnalyzeInputTaxpayerTaxrate> analyzeInputTaxpayerTaxrates = GetAnalyzeInputTaxpayerTaxrates(costItem.Name);

                if (null == analyzeInputTaxpayerTaxrates)
                    continue;
                decimal costPercent = 0;

                // The cell overload accepts zero. A zero row is then skipped, and its taxpayer
                // split is not checked.
                if (false == CheckTextBoxDecimal(row.Cells[1], string.Format("[{0}]百分比", costItem.Name), 0, out costPercent))
                    return;

                if (costPercent <= 0)
                    continue;
                 
                // The row's percent is passed as a fraction, so 25% becomes 0.25.
                AnalyzeInputRow analyzeInputRow = new AnalyzeInputRow(costItem, costPercent / 100);
                input.Rows.Add(analyzeInputRow);
                // Sums raw percent units with no rounding. Rows of 33.5, 33.5 and 33 reach exactly
                // 100 here, while the total row would show 101.
                totalCostPercent +=costPercent;                

                decimal taxpayerTaxratePercent = 0;

                foreach(AnalyzeInputTaxpayerTaxrate analyzeInputTaxpayerTaxrate in analyzeInputTaxpayerTaxrates)
                {
                    // The split objects come straight from the dictionary, so any changes made in
                    // the taxpayer dialog reach the estimate.
                    analyzeInputRow.Items.Add(analyzeInputTaxpayerTaxrate);
                    taxpayerTaxratePercent += analyzeInputTaxpayerTaxrate.Percent;
                }

                // Decimal equality ignores scale, so 0.33 + 0.33 + 0.34 = 1.00 passes this test.
                if(taxpayerTaxratePercent != 1)
                {
                    MessageBox.Show(string.Format("[{0}]行纳税人成本百分比错误！", costItem.Name));
                    return;
                }

            }

         
            // Must be exactly 100. Three rows of 33% give 99 and stop the estimate.
            if(totalCostPercent != 100)
            {
                MessageBox.Show("成本项目百分百错误！");
                return;
            }

            AnalyzeProcess process = new AnalyzeProcess(input);

            // If the estimate fails, the method stops before asking to save or showing any result.
            if(false == process.Analyze())
            {
                MessageBox.Show("测试失败！");
                return;
            }

            if(MessageBox.Show("测试完成，是否保存测算结果？", "提示", MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes)
            {
                 // The suggested name is the current timestamp. Cancelling or an empty name skips
                 // saving, but the result window is still shown.
                 string name = Common.InputBox("输入", "测试名称名称", DateTime.Now.ToString("yyyyMMddHHmmss"));

                if(null != name && name.Length > 0)
                {
                    // When SaveResult catches an exception it shows its own error box first, and
                    // then the failure box here appears as well.
                    if(true == SaveResult(process.AnalyzeResult, name))
                    {
                        MessageBox.Show("保存成功！", "提示");
                    }
                    else
                        MessageBox.Show("保存失败！", "提示");
                }
            }

            // The modal result window opens whether or not the result was saved.
            FrmAnalyzeResult frmResult = new FrmAnalyzeResult(process.AnalyzeResult);            
            frmResult.ShowDialog();
        }

        /// <summary>
        /// 获取纳税人信息
        /// </summary>
        private List<AnalyzeInputTaxpayerTaxrate> GetAnalyzeInputTaxpayerTaxrates(string costItemName)
        {

            try
            {
               // An unknown key throws, and the exception is turned into null so callers can skip
               // that row.
               return _analyzeInputTaxpayerTaxrateDic[costItemName];
            }
            catch
            {
                // A null key is also caught here, because the dictionary indexer throws on null.
                return null;
            }
        }

        /// <summary>
        /// Writes one header row and then one detail row per result row on the same connection. The
        /// statements are not in a transaction, so a failure partway keeps the rows already
        /// inserted. Returns true only when at least one detail row was written.
        /// </summary>
        private bool SaveResult(AnalyzeResult analyzeResult, string analyzeName)
        {
            if (null == analyzeResult)
                return false;

            if (null == analyzeName || analyzeName.Length < 1)
            {
                return false;
            }

            // Declared outside the try so that the finally block can close it whatever step fails.
            SQLiteConnection conn = null;
            bool ret = false;

            try
            {
                conn = new SQLiteConnection(Common.ConnectString);
                conn.Open();
                // One command object is used for the header insert and then for every detail
                // insert.
                SQLiteCommand comm = new SQLiteCommand(conn);

                // last_insert_rowid() runs in the same command, so ExecuteScalar returns the new
                // header id that the detail rows refer to.
                comm.CommandText = @"INSERT INTO app_data_cost_structure_analyze (id, user_id, analyze_name, analyze_date, outputTax, inputTax, totalCostNoTax, businessTaxrate) VALUES (NULL, @userId, @analyzeName, @analyzeDate, @outputTax, @inputTax, @totalCostNoTax, @businessTaxrate); select last_insert_rowid();";
                // Each saved estimate records the id of the user logged in at the time of saving.
                comm.Parameters.AddWithValue("@userId", Common.CurrentUser.UserID);
                comm.Parameters.AddWithValue("@analyzeName", analyzeName);
                // The date is stored as text without a time part.
                comm.Parameters.AddWithValue("@analyzeDate", DateTime.Now.ToString("yyyy-MM-dd"));
                comm.Parameters.AddWithValue("@outputTax", analyzeResult.OutputTax);
                comm.Parameters.AddWithValue("@inputTax", analyzeResult.InputTax);
                comm.Parameters.AddWithValue("@totalCostNoTax", analyzeResult.TotalCostNoTax);
                comm.Parameters.AddWithValue("@businessTaxrate", analyzeResult.BusinessTaxrate);

                object obj = comm.ExecuteScalar();

                // If the result has no rows, the header row stays in the table but the method
                // returns false.
                if(null != obj && analyzeResult.Rows.Count > 0)
                {
                    // last_insert_rowid comes back as a 64-bit value and is narrowed to int here.
                    int id = Convert.ToInt32(obj);

                    foreach (AnalyzeResultRow row in analyzeResult.Rows)
                    {
                        // The command is reused, so the previous parameters must be cleared before
                        // the detail statement binds its own.
                        comm.Parameters.Clear();
                        // Reassigned on every pass, because after the first pass the command text
                        // would otherwise still be the header insert.
                        comm.CommandText = "INSERT INTO app_data_cost_structure_analyze_row (analyze_id, rowName, afterChange, beforeChange, isPercent) VALUES (@analyzeId, @rowName, @afterChange, @beforeChange, @isPercent)";
                        comm.Parameters.AddWithValue("@analyzeId", id);
                        comm.Parameters.AddWithValue("@rowName", row.Name);
                        comm.Parameters.AddWithValue("@afterChange", row.AfterChange);
                        comm.Parameters.AddWithValue("@beforeChange", row.BeforeChange);
                        // The bool is stored as 0 or 1.
                        comm.Parameters.AddWithValue("@isPercent", Convert.ToInt32(row.IsPercent));
                        comm.ExecuteNonQuery();
                    }
                    // Set only after every detail row has been inserted. An exception before this
                    // point leaves ret false.
                    ret = true;
                }
               
            }
            catch (Exception err)
            {
                // The exception is reported to the user and not rethrown, so callers see only the
                // false return.
                MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (null != conn)
                {
                    // Runs on success and on failure. The command object is not disposed here.
                    conn.Close();
                    conn = null;
                }
            }

            return ret;
        }

        /// <summary>
        /// Fails when the value is less than or equal to minValue. It marks the box red and focuses
        /// it.
        /// </summary>
        private bool CheckTextBoxDecimal(LordeNix.Controls.ThousandPointsTextBox textBox, string dataName, decimal minValue)
        {
            // With minValue 0, both zero and negative values fail. Unlike the cell overload, a
            // value equal to minValue is rejected.
            if(textBox.Value <= minValue)
            {
                MessageBox.Show(string.Format("[{0}]值错误！", dataName));
                // thousandPointsTextBox_KeyPress turns the box white again on the next key press.
                textBox.BackColor = Color.Red;
                textBox.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Expects text such as "25%". An empty cell or a lone "%" is rejected, and values below
        /// minValue fail. outValue is in percent units, not a fraction.
        /// </summary>
        private bool CheckTextBoxDecimal(DataGridViewCell cell, string dataName, decimal minValue,out decimal outValue)
        {
            string value = Convert.ToString(cell.Value);

            // Also rejects a single digit such as "5". After CellEndEdit has turned it into "5%",
            // it passes.
            if (value.Length <= 1)
            {
                MessageBox.Show(string.Format("请输入[{0}]！", dataName));
                cell.Style.BackColor = Color.Red;
                outValue = 0;
                return false;
            }

            if (value[value.Length - 1] != '%')
            {
                MessageBox.Show(string.Format("[{0}]不是百分数！", dataName));
                cell.Style.BackColor = Color.Red;
                outValue = 0;
                return false;
            }

            // Removes the trailing percent sign so that only the number is parsed.
            string newV = value.Substring(0, value.Length - 1);
            decimal tempV = 0;

            if (decimal.TryParse(newV, out tempV) == false)
            {
                MessageBox.Show(string.Format("[{0}]不是百分数！", dataName));
                cell.Style.BackColor = Color.Red;
                outValue = 0;
                return false;
            }

            // A value equal to minValue passes, so 0% is accepted when minValue is 0.
            if (tempV < minValue)
            {
                MessageBox.Show(string.Format("[{0}]值错误！", dataName));
                cell.Style.BackColor = Color.Red;
                outValue = 0;
                return false;
            }

            // On every failing path outValue is set to 0, as an out parameter must be assigned
            // before returning.
            outValue = tempV;

            return true;
        }

        private void dataGridViewCostStructure_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void menuItemHistory_Click(object sender, EventArgs e)
        {
            // A modal dialog. Nothing on this form is reloaded after it closes.
            FrmAnalyzeResultHistory frmHistory = new FrmAnalyzeResultHistory();
            frmHistory.ShowDialog();
        }

        private void dataGridViewCostStructure_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores header clicks and the total row.
            if (e.RowIndex < 0 || e.RowIndex >= dataGridViewCostStructure.Rows.Count - 1)
                return;


            DataGridViewRow row = dataGridViewCostStructure.Rows[e.RowIndex];
            // The total row has already been excluded by the index check above, so a null Tag here
            // means a row without a cost item.
            CostItemObject costItem = row.Tag as CostItemObject;

            if (null == costItem)
                return;

              List<AnalyzeInputTaxpayerTaxrate> analyzeInputTaxpayerTaxrates = GetAnalyzeInputTaxpayerTaxrates(costItem.Name);

            if (null == analyzeInputTaxpayerTaxrates)
                return;

            // The dialog gets the same list instance that is stored in the dictionary. Whatever
            // state that list holds afterwards is what btnAnalyze validates and passes to the
            // estimate.
            FrmTaxpayerPercent frmTaxpayerPercent = new FrmTaxpayerPercent();
            frmTaxpayerPercent.CostItem = costItem;
            frmTaxpayerPercent.AnalyzeInputTaxpayerTaxrates = analyzeInputTaxpayerTaxrates;
            // Modal. The row's percent cell is not changed by this dialog.
            frmTaxpayerPercent.ShowDialog();
        }

        private void FrmCostStructureAnalyze_VisibleChanged(object sender, EventArgs e)
        {
            // Runs on every show, including after btnClose hides the form. Grid edits and taxpayer
            // splits do not survive being hidden.
            if(this.Visible)
            {
                // Reset must follow LoadCostItems because it spreads the percents across whatever
                // rows LoadCostItems has just created.
                LoadCostItems();
                Reset();
            }
        }

        private void menuItemManageCostItem_Click(object sender, EventArgs e)
        {
            // The dialog receives the Common.CostItems collection that LoadCostItems reads from.
            LordeNix.UI.FrmManageCostItem dialog = new FrmManageCostItem(Common.CostItems);
            dialog.ShowDialog();

            // Reloads after the dialog because the cost item list may have changed. Existing
            // entries are reset.
            LoadCostItems();
            // Also zeroes the header boxes, so header values entered before opening the dialog are
            // lost.
            Reset();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Only components from the designer container are disposed here. The controls are
                // disposed by the base Form.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.dataGridViewCostStructure = new System.Windows.Forms.DataGridView();
            this.colCostItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCostPercent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnAnalyze = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.menuItemConfigData = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemManageCostItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemData = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.btnClose = new System.Windows.Forms.Button();
            this.textBoxTotalCost = new LordeNix.Controls.ThousandPointsTextBox();
            this.textBoxPretaxrate = new LordeNix.Controls.ThousandPointsTextBox();
            this.textBoxTaxrate = new LordeNix.Controls.ThousandPointsTextBox();
            this.textBoxBusinessTaxrate = new LordeNix.Controls.ThousandPointsTextBox();
            this.textBoxRateOfProfit = new LordeNix.Controls.ThousandPointsTextBox();
            this.textBoxTotalIncome = new LordeNix.Controls.ThousandPointsTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCostStructure)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox1.Image = global::ModuleCostStructureAnalyze.Properties.Resources.logo;
            this.pictureBox1.Location = new System.Drawing.Point(0, 25);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(456, 50);
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.groupBox1.Location = new System.Drawing.Point(12, 109);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(432, 10);
            this.groupBox1.TabIndex = 19;
            this.groupBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label1.Location = new System.Drawing.Point(174, 87);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(109, 19);
            this.label1.TabIndex = 18;
            this.label1.Text = "营改增测算";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Maroon;
            this.label2.Location = new System.Drawing.Point(10, 126);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 20;
            this.label2.Text = "含税总收入";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Maroon;
            this.label3.Location = new System.Drawing.Point(176, 126);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 22;
            this.label3.Text = "利润率";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Maroon;
            this.label4.Location = new System.Drawing.Point(12, 153);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 24;
            this.label4.Text = "营业税率";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(118, 153);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(11, 12);
            this.label5.TabIndex = 26;
            this.label5.Text = "%";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(238, 153);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(11, 12);
            this.label6.TabIndex = 29;
            this.label6.Text = "%";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Maroon;
            this.label7.Location = new System.Drawing.Point(154, 153);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 12);
            this.label7.TabIndex = 27;
            this.label7.Text = "税率";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(381, 153);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(11, 12);
            this.label8.TabIndex = 32;
            this.label8.Text = "%";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Maroon;
            this.label9.Location = new System.Drawing.Point(275, 153);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 30;
            this.label9.Text = "预征税率";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(264, 126);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(11, 12);
            this.label10.TabIndex = 33;
            this.label10.Text = "%";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.Maroon;
            this.label11.Location = new System.Drawing.Point(286, 126);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 12);
            this.label11.TabIndex = 34;
            this.label11.Text = "含税总成本";
            // 
            // dataGridViewCostStructure
            // 
            this.dataGridViewCostStructure.AllowUserToAddRows = false;
            this.dataGridViewCostStructure.AllowUserToDeleteRows = false;
            this.dataGridViewCostStructure.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewCostStructure.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCostItemName,
            this.colCostPercent});
            this.dataGridViewCostStructure.Location = new System.Drawing.Point(14, 177);
            this.dataGridViewCostStructure.Name = "dataGridViewCostStructure";
            this.dataGridViewCostStructure.RowHeadersWidth = 4;
            this.dataGridViewCostStructure.RowTemplate.Height = 23;
            this.dataGridViewCostStructure.Size = new System.Drawing.Size(430, 375);
            this.dataGridViewCostStructure.TabIndex = 36;
            this.dataGridViewCostStructure.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewCostStructure_CellDoubleClick);
            this.dataGridViewCostStructure.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewCostStructure_CellEndEdit);
            this.dataGridViewCostStructure.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewCostStructure_CellValueChanged);
            // 
            // colCostItemName
            // 
            this.colCostItemName.HeaderText = "项目";
            this.colCostItemName.Name = "colCostItemName";
            this.colCostItemName.ReadOnly = true;
            this.colCostItemName.Width = 300;
            // 
            // colCostPercent
            // 
            this.colCostPercent.HeaderText = "成本占比";
            this.colCostPercent.Name = "colCostPercent";
            // 
            // btnAnalyze
            // 
            this.btnAnalyze.Location = new System.Drawing.Point(66, 558);
            this.btnAnalyze.Name = "btnAnalyze";
            this.btnAnalyze.Size = new System.Drawing.Size(75, 23);
            this.btnAnalyze.TabIndex = 37;
            this.btnAnalyze.Text = "测算";
            this.btnAnalyze.UseVisualStyleBackColor = true;
            this.btnAnalyze.Click += new System.EventHandler(this.btnAnalyze_Click);
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(191, 558);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(75, 23);
            this.btnReset.TabIndex = 38;
            this.btnReset.Text = "重置";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemConfigData,
            this.menuItemData});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(456, 25);
            this.menuStrip1.TabIndex = 39;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // menuItemConfigData
            // 
            this.menuItemConfigData.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemManageCostItem});
            this.menuItemConfigData.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.menuItemConfigData.MergeIndex = 2;
            this.menuItemConfigData.Name = "menuItemConfigData";
            this.menuItemConfigData.Size = new System.Drawing.Size(68, 21);
            this.menuItemConfigData.Text = "基础数据";
            // 
            // menuItemManageCostItem
            // 
            this.menuItemManageCostItem.Name = "menuItemManageCostItem";
            this.menuItemManageCostItem.Size = new System.Drawing.Size(148, 22);
            this.menuItemManageCostItem.Tag = "-1";
            this.menuItemManageCostItem.Text = "管理成本项目";
            this.menuItemManageCostItem.Click += new System.EventHandler(this.menuItemManageCostItem_Click);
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
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(316, 558);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 40;
            this.btnClose.Text = "返回";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // textBoxTotalCost
            // 
            this.textBoxTotalCost.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(184)))), ((int)(((byte)(130)))));
            this.textBoxTotalCost.Location = new System.Drawing.Point(357, 123);
            this.textBoxTotalCost.Name = "textBoxTotalCost";
            this.textBoxTotalCost.ReadOnly = true;
            this.textBoxTotalCost.Size = new System.Drawing.Size(87, 21);
            this.textBoxTotalCost.SmallDigits = -1;
            this.textBoxTotalCost.TabIndex = 35;
            this.textBoxTotalCost.Text = "0.00";
            this.textBoxTotalCost.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBoxTotalCost.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.thousandPointsTextBox_KeyPress);
            // 
            // textBoxPretaxrate
            // 
            this.textBoxPretaxrate.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(184)))), ((int)(((byte)(130)))));
            this.textBoxPretaxrate.Location = new System.Drawing.Point(334, 150);
            this.textBoxPretaxrate.Name = "textBoxPretaxrate";
            this.textBoxPretaxrate.Size = new System.Drawing.Size(41, 21);
            this.textBoxPretaxrate.SmallDigits = 0;
            this.textBoxPretaxrate.TabIndex = 31;
            this.textBoxPretaxrate.Text = "0";
            this.textBoxPretaxrate.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBoxPretaxrate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.thousandPointsTextBox_KeyPress);
            // 
            // textBoxTaxrate
            // 
            this.textBoxTaxrate.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(184)))), ((int)(((byte)(130)))));
            this.textBoxTaxrate.Location = new System.Drawing.Point(191, 150);
            this.textBoxTaxrate.Name = "textBoxTaxrate";
            this.textBoxTaxrate.Size = new System.Drawing.Size(41, 21);
            this.textBoxTaxrate.SmallDigits = 0;
            this.textBoxTaxrate.TabIndex = 28;
            this.textBoxTaxrate.Text = "0";
            this.textBoxTaxrate.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBoxTaxrate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.thousandPointsTextBox_KeyPress);
            // 
            // textBoxBusinessTaxrate
            // 
            this.textBoxBusinessTaxrate.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(184)))), ((int)(((byte)(130)))));
            this.textBoxBusinessTaxrate.Location = new System.Drawing.Point(71, 150);
            this.textBoxBusinessTaxrate.Name = "textBoxBusinessTaxrate";
            this.textBoxBusinessTaxrate.Size = new System.Drawing.Size(41, 21);
            this.textBoxBusinessTaxrate.SmallDigits = 0;
            this.textBoxBusinessTaxrate.TabIndex = 25;
            this.textBoxBusinessTaxrate.Text = "0";
            this.textBoxBusinessTaxrate.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBoxBusinessTaxrate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.thousandPointsTextBox_KeyPress);
            // 
            // textBoxRateOfProfit
            // 
            this.textBoxRateOfProfit.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(184)))), ((int)(((byte)(130)))));
            this.textBoxRateOfProfit.Location = new System.Drawing.Point(223, 123);
            this.textBoxRateOfProfit.Name = "textBoxRateOfProfit";
            this.textBoxRateOfProfit.Size = new System.Drawing.Size(35, 21);
            this.textBoxRateOfProfit.SmallDigits = -1;
            this.textBoxRateOfProfit.TabIndex = 23;
            this.textBoxRateOfProfit.Text = "0.00";
            this.textBoxRateOfProfit.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBoxRateOfProfit.TextChanged += new System.EventHandler(this.textBoxTotalIncomeAndRateOfProfit_TextChanged);
            this.textBoxRateOfProfit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.thousandPointsTextBox_KeyPress);
            // 
            // textBoxTotalIncome
            // 
            this.textBoxTotalIncome.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(184)))), ((int)(((byte)(130)))));
            this.textBoxTotalIncome.Location = new System.Drawing.Point(83, 123);
            this.textBoxTotalIncome.Name = "textBoxTotalIncome";
            this.textBoxTotalIncome.Size = new System.Drawing.Size(87, 21);
            this.textBoxTotalIncome.SmallDigits = -1;
            this.textBoxTotalIncome.TabIndex = 21;
            this.textBoxTotalIncome.Text = "0.00";
            this.textBoxTotalIncome.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBoxTotalIncome.TextChanged += new System.EventHandler(this.textBoxTotalIncomeAndRateOfProfit_TextChanged);
            this.textBoxTotalIncome.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.thousandPointsTextBox_KeyPress);
            // 
            // FrmCostStructureAnalyze
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(456, 593);
            this.ControlBox = false;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnAnalyze);
            this.Controls.Add(this.dataGridViewCostStructure);
            this.Controls.Add(this.textBoxTotalCost);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.textBoxPretaxrate);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.textBoxTaxrate);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBoxBusinessTaxrate);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBoxRateOfProfit);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxTotalIncome);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCostStructureAnalyze";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.VisibleChanged += new System.EventHandler(this.FrmCostStructureAnalyze_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCostStructure)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
