/*
 * Manufacturer entry with a nullable id and a title.
 */
namespace ixraLio.Eksport.Interface.Produkt.Response.Sellasist
{
    public partial class Manufacturer
    {
        public int? id { get; set; }
        public string title { get; set; }
    }
}
