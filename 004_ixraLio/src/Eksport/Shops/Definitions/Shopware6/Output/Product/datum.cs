/*
 * Read model for a product record as held in Body.data: identity and version ids, parent and child
 * links, pricing, stock, purchase limits, text fields, configurator options and custom fields.
 * Nested classes split out the typed parts: Extensions with its Foreignkeys and Search, Translated
 * with its Customfields, OptionsDatum, ConfiguratorSettings, Group and Variantlistingconfig. Many
 * relation members are left as object, so their contents stay untyped. None of the classes carries
 * logic; they only hold values.
 */
using ixraLio.Eksport.Shops.Definitions.Shopware6.Output.OrderListPOST;
using System;

namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Output.Product
{
    public class Datum
    {
        /// <summary>
        /// Carries foreign-key data, an untyped productLabel array and a Search block with
        /// productNumber and autoIncrement.
        /// </summary>
        public Extensions extensions { get; set; }
        public string _uniqueIdentifier { get; set; }
        public string versionId { get; set; }
        /// <summary>
        /// Translated repeats name, description, keywords and meta fields, so the same text can sit
        /// both there and on the top-level properties.
        /// </summary>
        public Translated translated { get; set; }
        public DateTime? createdAt { get; set; }
        public DateTime? updatedAt { get; set; }
        /// <summary>
        /// parentId is a string and childCount a nullable int, so a null childCount means no value
        /// was given rather than zero children.
        /// </summary>
        public string parentId { get; set; }
        public int? childCount { get; set; }
        /// <summary>
        /// Non-nullable, so it reads 0 when unset, like autoIncrement in Search.
        /// </summary>
        public int autoIncrement { get; set; }
        public string taxId { get; set; }
        public string manufacturerId { get; set; }
        public object unitId { get; set; }
        /// <summary>
        /// Nullable so that an unset state can be told apart from false.
        /// </summary>
        public bool? active { get; set; }
        public string displayGroup { get; set; }
        public Price[] price { get; set; }
        public string manufacturerNumber { get; set; }
        public string ean { get; set; }
        /// <summary>
        /// sales, stock and availableStock are non-nullable decimals that default to 0, so a
        /// missing stock value looks the same as zero stock.
        /// </summary>
        public decimal sales { get; set; }
        public string productNumber { get; set; }
        public decimal stock { get; set; }
        public decimal availableStock { get; set; }
        /// <summary>
        /// Unlike active, available is a plain bool and defaults to false.
        /// </summary>
        public bool available { get; set; }
        public object deliveryTimeId { get; set; }
        public object deliveryTime { get; set; }
        /// <summary>
        /// restockTime and the purchase limits are int?, so null marks an absent limit rather than
        /// a limit of 0.
        /// </summary>
        public int? restockTime { get; set; }
        public bool? isCloseout { get; set; }
        public int? purchaseSteps { get; set; }
        public int? maxPurchase { get; set; }
        public int? minPurchase { get; set; }
        public object purchaseUnit { get; set; }
        public object referenceUnit { get; set; }
        public bool? shippingFree { get; set; }
        public Purchaseprice[] purchasePrices { get; set; }
        public bool? markAsTopseller { get; set; }
        /// <summary>
        /// weight is decimal?, while width, height and length are untyped object.
        /// </summary>
        public decimal? weight { get; set; }
        public object width { get; set; }
        public object height { get; set; }
        public object length { get; set; }
        public object releaseDate { get; set; }
        /// <summary>
        /// categoryTree, streamIds, optionIds, propertyIds and categoryIds are string arrays and
        /// stay null when nothing was set.
        /// </summary>
        public string[] categoryTree { get; set; }
        public string[] streamIds { get; set; }
        public string[] optionIds { get; set; }

        /// <summary>
        /// Each entry ties an optionId to a productId under its own id, the same three fields that
        /// AddVarianToParent.ConfiguratorSetting sends, but without NullValueHandling attributes.
        /// </summary>
        public ConfiguratorSettings[] configuratorSettings { get; set; }
        /// <summary>
        /// Each OptionsDatum gives an option's id, name and groupId.
        /// </summary>
        public OptionsDatum[] options { get; set; }
        public string[] propertyIds { get; set; }
        public string name { get; set; }
        public string keywords { get; set; }
        public string description { get; set; }
        public string metaDescription { get; set; }
        public string metaTitle { get; set; }
        public object packUnit { get; set; }
        public object packUnitPlural { get; set; }
        public object variantRestrictions { get; set; }
        public Variantlistingconfig variantListingConfig { get; set; }
        /// <summary>
        /// variation and prices are object arrays with no typed element.
        /// </summary>
        public object[] variation { get; set; }
        public Tax tax { get; set; }
        public object manufacturer { get; set; }
        public object unit { get; set; }
        public object[] prices { get; set; }
        public object cover { get; set; }
        public object parent { get; set; }
        public object children { get; set; }
        public object media { get; set; }
        public string cmsPageId { get; set; }
        public object cmsPage { get; set; }
        public object searchKeywords { get; set; }
        public object translations { get; set; }
        public object categories { get; set; }
        public object customFieldSets { get; set; }
        public object tags { get; set; }
        public object properties { get; set; }
        public object categoriesRo { get; set; }
        public string coverId { get; set; }
        public object visibilities { get; set; }
        public object tagIds { get; set; }
        public string[] categoryIds { get; set; }
        public object productReviews { get; set; }
        public object ratingAverage { get; set; }
        public object mainCategories { get; set; }
        public object seoUrls { get; set; }
        public object orderLineItems { get; set; }
        public object crossSellings { get; set; }
        public object crossSellingAssignedProducts { get; set; }
        public string featureSetId { get; set; }
        public object featureSet { get; set; }
        public object customFieldSetSelectionActive { get; set; }
        public object customSearchKeywords { get; set; }
        public object wishlists { get; set; }
        public object canonicalProductId { get; set; }
        public object canonicalProduct { get; set; }
        public object streams { get; set; }
        public object downloads { get; set; }
        /// <summary>
        /// A plain string array, as on Lineitem.
        /// </summary>
        public string[] states { get; set; }
        /// <summary>
        /// Customfields1 is a separate type from the Customfields class that Translated uses below.
        /// </summary>
        public Customfields1 customFields { get; set; }
        public string id { get; set; }
        public string apiAlias { get; set; }
    }

    public class OptionsDatum
    {
        public string groupId { get; set; }
        public string id { get; set; }
        public string name { get; set; }
    }




    /// <summary>
    /// Group holds an id and a name, with position and customFields left untyped.
    /// </summary>
    public class Group
    {
        public string id { get; set; }
        public string name { get; set; }
        public object position { get; set; }
        public object customFields { get; set; }
    }

    /// <summary>
    /// Has the same field set as AddVarianToParent.ConfiguratorSetting but is kept as a separate
    /// class.
    /// </summary>
    public class ConfiguratorSettings
    {
        public string id { get; set; }
        public string optionId { get; set; }
        public string productId { get; set; }
    }


    public class Extensions
    {
        public Foreignkeys foreignKeys { get; set; }
        public object[] productLabel { get; set; }
        public Search search { get; set; }
    }

    /// <summary>
    /// extensions is an untyped array beside a string apiAlias.
    /// </summary>
    public class Foreignkeys
    {
        public object[] extensions { get; set; }
        public string apiAlias { get; set; }
    }

    /// <summary>
    /// Search repeats productNumber and autoIncrement from Datum; its _uniqueIdentifier is object
    /// here but string on Datum.
    /// </summary>
    public class Search
    {
        public object[] extensions { get; set; }
        public object _uniqueIdentifier { get; set; }
        public object[] translated { get; set; }
        public string productNumber { get; set; }
        public int autoIncrement { get; set; }
    }

    /// <summary>
    /// Its customFields uses the Customfields class below, not Customfields1.
    /// </summary>
    public class Translated
    {
        public string metaDescription { get; set; }
        public string name { get; set; }
        public string keywords { get; set; }
        public string description { get; set; }
        public string metaTitle { get; set; }
        public object packUnit { get; set; }
        public object packUnitPlural { get; set; }
        public Customfields customFields { get; set; }
        public object customSearchKeywords { get; set; }
    }

    /// <summary>
    /// Shares many names with Customfields3 but types some differently: detail_price is float here
    /// and int there, and export_datetime is DateTime here and string there.
    /// </summary>
    public class Customfields
    {
        public int migration_Strefa5_product_old_id { get; set; }
        public bool migration_Strefa5_product_is_sale { get; set; }
        public string migration_Strefa5_product_group_id { get; set; }
        public string migration_Strefa5_product_variants { get; set; }
        public bool migration_Strefa5_product_translated { get; set; }
        public int migration_Strefa5_product_daysonstock { get; set; }
        public bool migration_Strefa5_product_hide_buybox { get; set; }
        public int migration_Strefa5_product_total_sales { get; set; }
        public float migration_Strefa5_product_detail_price { get; set; }
        public bool migration_Strefa5_product_hide_product { get; set; }
        public bool migration_Strefa5_product_export_variant { get; set; }
        public bool migration_Strefa5_product_is_swag_bundle { get; set; }
        public bool migration_Strefa5_product_old_size_table { get; set; }
        /// <summary>
        /// Non-nullable DateTime, so an unset value is DateTime.MinValue.
        /// </summary>
        public DateTime migration_Strefa5_product_export_datetime { get; set; }
        public bool migration_Strefa5_product_images_imported { get; set; }
        public bool migration_Strefa5_product_is_liveshopping { get; set; }
        public string migration_Strefa5_product_old_ordernumber { get; set; }
        public bool migration_Strefa5_product_invalidate_cache { get; set; }
        public int migration_Strefa5_product_sales_sixty_days { get; set; }
        public float migration_Strefa5_product_acquisition_price { get; set; }
        public bool migration_Strefa5_product_is_testing_racket { get; set; }
        public bool migration_Strefa5_product_tension_selection { get; set; }
        public bool migration_Strefa5_product_is_tension_include { get; set; }
        public bool migration_Strefa5_product_swag_bonus_exclude { get; set; }
        public bool migration_Strefa5_product_no_convert_currency { get; set; }
        public bool migration_Strefa5_product_is_swag_live_shopping { get; set; }
        public bool migration_Strefa5_product_is_only_tension_include { get; set; }
        public string migration_Strefa5_product_pickware_incoming_stock { get; set; }
        public float migration_Strefa5_product_average_acquisition_price { get; set; }
        public string migration_Strefa5_product_pickware_stock_initialized { get; set; }
        public bool migration_Strefa5_product_zenit_hide_floating_buybox { get; set; }
        public string migration_Strefa5_product_pickware_physical_stock_for_sale { get; set; }
        public string migration_Strefa5_product_pickware_stock_initialization_time { get; set; }
        public string migration_Strefa5_product_pickware_stock_management_disabled { get; set; }
        public bool migration_Strefa5_product_crehler_additional_articles_not_inherit { get; set; }
        public string migration_Strefa5_product_manufacturercode { get; set; }
        public string migration_Strefa5_product_old_url { get; set; }
        /// <summary>
        /// new_import, import_ignore and is_multiprice, like old_url and old_ordernumber, appear
        /// here but not in Customfields3.
        /// </summary>
        public bool migration_Strefa5_product_new_import { get; set; }
        public bool migration_Strefa5_product_import_ignore { get; set; }
        public bool migration_Strefa5_product_is_multiprice { get; set; }
        public string migration_Strefa5_product_technology { get; set; }
        public int migration_Strefa5_product_baselinker_product_id { get; set; }
        public string migration_Strefa5_product_baselinker_linked_shops { get; set; }
        public int migration_Strefa5_product_detail_price_fixed { get; set; }
    }

    /// <summary>
    /// Every setting here except apiAlias is object, so configuratorGroupConfig is not typed as
    /// AddVarianToParent.ConfiguratorGroupConfig.
    /// </summary>
    public class Variantlistingconfig
    {
        public object[] extensions { get; set; }
        public object displayParent { get; set; }
        public object mainVariantId { get; set; }
        public object configuratorGroupConfig { get; set; }
        public string apiAlias { get; set; }
    }

}
