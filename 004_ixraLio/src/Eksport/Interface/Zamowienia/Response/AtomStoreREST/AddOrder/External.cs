/*
 * Describes one external entry of an order by module, external_id and name.
 */
namespace ixraLio.Eksport.Interface.Zamowienia.Response.AtomStoreREST.AddOrder
{
    public class External
    {
        /// <summary>
        /// Unlike its siblings this property has no attribute, so a null module is written as an
        /// explicit JSON null instead of being left out.
        /// </summary>
        public string module { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string external_id { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string name { get; set; }
    }
}
