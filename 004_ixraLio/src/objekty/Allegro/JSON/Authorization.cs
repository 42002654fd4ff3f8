/*
 * Maps the JSON "status" and "data" fields onto a boolean and an Allegro.Authorization object.
 */
using Newtonsoft.Json;

namespace ixraLio.objekty.Allegro.JSON
{
    public class Authorization
    {
        [JsonProperty("status")]
        public bool Status { get; set; }

        [JsonProperty("data")]
        public Allegro.Authorization Data { get; set; }
    }
}
