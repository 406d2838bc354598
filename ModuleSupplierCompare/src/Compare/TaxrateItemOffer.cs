/*
 * Holds one supplier's quote on one tax item: the item's id and name, its tax rate as a fraction
 * such as 0.13, the quoted price, and a price adjustment set by CompareResult.Compare.
 * CalculateFundout turns the price into the money left after VAT with surcharges and income tax,
 * rounded to two places.
 */
namespace ModuleSupplierCompare.Compare
{
    /// <summary>
    /// 供应商报价中的税目报价信息
    /// </summary>
    public class TaxrateItemOffer : LordeNix.BaseObject.CALROLINObject
    {
        public TaxrateItemOffer(ModuleSupplierCompare.BaseObject.SupplierTaxrateItem supplierTaxrateItem)
            : base(GetTaxrateItemID(supplierTaxrateItem.TaxrateItem), supplierTaxrateItem.Name)
        {
            // With no tax rate set on the item, the quote is treated as untaxed with a rate of 0.
            if (null == supplierTaxrateItem.Taxrate)
                _taxrateValue = 0;
            else
                _taxrateValue = supplierTaxrateItem.Taxrate.TaxrateLevel.TaxrateLevelValue;

            OfferAdjust = 0;
            OfferPrice = 0;
        }

        public TaxrateItemOffer(string taxrateItemID, string name, decimal taxrateValue)
            : base(taxrateItemID, name)
        {
            _taxrateValue = taxrateValue;

            OfferAdjust = 0;
            OfferPrice = 0;
        }

        #region 属性
        /// <summary>
        /// 税率
        /// </summary>
        public decimal TaxrateValue
        {
            get { return _taxrateValue; }
        }

        /// <summary>
        /// 报价
        /// </summary>
        public decimal OfferPrice
        {
            get { return _offerPrice; }
            set { _offerPrice = value; }
        }

        /// <summary>
        /// 价格调整
        /// </summary>
        public decimal OfferAdjust
        {
            get { return _offerAdjust; }
            set { _offerAdjust = value; }
        }
        #endregion

        /// <summary>
        /// 计算流转额
        /// </summary>
        /// <param name="qiYeSuoDeShui">企业所得税</param>
        /// <param name="zengZhiShuiJiFuJia">增值税及附加</param>
        /// <returns></returns>
        public decimal CalculateFundout(decimal qiYeSuoDeShui, decimal zengZhiShuiJiFuJia)
        {
            // Negative tax rates or a price of zero or less give 0 rather than a computed figure.
            if (qiYeSuoDeShui < 0 || zengZhiShuiJiFuJia < 0)
                return 0;

            if (OfferPrice <= 0)
                return 0;

            decimal fundout = 0;
            // The net price is price / (1 + rate), VAT is net times rate, and the result is the
            // price less VAT times (1 + surcharge) and less income tax on net minus the surcharge
            // part. For price 1130 at 0.13, 0.12 and 0.25: net 1000, VAT 130, 145.6 + 984.4 × 0.25
            // = 391.7, giving 738.30.
            fundout = OfferPrice - ((OfferPrice / (1 + TaxrateValue) * TaxrateValue * (1 + zengZhiShuiJiFuJia)) +
                ((OfferPrice / (1 + TaxrateValue) - (OfferPrice / (1 + TaxrateValue) * TaxrateValue * zengZhiShuiJiFuJia)) * qiYeSuoDeShui));

            return decimal.Round(fundout, 2);
        }
        private decimal _taxrateValue = 0;
        private decimal _offerPrice;
        private decimal _offerAdjust;
        /// <summary>
        /// 获取税目ID
        /// </summary>
        /// <param name="taxrateItem"></param>
        /// <returns></returns>
        private static string GetTaxrateItemID(LordeNix.BaseObject.TaxrateItemObject taxrateItem)
        {
            // A missing tax item gets the id "-1" so the base constructor still receives a value.
            if (null == taxrateItem)
                return "-1";

            return taxrateItem.ID;
        }
    }
}
