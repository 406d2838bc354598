using System;
using LordeNix.Tools;

namespace LordeNix.BaseObject
{
    /// <summary>
    /// 税目税率等级类
    /// </summary>
    public class TaxrateLevelObject : CALROLINObject
    {
        /// <summary>
        /// 税率等级ID
        /// </summary>
        private int _taxrateLevelID = -1;
        /// <summary>
        /// 税率值
        /// </summary>
        private decimal _taxrateLevelValue = 0;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="taxrateLevelID"></param>
        /// <param name="taxrateLevelValue"></param>
        public TaxrateLevelObject(int taxrateLevelID, decimal taxrateLevelValue)
            : base(System.Convert.ToString(taxrateLevelID), taxrateLevelValue.ToString("0.##########%"))
        {
            // The base also receives the ID as text and the value as a percent that keeps its
            // decimals, e.g. 0.17 -> "17%" and 0.0005 -> "0.05%", so two levels never share a name.
            _taxrateLevelID = taxrateLevelID;
            _taxrateLevelValue = taxrateLevelValue;
        }
        /// <summary>
        /// 税率等级ID
        /// </summary>
        public int TaxrateLevelID
        {
            get
            {
                return _taxrateLevelID;
            }
        }
        /// <summary>
        /// 税率值
        /// </summary>
        public decimal TaxrateLevelValue
        {
            get
            {
                return _taxrateLevelValue;
            }
        }
        /// <summary>
        /// 获取百分比形式的税率值
        /// </summary>
        public string TaxrateLevelValuePercent
        {
            get
            {
                // The value is a fraction. Because no decimals are shown, 0.03 and 0.034 both read
                // "3%".
                return TaxrateLevelValue.ToString("P00");
            }
        }
        /// <summary>
        ///重载ToString
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Lists and grid cells holding this object display this percent text.
            return TaxrateLevelValuePercent;
        }
    }
}
