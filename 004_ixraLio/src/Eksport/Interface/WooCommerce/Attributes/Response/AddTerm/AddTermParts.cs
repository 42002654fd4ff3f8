namespace ixraLio.Eksport.Interface.WooCommerce.Attributes.Response.AddTerm
{
    /// <summary>
    /// The term that the shop created for an attribute (POST products/attributes/{id}/terms).
    /// </summary>
    public class AddTerm
    {
        public int id { get; set; }
        public string name { get; set; }
        public string slug { get; set; }
        public _Links _links { get; set; }
    }
}
