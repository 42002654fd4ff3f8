/*
 * Holds one shop receipt and the order data used to build the ERP document: numbers, buyer invoice
 * data, lines, billing and delivery addresses, payment and shipping. There is no logic here.
 * Delivery and Payment carry only a name, and Items has no members.
 */
using System.Collections.Generic;
using System;

namespace ixraLio.Eksport.Interface.Documents
{
    /// <summary>
    /// One receipt (paragon) read from a shop: the shop's receipt and order numbers, the buyer's
    /// invoice data, the lines, and the ERP document built from the order (OrderEmo).
    /// </summary>
    public class Order
    {
        /// <summary>
        /// These lower-case fields describe the receipt. Their numeric ids and Unix time are ints,
        /// so unset ones read as 0.
        /// </summary>
        public int receipt_id { get; set; }
        public int series_id { get; set; }
        public string receipt_full_nr { get; set; }
        public int order_id { get; set; }
        /// <summary>
        /// Unix time of the receipt.
        /// </summary>
        public int date_add { get; set; }
        public string payment_method { get; set; }
        public string nip { get; set; }
        public string currency { get; set; }
        /// <summary>
        /// An array, not a list, and not created here, so it is null until set.
        /// </summary>
        public Product[] products { get; set; }
        public string invoice_fullname { get; set; }
        public string invoice_company { get; set; }
        public string invoice_nip { get; set; }
        public string invoice_address { get; set; }
        public string invoice_postcode { get; set; }
        public string invoice_city { get; set; }
        public string invoice_country { get; set; }
        /// <summary>
        /// ERP order the receipt belongs to, once known.
        /// </summary>
        public int? ErpId { get; set; }
        /// <summary>
        /// The ERP document built from the order. It stays null until it is built.
        /// </summary>
        public bralaVik.web.dok OrderEmo { get; set; }
        /// <summary>
        /// A DateTime, while date_add above holds the receipt time as Unix seconds in an int.
        /// </summary>
        public DateTime CreatedOn { get; set; }
        /// <summary>
        /// Nullable, so an order with no delayed shipping date keeps null instead of a default
        /// date.
        /// </summary>
        public DateTime? ShippingDateDelayed { get; set; }
        public Delivery Delivery { get; set; }
        public List<Items> Items { get; set; }
        public Payment Payment { get; set; }
        /// <summary>
        /// The shipment gross price is a decimal, while its tax rate below is an int, so a
        /// fractional rate cannot be stored.
        /// </summary>
        public decimal ShipmentPriceGross { get; set; }
        public int FlagID { get; set; }
        public int ShipmentTaxRate { get; set; }
        public int StateId { get; set; }
        /// <summary>
        /// The billing address spreads over three text fields, like DeliveryAddress to
        /// DeliveryAddress3 further down.
        /// </summary>
        public string BillingAddres { get; set; }
        public string BillingAddres2 { get; set; }
        public string BillingAddres3 { get; set; }
        public string BillingCity { get; set; }
        public string BillingCompany { get; set; }
        public string BillingCountry { get; set; }
        public string BillingDocumentType { get; set; }
        public string BillingFirstName { get; set; }
        public string BillingPhone { get; set; }
        public string BillingPostal { get; set; }
        public string BillingSecondName { get; set; }
        public string BillingTaxIdentifier { get; set; }
        public string CompanyOpenHours { get; set; }
        public string CustomerNotes { get; set; }
        public string DeliveryAddress { get; set; }
        public string DeliveryAddress2 { get; set; }
        public string DeliveryAddress3 { get; set; }
        public string DeliveryCity { get; set; }
        public string DeliveryCompanyName { get; set; }
        public string DeliveryCountry { get; set; }
        public string DeliveryFirstName { get; set; }
        public string DeliveryLastName { get; set; }
        public string DeliveryPhone { get; set; }
        public string DeliveryPostalCode { get; set; }
        public string Email { get; set; }
        /// <summary>
        /// A string id, kept alongside the numeric order_id above.
        /// </summary>
        public string OrderId { get; set; }
        /// <summary>
        /// The pickup point is kept as raw JSON text. Nothing here parses it.
        /// </summary>
        public string PickupPointJSON { get; set; }
        public string ShippingNumber { get; set; }
    }

    /// <summary>
    /// Delivery method, known only by name.
    /// </summary>
    public class Delivery
    {
        public string Name { get; set; }
    }

    /// <summary>
    /// Has no members, so an Items entry carries no data.
    /// </summary>
    public class Items
    {
    }

    /// <summary>
    /// Payment method, known only by name.
    /// </summary>
    public class Payment
    {
        public string Name { get; set; }
    }
}
