using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Produkt.Request.Sellasist.Sets
{
    /// <summary>
    /// Set component row. Only the id fields are optional in the payload.
    /// </summary>
    public class ProductSet
    {
        /// <summary>
        /// id produktu zestawu w sallasist
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? main_product_id { get; set; }

        /// <summary>
        /// id produktu zestawu w sellasist
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public long? id { get; set; }

        /// <summary>
        /// id produktu zestawu w sellasist
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public long? product_id { get; set; }

        /// <summary>
        /// id produktu składowego zestawu w sellasist
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public long? productvariant_id { get; set; }

        /// <summary>
        /// nr katalogowy produktu składowego zestawu w sellasist
        /// </summary>
        public string product_symbol { get; set; }

        /// <summary>
        /// Ilość towaru w składowej w zestawie
        /// </summary>
        public decimal quantity { get; set; }

        /// <summary>
        /// cena jestnostkowa
        /// </summary>
        public decimal price { get; set; }
    }
}
