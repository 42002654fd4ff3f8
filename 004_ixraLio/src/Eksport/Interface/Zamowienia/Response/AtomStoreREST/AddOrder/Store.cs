/*
 * Holds an int store id and a name. The id is always written, and it reads as 0 when missing or
 * null.
 */
namespace ixraLio.Eksport.Interface.Zamowienia.Response.AtomStoreREST.AddOrder
{
    public class Store
    {
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int id { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string name { get; set; }
    }
}
