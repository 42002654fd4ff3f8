/*
 * Delivery or invoice address of an order sent to a distributor. Every field starts as an empty
 * string, so a field left unset reads as empty text rather than null.
 */
namespace ixraLio.DropShipping
{
    /// <summary>
    /// Adres dostawy lub faktury zamówienia przekazywanego dystrybutorowi (Input.Delivery, Input.Invoice).
    /// </summary>
    public class Adress
    {
        public string FirstName { get; set; } = string.Empty;
        public string LastName { get; set; } = string.Empty;
        public string CompanyName { get; set; } = string.Empty;
        public string VATNumber { get; set; } = string.Empty;
        public string Street { get; set; } = string.Empty;
        public string Postcode { get; set; } = string.Empty;
        public string City { get; set; } = string.Empty;
        public string Phone { get; set; } = string.Empty;
        public string Email { get; set; } = string.Empty;
    }
}
