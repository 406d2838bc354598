using LordeNix.BaseObject;

namespace ModuleSupplierCompare.BaseObject
{
    /// <summary>
    /// 供应商关联税目：成本项目的税目及供应商纳税人类型的税率
    /// </summary>
    public class SupplierTaxrateItem : CALROLINObject
    {
        /// <summary>
        /// 税目
        /// </summary>
        private TaxrateItemObject _taxrateItem = null;
        /// <summary>
        /// 税率，税目没有该纳税人类型的税率时为 null
        /// </summary>
        private TaxpayerTaxrateObject _taxrate = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="name">名称</param>
        /// <param name="taxrateItem">税目</param>
        /// <param name="taxrate">税率</param>
        public SupplierTaxrateItem(string id, string name, TaxrateItemObject taxrateItem, TaxpayerTaxrateObject taxrate)
            : base(id, name)
        {
            _taxrateItem = taxrateItem;
            _taxrate = taxrate;
        }

        /// <summary>
        /// 税目
        /// </summary>
        public TaxrateItemObject TaxrateItem
        {
            get { return _taxrateItem; }
        }

        /// <summary>
        /// 税率
        /// </summary>
        public TaxpayerTaxrateObject Taxrate
        {
            get { return _taxrate; }
        }
    }
}
