/*
 * xUnit tests for the cost structure analysis, supplier comparison and TipButton. Calculations are
 * checked against numbers worked out by hand in the comments. The save tests write a result
 * through the module's own code and read it back, once with plain SQL and once through the history
 * form. Private form handlers are run by name through TestData.Call, with the event arguments they
 * expect.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Windows.Forms;
using LordeNix;
using LordeNix.BaseObject;
using ModuleCostStructureAnalyze.Data;
using ModuleCostStructureAnalyze.UI;
using ModuleSupplierCompare.BaseObject;
using ModuleSupplierCompare.Compare;
using ModuleSupplierCompare.UI;
using Xunit;

namespace CALROLIN.Tests
{
    public class CostStructureAnalyzeTests
    {
        /// <summary>
        /// Built in memory, so the pure analysis tests need no data file.
        /// </summary>
        static readonly TaxpayerTypeObject General = new TaxpayerTypeObject(1, "一般纳税人");
        static readonly TaxpayerTypeObject Small = new TaxpayerTypeObject(2, "小规模纳税人");

        static AnalyzeInputTaxpayerTaxrate Part(TaxpayerTypeObject type, TaxrateLevelObject level, decimal percent)
        {
            // The first argument and the tax item are fixed; only the type, the level and the
            // share change.
            return new AnalyzeInputTaxpayerTaxrate(new TaxpayerTaxrateObject(1, null, type, level), percent);
        }

        /// <summary>
        /// Income 1130 at 13 %, profit 10 %, business tax 5 %; 60 % of the cost split between
        /// 13 % and 6 % suppliers, 40 % at 9 %.
        /// </summary>
        static AnalyzeInput Input()
        {
            AnalyzeInput input = new AnalyzeInput();
            input.TotalIncome = 1130;
            input.Taxrate = 0.13m;
            input.RateOfProfit = 0.1m;
            input.BusinessTaxrate = 0.05m;
            // With the cost 960.5, row 1's 60 % split 50/50 gives 288.15 and 288.15, and row 2's
            // 40 % gives 384.2.
            AnalyzeInputRow row1 = new AnalyzeInputRow(new CostItemObject(1, "材料", null), 0.6m);
            row1.Items.Add(Part(General, new TaxrateLevelObject(13, 0.13m), 0.5m));
            row1.Items.Add(Part(Small, new TaxrateLevelObject(6, 0.06m), 0.5m));
            AnalyzeInputRow row2 = new AnalyzeInputRow(new CostItemObject(2, "运输", null), 0.4m);
            row2.Items.Add(Part(General, new TaxrateLevelObject(9, 0.09m), 1m));
            input.Rows.Add(row1);
            input.Rows.Add(row2);
            return input;
        }

        static List<string> Describe(AnalyzeResult result)
        {
            List<string> lines = new List<string>();
            foreach (AnalyzeResultRow row in result.Rows)
                lines.Add(string.Format("{0}|{1}|{2}|{3}", row.Name, row.BeforeChange.ToString("F6"), row.AfterChange.ToString("F6"), row.IsPercent));
            return lines;
        }

        [Fact]
        public void AnalyzeGivesTheTaxesAndRowsComputedByHand()
        {
            AnalyzeProcess process = new AnalyzeProcess(Input());
            Assert.True(process.Analyze());
            // cost without business tax 1130 × 0.9 − 56.5 = 960.5; input tax
            // 288.15 / 1.13 × 0.13 + 288.15 / 1.06 × 0.06 + 384.2 / 1.09 × 0.09
            Assert.Equal(960.5m, process.TotalCostNoBusinessTax);
            Assert.Equal(81.183313m, Math.Round(process.TotalInputTax, 6));
            // Before the change only business tax is due: 1130 × 0.05 = 56.5, a rate of 0.05.
            // After it, output tax is 1130 / 1.13 × 0.13 = 130, payable is 130 − 81.183313 =
            // 48.816687, and the rate is 48.816687 / 1000 = 0.048817.
            Assert.Equal(new List<string> {
                "销项税额|0.000000|130.000000|False",
                "进项税额|0.000000|81.183313|False",
                "应纳税额|56.500000|48.816687|False",
                "税负率|0.050000|0.048817|True" }, Describe(process.AnalyzeResult));
        }

        [Fact]
        public void AnItemWithoutALevelFailsTheAnalysis()
        {
            AnalyzeInput input = Input();
            // One extra share with no level, even at share 0, must make Analyze return false.
            input.Rows[1].Items.Add(Part(Small, null, 0));
            Assert.False(new AnalyzeProcess(input).Analyze());
        }

        [Fact]
        public void SavedResultReadsBackAsTheHistoryReadsIt()
        {
            TestData.Fresh();
            // The save is keyed to the current user, and the query below finds it by user_id '2'
            // and the name passed to SaveResult.
            Common.CurrentUser = new UserObject("2", "user", UserObject.UserType.Normal);
            AnalyzeProcess process = new AnalyzeProcess(Input());
            process.Analyze();
            using (FrmCostStructureAnalyze form = new FrmCostStructureAnalyze())
                Assert.True((bool)TestData.Call(form, "SaveResult", process.AnalyzeResult, "测算一"));

            AnalyzeResult read = null;
            using (SQLiteConnection conn = new SQLiteConnection(Common.ConnectString))
            {
                conn.Open();
                SQLiteCommand command = new SQLiteCommand("SELECT id, outputTax, inputTax, totalCostNoTax, businessTaxrate FROM app_data_cost_structure_analyze WHERE user_id='2' AND analyze_name='测算一'", conn);
                long id;
                using (SQLiteDataReader reader = command.ExecuteReader())
                {
                    Assert.True(reader.Read());
                    id = Convert.ToInt64(reader["id"]);
                    read = new AnalyzeResult(Convert.ToDecimal(reader["outputTax"]), Convert.ToDecimal(reader["inputTax"]),
                        Convert.ToDecimal(reader["totalCostNoTax"]), Convert.ToDecimal(reader["businessTaxrate"]));
                }
                command.CommandText = "SELECT rowName, afterChange, beforeChange, isPercent FROM app_data_cost_structure_analyze_row WHERE analyze_id=" + id;
                using (SQLiteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                        read.Rows.Add(new AnalyzeResultRow(Convert.ToString(reader["rowName"]), Convert.ToDecimal(reader["afterChange"]),
                            Convert.ToDecimal(reader["beforeChange"]), Convert.ToBoolean(reader["isPercent"])));
                }
            }
            // InputTax is compared to 6 places, the precision Describe prints.
            Assert.Equal(Math.Round(process.AnalyzeResult.InputTax, 6), Math.Round(read.InputTax, 6));
            Assert.Equal(Describe(process.AnalyzeResult), Describe(read));
        }
    }

    public class CostStructureFormTests
    {
        /// <summary>
        /// Column 1 of every row as displayed; the last row is the total.
        /// </summary>
        static List<string> Percents(DataGridView grid)
        {
            List<string> cells = new List<string>();
            foreach (DataGridViewRow row in grid.Rows)
                cells.Add(Convert.ToString(row.Cells[1].Value));
            return cells;
        }

        /// <summary>
        /// Cost items a and b on P-C (two taxpayer rates), c on Q'R (one rate).
        /// </summary>
        static void SeedCostItems()
        {
            TestData.Fresh();
            TestData.SeedDictionary();
            TestData.Scalar("INSERT INTO app_cfg_cost_item (cost_item_name, taxrate_item_id) VALUES ('a', 'c1'), ('b', 'c1'), ('c', 'q1')");
        }

        [Fact]
        public void TheCostGridSplitsEvenlyAndTakesTypedPercents()
        {
            SeedCostItems();
            using (FrmCostStructureAnalyze form = new FrmCostStructureAnalyze())
            {
                TestData.Call(form, "LoadCostItems");
                TestData.Call(form, "Reset");
                DataGridView grid = (DataGridView)form.Controls.Find("dataGridViewCostStructure", true)[0];
                // Three items share 100 %: 0.33, 0.33 and the remaining 0.34 on the last, so the
                // sum is exact. The expected text follows the current culture's P00 format.
                string third = 0.33m.ToString("P00"), last = 0.34m.ToString("P00");
                Assert.Equal(new List<string> { third, third, last, "100%" }, Percents(grid));

                // A single digit is that percent; text that is no number becomes 0%.
                grid.Rows[0].Cells[1].Value = "5";
                TestData.Call(form, "dataGridViewCostStructure_CellEndEdit", null, new DataGridViewCellEventArgs(1, 0));
                grid.Rows[1].Cells[1].Value = "abc%";
                TestData.Call(form, "dataGridViewCostStructure_CellEndEdit", null, new DataGridViewCellEventArgs(1, 1));
                // The total is counted again: 5 + 0 + 34 = 39 %.
                Assert.Equal(new List<string> { "5%", "0%", last, "39%" }, Percents(grid));
            }
        }

        [Fact]
        public void TheTaxpayerSplitTurnsTextIntoZeroAndCountsTheTotalAgain()
        {
            SeedCostItems();
            using (FrmTaxpayerPercent dialog = new FrmTaxpayerPercent())
            {
                dialog.CostItem = Common.CostItems.GetItemByName("a");
                dialog.AnalyzeInputTaxpayerTaxrates = new List<AnalyzeInputTaxpayerTaxrate>();
                foreach (TaxpayerTaxrateObject taxrate in dialog.CostItem.TaxrateItem.Taxrates)
                    dialog.AnalyzeInputTaxpayerTaxrates.Add(new AnalyzeInputTaxpayerTaxrate(taxrate, 0.5m));
                TestData.Call(dialog, "FrmTaxpayerPercent_Load", null, EventArgs.Empty);
                DataGridView grid = (DataGridView)dialog.Controls.Find("dataGridViewTaxpayer", true)[0];

                // The text xy becomes 0 %, so the total is 0 + 50 = 50 %.
                grid.Rows[0].Cells[1].Value = "xy";
                TestData.Call(dialog, "dataGridViewTaxpayer_CellEndEdit", null, new DataGridViewCellEventArgs(1, 0));
                Assert.Equal(new List<string> { "0%", 0.5m.ToString("P00"), "50%" }, Percents(grid));
            }
        }
    }

    public class SupplierCompareTests
    {
        static SupplierOffer Offer(int id, string name, TaxpayerTypeObject type, decimal rate, decimal price)
        {
            // Each offer gets its own rate object whose level ID is the rate times 100, so 0.13 →
            // 13.
            TaxrateItemObject item = new TaxrateItemObject("t1", "运输", "运输", true, "");
            TaxpayerTaxrateObject taxrate = new TaxpayerTaxrateObject(id, item, type, new TaxrateLevelObject((int)(rate * 100), rate));
            SupplierOffer offer = new SupplierOffer(id, name, type.TaxpayerTypeName);
            offer.TaxrateItemOffer = new TaxrateItemOffer(new SupplierTaxrateItem("1", "运输费", item, taxrate));
            offer.TaxrateItemOffer.OfferPrice = price;
            return offer;
        }

        /// <summary>
        /// Income tax 25 %, surcharges 12 %: A 113 at 13 %, B 103 at 3 %, C 100 at 6 %.
        /// </summary>
        static CompareResult Compared()
        {
            TaxpayerTypeObject general = new TaxpayerTypeObject(1, "一般纳税人");
            TaxpayerTypeObject small = new TaxpayerTypeObject(2, "小规模纳税人");
            CompareResult result = new CompareResult(0.25m, 0.12m);
            result.AddSupplierOffer(Offer(1, "A", general, 0.13m, 113));
            result.AddSupplierOffer(Offer(2, "B", small, 0.03m, 103));
            result.AddSupplierOffer(Offer(3, "C", general, 0.06m, 100));
            Assert.True(result.Compare());
            return result;
        }

        [Fact]
        public void CompareFindsTheLowestFundoutAndTheAdjustments()
        {
            CompareResult result = Compared();
            // A: 113 − (13 × 1.12 + (100 − 1.56) × 0.25) = 73.83; B 74.73; C 70.25
            Assert.Equal(73.83m, result.Items.GetItemByName("A").Fundout);
            Assert.Equal(74.73m, result.Items.GetItemByName("B").Fundout);
            Assert.Equal("C", result.Best.SupplierName);
            // The expected adjustments equal (73.83 − 70.25) × 113 / 73.83 ≈ 5.48 for A and 4.48 ×
            // 103 / 74.73 ≈ 6.17 for B, both negated.
            Assert.Equal(-5.48m, result.Items.GetItemByName("A").OfferAdjust);
            Assert.Equal(-6.17m, result.Items.GetItemByName("B").OfferAdjust);

            // Compared again after C's price rises: A is best now and keeps no adjustment.
            result.Items.GetItemByName("C").TaxrateItemOffer.OfferPrice = 200;
            Assert.True(result.Compare());
            Assert.Equal("A", result.Best.SupplierName);
            Assert.Equal(0m, result.Items.GetItemByName("A").OfferAdjust);
        }

        [Fact]
        public void ATieKeepsTheFirstOffer()
        {
            TaxpayerTypeObject general = new TaxpayerTypeObject(1, "一般纳税人");
            CompareResult result = new CompareResult(0.25m, 0.12m);
            // Equal offers give equal fundouts, and D, added first, must stay best.
            result.AddSupplierOffer(Offer(1, "D", general, 0.13m, 113));
            result.AddSupplierOffer(Offer(2, "E", general, 0.13m, 113));
            result.Compare();
            Assert.Equal("D", result.Best.SupplierName);
        }

        [Fact]
        public void SavedComparisonReadsBackThroughTheHistory()
        {
            TestData.Fresh();
            Common.CurrentUser = new UserObject("2", "user", UserObject.UserType.Normal);
            CompareResult saved = Compared();
            Assert.True(CompareDatabase.InsertToDB(saved, "比价一"));
            // A supplier whose tax item row was never written: the history's LEFT JOIN gives it nulls.
            TestData.Scalar("INSERT INTO app_data_supplier_compare_detail (compare_id, supplier_id, supplier_name, supplier_type) VALUES (1, 4, 'D', '一般纳税人')");

            CompareResult read;
            using (FrmCompareResultHistory history = new FrmCompareResultHistory())
            {
                // The search fills the grid. The double-click opens a dialog, which
                // CloseNextDialog shuts, and the row's Tag then holds a record with a
                // compareResult property.
                TestData.Call(history, "btnSearch_Click", null, EventArgs.Empty);
                DataGridView grid = (DataGridView)history.Controls.Find("dataGridViewCompareResult", true)[0];
                grid.Rows[0].Selected = true;
                TestData.CloseNextDialog();
                TestData.Call(history, "dataGridViewCompareResult_CellDoubleClick", null, null);
                object record = grid.Rows[0].Tag;
                read = (CompareResult)record.GetType().GetProperty("compareResult").GetValue(record);
            }
            // Only the three saved offers come back, so D, whose tax item columns are null, is not
            // among them.
            Assert.Equal(3, read.Items.Count);
            Assert.Equal("C", read.Best.SupplierName);
            foreach (SupplierOffer o in saved.Items)
            {
                SupplierOffer r = read.Items.GetItemByID(o.ID);
                Assert.Equal(o.SupplierName + o.TaxpayerTypeName + o.TaxrateItemOffer.Name + o.OfferPrice + o.OfferAdjust,
                    r.SupplierName + r.TaxpayerTypeName + r.TaxrateItemOffer.Name + r.OfferPrice + r.OfferAdjust);
            }
            // The best supplier is stored by its ID, and C was added with ID 3.
            Assert.Equal(3L, TestData.Scalar("SELECT best_supplier_id FROM app_data_supplier_compare"));
        }
    }

    public class TipButtonTests
    {
        [Fact]
        public void EmptyOrNullTipTextFallsBackToTheCaption()
        {
            // TipText falls back to the button's Text when it is set to empty or null.
            using (TipButton.TipButton button = new TipButton.TipButton())
            {
                button.Text = "保存";
                button.TipText = "保存到文件";
                Assert.Equal("保存到文件", button.TipText);
                button.TipText = "";
                Assert.Equal("保存", button.TipText);
                button.TipText = null;
                Assert.Equal("保存", button.TipText);
            }
        }
    }
}
