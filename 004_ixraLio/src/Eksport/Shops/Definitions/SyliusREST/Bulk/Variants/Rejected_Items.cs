/*
 * Plain data classes for a rejected item: its code, the on-hand and price values, and a general
 * message string. Newtonsoft.Json reads and writes them through the public properties.
 */
using Newtonsoft.Json;
using System.Reflection;

namespace ixraLio.Eksport.Shops.Definitions.SyliusREST.Bulk.Variants
{
    [Obfuscation]
    public class Rejected_Items
    {
        private string _code;
        private Values _values;

        private Messages _messages;

        public string code { get => _code; set => _code = value; }

        public Values values { get => _values; set => _values = value; }

        public Messages messages { get => _messages; set => _messages = value; }


    }

    [Obfuscation]
    public class Messages
    {
        private string _general;

        public string general { get => _general; set => _general = value; }



    }
    [Obfuscation]
    public class Values
    {
        /// <summary>
        /// Nullable, so an unset value stays distinct from zero.
        /// </summary>
        private int? _onHand = null;
        private int? _price = null;


        /// <summary>
        /// When onHand is null, it is left out of the serialized JSON instead of being written as
        /// null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? onHand { get => _onHand; set => _onHand = value; }


        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? price { get => _price; set => _price = value; }


    }
}
