namespace lormeVan.Set.Zamowienia
{
    /// <summary>
    /// A B2B distributor whose goods an order import receives, by name and tax id.
    /// </summary>
    public class DistributorSearch
    {
        public string Name { get; set; }

        public string TaxID { get; set; }
    }
}
