/*
 * Models a relations block whose members are both untyped, so key and each entry of orders keep
 * their raw JSON form.
 */
using System;

namespace ixraLio.Eksport.Interface.Zamowienia.Response.AtomStoreREST.AddOrder
{
    public class Relations
    {
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Object key { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Object[] orders { get; set; }
    }
}
