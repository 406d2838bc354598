using System;

namespace LordeNix.BaseObject
{
    /// <summary>
    /// 纳税人类型
    /// </summary>
    public class TaxpayerTypeObject : CALROLINObject
    {
        /// <summary>
        /// 纳税人类型ID
        /// </summary>
        private int _taxpayerTypeID = -1;
        /// <summary>
        /// 纳税人类型名称
        /// </summary>
        private string _taxpayerTypeName = "";

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="taxpayerTypeId">纳税人类型ID</param>
        /// <param name="taxpayerTypeName">纳税人类型名称</param>
        public TaxpayerTypeObject(int taxpayerTypeId, string taxpayerTypeName)
            : base(Convert.ToString(taxpayerTypeId), taxpayerTypeName)
        {
            _taxpayerTypeID = taxpayerTypeId;
            _taxpayerTypeName = taxpayerTypeName;
        }

        /// <summary>
        /// 纳税人类型ID
        /// </summary>
        public int TaxpayerTypeID
        {
            get { return _taxpayerTypeID; }
        }

        /// <summary>
        /// 纳税人类型名称
        /// </summary>
        public string TaxpayerTypeName
        {
            get { return _taxpayerTypeName; }
        }

        /// <summary>
        /// 表格中显示名称
        /// </summary>
        public override string ToString()
        {
            return TaxpayerTypeName;
        }
    }
}
