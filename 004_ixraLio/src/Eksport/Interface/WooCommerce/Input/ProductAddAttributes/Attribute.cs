namespace ixraLio.Eksport.Interface.WooCommerce.Input.ProductAddAttributes
{
    /// <summary>
    /// One attribute set on a product: the shop's attribute id, the chosen values (options) and
    /// whether it shows on the product page and serves variations.
    /// </summary>
    public class Attribute
    {
        public int id { get; set; }
        public bool visible { get; set; }
        public bool variation { get; set; }
        public string[] options { get; set; }
    }
}
