namespace lormeVan.Set.Zamowienia
{
    /// <summary>
    /// A drop-shipping distributor the order import looks for among an order's lines, by name or
    /// tax id (s_zam.export; the shop's distributor_maps rows).
    /// </summary>
    public class DistributorSearch
    {
        public string Name { get; set; } = string.Empty;
        public string TaxID { get; set; } = string.Empty;
    }
}
