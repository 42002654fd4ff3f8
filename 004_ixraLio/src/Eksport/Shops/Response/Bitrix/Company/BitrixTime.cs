/*
 * Holds a response's timing block: start and finish as whole-number longs, duration and processing
 * as doubles, and both dates kept as raw, unparsed strings.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Shops.Response.Bitrix.Company
{
    public class BitrixTime
    {
        [JsonProperty("start")]
        public long Start { get; set; }

        [JsonProperty("finish")]
        public long Finish { get; set; }

        [JsonProperty("duration")]
        public double Duration { get; set; }

        [JsonProperty("processing")]
        public double Processing { get; set; }

        [JsonProperty("date_start")]
        public string DateStart { get; set; }

        [JsonProperty("date_finish")]
        public string DateFinish { get; set; }
    }
}
