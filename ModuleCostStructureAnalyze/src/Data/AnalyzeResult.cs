/*
 * Holds the outcome of an estimate as four saved values and a list of before-and-after comparison
 * rows. AnalyzeResultRow pairs a row name with its business-tax (before) and VAT (after) values
 * and a flag for percent display. Built from an AnalyzeProcess, the result derives four rows:
 * output tax, input tax, tax payable, and tax burden rate. Built from the four values alone, Rows
 * starts empty and is left for the caller to fill.
 */
using System.Collections.Generic;

namespace ModuleCostStructureAnalyze.Data
{
    /// <summary>
    /// 改革前后的对比行
    /// </summary>
    public class AnalyzeResultRow
    {
        private string _name = "";
        private decimal _afterChange = 0;
        private decimal _beforeChange = 0;
        /// <summary>
        /// FrmAnalyzeResult reads this flag to format the row with "P2" instead of "N2".
        /// </summary>
        private bool _isPercent = false;

        public AnalyzeResultRow(string name, decimal afterChange, decimal beforeChange, bool isPercent)
        {
            _name = name;
            _afterChange = afterChange;
            _beforeChange = beforeChange;
            _isPercent = isPercent;
        }

        public string Name
        {
            get { return _name; }
        }
        /// <summary>
        /// 改革后（增值税）
        /// </summary>
        public decimal AfterChange
        {
            get { return _afterChange; }
        }
        /// <summary>
        /// 改革前（营业税）
        /// </summary>
        public decimal BeforeChange
        {
            get { return _beforeChange; }
        }
        /// <summary>
        /// 是否以百分比显示
        /// </summary>
        public bool IsPercent
        {
            get { return _isPercent; }
        }
    }

    /// <summary>
    /// 测算结果：保存的四个数值和由它们得出的改革前后对比
    /// </summary>
    public class AnalyzeResult
    {
        private decimal _outputTax = 0;
        private decimal _inputTax = 0;
        private decimal _totalCostNoTax = 0;
        private decimal _businessTaxrate = 0;
        /// <summary>
        /// Rows hands out this same list object, which lets callers fill it when the value
        /// constructor leaves it empty.
        /// </summary>
        private List<AnalyzeResultRow> _rowList = new List<AnalyzeResultRow>();

        /// <summary>
        /// 由保存的数值构造，对比行由调用者装载
        /// </summary>
        public AnalyzeResult(decimal outputTax, decimal inputTax, decimal totalCostNoTax, decimal businessTaxrate)
        {
            _outputTax = outputTax;
            _inputTax = inputTax;
            _totalCostNoTax = totalCostNoTax;
            _businessTaxrate = businessTaxrate;
        }

        /// <summary>
        /// 由测算过程构造并生成对比行
        /// </summary>
        public AnalyzeResult(AnalyzeProcess process)
            : this(process.TotalOutputTax, process.TotalInputTax, process.TotalCostNoTax, process.BusinessTaxrate)
        {
            // VAT payable is output minus input, for example 130 − 50 = 80.
            decimal vat = OutputTax - InputTax;
            // The before column is 0 for the output and input rows because the business tax figure
            // has no such parts.
            _rowList.Add(new AnalyzeResultRow("销项税额", OutputTax, 0, false));
            _rowList.Add(new AnalyzeResultRow("进项税额", InputTax, 0, false));
            // Business tax is charged on cost plus output tax, for example (1000 + 130) × 0.03 =
            // 33.9, compared with 80 as VAT.
            _rowList.Add(new AnalyzeResultRow("应纳税额", vat, (TotalCostNoTax + OutputTax) * BusinessTaxrate, false));
            // Burden is 80 / 1000 = 0.08 after the change against 0.03 before; a TotalCostNoTax of
            // 0 makes this decimal division throw DivideByZeroException.
            _rowList.Add(new AnalyzeResultRow("税负率", vat / TotalCostNoTax, BusinessTaxrate, true));
        }

        public decimal OutputTax
        {
            get { return _outputTax; }
        }

        public decimal InputTax
        {
            get { return _inputTax; }
        }

        public decimal TotalCostNoTax
        {
            get { return _totalCostNoTax; }
        }

        public decimal BusinessTaxrate
        {
            get { return _businessTaxrate; }
        }

        /// <summary>
        /// Callers receive the live list, not a copy.
        /// </summary>
        public List<AnalyzeResultRow> Rows
        {
            get { return _rowList; }
        }
    }
}
