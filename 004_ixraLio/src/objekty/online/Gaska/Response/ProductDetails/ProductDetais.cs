/*
 * Newtonsoft.Json classes for the single-product response read by GetFileOpisy: a wrapper carrying
 * product, result and message, of which only product is used, and a Product record that is
 * collected and written out as is.
 */
namespace ixraLio.objekty.online.Gaska.Response.ProductDetails
{
    public class ProductDetails
    {
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Product product { get; set; }

        /// <summary>
        /// Nullable, so an absent result stays null instead of defaulting to zero.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? result { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string message { get; set; }
    }

    public class Product
    {
        public int id { get; set; }
        public string codeGaska { get; set; }
        public string name { get; set; }
        /// <summary>
        /// Numeric fields; a JSON null in any of them throws during deserialization.
        /// </summary>
        public float inStock { get; set; }
        public string currencyPrice { get; set; }
        public float priceNet { get; set; }
        public float priceGross { get; set; }
        /// <summary>
        /// Untyped, so package entries come through as JSON tokens and are written back unchanged.
        /// </summary>
        public object[] packages { get; set; }
        public Crossnumber[] crossNumbers { get; set; }
        public Application[] applications { get; set; }
        public Image[] images { get; set; }
        public object[] files { get; set; }
    }

    public class Crossnumber
    {
        public string crossNumber { get; set; }
    }

    public class Application
    {
        public int id { get; set; }
        public int parentID { get; set; }
        public string name { get; set; }
    }

    public class Image
    {
        public string title { get; set; }
        public string url { get; set; }
    }
}
