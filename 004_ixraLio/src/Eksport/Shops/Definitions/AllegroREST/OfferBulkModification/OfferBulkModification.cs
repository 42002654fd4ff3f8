/*
 * Data classes for a bulk offer change: one command id with an array of per-offer modifications,
 * each able to carry prices keyed by string and a stock change, plus a response with timestamps
 * and failed, success and total task counts.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.AllegroREST.OfferBulkModification
{
    [System.Reflection.Obfuscation]
    public class OfferBulkChangeCommand
    {
        public string commandId { get; set; }
        public Modification[] modifications { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Modification
    {
        public string offerId { get; set; }

        /// <summary>
        /// With Newtonsoft.Json this ignore setting drops prices from the output when null, so a
        /// modification can carry only a stock change.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Dictionary<string, PriceModification> prices { get; set; }

        /// <summary>
        /// Same rule as prices: leaving stock null omits it, so one offer can change price alone.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public StockModification stock { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class PriceModification
    {
        public string changeType { get; set; }

        /// <summary>
        /// value and percentage are both optional; whichever is left null is omitted from the
        /// serialized object.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public PriceValue value { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string percentage { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class PriceValue
    {
        /// <summary>
        /// Unlike the decimal amount in the price change command, the amount is a string here, so
        /// the caller chooses its number format.
        /// </summary>
        public string amount { get; set; }
        public string currency { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class StockModification
    {
        public string changeType { get; set; }
        public int value { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class BulkResponse
    {
        public string id { get; set; }
        /// <summary>
        /// Timestamps stay as received strings; nothing here parses them.
        /// </summary>
        public string createdAt { get; set; }
        public string completedAt { get; set; }
        public TaskCount taskCount { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class TaskCount
    {
        public int failed { get; set; }
        public int success { get; set; }
        public int total { get; set; }
    }
}
