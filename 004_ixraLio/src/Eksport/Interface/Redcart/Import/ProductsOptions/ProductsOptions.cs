/*
 * Shapes option listings: a count with Products_Options entries holding a numeric id and a name,
 * plus a Create result holding a count and an int id array.
 */
namespace ixraLio.Eksport.Interface.Redcart.Import.ProductsOptions
{
    public class Rootobject
    {
        public int count { get; set; }
        public Products_Options[] products_options { get; set; }
    }

    public class Products_Options
    {
        /// <summary>
        /// ID Cechy
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// Nazwa cechy
        /// </summary>
        public string name { get; set; }
    }

    /// <summary>
    /// Unlike most listings here, the ids in this result are ints.
    /// </summary>
    public class Create
    {
        public int count { get; set; }
        public int[] id { get; set; }
    }
}
