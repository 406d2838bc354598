/*
 * Holds one supplier's record: an integer id, a name, a taxpayer type, an owner and contact and
 * bank details, plus a list of the tax items linked to the supplier. The constructor passes the
 * id, turned into text, and the name to the base object, and keeps its own copies of both for the
 * typed properties. Every string field starts as an empty string, so it reads as null only after a
 * caller sets it to null. The owner and the tax list can't be replaced after construction, but
 * callers fill the list in place, as the tax item picker form reads it.
 */
using System;
using System.Collections.Generic;
using LordeNix.BaseObject;

namespace ModuleSupplierCompare.BaseObject
{
    /// <summary>
    /// 供应商对象
    /// </summary>
    public class SupplierObject : CALROLINObject
    {
        /// <summary>
        /// The base object gets the id as a decimal string, for example 42 becomes "42", and the
        /// same integer is kept in _supplierID.
        /// </summary>
        public SupplierObject(int supplierID, string supplierName, TaxpayerTypeObject taxpayerType, UserObject owner)
            : base(System.Convert.ToString(supplierID), supplierName)
        {
            _supplierID = supplierID;
            _supplierName = supplierName;
            _taxpayerType = taxpayerType;
            _owner = owner;
        }

        #region 属性
        /// <summary>
        /// 供应商ID
        /// </summary>
        public int SupplierID
        {
            get { return _supplierID; }
            set
            {
                _supplierID = value;
                // Keeps the inherited text id in step with the integer id, so code that reads
                // either one sees the same supplier after a change.
                _id = string.Format("{0}", value); 
            }
        }

        /// <summary>
        /// 供应商名称
        /// </summary>
        public string SupplierName
        {
            get { return _supplierName; }
            // Sets only the local field; the name handed to the base constructor is left as it
            // was.
            set { _supplierName = value; }
        }

        /// <summary>
        /// 纳税人类型
        /// </summary>
        public TaxpayerTypeObject TaxpayerType
        {
            get { return _taxpayerType; }
            set { _taxpayerType = value; }
        }

        /// <summary>
        /// 创建人
        /// </summary>
        public UserObject Owner
        {
            // Read-only, so the owner given at construction stays for the life of the object.
            get { return _owner; }
        }

        /// <summary>
        /// 供应商关联税目
        /// </summary>
        public List<SupplierTaxrateItem> Taxrates
        {
            // Returns the live list, not a copy: callers add and remove linked tax items through
            // it.
            get { return _taxrates; }
        }

        /// <summary>
        /// 供应商等级
        /// </summary>
        public string SupplierLevel
        {
            get { return _supplierLevel; }
            set { _supplierLevel = value; }
        }

        /// <summary>
        /// 纳税人识别码
        /// </summary>
        public string TaxpayerID
        {
            get { return _taxpayerID; }
            set { _taxpayerID = value; }
        }

        /// <summary>
        /// 地址
        /// </summary>
        public string Address
        {
            get { return _address; }
            set { _address = value; }
        }
        /// <summary>
        /// 电话
        /// </summary>
        public string Telephone
        {
            get { return _telephone; }
            set { _telephone = value; }
        }
        /// <summary>
        /// 开户银行
        /// </summary>
        public string Bank
        {
            get { return _bank; }
            set { _bank = value; }
        }
        /// <summary>
        /// 账号
        /// </summary>
        public string AccountInfo
        {
            get { return _accountInfo; }
            set { _accountInfo = value; }
        }
        #endregion

        #region 成员变量
        /// <summary>
        /// 对象ID
        /// </summary>
        private int _supplierID = -1;
        /// <summary>
        /// 名称
        /// </summary>
        private string _supplierName = "";
        /// <summary>
        /// 纳税人类型
        /// </summary>
        private TaxpayerTypeObject _taxpayerType = null;
        /// <summary>
        /// 创建人
        /// </summary>
        private UserObject _owner = null;
        /// <summary>
        /// 供应商商等级
        /// </summary>
        private string _supplierLevel = "";
        /// <summary>
        /// 纳税人识别码
        /// </summary>
        private string _taxpayerID = "";
        /// <summary>
        /// 地址
        /// </summary>
        private string _address = "";
        /// <summary>
        /// 电话
        /// </summary>
        private string _telephone = "";
        /// <summary>
        /// 开户银行
        /// </summary>
        private string _bank = "";
        /// <summary>
        /// 账号
        /// </summary>
        private string _accountInfo = "";
        /// <summary>
        /// 关联税目
        /// </summary>
        private List<SupplierTaxrateItem> _taxrates = new List<SupplierTaxrateItem>();
        #endregion
    }
}
