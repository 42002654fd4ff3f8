namespace ixraLio.Eksport.Interface.WooCommerce.Variants.Response
{
    /// <summary>
    /// One variation of a product as the shop lists it (products/{id}/variations).
    /// </summary>
    public class Variants
    {
        public int id { get; set; }
        public string sku { get; set; }
        public Image image { get; set; }
        public _Links _links { get; set; }
    }
}
