/*
 * Maps a product's version block from the search-products JSON into a small tree. Productversion
 * holds the parent id, a Versionsettings object, version names, version-group names and the ids of
 * the products in the version. Every Versionsettings property is a string, so those values pass
 * through as raw text with no parsing. Versionnames and Versiongroupnames each wrap an array of
 * per-language entries, and each Versionnameslangdata pairs a langId with a versionName. Because
 * every property uses NullValueHandling.Ignore, a JSON null keeps the default: null for strings,
 * arrays and objects, and 0 for versionParentId.
 */
using System;
using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.SearchProducts
{
    /// <summary>
    /// PRODUCTVERSION
    /// </summary>
    public class Productversion
    {
        /// <summary>
        /// VERSIONPARENTID
        /// <para>WersjaRodzicIdentyfikator</para>
        /// </summary>
        [JsonProperty("versionParentId", NullValueHandling = NullValueHandling.Ignore)]
        public int versionParentId { get; set; }

        /// <summary>
        /// VERSIONSETTINGS
        /// <para>Ustawienia_wersji</para>
        /// </summary>
        [JsonProperty("versionSettings", NullValueHandling = NullValueHandling.Ignore)]
        public Versionsettings versionSettings { get; set; }

        /// <summary>
        /// VERSION NAMES
        /// <para>Nazwy wersji</para>
        /// </summary>
        [JsonProperty("versionNames", NullValueHandling = NullValueHandling.Ignore)]
        public Versionnames versionNames { get; set; }

        /// <summary>
        /// Version Group Names
        /// <para>Nazwy grup wersji</para>
        /// </summary>
        [JsonProperty("versionGroupNames", NullValueHandling = NullValueHandling.Ignore)]
        public Versiongroupnames versionGroupNames { get; set; }

        /// <summary>
        /// Version Product Ids
        /// <para>Identyfikatory produktów wersji</para>
        /// </summary>
        [JsonProperty("versionProductsIds", NullValueHandling = NullValueHandling.Ignore)]
        public string[] versionProductsIds { get; set; }

    }

    /// <summary>
    /// Versionsettings
    /// <para>Ustawienia wersji</para>
    /// </summary>
    public class Versionsettings
    {

        /// <summary>
        /// VersionDisplayAllInShop
        /// <para>Wersja wyświetlaj wszystkie w sklepie</para>
        /// </summary>
        [JsonProperty("versionDisplayAllInShop", NullValueHandling = NullValueHandling.Ignore)]
        public string versionDisplayAllInShop { get; set; }

        /// <summary>
        /// VersionDisplayAllInPanel
        /// <para>Wersjawyświetlaj wszystkie w panelu</para>
        /// </summary>
        [JsonProperty("versionDisplayAllInPanel", NullValueHandling = NullValueHandling.Ignore)]
        public string versionDisplayAllInPanel { get; set; }

        /// <summary>
        /// VersionDisplayRelCanonicalInShop
        /// <para>Wersja wyświetlaj rel canonical w sklepie</para>
        /// </summary>
        [JsonProperty("versionDisplayRelCanonicalInShop", NullValueHandling = NullValueHandling.Ignore)]
        public string versionDisplayRelCanonicalInShop { get; set; }

        /// <summary>
        /// VersionCommonCode
        /// <para>WersjaWspólnyKod</para>
        /// </summary>
        [JsonProperty("versionCommonCode", NullValueHandling = NullValueHandling.Ignore)]
        public string versionCommonCode { get; set; }

        /// <summary>
        /// VersionCommonProducer
        /// <para>WersjaWspólnyProducent</para>
        /// </summary>
        [JsonProperty("versionCommonProducer", NullValueHandling = NullValueHandling.Ignore)]
        public string versionCommonProducer { get; set; }

        /// <summary>
        /// VersionCommonNote
        /// <para>Wersja wspólna notatka</para>
        /// </summary>
        [JsonProperty("versionCommonNote", NullValueHandling = NullValueHandling.Ignore)]
        public string versionCommonNote { get; set; }

        /// <summary>
        /// VersionCommonCategory
        /// <para>Wersja wspólna kategoria</para>
        /// </summary>
        [JsonProperty("versionCommonCategory", NullValueHandling = NullValueHandling.Ignore)]
        public string versionCommonCategory { get; set; }

        /// <summary>
        /// VersionCommonPrice
        /// <para>WersjaCommonPrice</para>
        /// </summary>
        [JsonProperty("versionCommonPrice", NullValueHandling = NullValueHandling.Ignore)]
        public string versionCommonPrice { get; set; }

        /// <summary>
        /// VersionCommonVat
        /// <para>WersjaCommonVat</para>
        /// </summary>
        [JsonProperty("versionCommonVat", NullValueHandling = NullValueHandling.Ignore)]
        public string versionCommonVat { get; set; }

        /// <summary>
        /// VersionCommonAssociated
        /// <para>WersjaCommonAssociated</para>
        /// </summary>
        [JsonProperty("versionCommonAssociated", NullValueHandling = NullValueHandling.Ignore)]
        public string versionCommonAssociated { get; set; }

        /// <summary>
        /// VersionCommonVisibility
        /// <para>WersjaCommonWidoczność</para>
        /// </summary>
        [JsonProperty("versionCommonVisibility", NullValueHandling = NullValueHandling.Ignore)]
        public string versionCommonVisibility { get; set; }

        /// <summary>
        /// VersionCommonPriority
        /// <para>WersjaCommonPriority</para>
        /// </summary>
        [JsonProperty("versionCommonPriority", NullValueHandling = NullValueHandling.Ignore)]
        public string versionCommonPriority { get; set; }

        /// <summary>
        /// versionCommonShops
        /// <para>wersjaCommonShops</para>
        /// </summary>
        [JsonProperty("versionCommonShops", NullValueHandling = NullValueHandling.Ignore)]
        public string versionCommonShops { get; set; }

        /// <summary>
        /// VersionCommonSizes
        /// <para>WersjaCommonSizes</para>
        /// </summary>
        [JsonProperty("versionCommonSizes", NullValueHandling = NullValueHandling.Ignore)]
        public string versionCommonSizes { get; set; }

        /// <summary>
        /// VersionCommonName
        /// <para>WersjaCommonName</para>
        /// </summary>
        [JsonProperty("versionCommonName", NullValueHandling = NullValueHandling.Ignore)]
        public string versionCommonName { get; set; }

        /// <summary>
        /// VersionCommonDescription
        /// <para>WersjaCommonOpis</para>
        /// </summary>
        [JsonProperty("versionCommonDescription", NullValueHandling = NullValueHandling.Ignore)]
        public string versionCommonDescription { get; set; }

        /// <summary>
        /// VersionCommonLongDescription
        /// <para>WersjaCommonLongDescription</para>
        /// </summary>
        [JsonProperty("versionCommonLongDescription", NullValueHandling = NullValueHandling.Ignore)]
        public string versionCommonLongDescription { get; set; }

        /// <summary>
        /// VersionCommonIcon
        /// <para>WersjaCommonIcon</para>
        /// </summary>
        [JsonProperty("versionCommonIcon", NullValueHandling = NullValueHandling.Ignore)]
        public string versionCommonIcon { get; set; }

        /// <summary>
        /// VersionCommonPhotos
        /// <para>Wersja wspólne zdjęcia</para>
        /// </summary>
        [JsonProperty("versionCommonPhotos", NullValueHandling = NullValueHandling.Ignore)]
        public string versionCommonPhotos { get; set; }

        /// <summary>
        /// versionCommonProfitPoints
        /// <para>Wersja wspólne punkty lojalnościowe</para>
        /// </summary>
        [JsonProperty("versionCommonProfitPoints", NullValueHandling = NullValueHandling.Ignore)]
        public string versionCommonProfitPoints { get; set; }

        /// <summary>
        /// VersionCommonWeight
        /// <para>WersjaCommonWeight</para>
        /// </summary>
        [JsonProperty("versionCommonWeight", NullValueHandling = NullValueHandling.Ignore)]
        public string versionCommonWeight { get; set; }

        /// <summary>
        /// VersionCommonRebate
        /// <para>WersjaCommonRabat</para>
        /// </summary>
        [JsonProperty("versionCommonRebate", NullValueHandling = NullValueHandling.Ignore)]
        public string versionCommonRebate { get; set; }

        /// <summary>
        /// VersionCommonWarranty
        /// <para>WersjaCommonWarranty</para>
        /// </summary>
        [JsonProperty("versionCommonWarranty", NullValueHandling = NullValueHandling.Ignore)]
        public string versionCommonWarranty { get; set; }

        /// <summary>
        /// VersionCommonDictionary
        /// <para>WersjaCommonDictionary</para>
        /// </summary>
        [JsonProperty("versionCommonDictionary", NullValueHandling = NullValueHandling.Ignore)]
        public string versionCommonDictionary { get; set; }

        /// <summary>
        /// VersionCommonSeries
        /// <para>WersjaCommonSeries</para>
        /// </summary>
        [JsonProperty("versionCommonSeries", NullValueHandling = NullValueHandling.Ignore)]
        public string versionCommonSeries { get; set; }

        /// <summary>
        /// VersionCommonAdvance
        /// <para>WersjaCommonAdvance</para>
        /// </summary>
        [JsonProperty("versionCommonAdvance", NullValueHandling = NullValueHandling.Ignore)]
        public string versionCommonAdvance { get; set; }

        /// <summary>
        /// VersionCommonAvailableProfile
        /// <para>WersjaCommonAvailableProfile</para>
        /// </summary>
        [JsonProperty("versionCommonAvailableProfile", NullValueHandling = NullValueHandling.Ignore)]
        public string versionCommonAvailableProfile { get; set; }

        /// <summary>
        /// VersionCommonComplexNotes
        /// <para>WersjaCommonComplexNotes</para>
        /// </summary>
        [JsonProperty("versionCommonComplexNotes", NullValueHandling = NullValueHandling.Ignore)]
        public string versionCommonComplexNotes { get; set; }

        /// <summary>
        /// VersionCommonCurrency
        /// <para>WersjaCommonCurrency</para>
        /// </summary>
        [JsonProperty("versionCommonCurrency", NullValueHandling = NullValueHandling.Ignore)]
        public string versionCommonCurrency { get; set; }

        /// <summary>
        /// VersionCommonDeliverer
        /// <para>WersjaCommonDeliverer</para>
        /// </summary>
        [JsonProperty("versionCommonDeliverer", NullValueHandling = NullValueHandling.Ignore)]
        public string versionCommonDeliverer { get; set; }

        /// <summary>
        /// VersionCommonSumInBasket
        /// <para>WersjaCommonSumInBasket</para>
        /// </summary>
        [JsonProperty("versionCommonSumInBasket", NullValueHandling = NullValueHandling.Ignore)]
        public string versionCommonSumInBasket { get; set; }

        /// <summary>
        /// VersionCommonMenuItems
        /// <para>WersjaCommonMenuItems</para>
        /// </summary>
        [JsonProperty("versionCommonMenuItems", NullValueHandling = NullValueHandling.Ignore)]
        public string versionCommonMenuItems { get; set; }
    }

    /// <summary>
    /// Versionnames
    /// </summary>
    public class Versionnames
    {
        /// <summary>
        /// This array of per-language name entries is null when the key is absent, so a caller must
        /// check it before enumerating. Otherwise a NullReferenceException follows.
        /// </summary>
        [JsonProperty("versionNamesLangData", NullValueHandling = NullValueHandling.Ignore)]
        public Versionnameslangdata[] versionNamesLangData { get; set; }
    }

    /// <summary>
    /// Versionnameslangdata
    /// </summary>
    public class Versionnameslangdata
    {
        /// <summary>
        /// Identifier of language
        /// <para>Identyfikator języka</para>
        /// </summary>
        [JsonProperty("langId", NullValueHandling = NullValueHandling.Ignore)]
        public string langId { get; set; }

        /// <summary>
        /// VersionName
        /// <para>Nazwa Wersji</para>
        /// </summary>
        [JsonProperty("versionName", NullValueHandling = NullValueHandling.Ignore)]
        public string versionName { get; set; }
    }

    /// <summary>
    /// Versiongroupnames
    /// <para>VERSIONGROUPNAMES</para>
    /// </summary>
    public class Versiongroupnames
    {
        /// <summary>
        /// Versiongroupnameslangdata
        /// <para>Versiongroupnameslangdata</para>
        /// </summary>
        [JsonProperty("versionGroupNamesLangData", NullValueHandling = NullValueHandling.Ignore)]
        public Versiongroupnameslangdata[] versionGroupNamesLangData { get; set; }
    }
}
