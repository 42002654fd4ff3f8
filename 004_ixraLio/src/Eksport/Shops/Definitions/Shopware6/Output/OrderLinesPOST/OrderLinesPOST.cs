/*
 * Describes the JSON of a list of order line items: a total, the data array and untyped
 * aggregations. Each OrderLines entry carries its ids, quantity and prices, a calculated Price
 * with a tax breakdown, the price definition it was computed from, and a product Payload with its
 * own custom fields. Related records appear as untyped object members. No member has an attribute,
 * so when the JSON is read with Json.NET, keys are matched to property names by its default rules.
 */
using System;

namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Output.OrderLinesPOST
{
    public class OrderLinesPOST
    {
        /// <summary>
        /// total is a non-nullable int: a missing key leaves 0, and under Json.NET's default
        /// settings a JSON null cannot be read into it and raises an error.
        /// </summary>
        public int total { get; set; }
        public OrderLines[] data { get; set; }
        public object[] aggregations { get; set; }
    }

    public class OrderLines
    {
        public Extensions extensions { get; set; }
        public string _uniqueIdentifier { get; set; }
        public string versionId { get; set; }
        /// <summary>
        /// translated is an array whose elements are left untyped.
        /// </summary>
        public object[] translated { get; set; }
        /// <summary>
        /// Both timestamps are nullable, so a null or absent value leaves them null rather than
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? createdAt { get; set; }
        public DateTime? updatedAt { get; set; }
        public string orderId { get; set; }
        public string identifier { get; set; }
        public string referencedId { get; set; }
        public string productId { get; set; }
        /// <summary>
        /// promotionId and the other object-typed members hold whatever Json.NET builds for the
        /// value, such as a JObject, a JArray or a boxed primitive, or null.
        /// </summary>
        public object promotionId { get; set; }
        /// <summary>
        /// quantity and the prices are nullable decimals, so a JSON null leaves them null, and
        /// decimal keeps a value such as 19.99 exactly.
        /// </summary>
        public decimal? quantity { get; set; }
        public decimal? unitPrice { get; set; }
        public decimal? totalPrice { get; set; }
        public string label { get; set; }
        public object description { get; set; }
        /// <summary>
        /// good, removable and stackable are non-nullable bools: a missing key leaves false, while
        /// a JSON null cannot be read into them under default settings.
        /// </summary>
        public bool good { get; set; }
        public bool removable { get; set; }
        public string coverId { get; set; }
        public bool stackable { get; set; }
        public int position { get; set; }
        public Price price { get; set; }
        public Pricedefinition priceDefinition { get; set; }
        public Payload payload { get; set; }
        public object parentId { get; set; }
        public object parent { get; set; }
        public string type { get; set; }
        public object order { get; set; }
        public object orderDeliveryPositions { get; set; }
        public object cover { get; set; }
        public object children { get; set; }
        public object product { get; set; }
        public object orderTransactionCaptureRefundPositions { get; set; }
        /// <summary>
        /// states is read as a string array; an absent key leaves it null rather than empty.
        /// </summary>
        public string[] states { get; set; }
        public object downloads { get; set; }
        public object promotion { get; set; }
        public string orderVersionId { get; set; }
        public string productVersionId { get; set; }
        public string parentVersionId { get; set; }
        public object customFields { get; set; }
        public string id { get; set; }
        public string apiAlias { get; set; }
    }

    public class Extensions
    {
        public Foreignkeys foreignKeys { get; set; }
    }

    public class Foreignkeys
    {
        public object[] extensions { get; set; }
        public string apiAlias { get; set; }
    }

    /// <summary>
    /// This Price is a different type from the Price in the Input.Update namespace, so code that
    /// uses both must qualify the name, for example OrderLinesPOST.Price.
    /// </summary>
    public class Price
    {
        public object[] extensions { get; set; }
        public decimal? unitPrice { get; set; }
        public decimal? quantity { get; set; }
        public decimal? totalPrice { get; set; }
        /// <summary>
        /// calculatedTaxes lists the computed amounts, each giving the tax, its rate and the price
        /// it applies to, while taxRules lists the rates and percentages that were applied.
        /// </summary>
        public Calculatedtax[] calculatedTaxes { get; set; }
        public Taxrule[] taxRules { get; set; }
        public object referencePrice { get; set; }
        public object listPrice { get; set; }
        public object regulationPrice { get; set; }
        public string apiAlias { get; set; }
    }

    public class Calculatedtax
    {
        public object[] extensions { get; set; }
        public decimal? tax { get; set; }
        public decimal? taxRate { get; set; }
        public decimal? price { get; set; }
        public string apiAlias { get; set; }
    }

    public class Taxrule
    {
        public object[] extensions { get; set; }
        public decimal? taxRate { get; set; }
        public decimal? percentage { get; set; }
        public string apiAlias { get; set; }
    }

    public class Pricedefinition
    {
        public object[] extensions { get; set; }
        public decimal? price { get; set; }
        /// <summary>
        /// taxRules here uses Taxrule1, a separate type with the same members as Taxrule, so an
        /// array of one cannot be assigned to the other without copying each element.
        /// </summary>
        public Taxrule1[] taxRules { get; set; }
        public decimal? quantity { get; set; }
        /// <summary>
        /// isCalculated is a non-nullable bool and reads as false when the key is absent.
        /// </summary>
        public bool isCalculated { get; set; }
        public object referencePriceDefinition { get; set; }
        public object listPrice { get; set; }
        public object regulationPrice { get; set; }
        public string type { get; set; }
        public string apiAlias { get; set; }
    }

    public class Taxrule1
    {
        public object[] extensions { get; set; }
        public decimal? taxRate { get; set; }
        public decimal? percentage { get; set; }
        public string apiAlias { get; set; }
    }

    /// <summary>
    /// This Payload shares its name with the Payload in the Input.Update namespace but has a
    /// different shape: here purchasePrices and createdAt are strings, and several members are
    /// untyped.
    /// </summary>
    public class Payload
    {
        public bool isNew { get; set; }
        /// <summary>
        /// stock is a nullable decimal here, unlike the long? used when writing stock, so a
        /// fractional value such as 2.5 is read without loss.
        /// </summary>
        public decimal? stock { get; set; }
        public string taxId { get; set; }
        public object tagIds { get; set; }
        public Option[] options { get; set; }
        public object[] features { get; set; }
        public string parentId { get; set; }
        public string createdAt { get; set; }
        public string[] optionIds { get; set; }
        public string[] streamIds { get; set; }
        /// <summary>
        /// isCloseout and markAsTopseller are non-nullable bools, so an absent key gives false.
        /// </summary>
        public bool isCloseout { get; set; }
        public string[] categoryIds { get; set; }
        public string[] propertyIds { get; set; }
        public object releaseDate { get; set; }
        public Customfields customFields { get; set; }
        public string productNumber { get; set; }
        public string manufacturerId { get; set; }
        public string purchasePrices { get; set; }
        public bool markAsTopseller { get; set; }
    }

    /// <summary>
    /// Property names act as the JSON keys, and Json.NET matches them ignoring case, so renaming a
    /// property stops its key from being read. The int, bool and float members cannot hold null;
    /// only the average acquisition price is nullable.
    /// </summary>
    public class Customfields
    {
        public string migration_Tellenor_product_age { get; set; }
        public int migration_Tellenor_product_old_id { get; set; }
        public bool migration_Tellenor_product_is_sale { get; set; }
        public string migration_Tellenor_product_hand_size { get; set; }
        public string migration_Tellenor_product_experience { get; set; }
        public bool migration_Tellenor_product_translated { get; set; }
        public int migration_Tellenor_product_daysonstock { get; set; }
        public bool migration_Tellenor_product_hide_buybox { get; set; }
        public int migration_Tellenor_product_total_sales { get; set; }
        public int migration_Tellenor_product_detail_price { get; set; }
        public bool migration_Tellenor_product_hide_product { get; set; }
        public string migration_Tellenor_product_rocket_attack { get; set; }
        public bool migration_Tellenor_product_export_variant { get; set; }
        public bool migration_Tellenor_product_is_swag_bundle { get; set; }
        public bool migration_Tellenor_product_old_size_table { get; set; }
        public bool migration_Tellenor_product_is_liveshopping { get; set; }
        public bool migration_Tellenor_product_invalidate_cache { get; set; }
        public string migration_Tellenor_product_manufacturercode { get; set; }
        public string migration_Tellenor_product_physical_fitness { get; set; }
        public int migration_Tellenor_product_sales_sixty_days { get; set; }
        /// <summary>
        /// This member is a float, which keeps about seven significant digits, so 123456.78 is held
        /// as 123456.78125.
        /// </summary>
        public float migration_Tellenor_product_acquisition_price { get; set; }
        public bool migration_Tellenor_product_is_testing_racket { get; set; }
        public bool migration_Tellenor_product_tension_selection { get; set; }
        public bool migration_Tellenor_product_is_tension_include { get; set; }
        public bool migration_Tellenor_product_swag_bonus_exclude { get; set; }
        public bool migration_Tellenor_product_no_convert_currency { get; set; }
        public string migration_Tellenor_product_player_requirements { get; set; }
        public string migration_Tellenor_product_frequency_of_playing { get; set; }
        public int migration_Tellenor_product_baselinker_product_id { get; set; }
        public bool migration_Tellenor_product_is_swag_live_shopping { get; set; }
        public string migration_Tellenor_product_baselinker_linked_shops { get; set; }
        public bool migration_Tellenor_product_is_only_tension_include { get; set; }
        public string migration_Tellenor_product_pickware_incoming_stock { get; set; }
        public int migration_Tellenor_product_trustmate_average_grade { get; set; }
        public int migration_Tellenor_product_trustmate_reviews_count { get; set; }
        /// <summary>
        /// This average price is a nullable decimal, so a JSON null leaves it null rather than
        /// failing, and its digits are kept exactly.
        /// </summary>
        public decimal? migration_Tellenor_product_average_acquisition_price { get; set; }
        public string migration_Tellenor_product_pickware_stock_initialized { get; set; }
        public bool migration_Tellenor_product_zenit_hide_floating_buybox { get; set; }
        public string migration_Tellenor_product_pickware_physical_stock_for_sale { get; set; }
        public string migration_Tellenor_product_pickware_stock_initialization_time { get; set; }
        public string migration_Tellenor_product_pickware_stock_management_disabled { get; set; }
        public bool migration_Tellenor_product_crehler_additional_articles_not_inherit { get; set; }
    }

    /// <summary>
    /// Each option is read as a pair of plain strings, group and option, not as the nested Option
    /// and Group objects of the Input.Update namespace.
    /// </summary>
    public class Option
    {
        public string group { get; set; }
        public string option { get; set; }
    }
}
