/*
 * Models a dropshipping block as an integer dropshipping value plus a cod_value of any JSON type.
 */
using System;

namespace ixraLio.Eksport.Interface.Zamowienia.Response.AtomStoreREST.AddOrder
{
    public class Dropshipping
    {
        /// <summary>
        /// Being a plain int, it is always serialized, and a missing key or JSON null reads as 0.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int dropshipping { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Object cod_value { get; set; }
    }
}
