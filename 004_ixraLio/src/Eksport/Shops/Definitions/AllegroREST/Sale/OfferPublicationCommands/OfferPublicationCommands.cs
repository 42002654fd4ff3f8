/*
 * Builds a publication command body and reads its reply. Publish names an action and an optional
 * schedule in Publication, and selects offers through one or more Offercriteria, each listing
 * offer ids under a type. Null members are left out on write, so an unscheduled command sends no
 * scheduledFor key. Response returns a command id with a Taskcount of failed, successful and total
 * tasks.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.AllegroREST.Sale.OfferPublicationCommands
{
    [System.Reflection.Obfuscation]
    public class Publish
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Publication publication { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<Offercriteria> offerCriteria { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Publication
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string action { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? scheduledFor { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Offercriteria
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<Offer> offers { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string type { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Offer
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string id { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Response
    {
        public string id { get; set; }
        public Taskcount taskCount { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Taskcount
    {
        /// <summary>
        /// Plain ints, so each count reads as 0 when the reply omits it.
        /// </summary>
        public int failed { get; set; }
        public int success { get; set; }
        public int total { get; set; }
    }
}
