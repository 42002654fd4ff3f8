/*
 * Pairs an attribute code with a value typed object, so any JSON shape deserializes.
 */
namespace ixraLio.Eksport.Interface.Produkt.Szukaj
{
    public partial class Custom_Attributes
    {
        public string attribute_code { get; set; }
        public object value { get; set; }
    }
}
