/*
 * Models an order being sent to ERPBOX. An AddOrder carries header values, arrays of items,
 * payments and notes, and three separate address objects for the customer, delivery and invoice.
 * Newtonsoft.Json writes each property under its own name, so these lower-case names are the JSON
 * keys. A few properties are marked to drop out when null; the rest follow whatever null handling
 * the serializer is given.
 */
using Newtonsoft.Json;
using System;

namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.AddOrder
{
    public class AddOrder
    {
        public string idExternal { get; set; }
        public bool isInvoice { get; set; }
        public string customerLogin { get; set; }
        public int paymentType { get; set; }
        public string originalCurrency { get; set; }
        /// <summary>
        /// The order total is a decimal and goes out as a JSON number, while the item prices in
        /// Orderitem are strings sent exactly as set.
        /// </summary>
        public decimal originalAmountTotalWithTax { get; set; }
        /// <summary>
        /// The send window bounds are plain strings, so no date format is applied here and the
        /// caller decides it.
        /// </summary>
        public string sendDateMin { get; set; }
        public string sendDateMax { get; set; }
        public Orderitem[] orderItems { get; set; }
        public Orderpayment[] orderPayments { get; set; }
        public Addresscustomer addressCustomer { get; set; }
        public Addressdelivery addressDelivery { get; set; }
        public Addressinvoice addressInvoice { get; set; }
        public int carrierAccount { get; set; }
        public Ordernote[] orderNotes { get; set; }
        public int status { get; set; }
        public int platformId { get; set; }
        /// <summary>
        /// Unlike the send window, the order time is a DateTime and is written in the serializer's
        /// date format.
        /// </summary>
        public DateTime orderedAt { get; set; }
    }

    public class Addresscustomer
    {
        public string name { get; set; }
        public string phone { get; set; }
        public string email { get; set; }
        public string streetName { get; set; }
        public string streetNumber { get; set; }
        public string city { get; set; }
        public string zipCode { get; set; }
        public string country { get; set; }
    }

    public class Addressdelivery
    {
        /// <summary>
        /// Both parcel fields are left out of the JSON when null, so a delivery with no parcel set
        /// sends no parcel keys at all.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string parcelName { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string parcelIdExternal { get; set; }
        public string companyName { get; set; }
        public string companyTaxNumber { get; set; }
        public string name { get; set; }
        public string phone { get; set; }
        public string email { get; set; }
        public string streetName { get; set; }
        public string streetNumber { get; set; }
        public string city { get; set; }
        public string zipCode { get; set; }
        public string country { get; set; }
    }

    public class Addressinvoice
    {
        public string companyName { get; set; }
        public string companyTaxNumber { get; set; }
        public string name { get; set; }
        public string phone { get; set; }
        public string email { get; set; }
        public string streetName { get; set; }
        public string streetNumber { get; set; }
        public string city { get; set; }
        public string zipCode { get; set; }
        public string country { get; set; }
    }

    public class Orderitem
    {
        public int id { get; set; }
        public string idExternal { get; set; }
        public string ean { get; set; }
        public string sku { get; set; }
        public string originalName { get; set; }
        public string originalCode { get; set; }
        public string originalPriceWithTax { get; set; }
        public string originalPriceWithoutTax { get; set; }
        /// <summary>
        /// media and productSet are typed object, so any JSON shape set on them is passed through
        /// as it is.
        /// </summary>
        public object media { get; set; }
        public int quantity { get; set; }
        public string tax { get; set; }
        public object productSet { get; set; }
        public int status { get; set; }
        public string unit { get; set; }
        public int type { get; set; }
        /// <summary>
        /// productId may stay null, unlike the other int fields, which carry 0 when unset.
        /// </summary>
        public int? productId { get; set; }

    }

    public class Orderpayment
    {
        /// <summary>
        /// The external id of a payment is omitted from the JSON when null, while amount, date and
        /// type are non-nullable and carry default values such as 0 when unset.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string idExternal { get; set; }
        public decimal amount { get; set; }
        public DateTime paymentDate { get; set; }
        public int type { get; set; }
        public string comment { get; set; }
    }

    public class Ordernote
    {
        public int type { get; set; }
        public string comment { get; set; }
    }
}
