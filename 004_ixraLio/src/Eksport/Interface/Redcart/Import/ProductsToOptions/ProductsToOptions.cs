/*
 * Each Products_To_Options entry carries poid, povid and products_id with direct, kind, value and
 * default_value, all strings, listed under a count.
 */
namespace ixraLio.Eksport.Interface.Redcart.Import.ProductsToOptions
{
    public class Rootobject
    {
        public int count { get; set; }
        public Products_To_Options[] products_to_options { get; set; }
    }

    public class Products_To_Options
    {
        public string poid { get; set; }
        public string povid { get; set; }
        public string products_id { get; set; }
        public string direct { get; set; }
        public string kind { get; set; }
        public string value { get; set; }
        public string default_value { get; set; }
    }
}
