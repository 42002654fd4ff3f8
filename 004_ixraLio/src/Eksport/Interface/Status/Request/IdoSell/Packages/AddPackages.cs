/*
 * Request body for adding delivery packages in IdoSell: params holds orderPackages, each with an
 * event id and type and its packages.
 */
using Newtonsoft.Json;
using System.Text.Json.Serialization;
namespace ixraLio.Eksport.Interface.Status.Request.IdoSell.Packages
{
    public class AddPackages
    {
        [JsonPropertyName("params")]
        public Params @params { get; set; }
    }

    public class Params
    {
        public Orderpackage[] orderPackages { get; set; }
    }

    public class Orderpackage
    {
        public string eventId { get; set; }
        public string eventType { get; set; }
        public Package[] packages { get; set; }
    }

    public class Package
    {
        public string courierId { get; set; }
        public string deliveryPackageNumber { get; set; }
        /// <summary>
        /// Left out of the JSON when null, so a package can be sent without an id.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public long? deliveryPackageId { get; set; }
    }

}
