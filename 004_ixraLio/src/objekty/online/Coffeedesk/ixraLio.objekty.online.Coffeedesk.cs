/*
 * Declares the shapes that Json.NET fills from product JSON. Keys match property names without
 * regard to case, unknown keys are ignored, and nullable values stay null when a key is absent or
 * null.
 */
namespace ixraLio.objekty.online.Coffeedesk
{
    public class Rootobject
    {
        /// <summary>
        /// page and pageCount are plain ints, so a missing key leaves 0, while a JSON null makes
        /// deserialization throw.
        /// </summary>
        public int page { get; set; }
        public int pageCount { get; set; }
        public Product[] products { get; set; }
    }

    public class Product
    {
        public Attribute[] attributes { get; set; }
        public bool? available { get; set; }
        public int? availableStock { get; set; }
        public string brand { get; set; }
        public string[] categories { get; set; }
        public string category { get; set; }
        public System.DateTime? creationDate { get; set; }
        public string currency { get; set; }
        public string description { get; set; }
        public string descriptionShort { get; set; }
        public string ean13 { get; set; }
        public string expirationDate { get; set; }
        public string id { get; set; }
        public string[] images { get; set; }
        public string index { get; set; }
        public string isbn { get; set; }
        public System.DateTime? lastUpdateDate { get; set; }
        public string name { get; set; }
        public decimal? priceIndividualGross { get; set; }
        public decimal? priceRegularGross { get; set; }
        public string producerCode { get; set; }
        public string roastingDate { get; set; }
        public string[] tags { get; set; }
        public string url { get; set; }
        public decimal? vatRate { get; set; }
        public decimal? weight { get; set; }
    }

    /// <summary>
    /// Inside this namespace the name Attribute refers to this class, so code here that needs
    /// System.Attribute must spell it out in full.
    /// </summary>
    public class Attribute
    {
        public int? idAttribute { get; set; }
        public string attribute { get; set; }
        public string idValue { get; set; }
        public string value { get; set; }
    }

}
