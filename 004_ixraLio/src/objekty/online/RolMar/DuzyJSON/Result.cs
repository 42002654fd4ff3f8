/*
 * Holds the JSON shape of one RolMar product in the full catalogue, which Json.NET binds by these
 * property names. The type property is declared as object, so whatever JSON value arrives there
 * binds without a conversion error.
 */
namespace ixraLio.objekty.online.RolMar.DuzyJSON
{
    public class Result
    {
        public string id { get; set; }
        public string ean { get; set; }
        public string productIndex { get; set; }
        public string name { get; set; }
        public string description { get; set; }
        public string substitutes { get; set; }
        public string fits { get; set; }
        public object type { get; set; }
        public string mainPhoto { get; set; }
        public string weight { get; set; }
        public string unit { get; set; }
        public string erp_package { get; set; }
        public string brand { get; set; }
        public Specification[] specifications { get; set; }
        public string price { get; set; }
        public string[] categories { get; set; }
    }
}
