/*
 * Nested request shapes for a product update, serialized with Newtonsoft.Json.
 * ProductUpdatePayload carries a list of ConfiguratorSetting entries, and ConfiguratorGroupConfig
 * holds option ids and display settings for one configurator group.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Output.Product
{
    public class AddVarianToParent
    {
        public class ProductUpdatePayload
        {
            /// <summary>
            /// NullValueHandling.Ignore makes Newtonsoft.Json leave the property out when it is
            /// null, so an unset list is not sent at all rather than sent as null.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public List<ConfiguratorSetting> configuratorSettings { get; set; }
        }

        public class ConfiguratorSetting
        {
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public string id { get; set; }

            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public string productId { get; set; }

            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public string optionId { get; set; }
        }

        public class ConfiguratorGroupConfig
        {
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public List<string> optionIds { get; set; }

            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public string representation { get; set; } = "box"; // Ustawiona na stałe

            /// <summary>
            /// Nullable so that null is omitted from the output, while an explicit false is still
            /// written.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public bool? expressionForListings { get; set; }

            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public string mediaId { get; set; }

            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public string idOfConfiguratorGroup { get; set; }
        }

    }
}
