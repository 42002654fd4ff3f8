/*
 * Plain data classes matching the JSON returned by the supplier API, one namespace per feed:
 * categories per article, stock per article, prices per article and full product records. Each
 * namespace reuses the names Rootobject and Class1, so code must qualify them by namespace, as
 * PromoTOPSConnector does. The connector deserializes straight into List<Class1>, so the
 * Rootobject wrappers and their Property1 arrays play no part in that path.
 */
namespace ixraLio.objekty.online.PromoTOPS.ProduktyKategorieJSON
{
    public class Rootobject
    {
        public Class1[] Property1 { get; set; }
    }

    public class Class1
    {
        public string articleId { get; set; }
        public Category[] categories { get; set; }
    }

    public class Category
    {
        /// <summary>
        /// Every category entry carries the parent and child category names, each with its
        /// translation, all as strings.
        /// </summary>
        public string parent_category { get; set; }
        public string parent_category_translation { get; set; }
        public string category { get; set; }
        public string category_translation { get; set; }
    }

}


namespace ixraLio.objekty.online.PromoTOPS.ProduktyStanyJSON
{
    public class Rootobject
    {
        public Class1[] Property1 { get; set; }
    }

    public class Class1
    {
        public string article_id { get; set; }
        /// <summary>
        /// Regional stock figures arrive as strings and must be parsed before any arithmetic; only
        /// the warehouses counts are typed as int.
        /// </summary>
        public string stock_floating { get; set; }
        public string stock_in_production { get; set; }
        public string stock_dach { get; set; }
        public string stock_uk { get; set; }
        public string stock_scandinavia { get; set; }
        public string stock_spain { get; set; }
        public string stock_greece { get; set; }
        public string stock_eastern_europe { get; set; }
        public string stock_france { get; set; }
        public string stock_italy { get; set; }
        public string stock_czechia { get; set; }
        public string stock_netherlands { get; set; }
        public string stock_poland { get; set; }
        public string stock_hungary { get; set; }
        public Warehouses warehouses { get; set; }
        public Inventory_Arrival[] inventory_arrival { get; set; }
    }

    public class Warehouses
    {
        /// <summary>
        /// Because these are ints, a value that Json.NET cannot convert to int makes the whole
        /// deserialization throw.
        /// </summary>
        public int germany { get; set; }
        public int poland { get; set; }
        public int hungary { get; set; }
    }

    public class Inventory_Arrival
    {
        /// <summary>
        /// Kept as raw text, with no date parsing here.
        /// </summary>
        public string arrival_date { get; set; }
        public int arrival_quantity { get; set; }
    }
}


namespace ixraLio.objekty.online.PromoTOPS.ProduktyCenyJSON
{
    public class Rootobject
    {
        public Class1[] Property1 { get; set; }
    }

    public class Class1
    {
        public string article_id { get; set; }
        public Pricelist[] pricelist { get; set; }
    }

    public class Pricelist
    {
        /// <summary>
        /// Both prices are strings, and currency says which currency each pricelist entry is in, so
        /// one article can have several entries.
        /// </summary>
        public string price { get; set; }
        public string catalog_price { get; set; }
        public string currency { get; set; }
    }

}

namespace ixraLio.objekty.online.PromoTOPS.ProduktyJSON
{

    public class Rootobject
    {
        public Class1[] Property1 { get; set; }
    }

    public class Class1
    {
        public string name { get; set; }
        public string description { get; set; }
        public string sku { get; set; }
        public string[] materials { get; set; }
        public string brand { get; set; }
        public Branding_Methods[] branding_methods { get; set; }
        public Branding_Method_Default[] branding_method_default { get; set; }
        public string commodity_code { get; set; }
        public string origin_country { get; set; }
        public Pictogram[] pictograms { get; set; }
        public string additional_pictograms { get; set; }
        public string additional_informations { get; set; }
        public string prodh { get; set; }
        public string mgvr3 { get; set; }
        public string[] keywords { get; set; }
        /// <summary>
        /// An int, so a non-numeric JSON value here makes deserialization fail.
        /// </summary>
        public int total_variants { get; set; }
        /// <summary>
        /// Typed as object, so Json.NET fills each element with whatever it builds for that JSON
        /// value, such as a string or a JObject, not with a specific class.
        /// </summary>
        public object[] details_images { get; set; }
        public object[] details_images_300 { get; set; }
        public Variant[] variants { get; set; }
    }
}
