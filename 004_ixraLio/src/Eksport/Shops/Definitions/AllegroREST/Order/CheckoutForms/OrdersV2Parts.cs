namespace ixraLio.Eksport.Shops.Definitions.AllegroREST.Order.CheckoutForms
{
    /// <summary>
    /// The delivery address of a checkout form.
    /// </summary>
    public class Address1
    {
        public string firstName { get; set; }
        public string lastName { get; set; }
        public string street { get; set; }
        public string city { get; set; }
        public string zipCode { get; set; }
        public string countryCode { get; set; }
        public string companyName { get; set; }
        public string phoneNumber { get; set; }
    }

    /// <summary>
    /// The invoice address of a checkout form: a company or a natural person.
    /// </summary>
    public class Address3
    {
        public string street { get; set; }
        public string city { get; set; }
        public string zipCode { get; set; }
        public string countryCode { get; set; }
        public Company company { get; set; }
        public Naturalperson naturalPerson { get; set; }
    }

    /// <summary>
    /// One order of Allegro (GET order/checkout-forms): the buyer, the payment, the fulfillment
    /// status, the delivery, the invoice data, the bought items and the buyer's message.
    /// </summary>
    public class Checkoutform
    {
        public string id { get; set; }
        public string messageToSeller { get; set; }
        public Buyer buyer { get; set; }
        public Payment payment { get; set; }
        public string status { get; set; }
        public Fulfillment fulfillment { get; set; }
        public Delivery delivery { get; set; }
        public Invoice invoice { get; set; }
        public Lineitem[] lineItems { get; set; }
        public Summary summary { get; set; }
    }

    /// <summary>
    /// The buyer of a checkout form.
    /// </summary>
    public class Buyer
    {
        public string id { get; set; }
        public string email { get; set; }
        public string login { get; set; }
        public string firstName { get; set; }
        public string lastName { get; set; }
        public string companyName { get; set; }
        public bool guest { get; set; }
        public string phoneNumber { get; set; }
        public BuyerAddress address { get; set; }
    }

    /// <summary>
    /// The buyer's own address.
    /// </summary>
    public class BuyerAddress
    {
        public string street { get; set; }
        public string city { get; set; }
        public string postCode { get; set; }
        public string countryCode { get; set; }
    }

    /// <summary>
    /// The payment of a checkout form.
    /// </summary>
    public class Payment
    {
        public string id { get; set; }
        public string type { get; set; }
        public string provider { get; set; }
        public System.DateTime? finishedAt { get; set; }
        public Paidamount paidAmount { get; set; }
    }
}
