using System;
using LordeNix.Tools;

namespace LordeNix.BaseObject
{
    /// <summary>
    /// 纳税人类型与税率对应类
    /// </summary>
    public class TaxpayerTaxrateObject : CALROLINObject
    {
        /// <summary>
        /// 税率编号
        /// </summary>
        private int _taxrateID = -1;
        /// <summary>
        /// 税目
        /// </summary>
        private TaxrateItemObject _taxrateItem = null;
        /// <summary>
        /// 纳税人类型
        /// </summary>
        private TaxpayerTypeObject _taxpayerType = null;
        /// <summary>
        /// 税率类型
        /// </summary>
        private TaxrateLevelObject _taxrateLevel= null;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="taxrateID"></param>
        /// <param name="taxrateItem"></param>
        /// <param name="taxpayerType"></param>
        /// <param name="taxrateLevel"></param>
        public TaxpayerTaxrateObject(int taxrateID, TaxrateItemObject taxrateItem, TaxpayerTypeObject taxpayerType, TaxrateLevelObject taxrateLevel)
            : base(System.Convert.ToString(taxrateID), taxpayerType.TaxpayerTypeName)
        {
            // The base constructor reads taxpayerType.TaxpayerTypeName before this body runs, so
            // taxpayerType must not be null. The other arguments are stored unchecked.
            _taxrateID = taxrateID;
            // References are kept as given and shared with the caller.
            _taxrateItem = taxrateItem;
            _taxpayerType = taxpayerType;
            _taxrateLevel = taxrateLevel;
        }
        /// <summary>
        /// 税率编号
        /// </summary>
        public int TaxrateID
        {
            // All members are read-only, so a different rate or type needs a new object.
            get { return _taxrateID; }
        }
        /// <summary>
        /// 税目
        /// </summary>
        public TaxrateItemObject TaxrateItem
        {
            get { return _taxrateItem; }
        }
        /// <summary>
        /// 纳税人类型
        /// </summary>
        public TaxpayerTypeObject TaxpayerType
        {
            get { return _taxpayerType; }
        }
        /// <summary>
        /// 税率类型
        /// </summary>
        public TaxrateLevelObject TaxrateLevel
        {
            get { return _taxrateLevel; }
        }
    }
}
