/*
 * Holds the input for a cost-structure analysis. AnalyzeInput carries the overall income and
 * rates, plus a list of rows. Each row pairs a cost item and its percent with a list of
 * taxpayer-rate entries, and each entry has its own percent. The lists start empty and have no
 * setter, so callers fill them by adding to the list returned from Rows or Items.
 */
using System.Collections.Generic;
using LordeNix.BaseObject;

namespace ModuleCostStructureAnalyze.Data
{
    public class AnalyzeInputRow
    {
        private CostItemObject _costItem = null;
        private decimal _percent = 0;
        /// <summary>
        /// Created with the row, so Items is never null and a new row has no entries.
        /// </summary>
        private List<AnalyzeInputTaxpayerTaxrate> _taxpayerTaxrateList = new List<AnalyzeInputTaxpayerTaxrate>();

        public AnalyzeInputRow(
            CostItemObject costItem,
            decimal percent 
            )
        {
            _costItem = costItem;
            _percent = percent;
        }

        public CostItemObject CostItem
        {
            get { return _costItem; }
        }
        public decimal Percent
        {
            get { return _percent; }
        }
        public List<AnalyzeInputTaxpayerTaxrate> Items
        {
            get { return _taxpayerTaxrateList; }
        }
    }

    public class AnalyzeInput
    {
        /// <summary>
        /// Created with the object, so Rows starts empty rather than null.
        /// </summary>
        private List<AnalyzeInputRow> _rowList = new List<AnalyzeInputRow>();

        #region 属性


        public decimal TotalIncome { get; set; } //总收入
        public decimal RateOfProfit { get; set; } //利润率
        public decimal BusinessTaxrate { get; set; } //营业税税率
        public decimal Taxrate { get; set; } //增值税税率
        public decimal Pretaxrate { get; set; } //下浮税率

        public List<AnalyzeInputRow> Rows
        {
            get { return _rowList; }
        }
        #endregion
    }

    /// <summary>
    /// 成本项目中一种纳税人类型的税率及其成本占比
    /// </summary>
    public class AnalyzeInputTaxpayerTaxrate
    {
        private TaxpayerTaxrateObject _taxpayerTaxrate = null;
        private decimal _percent = 0;

        public AnalyzeInputTaxpayerTaxrate(TaxpayerTaxrateObject taxpayerTaxrate, decimal percent)
        {
            _taxpayerTaxrate = taxpayerTaxrate;
            _percent = percent;
        }

        public TaxpayerTaxrateObject TaxpayerTaxrate
        {
            get { return _taxpayerTaxrate; }
        }
        /// <summary>
        /// 成本占比（小数）
        /// </summary>
        public decimal Percent
        {
            get { return _percent; }
            // Unlike the row's Percent, which is fixed by its constructor, this share can be
            // changed after construction.
            set { _percent = value; }
        }
    }
}
