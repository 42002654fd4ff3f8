/*
 * Holds one option value index read from JSON.
 */
namespace ixraLio.Eksport.Interface.Produkt.Szukaj
{
    public partial class Value
    {
        public int value_index { get; set; }
    }
}
