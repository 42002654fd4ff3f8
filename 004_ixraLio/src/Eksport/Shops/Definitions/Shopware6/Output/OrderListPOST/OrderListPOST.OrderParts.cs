/*
 * Defines plain data holders for order-related records: prices and taxes, shipping costs, the
 * customer copied onto an order, currency, sales channel, countries and deliveries. No class has
 * behaviour. Each is a set of public auto-properties, so data moves only through whatever code
 * fills and reads them. Objects nest through typed properties: Price holds Calculatedtax and
 * Taxrule arrays, Currency holds Itemrounding and Totalrounding, Saleschannel holds Translated1
 * and Customfields1, and Delivery holds Shippingcosts1 and Statemachinestate1. Many related
 * members are typed object, so they keep any assigned value with no fixed shape. The same kind of
 * amount is float, decimal? or string depending on the class that carries it, so readers must
 * handle each type separately.
 */
using System;

namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Output.OrderListPOST
{
    /// <summary>
    /// Holds an amount set with its tax breakdown. The four amount fields are non-nullable float,
    /// so any field that is never set reads 0 and cannot be told apart from a real zero. Float
    /// keeps about seven significant digits, so a value such as 12345.67 is stored as the nearest
    /// binary number, not exactly.
    /// </summary>
    public class Price
    {
        public float netPrice { get; set; }
        public float totalPrice { get; set; }
        /// <summary>
        /// Either array is null when never assigned, or it may be empty, so code that loops or sums
        /// over it must handle both cases first.
        /// </summary>
        public Calculatedtax[] calculatedTaxes { get; set; }
        public Taxrule[] taxRules { get; set; }
        public float positionPrice { get; set; }
        /// <summary>
        /// Kept as free text with no checked set of values, so any test against it is a plain
        /// string comparison.
        /// </summary>
        public string taxStatus { get; set; }
        public float rawTotal { get; set; }
        public string apiAlias { get; set; }
    }

    /// <summary>
    /// tax and taxRate are decimal?, so a missing value is null and base-10 digits are kept
    /// exactly, while price is float and reads 0 when unset. Multiplying a taxRate of 19 by a price
    /// of 100 needs an explicit cast, because C# has no implicit conversion between decimal and
    /// float.
    /// </summary>
    public class Calculatedtax
    {
        public decimal? tax { get; set; }
        public decimal? taxRate { get; set; }
        public float price { get; set; }
        public string apiAlias { get; set; }
    }

    /// <summary>
    /// Both numbers are nullable, so a rule that has a rate but no percentage reads percentage as
    /// null rather than 0.
    /// </summary>
    public class Taxrule
    {
        public decimal? taxRate { get; set; }
        public decimal? percentage { get; set; }
        public string apiAlias { get; set; }
    }

    /// <summary>
    /// The amounts here are decimal?, but the nested tax entries (Calculatedtax1) hold text. Code
    /// that totals shipping tax must therefore parse each string, for example "7.60" into 7.60m,
    /// and must choose a culture, because decimal.Parse uses the current culture by default.
    /// </summary>
    public class Shippingcosts
    {
        public decimal? unitPrice { get; set; }
        public decimal? quantity { get; set; }
        public decimal? totalPrice { get; set; }
        public Calculatedtax1[] calculatedTaxes { get; set; }
        public Taxrule1[] taxRules { get; set; }
        /// <summary>
        /// These three members are typed object, so any assigned value is kept as it is and every
        /// use needs a runtime type check.
        /// </summary>
        public object referencePrice { get; set; }
        public object listPrice { get; set; }
        public object regulationPrice { get; set; }
        public string apiAlias { get; set; }
    }

    /// <summary>
    /// Uses the same member names as Calculatedtax, but every value is a string. A null or empty
    /// string must be handled before parsing, because decimal.Parse throws on both.
    /// </summary>
    public class Calculatedtax1
    {
        public string tax { get; set; }
        public string taxRate { get; set; }
        public string price { get; set; }
        public string apiAlias { get; set; }
    }

    /// <summary>
    /// Has the same shape as Taxrule and Taxrule2, but the three are separate types, so one cannot
    /// be assigned where another is expected without copying field by field.
    /// </summary>
    public class Taxrule1
    {
        public decimal? taxRate { get; set; }
        public decimal? percentage { get; set; }
        public string apiAlias { get; set; }
    }

    /// <summary>
    /// Holds customer data attached to one order, linked by the orderId and orderVersionId strings.
    /// customer, salutation, order, title and company are typed object, so only the string ids,
    /// names, email and number here have a fixed shape.
    /// </summary>
    public class Ordercustomer
    {
        public Extensions1 extensions { get; set; }
        public string _uniqueIdentifier { get; set; }
        public string versionId { get; set; }
        /// <summary>
        /// Nullable, so an absent timestamp is null rather than DateTime.MinValue.
        /// </summary>
        public DateTime? createdAt { get; set; }
        public DateTime? updatedAt { get; set; }
        public string email { get; set; }
        public string orderId { get; set; }
        public string salutationId { get; set; }
        public string firstName { get; set; }
        public string lastName { get; set; }
        public object title { get; set; }
        /// <summary>
        /// May be null or empty, so code that takes the first entry must check for null and Length
        /// first.
        /// </summary>
        public string[] vatIds { get; set; }
        public object company { get; set; }
        public string customerNumber { get; set; }
        public string customerId { get; set; }
        public object customer { get; set; }
        public object salutation { get; set; }
        public object order { get; set; }
        public string remoteAddress { get; set; }
        public string orderVersionId { get; set; }
        public string id { get; set; }
        public string apiAlias { get; set; }
    }

    /// <summary>
    /// Groups Foreignkeys1 and Internal_Mapping_Storage, and each of those carries only apiAlias.
    /// In the storage class that member is object rather than string.
    /// </summary>
    public class Extensions1
    {
        public Foreignkeys1 foreignKeys { get; set; }
        public Internal_Mapping_Storage internal_mapping_storage { get; set; }
    }

    public class Foreignkeys1
    {
        public string apiAlias { get; set; }
    }

    public class Internal_Mapping_Storage
    {
        public object apiAlias { get; set; }
    }

    /// <summary>
    /// Holds currency data. factor and taxFreeFrom are decimal? and stay null when unset, while
    /// position (int) and isSystemDefault (bool) read 0 and false. Rounding is split into an item
    /// part and a total part, held in Itemrounding and Totalrounding.
    /// </summary>
    public class Currency
    {
        public string _uniqueIdentifier { get; set; }
        public object versionId { get; set; }
        /// <summary>
        /// Holds its own shortName and name, separate from the shortName and name fields on this
        /// class, and nothing here keeps the two pairs equal.
        /// </summary>
        public Translated translated { get; set; }
        public DateTime? createdAt { get; set; }
        public DateTime? updatedAt { get; set; }
        public string isoCode { get; set; }
        public decimal? factor { get; set; }
        public string symbol { get; set; }
        public string shortName { get; set; }
        public string name { get; set; }
        public int position { get; set; }
        public object translations { get; set; }
        public object orders { get; set; }
        public object salesChannels { get; set; }
        public object salesChannelDefaultAssignments { get; set; }
        public object salesChannelDomains { get; set; }
        public object promotionDiscountPrices { get; set; }
        public bool isSystemDefault { get; set; }
        public object productExports { get; set; }
        public object countryRoundings { get; set; }
        public Itemrounding itemRounding { get; set; }
        public Totalrounding totalRounding { get; set; }
        public decimal? taxFreeFrom { get; set; }
        public string id { get; set; }
        public string apiAlias { get; set; }
    }

    /// <summary>
    /// Same members as Extensions1 but typed with its own Foreignkeys2 and
    /// Internal_Mapping_Storage1. The numbered Extensions classes are distinct types even where
    /// their members match.
    /// </summary>
    public class Extensions2
    {
        public Foreignkeys2 foreignKeys { get; set; }
        public Internal_Mapping_Storage1 internal_mapping_storage { get; set; }
    }

    public class Foreignkeys2
    {
        public string apiAlias { get; set; }
    }

    public class Internal_Mapping_Storage1
    {
        public object apiAlias { get; set; }
    }

    public class Translated
    {
        public string shortName { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Both members are object, so their shape depends only on the value assigned.
    /// </summary>
    public class CustomFields
    {
        public object cr_rounding_config { get; set; }
        public object cr_rounding_type { get; set; }
    }

    /// <summary>
    /// decimals is decimal? and may be null, interval is float and reads 0 when unset, and
    /// roundForNet reads false when unset. A decimals value of 2 is held exactly, while an interval
    /// of 0.01 is held only as its nearest binary value.
    /// </summary>
    public class Itemrounding
    {
        public decimal? decimals { get; set; }
        public float interval { get; set; }
        public bool roundForNet { get; set; }
        public string apiAlias { get; set; }
    }

    /// <summary>
    /// Identical in shape to Itemrounding, Itemrounding1 and Totalrounding1, yet a separate type,
    /// so values move between them only field by field.
    /// </summary>
    public class Totalrounding
    {
        public decimal? decimals { get; set; }
        public float interval { get; set; }
        public bool roundForNet { get; set; }
        public string apiAlias { get; set; }
    }

    /// <summary>
    /// Most related members are object, so only the string ids, the name, the bool flags and
    /// customFields have a fixed shape. customFields here is Customfields1 with one member, while
    /// translated.customFields is Customfields with five, so one object carries two different
    /// custom-field shapes.
    /// </summary>
    public class Saleschannel
    {
        public string _uniqueIdentifier { get; set; }
        public object versionId { get; set; }
        public Translated1 translated { get; set; }
        public DateTime? createdAt { get; set; }
        public DateTime? updatedAt { get; set; }
        public string typeId { get; set; }
        public string languageId { get; set; }
        public string currencyId { get; set; }
        public string paymentMethodId { get; set; }
        public string shippingMethodId { get; set; }
        public string countryId { get; set; }
        public string navigationCategoryId { get; set; }
        public string navigationCategoryVersionId { get; set; }
        public decimal? navigationCategoryDepth { get; set; }
        public object homeSlotConfig { get; set; }
        public object homeCmsPageId { get; set; }
        public string homeCmsPageVersionId { get; set; }
        public object homeCmsPage { get; set; }
        public bool homeEnabled { get; set; }
        public object homeName { get; set; }
        public object homeMetaTitle { get; set; }
        public object homeMetaDescription { get; set; }
        public object homeKeywords { get; set; }
        public string footerCategoryId { get; set; }
        public string footerCategoryVersionId { get; set; }
        public string serviceCategoryId { get; set; }
        public string serviceCategoryVersionId { get; set; }
        public string name { get; set; }
        public object shortName { get; set; }
        public string accessKey { get; set; }
        public object currencies { get; set; }
        public object languages { get; set; }
        public object configuration { get; set; }
        /// <summary>
        /// Both flags are non-nullable bool, so an unset value reads false and cannot be told apart
        /// from an explicit false.
        /// </summary>
        public bool active { get; set; }
        public bool maintenance { get; set; }
        public string taxCalculationType { get; set; }
        public object type { get; set; }
        public object currency { get; set; }
        public object language { get; set; }
        public object paymentMethod { get; set; }
        public object shippingMethod { get; set; }
        public object country { get; set; }
        public object orders { get; set; }
        public object customers { get; set; }
        public object countries { get; set; }
        public object paymentMethods { get; set; }
        public object shippingMethods { get; set; }
        public object translations { get; set; }
        public object domains { get; set; }
        public object systemConfigs { get; set; }
        public object navigationCategory { get; set; }
        public object footerCategory { get; set; }
        public object serviceCategory { get; set; }
        public object productVisibilities { get; set; }
        public object mailHeaderFooterId { get; set; }
        public object numberRangeSalesChannels { get; set; }
        public object mailHeaderFooter { get; set; }
        public string customerGroupId { get; set; }
        public object customerGroup { get; set; }
        public object newsletterRecipients { get; set; }
        public object promotionSalesChannels { get; set; }
        public object documentBaseConfigSalesChannels { get; set; }
        public object productReviews { get; set; }
        public object seoUrls { get; set; }
        public object seoUrlTemplates { get; set; }
        public object mainCategories { get; set; }
        public object productExports { get; set; }
        public bool hreflangActive { get; set; }
        public object hreflangDefaultDomainId { get; set; }
        public object hreflangDefaultDomain { get; set; }
        public object analyticsId { get; set; }
        public object analytics { get; set; }
        public object customerGroupsRegistrations { get; set; }
        public object boundCustomers { get; set; }
        public object wishlists { get; set; }
        public object landingPages { get; set; }
        public Customfields1 customFields { get; set; }
        public string id { get; set; }
        public string apiAlias { get; set; }
    }

    public class Extensions3
    {
        public Foreignkeys3 foreignKeys { get; set; }
        public Internal_Mapping_Storage2 internal_mapping_storage { get; set; }
    }

    public class Foreignkeys3
    {
        public string apiAlias { get; set; }
    }

    public class Internal_Mapping_Storage2
    {
        public object apiAlias { get; set; }
    }

    /// <summary>
    /// Repeats several Saleschannel fields. homeEnabled is bool, so an unset value reads false just
    /// as on the parent, and the home text members are object.
    /// </summary>
    public class Translated1
    {
        public string name { get; set; }
        public Customfields customFields { get; set; }
        public object homeSlotConfig { get; set; }
        public bool homeEnabled { get; set; }
        public object homeName { get; set; }
        public object homeMetaTitle { get; set; }
        public object homeMetaDescription { get; set; }
        public object homeKeywords { get; set; }
    }

    /// <summary>
    /// sales_channel_geo reads false when unset, and each of the three string arrays may be null or
    /// empty.
    /// </summary>
    public class Customfields
    {
        public bool sales_channel_geo { get; set; }
        public string sales_channel_flag { get; set; }
        public string[] sales_channel_footer { get; set; }
        public string[] sales_channel_header { get; set; }
        public string[] sales_channel_hreflang { get; set; }
    }

    public class Customfields1
    {
        public string technical_name { get; set; }
    }

    public class Extensions4
    {
        public Foreignkeys4 foreignKeys { get; set; }
    }

    public class Foreignkeys4
    {
        public string apiAlias { get; set; }
    }

    /// <summary>
    /// Holds full country data with VAT-id and postal-code settings. Every check flag is bool, so a
    /// country built without them reads each flag as false. vatIdPattern and
    /// defaultPostalCodePattern are plain strings, and nothing in these classes applies them.
    /// </summary>
    public class Country
    {
        public DateTime? createdAt { get; set; }
        public DateTime? updatedAt { get; set; }
        public string name { get; set; }
        public string iso { get; set; }
        public int position { get; set; }
        public bool active { get; set; }
        public bool shippingAvailable { get; set; }
        public string iso3 { get; set; }
        public bool displayStateInRegistration { get; set; }
        public bool forceStateInRegistration { get; set; }
        public bool checkVatIdPattern { get; set; }
        public string vatIdPattern { get; set; }
        public bool vatIdRequired { get; set; }
        public object states { get; set; }
        public object translations { get; set; }
        public object orderAddresses { get; set; }
        public object customerAddresses { get; set; }
        public object salesChannelDefaultAssignments { get; set; }
        public object salesChannels { get; set; }
        public object taxRules { get; set; }
        public object currencyCountryRoundings { get; set; }
        public bool postalCodeRequired { get; set; }
        public bool checkPostalCodePattern { get; set; }
        public bool checkAdvancedPostalCodePattern { get; set; }
        public object advancedPostalCodePattern { get; set; }
        public string defaultPostalCodePattern { get; set; }
        public object customFields { get; set; }
        public string id { get; set; }
        public string apiAlias { get; set; }
    }

    public class Extensions5
    {
        public Foreignkeys5 foreignKeys { get; set; }
        public Internal_Mapping_Storage3 internal_mapping_storage { get; set; }
    }

    public class Foreignkeys5
    {
        public string apiAlias { get; set; }
    }

    public class Internal_Mapping_Storage3
    {
        public object apiAlias { get; set; }
    }

    public class Translated2
    {
        public string name { get; set; }
    }

    /// <summary>
    /// Same shape as Companytax. amount is decimal? and null when unset, enabled reads false when
    /// unset, and currencyId is only a string id, with no Currency object attached here.
    /// </summary>
    public class Customertax
    {
        public bool enabled { get; set; }
        public string currencyId { get; set; }
        public decimal? amount { get; set; }
        public string apiAlias { get; set; }
    }

    public class Companytax
    {
        public bool enabled { get; set; }
        public string currencyId { get; set; }
        public decimal? amount { get; set; }
        public string apiAlias { get; set; }
    }

    public class Extensions6
    {
        public Foreignkeys6 foreignKeys { get; set; }
        public Internal_Mapping_Storage4 internal_mapping_storage { get; set; }
    }

    public class Foreignkeys6
    {
        public string apiAlias { get; set; }
    }

    /// <summary>
    /// Unlike Internal_Mapping_Storage through Internal_Mapping_Storage3, carries an object[]
    /// extensions list beside apiAlias. That list may be null or empty.
    /// </summary>
    public class Internal_Mapping_Storage4
    {
        public object[] extensions { get; set; }
        public object apiAlias { get; set; }
    }

    public class Translated3
    {
        public string name { get; set; }
    }

    /// <summary>
    /// Same members as Itemrounding, as a separate type, and with the same null and zero defaults.
    /// </summary>
    public class Itemrounding1
    {
        public decimal? decimals { get; set; }
        public float interval { get; set; }
        public bool roundForNet { get; set; }
        public string apiAlias { get; set; }
    }

    public class Totalrounding1
    {
        public decimal? decimals { get; set; }
        public float interval { get; set; }
        public bool roundForNet { get; set; }
        public string apiAlias { get; set; }
    }

    /// <summary>
    /// Holds the two point strings, a paymentLink string and an optional GiftCard. giftCard is null
    /// when unset, and its discount is decimal?, so reading a discount needs a null check at both
    /// levels.
    /// </summary>
    public class Customfields2
    {
        public string crehler_place_to_place_point_id { get; set; }
        public string crehler_place_to_place_point_type { get; set; }
        public string paymentLink { get; set; }
        public GiftCard giftCard { get; set; }
    }
    /// <summary>
    /// cardNumber is text, so leading zeros and any non-digit characters are kept as given.
    /// discount is null when absent rather than 0.
    /// </summary>
    public class GiftCard
    {
        public string cardNumber { get; set; }
        public decimal? discount { get; set; }
    }

    /// <summary>
    /// Has the same two members as CustomFieldsAddress and the first two members of Customfields2,
    /// but is a distinct type.
    /// </summary>
    public class CustomFieldsAdrress
    {
        public string crehler_place_to_place_point_id { get; set; }
        public string crehler_place_to_place_point_type { get; set; }
    }

    public class Extensions7
    {
        public Foreignkeys7 foreignKeys { get; set; }
    }

    public class Foreignkeys7
    {
        public string apiAlias { get; set; }
    }

    /// <summary>
    /// A narrower country shape than Country. It keeps the VAT-id fields and states, but has no
    /// postal-code fields, translations or customFields.
    /// </summary>
    public class Country1
    {
        public DateTime? createdAt { get; set; }
        public DateTime? updatedAt { get; set; }
        public string name { get; set; }
        public string iso { get; set; }
        public int position { get; set; }
        public bool active { get; set; }
        public bool shippingAvailable { get; set; }
        public string iso3 { get; set; }
        public bool displayStateInRegistration { get; set; }
        public bool forceStateInRegistration { get; set; }
        public bool checkVatIdPattern { get; set; }
        public string vatIdPattern { get; set; }
        public bool vatIdRequired { get; set; }
        public object states { get; set; }
        public string id { get; set; }
        public string apiAlias { get; set; }
    }

    public class Extensions8
    {
        public Foreignkeys8 foreignKeys { get; set; }
        public Internal_Mapping_Storage5 internal_mapping_storage { get; set; }
    }

    public class Foreignkeys8
    {
        public string apiAlias { get; set; }
    }

    public class Internal_Mapping_Storage5
    {
        public object[] extensions { get; set; }
        public object apiAlias { get; set; }
    }



    /// <summary>
    /// Describes one delivery of an order. It links by string ids to the order, the shipping
    /// address, the shipping method and the state, and also holds the related objects
    /// shippingCosts, shippingOrderAddress, stateMachineState and shippingMethod. Each id and its
    /// object are independent properties, so nothing here keeps stateId equal to
    /// stateMachineState.id.
    /// </summary>
    public class Delivery
    {
        public Extensions9 extensions { get; set; }
        public string _uniqueIdentifier { get; set; }
        public string versionId { get; set; }
        /// <summary>
        /// Typed as an object array here, while other classes use a typed Translated class for the
        /// same member name.
        /// </summary>
        public object[] translated { get; set; }
        public DateTime? createdAt { get; set; }
        public DateTime? updatedAt { get; set; }
        public string orderId { get; set; }
        public string orderVersionId { get; set; }
        public string shippingOrderAddressId { get; set; }
        public string shippingOrderAddressVersionId { get; set; }
        public string shippingMethodId { get; set; }
        /// <summary>
        /// Held as strings, unlike createdAt and updatedAt, which are DateTime?. Comparing or
        /// sorting dates therefore needs parsing, and a plain string comparison orders them
        /// correctly only when both use the same fixed-width format.
        /// </summary>
        public string shippingDateEarliest { get; set; }
        public string shippingDateLatest { get; set; }
        public Shippingcosts1 shippingCosts { get; set; }
        public Shippingorderaddress shippingOrderAddress { get; set; }
        public string stateId { get; set; }
        public Statemachinestate1 stateMachineState { get; set; }
        public Shippingmethod shippingMethod { get; set; }
        public object order { get; set; }
        public object positions { get; set; }
        public string id { get; set; }
        public string apiAlias { get; set; }
    }
    /// <summary>
    /// Same members as CustomFieldsAdrress, but a separate type, so values move between the two
    /// only field by field.
    /// </summary>
    public class CustomFieldsAddress
    {
        public string crehler_place_to_place_point_id { get; set; }
        public string crehler_place_to_place_point_type { get; set; }
    }
    public class Extensions9
    {
        public Foreignkeys9 foreignKeys { get; set; }
    }

    public class Foreignkeys9
    {
        public string apiAlias { get; set; }
    }

    /// <summary>
    /// Unlike Shippingcosts, unitPrice, quantity and totalPrice are strings here. A quantity of "2"
    /// and a unitPrice of "4.90" must be parsed before 2 × 4.90 = 9.80 can be checked against
    /// totalPrice, and any of the three may be null.
    /// </summary>
    public class Shippingcosts1
    {
        public string unitPrice { get; set; }
        public string quantity { get; set; }
        public string totalPrice { get; set; }
        public Calculatedtax2[] calculatedTaxes { get; set; }
        public Taxrule2[] taxRules { get; set; }
        public object referencePrice { get; set; }
        public object listPrice { get; set; }
        public object regulationPrice { get; set; }
        public string apiAlias { get; set; }
    }

    /// <summary>
    /// Same string-only shape as Calculatedtax1, so the same parsing and null handling applies
    /// before any arithmetic.
    /// </summary>
    public class Calculatedtax2
    {
        public string tax { get; set; }
        public string taxRate { get; set; }
        public string price { get; set; }
        public string apiAlias { get; set; }
    }

    public class Taxrule2
    {
        public decimal? taxRate { get; set; }
        public decimal? percentage { get; set; }
        public string apiAlias { get; set; }
    }

    public class Extensions10
    {
        public Foreignkeys10 foreignKeys { get; set; }
    }

    public class Foreignkeys10
    {
        public string apiAlias { get; set; }
    }

    /// <summary>
    /// Has _uniqueIdentifier and versionId but, unlike Country and Country1, no id or apiAlias, so
    /// code that matches countries by id cannot use this type.
    /// </summary>
    public class Country2
    {
        public string _uniqueIdentifier { get; set; }
        public object versionId { get; set; }
        public DateTime? createdAt { get; set; }
        public DateTime? updatedAt { get; set; }
        public string name { get; set; }
        public string iso { get; set; }
        public int position { get; set; }
        public bool active { get; set; }
        public bool shippingAvailable { get; set; }
        public string iso3 { get; set; }
        public bool displayStateInRegistration { get; set; }
        public bool forceStateInRegistration { get; set; }
        public bool checkVatIdPattern { get; set; }
        public string vatIdPattern { get; set; }
        public bool vatIdRequired { get; set; }
    }



    public class Extensions11
    {
        public Foreignkeys11 foreignKeys { get; set; }
        public Internal_Mapping_Storage6 internal_mapping_storage { get; set; }
    }

    /// <summary>
    /// The only foreign-key class here with an object[] extensions member beside apiAlias.
    /// </summary>
    public class Foreignkeys11
    {
        public object[] extensions { get; set; }
        public string apiAlias { get; set; }
    }

    public class Internal_Mapping_Storage6
    {
        public object apiAlias { get; set; }
    }

    /// <summary>
    /// Carries name and technicalName as two separate strings, plus a translated name in
    /// Translated6, and nothing here ties the three together. stateMachineId is a string id, while
    /// stateMachine and every transition, history and order list are object.
    /// </summary>
    public class Statemachinestate1
    {
        public Extensions12 extensions { get; set; }
        public string _uniqueIdentifier { get; set; }
        public object versionId { get; set; }
        public Translated6 translated { get; set; }
        public DateTime? createdAt { get; set; }
        public DateTime? updatedAt { get; set; }
        public string name { get; set; }
        public string technicalName { get; set; }
        public string stateMachineId { get; set; }
        public object stateMachine { get; set; }
        public object fromStateMachineTransitions { get; set; }
        public object toStateMachineTransitions { get; set; }
        public object translations { get; set; }
        public object orders { get; set; }
        public object orderTransactionCaptures { get; set; }
        public object orderTransactionCaptureRefunds { get; set; }
        public object orderTransactions { get; set; }
        public object orderDeliveries { get; set; }
        public object fromStateMachineHistoryEntries { get; set; }
        public object toStateMachineHistoryEntries { get; set; }
        public string id { get; set; }
        public string apiAlias { get; set; }
    }

    public class Extensions12
    {
        public Foreignkeys12 foreignKeys { get; set; }
        public Internal_Mapping_Storage7 internal_mapping_storage { get; set; }
    }

    public class Foreignkeys12
    {
        public string apiAlias { get; set; }
    }

    public class Internal_Mapping_Storage7
    {
        public object apiAlias { get; set; }
    }

    public class Translated6
    {
        public string name { get; set; }
    }

    public class Extensions13
    {
        public Foreignkeys13 foreignKeys { get; set; }
        public Internal_Mapping_Storage8 internal_mapping_storage { get; set; }
    }

    public class Foreignkeys13
    {
        public string apiAlias { get; set; }
    }

    public class Internal_Mapping_Storage8
    {
        public object apiAlias { get; set; }
    }

    /// <summary>
    /// name is a string, but description and trackingUrl are object, so reading them as text needs
    /// a type check or a ToString call, and either may be null.
    /// </summary>
    public class Translated7
    {
        public string name { get; set; }
        public object description { get; set; }
        public object trackingUrl { get; set; }
    }

}
