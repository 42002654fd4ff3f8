/*
 * Defines the JSON payload that Newtonsoft.Json writes for sending customer payment terms:
 * authentication fields plus a members array of Customers entries keyed by nip.
 */
using Newtonsoft.Json;
using System.Reflection;

namespace ixraLio.Eksport.Interface.Klient.ASPShops
{
    [Obfuscation]
    public class NIP
    {
        public string auth_user { get; set; }
        public string auth_pwd { get; set; }
        public string auth_token { get; set; }
        public Customers[] members { get; set; }
    }

    [Obfuscation]
    public class Customers
    {
        public string nip { get; set; }
        public bool deffer_payment { get; set; }
        public string payment_name { get; set; }
        public int payment_days { get; set; }
        public decimal maximum_debt { get; set; }
        /// <summary>
        /// Omitted from the JSON when null. A value of 0 is still written.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? available_debt { get; set; }
    }

}
