/*
 * Collects supplier offers for one comparison, picks the offer with the lowest Fundout, and works
 * out how far each of the other offers would have to change its price to match it. The two tax
 * rates are set once in the constructor and copied onto each offer as it is added. A caller adds
 * offers, calls Compare, and then reads Best and each offer's OfferAdjust, which is why Best stays
 * null until Compare has run.
 */
using System;
using System.Linq;
using LordeNix.BaseObject;

namespace ModuleSupplierCompare.Compare
{
    /// <summary>
    /// 供应商比价结果
    /// </summary>
    public class CompareResult
    {
        public CompareResult(decimal qiYeSuoDeShui, decimal zengZhiShuiJiFuJia)
        {
            _qiYeSuoDeShui = qiYeSuoDeShui;
            _zengZhiShuiJiFuJia = zengZhiShuiJiFuJia;
        }

        #region 属性
        /// <summary>
        /// 项目列表
        /// </summary>
        public CALROLINObjectDictionary<SupplierOffer> Items
        {
            get { return _supplierList; }
        }

        /// <summary>
        /// 企业所得税%
        /// </summary>
        public decimal QiYeSuoDeShui
        {
            get { return _qiYeSuoDeShui; }
        }
        /// <summary>
        /// 增值税及附加%
        /// </summary>
        public decimal ZengZhiShuiJiFuJia
        {
            get { return _zengZhiShuiJiFuJia; }
        }

        /// <summary>
        /// 最终选择的供应商
        /// </summary>
        public SupplierOffer Best
        {
            get
            {
                return _bestObject;
            }
        }
        #endregion

        /// <summary>
        /// 添加一个供应商报价
        /// </summary>
        /// <param name="supplierOffer"></param>
        public void AddSupplierOffer(SupplierOffer supplierOffer)
        {
            // The offer gets this comparison's rates before it is stored, so every offer in the
            // list uses the same rates.
            supplierOffer.QiYeSuoDeShui = QiYeSuoDeShui;
            supplierOffer.ZengZhiShuiJiFuJia = ZengZhiShuiJiFuJia;

            _supplierList.Add(supplierOffer);
        }

        /// <summary>
        /// 比较生成结果
        /// </summary>
        /// <returns></returns>
        public bool Compare()
        {
            // With no offers nothing is chosen, Best keeps its earlier value, and the call returns
            // false.
            if (_supplierList.Count < 1)
                return false;

            //查找最小流转额
            _bestObject = null;
            foreach (SupplierOffer supplierOffer in _supplierList)
            {
                if (null == _bestObject)
                    _bestObject = supplierOffer;
                else
                {
                    // Strict less-than keeps the earlier offer on a tie, so of equal offers the
                    // first one added wins.
                    if (supplierOffer.Fundout < _bestObject.Fundout)
                        _bestObject = supplierOffer;
                }
            }

            //生成调整比例
            if (null != _bestObject)
            {
                foreach (SupplierOffer supplierOffer in _supplierList)
                {
                    // An earlier Compare's adjustment is cleared first, so the best offer and
                    // offers with no price end with 0.
                    if (null != supplierOffer.TaxrateItemOffer)
                        supplierOffer.TaxrateItemOffer.OfferAdjust = 0;

                    if (supplierOffer == _bestObject)
                        continue;

                    if (null == supplierOffer.TaxrateItemOffer || supplierOffer.TaxrateItemOffer.OfferPrice <= 0)
                        continue;

                    decimal taxrateValue = supplierOffer.TaxrateItemOffer.TaxrateValue;
                    decimal rate = 0;
                    // The rate is the Fundout per unit of price, the same factor as in
                    // CalculateFundout, so Best.Fundout / rate is the price at which this offer
                    // would match the best. With tax rate 0.13, VAT 0.12 and income tax 0.25 the
                    // rate is about 0.6534; a best Fundout of 738.30 against an offer priced 1200
                    // gives 1130 and an adjustment of -70.00.
                    rate = ((taxrateValue + 1) - ((taxrateValue * (_zengZhiShuiJiFuJia + 1) + (1 - _zengZhiShuiJiFuJia * taxrateValue) * _qiYeSuoDeShui))) / (taxrateValue + 1);
                    // The sign is flipped so that a negative value means the offer must come down
                    // by that amount.
                    supplierOffer.TaxrateItemOffer.OfferAdjust = decimal.Round((supplierOffer.OfferPrice - _bestObject.Fundout / rate) * -1, 2);
                }
            }

            return true;
        }

        private CALROLINObjectDictionary<SupplierOffer> _supplierList = new CALROLINObjectDictionary<SupplierOffer>();
        private SupplierOffer _bestObject = null;//最终选择的供应商
        private decimal _qiYeSuoDeShui = 0;//所得税
        private decimal _zengZhiShuiJiFuJia = 0;//增值税
    }
}
