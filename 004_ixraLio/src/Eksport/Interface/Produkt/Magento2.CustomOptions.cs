/*
 * Declares the JSON shapes that Magento2 sends and reads: custom option bodies, product create and
 * update bodies, stock, price and inventory bodies, and private read shapes for product pages and
 * existing options. Newtonsoft attributes map C# names to wire keys. Where
 * NullValueHandling.Ignore sits on a nullable member, a null value leaves the key out, so an
 * update can carry only the fields that were set. On int, decimal and bool members the same
 * attribute has no effect, so those keys always go out, as 0 or false when unset. Nested
 * BulkProduct types shadow the Magento2 types that share their names, but only inside BulkProduct.
 */
using System;
using System.Collections.Generic;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using System.Security.Cryptography;
using PhoneNumbers;
using Newtonsoft.Json.Linq;


using ixraLio.Eksport.Interface.Zamowienia.Serialize.Magento.JSON;

using Telerik.WinControls.UI;

namespace ixraLio.Eksport.Interface.Produkt
{
    internal partial class Magento2 : IProdukt
    {
        public partial class CustomOptionUpsert
        {
            /// <summary>
            /// is_require is a plain bool, so it is always written, as false when unset. The
            /// nullable fields beside it carry no NullValueHandling, so under default serializer
            /// settings an unset one is sent as an explicit null rather than left out.
            /// </summary>
            [JsonProperty("is_require")] public bool IsRequire { get; set; }
            [JsonProperty("max_characters")] public int? MaxCharacters { get; set; }
            [JsonProperty("image_size_x")] public int? ImageSizeX { get; set; }
            [JsonProperty("image_size_y")] public int? ImageSizeY { get; set; }
            /// <summary>
            /// A null Values list is written as "values": null, while an empty list is written as
            /// [].
            /// </summary>
            [JsonProperty("values")] public List<CustomOptionValueUpsert> Values { get; set; }
        }

        /// <summary>
        /// One selectable value of a custom option. Only option_type_id is dropped when null; under
        /// default serializer settings every other key is always present, whether it holds a value
        /// or null.
        /// </summary>
        public class CustomOptionValueUpsert
        {
            /// <summary>
            /// Leaving OptionTypeId null omits the key entirely, so the body names no existing
            /// value id; setting it puts that id in the body.
            /// </summary>
            [JsonProperty("option_type_id", NullValueHandling = NullValueHandling.Ignore)]
            public int? OptionTypeId { get; set; }

            [JsonProperty("title")] public string Title { get; set; }
            [JsonProperty("weight")] public int? Weight { get; set; }
            [JsonProperty("sort_order")] public int? SortOrder { get; set; }
            [JsonProperty("price")] public decimal? Price { get; set; }
            [JsonProperty("price_type")] public string PriceType { get; set; }
            [JsonProperty("sku")] public string Sku { get; set; }

            /// <summary>
            /// Checked, IsVisible and IsQtyDecimal are int? rather than bool, so they go out as
            /// numbers such as 0 or 1, or as null.
            /// </summary>
            [JsonProperty("checked")] public int? Checked { get; set; }
            [JsonProperty("is_visible")] public int? IsVisible { get; set; }
            [JsonProperty("is_qty_decimal")] public int? IsQtyDecimal { get; set; }
            /// <summary>
            /// The C# names differ from the wire keys: Volume is written as
            /// volumetric_pallet_meters and VolumeSku as volumetric_transport_type. Renaming the
            /// property leaves the body unchanged; editing the attribute string changes the key.
            /// </summary>
            [JsonProperty("volumetric_pallet_meters")] public decimal? Volume { get; set; }
            [JsonProperty("volumetric_transport_type")] public string VolumeSku { get; set; }
        }

        /// <summary>
        /// Read shape with no attributes, so Newtonsoft matches the lower-case property names to
        /// the keys items and total_count. total_count is a non-nullable int, so a missing key
        /// reads as 0.
        /// </summary>
        private class MagentoProductsPage
        {
            public List<MagentoProductItem> items { get; set; }
            public int total_count { get; set; }
        }

        /// <summary>
        /// Only sku is kept; any other keys in each item are skipped on deserialization under
        /// default settings.
        /// </summary>
        private class MagentoProductItem
        {
            public string sku { get; set; }
        }

        /// <summary>
        /// Body that pairs one sku with its full list of options.
        /// </summary>
        public class ProductOptionsRequest
        {
            [JsonProperty("sku")] public string Sku { get; set; }
            [JsonProperty("options")] public List<OptionFenbevel> Options { get; set; }
        }

        /// <summary>
        /// Unlike CustomOptionUpsert, every scalar here is non-nullable, so every key is always
        /// written. An unset max_characters or image_size_x goes out as 0, and an unset is_require
        /// as false.
        /// </summary>
        public class OptionFenbevel
        {
            [JsonProperty("title")] public string Title { get; set; }
            [JsonProperty("type")] public string Type { get; set; }
            [JsonProperty("sort_order")] public int SortOrder { get; set; }
            [JsonProperty("is_require")] public bool IsRequire { get; set; }
            [JsonProperty("max_characters")] public int MaxCharacters { get; set; }
            [JsonProperty("image_size_x")] public int ImageSizeX { get; set; }
            [JsonProperty("image_size_y")] public int ImageSizeY { get; set; }
            [JsonProperty("values")] public List<OptionValueFenbevel> Values { get; set; }
        }

        /// <summary>
        /// All numbers are non-nullable, so each value always sends weight, sort_order, price,
        /// checked, is_visible and is_qty_decimal, as 0 when unset. This shape has no
        /// option_type_id, so it cannot refer to an existing value.
        /// </summary>
        public class OptionValueFenbevel
        {
            [JsonProperty("title")] public string Title { get; set; }
            [JsonProperty("weight")] public int Weight { get; set; }
            [JsonProperty("sort_order")] public int SortOrder { get; set; }
            [JsonProperty("price")] public decimal Price { get; set; }
            [JsonProperty("price_type")] public string PriceType { get; set; }
            [JsonProperty("sku")] public string Sku { get; set; }
            [JsonProperty("checked")] public int Checked { get; set; }
            [JsonProperty("is_visible")] public int IsVisible { get; set; }
            [JsonProperty("is_qty_decimal")] public int IsQtyDecimal { get; set; }
        }

        /// <summary>
        /// Private read shape for an option as returned, with property names equal to the JSON
        /// keys. A missing option_id reads as 0, which this type cannot tell apart from a real id
        /// of 0.
        /// </summary>
        private class MagentoCustomOption
        {
            public int option_id { get; set; }
            public string title { get; set; }
            public string type { get; set; }
            public int sort_order { get; set; }
            public bool is_require { get; set; }
            public List<MagentoCustomOptionValue> values { get; set; }
        }

        /// <summary>
        /// Existing option value together with its option_type_id. A missing id, price or
        /// sort_order reads as 0.
        /// </summary>
        private class MagentoCustomOptionValue
        {
            public int option_type_id { get; set; }
            public string title { get; set; }
            public decimal price { get; set; }
            public string price_type { get; set; }
            public string sku { get; set; }
            public int sort_order { get; set; }
        }

        /// <summary>
        /// Private definition without JSON attributes. If it were serialized, it would use the C#
        /// names such as Title and SortOrder rather than snake_case keys.
        /// </summary>
        private class UomOptionDef
        {
            public string Title { get; set; }
            public string Type { get; set; }
            public int SortOrder { get; set; }
            public bool IsRequire { get; set; }

            public List<UomOptionValueDef> Values { get; set; }
        }

        /// <summary>
        /// Carries the same value fields as CustomOptionValueUpsert, under C# names. Volume is
        /// nullable, while the other numbers are non-nullable and default to 0.
        /// </summary>
        private class UomOptionValueDef
        {

            public int IsQtyDecimal { get; set; }
            public int Weight { get; set; }
            public string Title { get; set; }
            public decimal Price { get; set; }
            public string PriceType { get; set; }
            public string Sku { get; set; }

            public decimal? Volume { get; set; }
            public string VolumeSKU { get; set; }
            public int SortOrder { get; set; }
        }

        /// <summary>
        /// Container for the nested bulk product shapes. Inside it, the names Product,
        /// Extension_Attributes and Stock_Item resolve to the nested types first. So
        /// BulkProduct.Product refers to BulkProduct.Extension_Attributes, not to the Magento2
        /// class of the same name.
        /// </summary>
        public class BulkProduct
        {
            public class Products
            {
                /// <summary>
                /// Wraps one product under the key product.
                /// </summary>
                public Product product { get; set; }
            }

            public class Product
            {
                /// <summary>
                /// NullValueHandling.Ignore never removes an int, decimal or bool member, because
                /// such a value is never null. So id, status, visibility and price are always
                /// written, as 0 when unset. Only the string, array and nullable members can drop
                /// out.
                /// </summary>
                [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
                public int id { get; set; }

                [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
                public int status { get; set; }

                [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
                public int visibility { get; set; }

                [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
                public string sku { get; set; }

                [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
                public string type_id { get; set; }

                /// <summary>
                /// attribute_set_id is nullable, so leaving it null does omit the key.
                /// </summary>
                [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
                public int? attribute_set_id { get; set; }

                [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
                public decimal price { get; set; }

                [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
                public string name { get; set; }

                [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
                public Extension_Attributes extension_attributes { get; set; }

                [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
                public Custom_Attributes[] custom_attributes { get; set; }
            }

            public class Extension_Attributes
            {
                /// <summary>
                /// This Stock_Item is BulkProduct.Stock_Item, the short four-field shape, not the
                /// larger Magento2.Stock_Item.
                /// </summary>
                public Stock_Item stock_item { get; set; }
                public int[] website_ids { get; set; }
            }

            /// <summary>
            /// There are no attributes here, so qty, manage_stock and is_in_stock are always
            /// written. Under default settings use_config_notify_stock_qty is written as null when
            /// unset.
            /// </summary>
            public class Stock_Item
            {
                public decimal qty { get; set; }
                public bool manage_stock { get; set; }
                public bool is_in_stock { get; set; }
                public bool? use_config_notify_stock_qty { get; set; }
            }

            /// <summary>
            /// Code and value pair in which value is typed as string; compare
            /// Custom_attributesCode, whose value is object.
            /// </summary>
            public class Custom_Attributes
            {
                public string attribute_code { get; set; }
                public string value { get; set; }
            }
        }

        /// <summary>
        /// Body that names an origin and a destination source code and lists item quantities. A
        /// null source code is written as null.
        /// </summary>
        public class BulkInventories
        {
            public string originSourceCode { get; set; }
            public string destinationSourceCode { get; set; }
            public BulkItemInventory[] items { get; set; }
        }

        public class BulkItemInventory
        {
            public string sku { get; set; }

            /// <summary>
            /// sku and qty are always both present, and a quantity of 0 is sent as 0.
            /// </summary>
            public decimal qty { get; set; }
        }

        public class BulkPrices
        {
            public BulkPrice[] prices { get; set; }
        }

        public class BulkPrice
        {
            /// <summary>
            /// price and store_id are value types, so the Ignore attribute never removes them, and
            /// an unset store_id goes out as 0. sku has no attribute and is written as null when
            /// unset.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public decimal price { get; set; }
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public int store_id { get; set; }
            public string sku { get; set; }
        }

        public class BulkSpecialPrices
        {
            public BulkSpecialPrice[] prices { get; set; }
        }

        public class BulkSpecialPrice
        {
            /// <summary>
            /// As in BulkPrice, price and store_id are always written. price_from and price_to are
            /// plain strings that drop out when null, and this type does not check their format.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public decimal price { get; set; }
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public int store_id { get; set; }
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public string price_from { get; set; }
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public string price_to { get; set; }
            public string sku { get; set; }
        }

        public class UpdateStock
        {
            /// <summary>
            /// Stock update body; a null stockItem leaves the key out, which gives an empty object.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public StockItem stockItem { get; set; }

            public class StockItem
            {
                /// <summary>
                /// Both fields are nullable with Ignore, so a caller can send only qty or only
                /// is_in_stock, and the unset one stays out of the body.
                /// </summary>
                [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
                public decimal? qty { get; set; }
                [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
                public bool? is_in_stock { get; set; }


            }


        }
        /// <summary>
        /// Update wrapper whose product is a ProductUpdate. saveOptions is always written, as false
        /// when unset.
        /// </summary>
        public class UdpateProduct
        {
            public bool saveOptions { get; set; }
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public ProductUpdate product { get; set; }
        }

        public class AddProduct
        {
            public bool saveOptions { get; set; }
            /// <summary>
            /// This product is Magento2.Product, not BulkProduct.Product, because AddProduct is
            /// declared directly in Magento2.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public Product product { get; set; }
        }

        public class AddUpdateProductConfigurable
        {
            public bool saveOptions { get; set; }
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public ConfigurableUpdate product { get; set; }
        }

        public class AddProductConfigurable
        {
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public ConfigurableProduct product { get; set; }
        }

        public class AddProductHide
        {
            /// <summary>
            /// product has no attribute, so a null product is written as null instead of being left
            /// out.
            /// </summary>
            public ProductHide product { get; set; }
            public bool saveOptions { get; set; }
        }

        public class AddUpdateProduct
        {
            /// <summary>
            /// The type is written in full because an unqualified Product here would resolve to the
            /// nested Magento2.Product.
            /// </summary>
            public ixraLio.Eksport.Interface.Zamowienia.Serialize.Magento.JSON.Products.Product product { get; set; }
            public bool saveOptions { get; set; }
        }
        public class ConfigurableUpdate
        {
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public string sku { get; set; }

            /// <summary>
            /// status is a non-nullable int, so it is always in the body, as 0 when unset. The
            /// other members drop out when null.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public int status { get; set; }

            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public string name { get; set; }

            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public string updated_at { get; set; }

            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public Custom_attributesCode[] custom_attributes { get; set; }

            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public Extension_Attributes extension_attributes { get; set; }
        }

        public class ProductHide
        {
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public string sku { get; set; }

            /// <summary>
            /// status has no attribute and is always written, while sku and extension_attributes
            /// drop out when null.
            /// </summary>
            public int status { get; set; }

            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public Extension_AttributesHide extension_attributes { get; set; }
        }

        public class UpdateProduct2
        {
            /// <summary>
            /// id is nullable and is omitted when null, whereas price is always written, as 0 when
            /// unset.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public int? id { get; set; }

            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public string sku { get; set; }

            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public decimal price { get; set; }
        }

        /// <summary>
        /// Both members are value types, so qty and is_in_stock are always sent. Stock_ItemUpdate2
        /// is the shape to use when a field must be left out.
        /// </summary>
        public class Stock_ItemUpdate
        {
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public decimal qty { get; set; }

            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public bool is_in_stock { get; set; }
        }

        public class Product2 : Product
        {
            /// <summary>
            /// Adds an id to Magento2.Product. The id has no attribute and is always written, as 0
            /// when unset.
            /// </summary>
            public int id { get; set; }
        }

        /// <summary>
        /// Holds only type_id and custom_attributes, and each is omitted when null.
        /// </summary>
        public class ConfigurableProduct
        {
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public string type_id { get; set; }
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public Custom_attributesCode[] custom_attributes { get; set; }
        }

        public class Configurable_product_options
        {
            /// <summary>
            /// product_id and id are nullable and drop out when null. position and is_use_default
            /// are value types and are always written; values is omitted when null.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public int? product_id { get; set; }
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public int? id { get; set; }
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public string attribute_id { get; set; }
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public string label { get; set; }
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public int position { get; set; }
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public bool is_use_default { get; set; }
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public Value values { get; set; }
        }

        public class Custom_attributesCode
        {
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public string attribute_code { get; set; }
            /// <summary>
            /// value is object, so it can hold a string, number, array or other structure, and
            /// Json.NET writes it according to its runtime type. A null value is written as null
            /// because this member has no attribute.
            /// </summary>
            public object value { get; set; }
        }

        /// <summary>
        /// Partial-update shape in which price, status and visibility are nullable, so only the
        /// ones that are set are sent. id is a non-nullable int and is always written, as 0 when
        /// unset.
        /// </summary>
        public class ProductUpdate
        {
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public int id { get; set; }
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public string sku { get; set; }
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public decimal? price { get; set; }
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public int? status { get; set; }
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public int? visibility { get; set; }
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public Extension_AttributesUpdate extension_attributes { get; set; }
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public Custom_attributesCode[] custom_attributes { get; set; }
        }

        /// <summary>
        /// Product shape for creating or fully writing a product. price and weight are decimals and
        /// are always written, as 0 when unset. status, visibility and attribute_set_id are
        /// nullable and drop out when null; updated_at and created_at are plain strings.
        /// </summary>
        public class Product
        {
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public string sku { get; set; }

            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public string name { get; set; }

            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public decimal price { get; set; }

            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public int? status { get; set; }

            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public string type_id { get; set; }

            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public int? attribute_set_id { get; set; }

            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public decimal weight { get; set; }

            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public string updated_at { get; set; }

            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public string created_at { get; set; }

            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public int? visibility { get; set; }

            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public Extension_Attributes extension_attributes { get; set; }

            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public Custom_attributesCode[] custom_attributes { get; set; }
        }

        /// <summary>
        /// Typed attribute set whose four members are each omitted when null.
        /// </summary>
        public class Custom_attributes
        {
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public int? manufacturer { get; set; }

            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public int? tax_class_id { get; set; }

            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public string description { get; set; }

            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public string short_description { get; set; }
        }

        public class Extension_AttributesUpdate
        {
            /// <summary>
            /// Uses Stock_ItemUpdate2, whose fields are all nullable, so a stock update can send
            /// only some of them.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public Stock_ItemUpdate2 stock_item { get; set; }

            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public int[] website_ids { get; set; }
        }

        public class Extension_Attributes
        {
            /// <summary>
            /// Here stock_item is Magento2.Stock_Item, the partial class with many nullable
            /// settings, not BulkProduct.Stock_Item.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public Stock_Item stock_item { get; set; }

            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public Configurable_product_options[] configurable_product_options { get; set; }
        }

        public class Extension_AttributesHide
        {
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public Stock_ItemHide stock_item { get; set; }
        }

        /// <summary>
        /// All three fields are nullable with Ignore, so unset fields never reach the body.
        /// </summary>
        public class Stock_ItemUpdate2
        {
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public decimal? qty { get; set; }

            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public bool? is_in_stock { get; set; }

            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public bool? use_config_notify_stock_qty { get; set; }
        }

        public partial class Stock_Item
        {
            /// <summary>
            /// Every member of this part is nullable and marked Ignore, so a body sends only the
            /// settings a caller assigns. For example, setting just qty and is_in_stock yields an
            /// object with only those two keys.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public decimal? qty { get; set; }

            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public bool? is_in_stock { get; set; }

            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public bool? is_qty_decimal { get; set; }

            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public bool? show_default_notification_message { get; set; }

            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public bool? use_config_min_qty { get; set; }

            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public decimal? min_qty { get; set; }

            /// <summary>
            /// use_config_min_sale_qty is int? while the other use_config_ flags are bool?, so it
            /// goes out as a number rather than true or false.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public int? use_config_min_sale_qty { get; set; }

            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public decimal? min_sale_qty { get; set; }

            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public bool? use_config_max_sale_qty { get; set; }

            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public decimal? max_sale_qty { get; set; }

            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public bool? use_config_backorders { get; set; }

            /// <summary>
            /// backorders is int? and is therefore sent as a number.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public int? backorders { get; set; }

            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public bool? use_config_notify_stock_qty { get; set; }

            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public decimal? notify_stock_qty { get; set; }

            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public bool? use_config_qty_increments { get; set; }

            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public decimal? qty_increments { get; set; }

            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public bool? use_config_enable_qty_inc { get; set; }

            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public bool? enable_qty_increments { get; set; }

            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public bool? use_config_manage_stock { get; set; }

            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public bool? manage_stock { get; set; }

            /// <summary>
            /// low_stock_date is object, so any assigned value is written according to its runtime
            /// type, and null leaves the key out.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public object low_stock_date { get; set; }

            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public bool? is_decimal_divided { get; set; }


        }

    }

}
