/*
 * Describes the JSON bodies used to write product data. A Bulk wraps an action and an entity name
 * around an array of Payload items that carry prices, stock, warehouses and custom fields. Update
 * carries a fuller set of product fields, including tax, manufacturer, dimensions, categories,
 * variant options and variant-listing settings. Price, Warehouse and CustomFields are shared by
 * both shapes. Most members are omitted when null through NullValueHandling.Ignore; members
 * without it follow the serializer settings, and non-nullable value types are always written.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Input.Update
{
    public class Bulk
    {
        /// <summary>
        /// None of Bulk's members carries an Ignore setting, so a null action, entity or payload
        /// follows the serializer settings.
        /// </summary>
        public string action { get; set; }
        public string entity { get; set; }
        public Payload[] payload { get; set; }
    }

    public class Payload
    {
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string id { get; set; }
        /// <summary>
        /// Unlike Update.price, Payload.price has no Ignore setting, so a null price here is not
        /// dropped by an attribute.
        /// </summary>
        public Price[] price { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Price[] purchasePrices { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string productNumber { get; set; }
        /// <summary>
        /// isCloseout and stock are nullable, so leaving them unset omits the key, while setting
        /// stock to 0 still writes 0.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? isCloseout { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? stock { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string name { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Warehouse[] warehouses { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public CustomFields customFields { get; set; }
    }

    public class Price
    {
        /// <summary>
        /// linked, net and gross are value types and are always written; an untouched Price sends
        /// linked false with net and gross 0.
        /// </summary>
        public bool linked { get; set; }
        public decimal net { get; set; }
        public decimal gross { get; set; }
        public string currencyId { get; set; }
        /// <summary>
        /// listPrice nests another Price, and that inner Price's own null listPrice is omitted, so
        /// the nesting ends without a trailing null key.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Price listPrice { get; set; }
    }

    public class Warehouse
    {
        /// <summary>
        /// Warehouse has no Ignore settings; quantity is a long and is always written, as 0 when
        /// unset.
        /// </summary>
        public string warehouseId { get; set; }
        public long quantity { get; set; }
        public string productId { get; set; }
    }    

    public class Update
    {
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string id { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string taxId { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Price[] price { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? isCloseout { get; set; }
        /// <summary>
        /// productNumber is the only member of Update without an Ignore setting, so a null value
        /// follows the serializer settings instead of being dropped.
        /// </summary>
        public string productNumber { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? stock { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Warehouse[] warehouses { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string name { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string description { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string parentId { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string manufacturerId { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string unitId { get; set; }
        /// <summary>
        /// customFields is a public field rather than a property; Json.NET serializes public fields
        /// by default, and the attribute applies to it just as it does to the properties.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public CustomFields customFields;
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? active { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string manufacturerNumber { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public CategoriesProduct[] categories { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ean { get; set; }
        /// <summary>
        /// The dimensions are nullable decimals and each is sent only when set; setting weight
        /// alone writes just the weight key.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? weight { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? width { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? height { get; set; }
        /// <summary>
        /// The JSON key is set on the attribute, so renaming the property does not change the key that is sent.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "length", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? lenght { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Option[] options { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public VariantlistingConfig variantListingConfig { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Price[] purchasePrices { get; set; }
    }
    public class VariantlistingConfig
    {
        /// <summary>
        /// mainVariantId is typed object, so Json.NET writes it according to the runtime type of
        /// whatever value is assigned.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object mainVariantId { get; set; }
        /// <summary>
        /// displayParent is a non-nullable bool that starts as true, so every VariantlistingConfig
        /// writes it, and writes true unless it is set to false.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool displayParent { get; set; } = true;
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public List<ConfiguratorGroupConfig> configuratorGroupConfig { get; set; }
    }
    /// <summary>
    /// Holds one option id that is omitted when null, so an instance with no id serializes as {}.
    /// </summary>
    public class ConfiguratorSettings
    {
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string optionId { get; set; }
    }
    /// <summary>
    /// Each group config is written as an object holding only its id, or as {} when the id is null.
    /// </summary>
    public class ConfiguratorGroupConfig
    {
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string id { get; set; }
    }
    public class CustomFields
    {
        /// <summary>
        /// Each figure is a nullable decimal and is omitted when null; setting only total_sales to
        /// 5 writes an object holding just that key.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? average_purchase_price { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? sales_sixty_days { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? total_sales { get; set; }
    }
    /// <summary>
    /// An Option can name its group by groupId or embed a full Group; both are optional and omitted
    /// when null.
    /// </summary>
    public class Option
    {
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string id { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string groupId { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string name { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Group group { get; set; }
    }

    /// <summary>
    /// A Group written with only a name still sends a displayType key because of its initial value,
    /// while assigning null to that property drops the key altogether.
    /// </summary>
    public class Group
    {
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string id { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string name { get; set; }
        /// <summary>
        /// Every Group carries "dropdown" unless it is overwritten. The key written is the
        /// name set on the attribute.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "displayType", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string dispalyType { get; set; } = "dropdown";
    }

    public class CategoriesProduct
    {
        /// <summary>
        /// id has no Ignore setting, so each category reference is written as an object carrying
        /// its id, and a null id is written as null under Json.NET's default settings.
        /// </summary>
        public string id { get; set; }
    }
}
