namespace lormeVan.Set.Faktury
{
    /// <summary>
    /// The buyer of a shop document: ErpID is the ERP's customer when already known, Id the shop's.
    /// </summary>
    public class Customer
    {
        public int Id { get; set; }

        public int ErpID { get; set; }

        public string FullName { get; set; } = string.Empty;

        public string FirstName { get; set; } = string.Empty;

        public string LastName { get; set; } = string.Empty;

        public string CompanyName { get; set; } = string.Empty;

        public string TAXID { get; set; } = string.Empty;

        public string Email { get; set; } = string.Empty;

        public string Phone { get; set; } = string.Empty;

        public string Address { get; set; } = string.Empty;

        public string City { get; set; } = string.Empty;

        public string PostalCode { get; set; } = string.Empty;

        public string Country { get; set; } = string.Empty;
    }
}
