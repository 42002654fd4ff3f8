/*
 * Holds the detail of one BOL order as nested plain property classes. An Order carries its
 * shipment and billing addresses and an array of Orderitem entries, and each item points to its
 * fulfilment, offer and product data. The types have no behaviour and are filled only by setting
 * properties. Property names are in lower camel case, so any code that maps them by exact name
 * depends on that spelling.
 */
using System;

namespace ixraLio.Eksport.Shops.Response.BOL.OrderId
{
    /// <summary>
    /// Shares its name with Order in the Orders namespace, which has fewer fields, so code that
    /// uses both must qualify them.
    /// </summary>
    public class Order
    {
        public string orderId { get; set; }
        public bool pickupPoint { get; set; }
        /// <summary>
        /// Non-nullable, so if it is never set it keeps default(DateTime), which is
        /// DateTime.MinValue.
        /// </summary>
        public DateTime orderPlacedDateTime { get; set; }
        public Shipmentdetails shipmentDetails { get; set; }
        public Billingdetails billingDetails { get; set; }
        /// <summary>
        /// Null until set, since nothing here starts it as an empty array, so callers that loop
        /// over it need a null check.
        /// </summary>
        public Orderitem[] orderItems { get; set; }
    }

    public class Shipmentdetails
    {
        public string pickupPointName { get; set; }
        public string salutation { get; set; }
        public string firstName { get; set; }
        public string surname { get; set; }
        public string streetName { get; set; }
        public string houseNumber { get; set; }
        public string houseNumberExtension { get; set; }
        public string extraAddressInformation { get; set; }
        public string zipCode { get; set; }
        public string city { get; set; }
        public string countryCode { get; set; }
        public string email { get; set; }
        public string company { get; set; }
        public string deliveryPhoneNumber { get; set; }
        public string language { get; set; }
    }

    public class Billingdetails
    {
        public string salutation { get; set; }
        public string firstName { get; set; }
        public string surname { get; set; }
        public string streetName { get; set; }
        public string houseNumber { get; set; }
        public string houseNumberExtension { get; set; }
        public string extraAddressInformation { get; set; }
        public string zipCode { get; set; }
        public string city { get; set; }
        public string countryCode { get; set; }
        public string email { get; set; }
        public string company { get; set; }
        public string vatNumber { get; set; }
        public string kvkNumber { get; set; }
        public string orderReference { get; set; }
    }

    public class Orderitem
    {
        public string orderItemId { get; set; }
        public bool cancellationRequest { get; set; }
        public Fulfilment fulfilment { get; set; }
        public Offer offer { get; set; }
        public Product product { get; set; }
        /// <summary>
        /// quantity, quantityShipped and quantityCancelled are separate counts, and no relation
        /// between them is enforced here; each is 0 when unset.
        /// </summary>
        public int quantity { get; set; }
        public int quantityShipped { get; set; }
        public int quantityCancelled { get; set; }
        /// <summary>
        /// Single-precision float, so a price such as 19.99 is stored as the nearest binary value
        /// rather than exactly.
        /// </summary>
        public float unitPrice { get; set; }
        public float commission { get; set; }
        public Additionalservice[] additionalServices { get; set; }
        public DateTime latestChangedDateTime { get; set; }
    }

    public class Fulfilment
    {
        public string method { get; set; }
        public string distributionParty { get; set; }
        /// <summary>
        /// The Fulfilment dates are plain strings, so this type does no parsing or format check on
        /// them.
        /// </summary>
        public string latestDeliveryDate { get; set; }
        public string exactDeliveryDate { get; set; }
        public string expiryDate { get; set; }
        public string timeFrameType { get; set; }
    }

    public class Offer
    {
        public string offerId { get; set; }
        public string reference { get; set; }
    }

    public class Product
    {
        public string ean { get; set; }
        public string title { get; set; }
    }

    public class Additionalservice
    {
        public string serviceType { get; set; }
    }


}
