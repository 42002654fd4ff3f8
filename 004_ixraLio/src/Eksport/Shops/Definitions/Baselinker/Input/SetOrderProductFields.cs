/*
 * Request body for changing one product line of an order, chosen by order_id and order_product_id.
 * Strings are left out while null. The four decimals are left out until they are assigned, through
 * private bool flags that Newtonsoft.Json finds by the property name plus Specified. An update
 * therefore sends only what the caller touched, and setting a value to 0 still sends 0.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Shops.Definitions.Baselinker.Input
{
    [JsonObject(MemberSerialization.OptIn)]
    [System.Reflection.Obfuscation]
    public class SetOrderProductFields
    {
        /// <summary>
        /// Both ids are required plain ints and are always written, as 0 if never set.
        /// </summary>
        [JsonProperty(PropertyName = "order_id", Required = Required.Always)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public int order_id { get; set; }

        [JsonProperty(PropertyName = "order_product_id", Required = Required.Always)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public int order_product_id { get; set; }

        /// <summary>
        /// storage, storage_id, product_id and variant_id are strings here, each omitted while
        /// null.
        /// </summary>
        [JsonProperty(PropertyName = "storage", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public string storage { get; set; }

        [JsonProperty(PropertyName = "storage_id", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public string storage_id { get; set; }

        [JsonProperty(PropertyName = "product_id", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public string product_id { get; set; }

        [JsonProperty(PropertyName = "variant_id", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public string variant_id { get; set; }

        /// <summary>
        /// auction_id is another optional string.
        /// </summary>
        [JsonProperty(PropertyName = "auction_id", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public string auction_id { get; set; }

        [JsonProperty(PropertyName = "name", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public string name { get; set; }

        [JsonProperty(PropertyName = "sku", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public string sku { get; set; }

        [JsonProperty(PropertyName = "ean", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public string ean { get; set; }

        /// <summary>
        /// The last string before the decimals; null leaves it out.
        /// </summary>
        [JsonProperty(PropertyName = "attributes", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public string attributes { get; set; }

        /// <summary>
        /// Decimal is not nullable, so this price is written only once it has been set.
        /// </summary>
        [JsonProperty(PropertyName = "price_brutto", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public decimal price_brutto { get { return _price_brutto; } set { _price_brutto = value; price_bruttoSpecified = true; } }
        /// <summary>
        /// The backing value returned by the getter; it stays 0 until the setter runs.
        /// </summary>
        private decimal _price_brutto;
        /// <summary>
        /// Newtonsoft.Json finds this private bool by its name, price_brutto plus Specified, and
        /// writes price_brutto only while the bool is true. The setter is the only place that sets
        /// it, and nothing sets it back, so once a price is assigned it is sent on every later
        /// serialization of this instance. Reading JSON into this type goes through the setter and
        /// so also marks the price as specified.
        /// </summary>
        private bool price_bruttoSpecified;

        /// <summary>
        /// Written only once set.
        /// </summary>
        [JsonProperty(PropertyName = "tax_rate", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public decimal tax_rate { get { return _tax_rate; } set { _tax_rate = value; tax_rateSpecified = true; } }
        /// <summary>
        /// Holds tax_rate; 0 until set.
        /// </summary>
        private decimal _tax_rate;
        /// <summary>
        /// The same pairing as price_bruttoSpecified: tax_rate is written only after its setter has
        /// run, even if it was set to 0.
        /// </summary>
        private bool tax_rateSpecified;

        /// <summary>
        /// Written only once set.
        /// </summary>
        [JsonProperty(PropertyName = "quantity", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public decimal quantity { get { return _quantity; } set { _quantity = value; quantitySpecified = true; } }
        /// <summary>
        /// Holds quantity as a decimal, so 0.5 can be represented.
        /// </summary>
        private decimal _quantity;
        /// <summary>
        /// The flag for quantity: an object built with only the two ids and quantity = 2 serializes
        /// order_id, order_product_id and quantity 2, and nothing more.
        /// </summary>
        private bool quantitySpecified;

        /// <summary>
        /// Written only once set.
        /// </summary>
        [JsonProperty(PropertyName = "weight", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public decimal weight { get { return _weight; } set { _weight = value; weightSpecified = true; } }
        /// <summary>
        /// Holds weight; 0 until set.
        /// </summary>
        private decimal _weight;
        /// <summary>
        /// The flag for weight, following the same Specified rule.
        /// </summary>
        private bool weightSpecified;

        /// <summary>
        /// location is an optional string, dropped while null.
        /// </summary>
        [JsonProperty(PropertyName = "location", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public string location { get; set; }
    }
}
