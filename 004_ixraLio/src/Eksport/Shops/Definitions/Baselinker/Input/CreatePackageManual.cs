/*
 * Request body for registering a package by hand on an order: order id, courier code, package
 * number and pickup date, all required.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Shops.Definitions.Baselinker.Input
{
    [JsonObject(MemberSerialization.OptIn)]
    [System.Reflection.Obfuscation]
    public class CreatePackageManual
    {
        [JsonProperty(PropertyName = "order_id", Required = Required.Always)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public int order_id { get; set; }

        /// <summary>
        /// Required.Always: a null courier_code or package_number makes serialization throw.
        /// </summary>
        [JsonProperty(PropertyName = "courier_code", Required = Required.Always)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public string courier_code { get; set; }

        [JsonProperty(PropertyName = "package_number", Required = Required.Always)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public string package_number { get; set; }

        /// <summary>
        /// pickup_date is an int, not a DateTime, so the caller converts the date to a number
        /// first; 0 is sent if it is never set.
        /// </summary>
        [JsonProperty(PropertyName = "pickup_date", Required = Required.Always)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public int pickup_date { get; set; }
    }
}
