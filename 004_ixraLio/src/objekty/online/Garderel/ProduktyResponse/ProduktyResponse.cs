/*
 * Product records with the same fields as Produkty.Datum; each namespace keeps its own Assets
 * type.
 */
namespace ixraLio.objekty.online.Garderel.ProduktyResponse
{
    /// <summary>
    /// Array-wrapping class for a products response model; none of the Garderel methods shown
    /// deserialize into it.
    /// </summary>
    public class Rootobject
    {
        /// <summary>
        /// Newtonsoft maps by name, so this wrapper only matches a JSON object with a Property1
        /// key. A bare array of products deserializes straight into Class1[] or a list of Class1.
        /// </summary>
        public Class1[] Property1 { get; set; }
    }

    public class Class1
    {
        public int id { get; set; }
        public string externalId { get; set; }
        public string cat_id { get; set; }
        public string name { get; set; }
        public string garderelIndex { get; set; }
        public string externalIndex { get; set; }
        public string supplierName { get; set; }
        public string supplierLogo { get; set; }
        public string priceNet { get; set; }
        public string priceGross { get; set; }
        public string inStock { get; set; }
        public Assets assets { get; set; }
    }

    public class Assets
    {
        public string photo { get; set; }
        public string uri { get; set; }
    }



}
