/*
 * Plain data classes that Newtonsoft.Json maps an order to and from: the order itself with its
 * customer, delivery and invoice addresses, its payments and its items, plus a separate note type.
 * The classes hold no logic and share no state. Amounts, quantities and tax rates kept as text
 * must be parsed by the code that reads them.
 */
using System.Collections.Generic;
using System;

namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.Orders
{
    public class Orders
    {
        public AddressCustomer addressCustomer { get; set; }
        public AddressDelivery addressDelivery { get; set; }
        public AddressInvoice addressInvoice { get; set; }
        /// <summary>
        /// Nullable, so a missing or null send-by date stays null instead of becoming
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? sendDateMax { get; set; }
        public OrderPayments[] orderPayments { get; set; }
        public Orderitem[] orderItems { get; set; }
        public bool isInvoice { get; set; }
        public int paymentType { get; set; }
        /// <summary>
        /// Nullable int, so a null or missing paid total stays null and is not confused with 0.
        /// </summary>
        public int? originalAmountTotalPaid { get; set; }
        public string carrierAccount { get; set; }
        public string carrierId { get; set; }
        public string customerLogin { get; set; }
        public string id { get; set; }
        public string idExternal { get; set; }
        public string orderNotes { get; set; }
        public string orderedAt { get; set; }
        /// <summary>
        /// Kept as text, like the item price, quantity and tax below, so no number parsing happens
        /// during deserialization.
        /// </summary>
        public string originalAmountTotalWithTax { get; set; }
        public string originalCurrency { get; set; }
        public string platformAccountId { get; set; }
        public string status { get; set; }
    }

    public class AddressCustomer
    {
        public string companyTaxNumber { get; set; }
        /// <summary>
        /// class is a C# keyword, so the JSON key "class" is bound to _class through this
        /// attribute; the delivery and invoice addresses repeat the same mapping.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("class")]
        public string _class { get; set; }
        public string city { get; set; }
        public string companyName { get; set; }
        public string country { get; set; }
        public string email { get; set; }
        public string name { get; set; }
        public string phone { get; set; }
        public string streetName { get; set; }
        public string streetNumber { get; set; }
        public string zipCode { get; set; }
    }

    public class AddressDelivery
    {
        public string companyTaxNumber { get; set; }
        [Newtonsoft.Json.JsonProperty("class")]
        public string _class { get; set; }
        public string city { get; set; }
        public string companyName { get; set; }
        public string country { get; set; }
        public string name { get; set; }
        /// <summary>
        /// Pickup-point fields: parcelIdExternal and parcelName exist only in the delivery address,
        /// not in the customer or invoice address.
        /// </summary>
        public string parcelIdExternal { get; set; }
        public string parcelName { get; set; }
        public string phone { get; set; }
        public string streetName { get; set; }
        public string streetNumber { get; set; }
        public string zipCode { get; set; }
    }

    public class AddressInvoice
    {
        public string companyTaxNumber { get; set; }
        [Newtonsoft.Json.JsonProperty("class")]
        public string _class { get; set; }
        public string city { get; set; }
        public string country { get; set; }
        public string email { get; set; }
        public string name { get; set; }
        public string phone { get; set; }
        public string streetName { get; set; }
        public string streetNumber { get; set; }
        public string zipCode { get; set; }
    }

    public class OrderPayments
    {
        /// <summary>
        /// Not nullable: a missing paymentDate leaves DateTime's default value, and a JSON null
        /// here makes Newtonsoft.Json throw while reading.
        /// </summary>
        public DateTime paymentDate { get; set; }
        public decimal amount { get; set; }
        public int type { get; set; }
        public string comment { get; set; }
        public string currency { get; set; }
        public string id { get; set; }
        public string idExternal { get; set; }
    }

    public class Orderitem
    {
        public string type { get; set; }
        public string sku { get; set; }
        public long id { get; set; }
        public string ean { get; set; }
        public string originalName { get; set; }
        public string originalPriceWithTax { get; set; }
        public string quantity { get; set; }
        public string tax { get; set; }
        public string unit { get; set; }
    }

    public class Ordernote
    {
        public int type { get; set; }
        public string comment { get; set; }
    }
}
