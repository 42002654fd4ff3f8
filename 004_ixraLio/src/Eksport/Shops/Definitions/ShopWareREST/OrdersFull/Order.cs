/*
 * Describes parts of an order reply as property-only classes for JSON binding: country, shop,
 * dispatch, Languagesubshop with its Locale, Detail lines with their attribute record, a payment
 * instance and several attribute records. This file links only Detail.attribute to Attribute3 and
 * Languagesubshop.locale to Locale; the other classes stand alone here. Many fields are typed
 * object, so any JSON value, including null, can land there without a conversion error.
 */
using System;
using System.Reflection;

namespace ixraLio.Eksport.Shops.Definitions.ShopWareREST.OrdersFull
{
    /// <summary>
    /// Attribute1, Attribute2 and Attribute3 are separate shapes. Each has its own key field
    /// (orderShippingId, orderId, orderDetailId) and its own extra fields, so none can stand in for
    /// another.
    /// </summary>
    [Obfuscation]
    public class Attribute1
    {
        public int id { get; set; }
        public int orderShippingId { get; set; }
        /// <summary>
        /// text1 to text6 are object, so a string, a number or null is accepted as is.
        /// Newtonsoft.Json stores primitives boxed and stores nested objects or arrays as tokens.
        /// </summary>
        public object text1 { get; set; }
        public object text2 { get; set; }
        public object text3 { get; set; }
        public object text4 { get; set; }
        public object text5 { get; set; }
        public object text6 { get; set; }
    }
    [Obfuscation]
    public class Country1
    {
        public int id { get; set; }
        public string name { get; set; }
        public string iso { get; set; }
        public string isoName { get; set; }
        public int position { get; set; }
        public string description { get; set; }
        public int taxFree { get; set; }
        public int taxFreeUstId { get; set; }
        public int taxFreeUstIdChecked { get; set; }
        public bool active { get; set; }
        public string iso3 { get; set; }
        public bool displayStateInRegistration { get; set; }
        public bool forceStateInRegistration { get; set; }
        public int areaId { get; set; }
    }

    [Obfuscation]
    public class Shop
    {
        public int id { get; set; }
        public object mainId { get; set; }
        public int categoryId { get; set; }
        public string name { get; set; }
        public string title { get; set; }
        public int position { get; set; }
        public string host { get; set; }
        public string basePath { get; set; }
        public string baseUrl { get; set; }
        public string hosts { get; set; }
        public bool secure { get; set; }
        /// <summary>
        /// templateId is an int here but a string on Languagesubshop. title, basePath and baseUrl
        /// are strings here but object there. Values therefore cannot be copied between the two
        /// types without conversion.
        /// </summary>
        public int templateId { get; set; }
        public bool _default { get; set; }
        public bool active { get; set; }
        public bool customerScope { get; set; }
    }

    [Obfuscation]
    public class Dispatch
    {
        public int id { get; set; }
        public string name { get; set; }
        public int type { get; set; }
        public string description { get; set; }
        public string comment { get; set; }
        public bool active { get; set; }
        public int position { get; set; }
        public int calculation { get; set; }
        public int surchargeCalculation { get; set; }
        public int taxCalculation { get; set; }
        /// <summary>
        /// Most bind fields are object, so their JSON type is not fixed here; bindShippingFree and
        /// bindLastStock are the int exceptions.
        /// </summary>
        public object shippingFree { get; set; }
        public object multiShopId { get; set; }
        public object customerGroupId { get; set; }
        public int bindShippingFree { get; set; }
        public object bindTimeFrom { get; set; }
        public object bindTimeTo { get; set; }
        public object bindInStock { get; set; }
        public int bindLastStock { get; set; }
        public object bindWeekdayFrom { get; set; }
        public object bindWeekdayTo { get; set; }
        public object bindWeightFrom { get; set; }
        public object bindWeightTo { get; set; }
        public object bindPriceFrom { get; set; }
        public object bindPriceTo { get; set; }
        public object bindSql { get; set; }
        public string statusLink { get; set; }
        public object calculationSql { get; set; }
        public object attribute { get; set; }
    }

    [Obfuscation]
    public class Attribute2
    {
        public int id { get; set; }
        public int orderId { get; set; }
        public object attribute1 { get; set; }
        public object attribute2 { get; set; }
        public object attribute3 { get; set; }
        public object attribute4 { get; set; }
        public object attribute5 { get; set; }
        public object attribute6 { get; set; }
        /// <summary>
        /// This is a nullable decimal, so an order without a value reads as null rather than 0,
        /// which keeps "none" apart from a real zero amount.
        /// </summary>
        public decimal? payByGiftcard { get; set; }
        public string payByGiftcardCardNumber { get; set; }
        /// <summary>
        /// This is non-nullable, so a reply that omits it leaves DateTime.MinValue.
        /// </summary>
        public DateTime viisonLastChanged { get; set; }
    }

    [Obfuscation]
    public class Languagesubshop
    {
        public int id { get; set; }
        public object mainId { get; set; }
        public int categoryId { get; set; }
        public string name { get; set; }
        public object title { get; set; }
        public int position { get; set; }
        public string host { get; set; }
        public object basePath { get; set; }
        public object baseUrl { get; set; }
        public string hosts { get; set; }
        public bool secure { get; set; }
        public string templateId { get; set; }
        public bool _default { get; set; }
        public bool active { get; set; }
        public bool customerScope { get; set; }
        /// <summary>
        /// This is the only nested object in the type. A reply without a locale key leaves it null,
        /// so check for null before reading locale.locale.
        /// </summary>
        public Locale locale { get; set; }
    }

    [Obfuscation]
    public class Locale
    {
        public int id { get; set; }
        public string locale { get; set; }
        public string language { get; set; }
        public string territory { get; set; }
    }

    [Obfuscation]
    public class Detail
    {
        public int id { get; set; }
        public int orderId { get; set; }
        public int articleId { get; set; }
        public int taxId { get; set; }
        public decimal taxRate { get; set; }
        public int statusId { get; set; }
        public string number { get; set; }
        public string articleNumber { get; set; }
        public decimal price { get; set; }
        /// <summary>
        /// quantity is an int and price is a decimal, so price times quantity stays an exact
        /// decimal: 3 × 4.99 = 14.97.
        /// </summary>
        public int quantity { get; set; }
        public string articleName { get; set; }
        public int shipped { get; set; }
        public int shippedGroup { get; set; }
        public object releaseDate { get; set; }
        public int mode { get; set; }
        public int esdArticle { get; set; }
        public string config { get; set; }
        public string ean { get; set; }
        public string unit { get; set; }
        public string packUnit { get; set; }
        /// <summary>
        /// This is the line's nested attribute record, and it is null when the reply sends none.
        /// </summary>
        public Attribute3 attribute { get; set; }
    }

    [Obfuscation]
    public class Attribute3
    {
        public int id { get; set; }
        public int orderDetailId { get; set; }
        /// <summary>
        /// attribute1 is a string, while attribute2 to attribute6 stay object, so only attribute1
        /// has a fixed type.
        /// </summary>
        public string attribute1 { get; set; }
        public object attribute2 { get; set; }
        public object attribute3 { get; set; }
        public object attribute4 { get; set; }
        public object attribute5 { get; set; }
        public object attribute6 { get; set; }
        public int viisonCanceledQuantity { get; set; }
        public string serviceTension { get; set; }
    }

    [Obfuscation]
    public class Paymentinstance
    {
        public int orderId { get; set; }
        public string firstName { get; set; }
        public string lastName { get; set; }
        public string address { get; set; }
        public string zipCode { get; set; }
        public string city { get; set; }
        /// <summary>
        /// The bank fields are object, so null or any JSON type is accepted without conversion.
        /// </summary>
        public object bankName { get; set; }
        public object bankCode { get; set; }
        public object accountNumber { get; set; }
        public object accountHolder { get; set; }
        public object bic { get; set; }
        public object iban { get; set; }
        /// <summary>
        /// amount is text, unlike the decimal amounts in other types, so it has to be parsed before
        /// any calculation. Parsing "12.50" with a culture that uses a comma as its decimal
        /// separator reads the dot as a group separator and yields 1250.
        /// </summary>
        public string amount { get; set; }
        public DateTime createdAt { get; set; }
        public int id { get; set; }
    }
}
