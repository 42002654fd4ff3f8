using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.SearchProducts
{
    /// <summary>
    /// One language's version group name. A JSON null leaves langId or versionGroupName unset, so
    /// both can be null after reading.
    /// </summary>
    public class Versiongroupnameslangdata
    {

        [JsonProperty("langId", NullValueHandling = NullValueHandling.Ignore)]
        public string langId { get; set; }

        [JsonProperty("versionGroupName", NullValueHandling = NullValueHandling.Ignore)]
        public string versionGroupName { get; set; }
    }
}
