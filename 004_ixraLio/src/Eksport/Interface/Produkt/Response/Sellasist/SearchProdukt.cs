/*
 * Models for product lookup and creation: SearchProdukt lists a product's codes and its variants,
 * Variant gives each variant's codes, and CreateVariant and NewProduct hold returned ids.
 */
namespace ixraLio.Eksport.Interface.Produkt.Response.Sellasist
{
    public partial class SearchProdukt
    {
        public int? id { get; set; }
        public string name { get; set; }
        public string catalog_number { get; set; }
        public string ean { get; set; }
        public string symbol { get; set; }
        public string location { get; set; }
        public Variant[] variants { get; set; }
    }

    public partial class CreateVariant
    {
        /// <summary>
        /// Non-nullable, unlike the search ids, so a JSON null here makes Json.NET throw.
        /// </summary>
        public int id { get; set; }
        public string name { get; set; }
        public int group_id { get; set; }
    }

    public partial class Variant
    {
        public int? id { get; set; }
        public string catalog_number { get; set; }
        public string ean { get; set; }
        public string symbol { get; set; }
    }

    public partial class NewProduct
    {
        public int? product_id { get; set; }
    }
}
