/*
 * Computes one cost item's input tax. The total cost is split by the item's percent, then by each
 * taxpayer-taxrate share, and the tax is extracted from each share as a tax-inclusive amount.
 */
namespace ModuleCostStructureAnalyze.Data
{
    /// <summary>
    /// 一个成本项目的测算：按成本占比分得成本，各纳税人类型按其占比和税率（含税）计算进项税额
    /// </summary>
    public class AnalyzeProcessRow
    {
        AnalyzeInputRow _inputRow = null;

        decimal _cost = 0;
        decimal _inputTax = 0;

        public AnalyzeProcessRow(AnalyzeInputRow inputRow)
        {
            _inputRow = inputRow;
        }

        /// <summary>
        /// 测算本行，有税率没有级别时返回 false
        /// </summary>
        /// <param name="totalCostNoBusinessTax">不含营业税的总成本</param>
        public bool Process(decimal totalCostNoBusinessTax)
        {
            // For example, a total of 1000 with Percent 0.4 gives a row cost of 400.
            _cost = totalCostNoBusinessTax * _inputRow.Percent;
            // Resetting here keeps repeated Process calls from adding onto an earlier total.
            _inputTax = 0;

            foreach (AnalyzeInputTaxpayerTaxrate item in _inputRow.Items)
            {
                // An early return leaves _inputTax holding only the sum of the items before this
                // one.
                if (null == item.TaxpayerTaxrate.TaxrateLevel)
                    return false;

                decimal taxrate = item.TaxpayerTaxrate.TaxrateLevel.TaxrateLevelValue;
                // For example, 400 × 0.5 = 200, and at a rate of 0.06 this share adds 200 / 1.06 ×
                // 0.06 ≈ 11.32.
                decimal part = _cost * item.Percent;
                // 与销项税额一样从含税金额中取税额，例如 113 在 0.13 时为 13
                _inputTax += part / (1 + taxrate) * taxrate;
            }
            return true;
        }

        /// <summary>
        /// 进项税额
        /// </summary>
        public decimal InputTax
        {
            get { return _inputTax; }
        }
    }
}
