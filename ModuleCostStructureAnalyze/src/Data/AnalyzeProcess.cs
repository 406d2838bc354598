/*
 * Turns an AnalyzeInput into tax and cost figures. Analyze derives the pre-tax total, output tax,
 * pre-tax amount, business tax and the cost left after profit and business tax. It then hands that
 * remaining cost to one AnalyzeProcessRow for each input row with a positive Percent, and sums the
 * rows' input tax. The read-only properties expose these fields. AnalyzeResult is built from this
 * object only after every total and row is in place, so it stays null until an Analyze call
 * succeeds.
 */
using System.Collections.Generic;

namespace ModuleCostStructureAnalyze.Data
{
    public class AnalyzeProcess
    {
        AnalyzeInput _analyzeInput = null;

        decimal _totalCost = 0;
        decimal _taxrate = 0;
        decimal _totalCostNoTax = 0;
        decimal _totalOutputTax = 0;

        decimal _preTaxrate = 0;
        decimal _preTax = 0;

        decimal _rateOfProfit = 0;
        decimal _businessTaxrate = 0;

        decimal _businessTax = 0;

        decimal _totalCostNoBusinessTax = 0;

        decimal _totalInputTax = 0;

        /// <summary>
        /// Holds the processed rows of the last Analyze call; it is cleared at the start of each
        /// call, so rows never accumulate across runs.
        /// </summary>
        List<AnalyzeProcessRow> _rowList = new List<AnalyzeProcessRow>();
        
        AnalyzeResult _analyzeResult = null;

        public AnalyzeProcess(AnalyzeInput analyzeInput)
        {
            _analyzeInput = analyzeInput;
        }

        public bool Analyze()
        {
            _analyzeResult = null;
            _totalCost = _analyzeInput.TotalIncome;
            _taxrate = _analyzeInput.Taxrate;
            // Taxrate is used as a fraction: TotalIncome 113 at 0.13 gives 113 / 1.13 = 100 before
            // tax and 13 output tax. A Taxrate of -1 makes the divisor zero, and decimal division
            // then throws.
            _totalCostNoTax = _totalCost / (1 + _taxrate);

            _totalOutputTax = _totalCostNoTax * _taxrate;

            _preTaxrate = _analyzeInput.Pretaxrate;
            _preTax = _totalCostNoTax * _preTaxrate;

            _rateOfProfit = _analyzeInput.RateOfProfit;

            _businessTaxrate = _analyzeInput.BusinessTaxrate;
            // Business tax is taken on the tax-inclusive total, not on TotalCostNoTax; 113 at 0.01
            // gives 1.13.
            _businessTax = _totalCost * _businessTaxrate;

            // With RateOfProfit 0.1 the example gives 113 × 0.9 − 1.13 = 100.57, the amount passed
            // to each row's Process call.
            _totalCostNoBusinessTax = (_totalCost * (1 - _rateOfProfit)) - _businessTax;
            
            _totalInputTax = 0;
            Rows.Clear();
            
            if (_analyzeInput.Rows.Count > 0)
            {
                foreach (AnalyzeInputRow row in _analyzeInput.Rows)
                {
                    // Rows with zero or negative Percent are left out of Rows and add no input
                    // tax.
                    if (row.Percent <= 0)
                        continue;

                    AnalyzeProcessRow resultRow = new AnalyzeProcessRow(row);

                    // A failing row ends the run with false; Rows and TotalInputTax then hold only
                    // the rows before it, and AnalyzeResult stays null.
                    if (!resultRow.Process(_totalCostNoBusinessTax))
                        return false;

                    _totalInputTax += resultRow.InputTax;

                    this.Rows.Add(resultRow);
                }
            }
            // Created last because the result is built from this object, which must by now carry
            // every total and row.
            _analyzeResult = new AnalyzeResult(this);
            return true;
        }

        public AnalyzeResult AnalyzeResult
        {
            get { return _analyzeResult; }
        }

        public decimal TotalCost
        {
            get { return _totalCost; }
        }

        public decimal Taxrate
        {
            get { return _taxrate; }
        }

        public decimal TotalCostNoTax
        {
            get { return _totalCostNoTax; }
        }

        public decimal TotalOutputTax
        {
            get { return _totalOutputTax; }
        }

        public decimal PreTaxrate
        {
            get { return _preTaxrate; }
        }

        public decimal PreTax
        {
            get { return _preTax; }
        }

        public decimal RateOfProfit
        {
            get { return _rateOfProfit; }
        }

        public decimal BusinessTaxrate
        {
            get { return _businessTaxrate; }
        }

        public decimal BusinessTax
        {
            get { return _businessTax; }
        }

        public decimal TotalCostNoBusinessTax
        {
            get { return _totalCostNoBusinessTax; }
        }

        public decimal TotalInputTax
        {
            get { return _totalInputTax; }
        }

        public List<AnalyzeProcessRow> Rows
        {
            get { return _rowList; }
        }
    }
}
