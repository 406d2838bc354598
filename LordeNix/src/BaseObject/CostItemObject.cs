/*
 * Wraps a cost item's integer ID, its name and its linked tax rate item. The constructor passes
 * the ID as text, together with the name, to the CALROLINObject base. The ID setter keeps the
 * inherited _id equal to the integer, so the base view and the typed view agree.
 */
using System;

namespace LordeNix.BaseObject
{
    /// <summary>
    /// 成本项对象
    /// </summary>
    public class CostItemObject : CALROLINObject
    {
        /// <summary>
        /// 成本项ID
        /// </summary>
        private int _costItemID = -1;

        /// <summary>
        /// 成本项名称
        /// </summary>
        private string _costItemName = "";
        
        /// <summary>
        /// 税率逻辑项
        /// </summary>
        private TaxrateItemObject _taxrateItem = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="costItemID">成本项ID</param>
        /// <param name="costItemName">成本项名称</param>
        /// <param name="taxrateItem">税率逻辑项</param>
        public CostItemObject(int costItemID, string costItemName, TaxrateItemObject taxrateItem)
            : base(Convert.ToString(costItemID), costItemName)
        {
            // These are kept alongside the base copies so callers get the typed int without
            // parsing.
            this._costItemID = costItemID;
            this._costItemName = costItemName;
            this._taxrateItem = taxrateItem;
        }

        #region 属性
        /// <summary>
        /// 成本项ID
        /// </summary>
        public int CostItemID
        {
            get { return _costItemID; }
            set
            {
                _costItemID = value;
                // For value 42, _id becomes "42", the same text the constructor passed to the
                // base.
                this._id = string.Format("{0}", value);
            }
        }

        /// <summary>
        /// 成本项名称
        /// </summary>
        public string CostItemName
        {
            get
            {
                // There is no setter, so the name is fixed once the object is constructed.
                return _costItemName;
            }
        }

        /// <summary>
        /// 税率逻辑项
        /// </summary>
        public TaxrateItemObject TaxrateItem
        {
            get { return _taxrateItem; }
            set { _taxrateItem = value; }
        }
        #endregion

        public override string ToString()
        {
            // List controls that show items through ToString display the cost item name.
            return CostItemName;
        }
    }
}
