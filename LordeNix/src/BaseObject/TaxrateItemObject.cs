namespace LordeNix.BaseObject
{
    /// <summary>
    /// 税目对象
    /// </summary>
    public class TaxrateItemObject : CALROLINObject
    {
        /// <summary>
        /// 税目显示名称（本级名称）
        /// </summary>
        private string _taxrateItemShowName = "";
        /// <summary>
        /// 是否是末级税目
        /// </summary>
        private bool _isLeafItem = false;
        /// <summary>
        /// 上级税目ID，顶级税目为""
        /// </summary>
        private string _parentTaxrateItemID = "";
        /// <summary>
        /// 下级税目
        /// </summary>
        private CALROLINObjectDictionary<TaxrateItemObject> _childs = new CALROLINObjectDictionary<TaxrateItemObject>();
        /// <summary>
        /// 各纳税人类型的税率
        /// </summary>
        private CALROLINObjectDictionary<TaxpayerTaxrateObject> _taxrates = new CALROLINObjectDictionary<TaxpayerTaxrateObject>();

        /// <summary>
        /// 构造函数：ID为税目ID，名称为税目全称（唯一），显示名称另存
        /// </summary>
        /// <param name="taxrateItemID">税目ID</param>
        /// <param name="taxrateItemName">税目全称（各级以"-"连接）</param>
        /// <param name="taxrateItemShowName">显示名称</param>
        /// <param name="isLeafItem">是否是末级税目</param>
        /// <param name="parentTaxrateItemID">上级税目ID</param>
        public TaxrateItemObject(string taxrateItemID, string taxrateItemName, string taxrateItemShowName, bool isLeafItem, string parentTaxrateItemID)
            : base(taxrateItemID, taxrateItemName)
        {
            _taxrateItemShowName = taxrateItemShowName;
            _isLeafItem = isLeafItem;
            _parentTaxrateItemID = parentTaxrateItemID ?? "";
        }

        /// <summary>
        /// 由税目全称生成税目ID，同一全称总是得到同一ID（32位）
        /// </summary>
        /// <param name="taxrateItemName">税目全称</param>
        public static string GenerateID(string taxrateItemName)
        {
            return Common.GetMD5Hash(taxrateItemName);
        }

        /// <summary>
        /// 税目ID
        /// </summary>
        public string TaxrateItemID
        {
            get { return ID; }
        }

        /// <summary>
        /// 显示名称
        /// </summary>
        public string TaxrateItemShowName
        {
            get { return _taxrateItemShowName; }
        }

        /// <summary>
        /// 是否是末级税目
        /// </summary>
        public bool IsLeafItem
        {
            get { return _isLeafItem; }
        }

        /// <summary>
        /// 上级税目ID
        /// </summary>
        public string ParentItemID
        {
            get { return _parentTaxrateItemID; }
        }

        /// <summary>
        /// 下级税目
        /// </summary>
        public CALROLINObjectDictionary<TaxrateItemObject> Childs
        {
            get { return _childs; }
        }

        /// <summary>
        /// 各纳税人类型的税率
        /// </summary>
        public CALROLINObjectDictionary<TaxpayerTaxrateObject> Taxrates
        {
            get { return _taxrates; }
        }
    }
}
