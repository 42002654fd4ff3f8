/*
 * Holds parts of an order: the billing address with its country, and the order and payment status.
 * Of the address strings, only city and zipCode are marked nullable. Paymentstatus carries only
 * the status name, while Orderstatus also carries its id.
 */
namespace ixraLio.Eksport.Shops.Definitions.ShopWareREST.OrdersFull
{
    public class Billing
    {
        public Attribute attribute { get; set; }
        public string additionalAddressLine1 { get; set; }
        public string additionalAddressLine2 { get; set; }
        public string company { get; set; }
        public string firstName { get; set; }
        public string lastName { get; set; }
        public string phone { get; set; }
        public string street { get; set; }
        public string vatId { get; set; }
        public string? city { get; set; }
        public string? zipCode { get; set; }
        public Country country { get; set; }
    }


    public class Orderstatus
    {
        public int id { get; set; }
        public string name { get; set; }
    }

    public class Paymentstatus
    {
        public string name { get; set; }
    }
}
