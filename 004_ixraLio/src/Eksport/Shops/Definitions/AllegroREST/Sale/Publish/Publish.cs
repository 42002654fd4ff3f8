/*
 * Holds request and reply shapes for offer publication. Request selects offers through
 * Offercriteria and names an action in Publication. Response gives back a command id with task
 * counts, and ResponseTasks lists per-offer outcomes with their Errors. OfferConsentResponse and
 * PromotionOffer read other per-offer replies. None of these members skip nulls, so a Request with
 * no scheduledFor writes it as null, unlike the command classes in OfferPublicationCommands.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.AllegroREST.Sale.Publish
{
    public class ResponseTasks
    {
        public Task[] tasks { get; set; }
    }

    public class Task
    {
        public Offer offer { get; set; }
        public string message { get; set; }
        public string status { get; set; }
        public string field { get; set; }
        public Error[] errors { get; set; }
    }

    public class Offer
    {
        public string id { get; set; }
    }

    public class Error
    {
        public string code { get; set; }
        public string message { get; set; }
        public object details { get; set; }
        public string path { get; set; }
        public string userMessage { get; set; }
    }

    public class OfferConsentResponse
    {
        /// <summary>
        /// The properties are PascalCase, so JsonProperty pins the lowercase keys. Without it,
        /// writing would emit "Status", even though reading matches names case-insensitively by
        /// default.
        /// </summary>
        [JsonProperty("status")]
        public string Status { get; set; }

        [JsonProperty("additionalMarketplaces")]
        public Dictionary<string, MarketplaceConsent> AdditionalMarketplaces { get; set; }
    }

    public class MarketplaceConsent
    {
        [JsonProperty("status")]
        public string Status { get; set; }
    }

    public class PromotionOffer
    {
        public string offerId { get; set; }
        public string marketplaceId { get; set; }
        public Basepackage basePackage { get; set; }
        public object[] extraPackages { get; set; }
        public object pendingChanges { get; set; }
        public object[] additionalMarketplaces { get; set; }
    }

    public class Basepackage
    {
        public string id { get; set; }
        /// <summary>
        /// validFrom and nextCycleDate are DateTime while validTo is object. A null validTo reads
        /// fine, but a missing validFrom becomes default(DateTime).
        /// </summary>
        public DateTime validFrom { get; set; }
        public object validTo { get; set; }
        public DateTime nextCycleDate { get; set; }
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
        public int failed { get; set; }
        public int success { get; set; }
        public int total { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Request
    {
        public Offercriteria[] offerCriteria { get; set; }
        public Publication publication { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Publication
    {
        public string action { get; set; }
        public DateTime? scheduledFor { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Offercriteria
    {
        public Offer[] offers { get; set; }
        public string type { get; set; }
    }

}
