/*
 * Describes one supplier's quote: the supplier's id, name and taxpayer type name, plus an optional
 * TaxrateItemOffer. Price, adjustment and fundout are read through that offer on every access and
 * are 0 while no offer is set. Fundout is computed by the offer from the two tax values stored on
 * this object, so those values should be set before Fundout is read.
 */
using System;

namespace ModuleSupplierCompare.Compare
{
    /// <summary>
    /// 供应商报价
    /// </summary>
    public class SupplierOffer : LordeNix.BaseObject.CALROLINObject
    {
        /// <summary>
        /// ID为供应商ID的文本，名称为供应商名称
        /// </summary>
        public SupplierOffer(int supplierID, string supplierName, string taxpayerTypeName)
            : base(Convert.ToString(supplierID), supplierName)
        {
            // The base object receives the id as text and the name, while these fields keep the
            // integer id and the original strings for the typed properties.
            _supplierID = supplierID;
            _supplierName = supplierName;
            _taxpayerTypeName = taxpayerTypeName;
        }

        #region 属性
        /// <summary>
        /// 供应商ID
        /// </summary>
        public int SupplierID
        {
            get { return _supplierID; }
        }

        /// <summary>
        /// 供应商名称
        /// </summary>
        public string SupplierName
        {
            get { return _supplierName; }
        }

        /// <summary>
        /// 纳税人类型名称
        /// </summary>
        public string TaxpayerTypeName
        {
            get { return _taxpayerTypeName; }
        }

        /// <summary>
        /// 税目报价
        /// </summary>
        public TaxrateItemOffer TaxrateItemOffer
        {
            get { return _taxrateItemOffer; }
            // Assigning null makes OfferPrice, OfferAdjust and Fundout read as 0.
            set { _taxrateItemOffer = value; }
        }

        /// <summary>
        /// 企业所得税
        /// </summary>
        public decimal QiYeSuoDeShui
        {
            get { return _qiYeSuoDeShui; }
            // This value and ZengZhiShuiJiFuJia are passed into CalculateFundout, so changing
            // either one changes the next Fundout read.
            set { _qiYeSuoDeShui = value; }
        }

        /// <summary>
        /// 增值税及附加
        /// </summary>
        public decimal ZengZhiShuiJiFuJia
        {
            get { return _zengZhiShuiJiFuJia; }
            set { _zengZhiShuiJiFuJia = value; }
        }

        /// <summary>
        /// 报价，没有税目报价时为0
        /// </summary>
        public decimal OfferPrice
        {
            // Read straight from the current offer each time and not stored, so replacing
            // TaxrateItemOffer changes the result at once.
            get { return null == _taxrateItemOffer ? 0 : _taxrateItemOffer.OfferPrice; }
        }

        /// <summary>
        /// 价格调整，没有税目报价时为0
        /// </summary>
        public decimal OfferAdjust
        {
            get { return null == _taxrateItemOffer ? 0 : _taxrateItemOffer.OfferAdjust; }
        }

        /// <summary>
        /// 流转额，没有税目报价时为0
        /// </summary>
        public decimal Fundout
        {
            // Recomputed on every read with the current tax values; for example, two reads with
            // different QiYeSuoDeShui values in between can return different fundouts.
            get { return null == _taxrateItemOffer ? 0 : _taxrateItemOffer.CalculateFundout(QiYeSuoDeShui, ZengZhiShuiJiFuJia); }
        }
        #endregion

        /// <summary>
        /// The initializers run before the constructor body, which then overwrites the id, name and
        /// type; the offer and the two tax values stay at null and 0 until they are set.
        /// </summary>
        private int _supplierID = -1;
        private string _supplierName = "";
        private string _taxpayerTypeName = "";
        private TaxrateItemOffer _taxrateItemOffer = null;
        private decimal _qiYeSuoDeShui = 0;
        private decimal _zengZhiShuiJiFuJia = 0;
    }
}
