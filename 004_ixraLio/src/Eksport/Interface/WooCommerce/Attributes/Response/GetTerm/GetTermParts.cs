/*
 * Holds only an id and a name for one term.
 */
namespace ixraLio.Eksport.Interface.WooCommerce.Attributes.Response.GetTerm
{
    public class Class1
    {
        public int id { get; set; }
        public string name { get; set; }
    }
}
