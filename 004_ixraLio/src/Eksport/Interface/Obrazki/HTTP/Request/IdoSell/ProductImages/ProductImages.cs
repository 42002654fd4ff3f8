/*
 * Shapes the JSON request for adding product pictures. Settings and a per-product list of image
 * entries are nested under a top-level params object.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Obrazki.HTTP.Request.IdoSell.ProductImages
{
    public class ProductImages
    {
        /// <summary>
        /// params is a C# keyword, so the property is named _params and mapped back to "params" in
        /// JSON; a null value is left out entirely.
        /// </summary>
        [JsonProperty("params", NullValueHandling = NullValueHandling.Ignore)]
        public Params _params { get; set; }
    }

    public class Params
    {
        public Productsimagessettings productsImagesSettings { get; set; }
        /// <summary>
        /// A null array is omitted from the JSON rather than written as null.
        /// </summary>
        [JsonProperty("productsImages", NullValueHandling = NullValueHandling.Ignore)]
        public Productsimage[] productsImages { get; set; }
    }

    public class Productsimagessettings
    {
        public string productsImagesSourceType { get; set; }
        public bool productsImagesApplyMacro { get; set; }
    }

    /// <summary>
    /// Each entry names a product by ident value and type, a shop id, and its pictures with number,
    /// priority and source.
    /// </summary>
    public class Productsimage
    {
        public Productident productIdent { get; set; }
        public int shopId { get; set; }
        public Productimage[] productImages { get; set; }
        public Productimagessettings productImagesSettings { get; set; }
    }

    public class Productident
    {
        public string identValue { get; set; }
        public string productIdentType { get; set; }
    }

    public class Productimagessettings
    {
        public string productImagesSourceType { get; set; }
    }

    public class Productimage
    {
        public int productImageNumber { get; set; }
        public int productImagePriority { get; set; }
        public string productImageSource { get; set; }
    }
}
