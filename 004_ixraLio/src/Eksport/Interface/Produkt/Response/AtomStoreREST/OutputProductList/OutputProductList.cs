/*
 * Flat row for one product or variant with ids, names, symbols, net prices, quantity and a few
 * flags. No JsonProperty names are given, so the JSON keys are exactly the C# property names.
 * Every member carries NullValueHandling.Ignore, so unset properties are left out when serialized.
 */
using Newtonsoft.Json;


namespace ixraLio.Eksport.Interface.Produkt.Response.AtomStoreREST.OutputProductList
{
    public class OutputProductList
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? Id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? IdWariant { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Nazwa { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Symbol { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string SymbolWariant { get; set; }

        /// <summary>
        /// Nullable, so a missing price stays different from 0.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? CenaNetto { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? CenaPromoNetto { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? Ilosc { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? KluczObcy { get; set; }

        /// <summary>
        /// Because of these initializers, a new instance serializes these three as false, 0 and 0.
        /// Setting one to null drops it from the output.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? CzyPromocja { get; set; } = false;

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? Dystrybutor { get; set; } = 0;

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? Wirtualny { get; set; } = 0;

    }


}
