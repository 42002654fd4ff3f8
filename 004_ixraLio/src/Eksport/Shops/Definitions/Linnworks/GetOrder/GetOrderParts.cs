/*
 * Parts of an open order: shipping and billing addresses with the same ten text fields, general
 * info with status and references, shipping info with service and tracking number, and totals with
 * currency and payment method.
 */
namespace ixraLio.Eksport.Shops.Definitions.Linnworks.GetOrder
{
    public class Address
    {
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Address3 { get; set; }
        public string Company { get; set; }
        public string Country { get; set; }
        public string EmailAddress { get; set; }
        public string FullName { get; set; }
        public string PhoneNumber { get; set; }
        public string PostCode { get; set; }
        public string Town { get; set; }
    }

    /// <summary>
    /// Billingaddress repeats Address field for field but is a separate type, so one cannot be
    /// assigned to the other without copying.
    /// </summary>
    public class Billingaddress
    {
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Address3 { get; set; }
        public string Company { get; set; }
        public string Country { get; set; }
        public string EmailAddress { get; set; }
        public string FullName { get; set; }
        public string PhoneNumber { get; set; }
        public string PostCode { get; set; }
        public string Town { get; set; }
    }

    public class Generalinfo
    {
        public int Status { get; set; }
        public string ExternalReferenceNum { get; set; }
        /// <summary>
        /// ReceivedDate is kept as text, not a DateTime, so any date parsing is left to the reader.
        /// </summary>
        public string ReceivedDate { get; set; }
        public string ReferenceNum { get; set; }
        public string SecondaryReference { get; set; }
        public string Source { get; set; }
        public string SubSource { get; set; }
    }

    public class Shippinginfo
    {
        public string PostalServiceName { get; set; }
        public string TrackingNumber { get; set; }
    }

    public class Totalsinfo
    {
        /// <summary>
        /// The rate and both amounts are decimals, which keeps money free of binary rounding.
        /// </summary>
        public decimal ConversionRate { get; set; }
        public decimal PostageCost { get; set; }
        public decimal TotalCharge { get; set; }
        public string Currency { get; set; }
        public string PaymentMethod { get; set; }
    }
}
