/*
 * Holds one variant property id read from a response.
 */
namespace ixraLio.Eksport.Interface.Produkt.Response.Sellasist
{
    public partial class Variants_Properties
    {
        public int variants_property_id { get; set; }
    }
}
