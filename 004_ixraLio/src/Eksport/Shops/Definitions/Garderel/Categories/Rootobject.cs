/*
 * Categories reply with untyped meta and data held as an array of Datum arrays.
 */
namespace ixraLio.Eksport.Shops.Definitions.Garderel.Categories
{
    [System.Reflection.Obfuscation]
    public class Rootobject
    {
        public object[] meta { get; set; }
        public Datum[][] data { get; set; }
    }
}
