/*
 * Holds version-group settings as forty string properties: three versionDisplay entries and
 * thirty-seven versionCommon entries. Each value is an uninterpreted string that needs parsing
 * before any flag or numeric test, and an unassigned one is null. No logic links the fields, so
 * adding a setting only means adding a property.
 */
namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.Search
{
    public class Versionsettings
    {
        public string versionDisplayAllInShop { get; set; }
        public string versionDisplayAllInPanel { get; set; }
        public string versionDisplayRelCanonicalInShop { get; set; }
        public string versionCommonCode { get; set; }
        public string versionCommonProducer { get; set; }
        public string versionCommonNote { get; set; }
        public string versionCommonWarranty { get; set; }
        public string versionCommonSeries { get; set; }
        public string versionCommonCategory { get; set; }
        public string versionCommonPrice { get; set; }
        public string versionCommonPriceAuctions { get; set; }
        public string versionCommonAdvance { get; set; }
        public string versionCommonRebate { get; set; }
        public string versionCommonVat { get; set; }
        public string versionCommonProfitPoints { get; set; }
        public string versionCommonPromotion { get; set; }
        public string versionCommonDiscount { get; set; }
        public string versionCommonDistinguished { get; set; }
        public string versionCommonSpecial { get; set; }
        public string versionCommonAssociated { get; set; }
        public string versionCommonVisibility { get; set; }
        public string versionCommonPersistent { get; set; }
        public string versionCommonPriority { get; set; }
        public string versionCommonShops { get; set; }
        public string versionCommonSizes { get; set; }
        public string versionCommonUnit { get; set; }
        public string versionCommonWeight { get; set; }
        public string versionCommonDictionary { get; set; }
        public string versionCommonName { get; set; }
        public string versionCommonDescription { get; set; }
        public string versionCommonLongDescription { get; set; }
        public string versionCommonIcon { get; set; }
        public string versionCommonPhotos { get; set; }
        public string versionCommonAvailableProfile { get; set; }
        public string versionCommonComplexNotes { get; set; }
        public string versionCommonCurrency { get; set; }
        public string versionCommonDeliverer { get; set; }
        public string versionCommonSumInBasket { get; set; }
        public string versionCommonMenuItems { get; set; }
        /// <summary>
        /// versionCommonPromotion and versionCommonPromotions are separate properties whose names
        /// differ only by the trailing s, so a typo silently reads the other one.
        /// </summary>
        public string versionCommonPromotions { get; set; }
    }
}
