namespace ixraLio.Eksport.Interface.WooCommerce.Attributes.Response.GetTerm
{
    public class Class1
    {
        public string id { get; set; }
        public string name { get; set; }
    }
}
