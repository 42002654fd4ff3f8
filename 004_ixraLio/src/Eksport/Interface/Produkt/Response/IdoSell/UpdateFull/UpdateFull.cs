/*
 * Result of a full product update: results.productsResults lists, per product, its id, size id,
 * index and any faults.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.UpdateFull
{
    public class UpdateFull
    {
        public Results results { get; set; }
    }

    public class Results
    {
        public Productsresult[] productsResults { get; set; }
    }

    public class Productsresult
    {
        /// <summary>
        /// With Ignore, a null or absent faults key leaves the array null, so check it before
        /// iterating.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Fault[] faults { get; set; }
        public int productId { get; set; }
        public string sizeId { get; set; }
        public object productSizeCodeExternal { get; set; }
        public object[] productResultDetails { get; set; }
        public string productIndex { get; set; }
    }

    public class Fault
    {
        /// <summary>
        /// The code is text here, not an int as in the image deletion result.
        /// </summary>
        public string faultCode { get; set; }
        public string faultString { get; set; }
    }
}
