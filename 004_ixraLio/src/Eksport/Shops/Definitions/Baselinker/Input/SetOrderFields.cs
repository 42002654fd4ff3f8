/*
 * Request body for changing fields of an existing order. order_id is required, and every other
 * member is optional and dropped from the JSON while null, so only the fields being changed are
 * sent. payment_method_cod gets the same treatment through a nullable private field, because a
 * plain bool would always be written. A nested Product type describes a product line close to
 * AddOrder.Product, with order_id and auction_id added; like that type, its plain numbers are
 * always written.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ixraLio.Eksport.Shops.Definitions.Baselinker.Input
    {
    /// <summary>
    /// Only members that carry JsonProperty are written, and this includes the private
    /// _payment_method_cod field.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    [System.Reflection.Obfuscation]
    public class SetOrderFields
        {
        /// <summary>
        /// A product line type nested here; its non-nullable numbers are always written, so an
        /// instance carries zeros for any number it does not set.
        /// </summary>
        [JsonObject(MemberSerialization.OptIn)]
        [System.Reflection.Obfuscation]
        public class Product
        {
            /// <summary>
            /// order_id on the line is an int with NullValueHandling.Ignore, so it is always
            /// written, as 0 when unset.
            /// </summary>
            [JsonProperty(PropertyName = "order_id", NullValueHandling = NullValueHandling.Ignore)]
            [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
            public int order_id { get; set; }

            /// <summary>
            /// A null storage is left out.
            /// </summary>
            [JsonProperty(PropertyName = "storage", NullValueHandling = NullValueHandling.Ignore)]
            [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
            public string storage { get; set; }

            /// <summary>
            /// Always written, as 0 when not assigned.
            /// </summary>
            [JsonProperty(PropertyName = "storage_id", NullValueHandling = NullValueHandling.Ignore)]
            [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
            public int storage_id { get; set; }

            /// <summary>
            /// product_id is a string and is sent as a JSON string, while storage_id and variant_id
            /// go out as numbers.
            /// </summary>
            [JsonProperty(PropertyName = "product_id", NullValueHandling = NullValueHandling.Ignore)]
            [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
            public string product_id { get; set; }

            /// <summary>
            /// One free-text string, omitted while null.
            /// </summary>
            [JsonProperty(PropertyName = "attributes", NullValueHandling = NullValueHandling.Ignore)]
            [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
            public string attributes { get; set; }


            /// <summary>
            /// variant_id is an int and is always written.
            /// </summary>
            [JsonProperty(PropertyName = "variant_id", NullValueHandling = NullValueHandling.Ignore)]
            [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
            public int variant_id { get; set; }

            /// <summary>
            /// name, sku and ean are optional strings.
            /// </summary>
            [JsonProperty(PropertyName = "name", NullValueHandling = NullValueHandling.Ignore)]
            [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
            public string name { get; set; }

            [JsonProperty(PropertyName = "sku", NullValueHandling = NullValueHandling.Ignore)]
            [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
            public string sku { get; set; }

            /// <summary>
            /// ean stays a string, so leading zeros are kept.
            /// </summary>
            [JsonProperty(PropertyName = "ean", NullValueHandling = NullValueHandling.Ignore)]
            [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
            public string ean { get; set; }



            /// <summary>
            /// price_brutto is a float, the only single-precision member here; it is always
            /// written.
            /// </summary>
            [JsonProperty(PropertyName = "price_brutto", NullValueHandling = NullValueHandling.Ignore)]
            [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
            public float price_brutto { get; set; }

            /// <summary>
            /// A decimal, always written, as 0 unless assigned.
            /// </summary>
            [JsonProperty(PropertyName = "tax_rate", NullValueHandling = NullValueHandling.Ignore)]
            [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
            public decimal tax_rate { get; set; }

            /// <summary>
            /// quantity counts whole units as an int and is always written.
            /// </summary>
            [JsonProperty(PropertyName = "quantity", NullValueHandling = NullValueHandling.Ignore)]
            [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
            public int quantity { get; set; }

            /// <summary>
            /// weight is a decimal and is always written.
            /// </summary>
            [JsonProperty(PropertyName = "weight", NullValueHandling = NullValueHandling.Ignore)]
            [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
            public decimal weight { get; set; }

            /// <summary>
            /// auction_id is a string, omitted while null.
            /// </summary>
            [JsonProperty(PropertyName = "auction_id", NullValueHandling = NullValueHandling.Ignore)]
            [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
            public string auction_id { get; set; }

            /// <summary>
            /// The last Product member; the brace below closes Product.
            /// </summary>
            [JsonProperty(PropertyName = "location", NullValueHandling = NullValueHandling.Ignore)]
            [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
            public string location { get; set; }
        }
            /// <summary>
            /// Despite the deeper indentation, order_id and all later members belong to
            /// SetOrderFields itself. This is Required.Always on a plain int: it is always written,
            /// as 0 if never set.
            /// </summary>
            [JsonProperty(PropertyName = "order_id", Required = Required.Always)]
            [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
            public int order_id { get; set; }

            /// <summary>
            /// Each comment string is sent only when it is not null, so setting one leaves the
            /// other out of the request.
            /// </summary>
            [JsonProperty(PropertyName = "user_comments", NullValueHandling = NullValueHandling.Ignore)]
            [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
            public string user_comments { get; set; }

            /// <summary>
            /// admin_comments is independent of user_comments; either may be sent alone.
            /// </summary>
            [JsonProperty(PropertyName = "admin_comments", NullValueHandling = NullValueHandling.Ignore)]
            [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
            public string admin_comments { get; set; }

            /// <summary>
            /// The contact fields follow the same rule: null means the key is absent from the
            /// request.
            /// </summary>
            [JsonProperty(PropertyName = "phone", NullValueHandling = NullValueHandling.Ignore)]
            [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
            public string phone { get; set; }

            /// <summary>
            /// email is passed through unchanged.
            /// </summary>
            [JsonProperty(PropertyName = "email", NullValueHandling = NullValueHandling.Ignore)]
            [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
            public string email { get; set; }

            /// <summary>
            /// user_login is sent only when it is not null.
            /// </summary>
            [JsonProperty(PropertyName = "user_login", NullValueHandling = NullValueHandling.Ignore)]
            [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
            public string user_login { get; set; }

            /// <summary>
            /// currency is free text, and nothing here checks it.
            /// </summary>
            [JsonProperty(PropertyName = "currency", NullValueHandling = NullValueHandling.Ignore)]
            [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
            public string currency { get; set; }

            /// <summary>
            /// payment_method is a plain string, separate from payment_method_cod below.
            /// </summary>
            [JsonProperty(PropertyName = "payment_method", NullValueHandling = NullValueHandling.Ignore)]
            [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
            public string payment_method { get; set; }

            /// <summary>
            /// The attribute sits on this nullable private field, not on the public property, so
            /// OptIn serializes the field: it is null, and therefore omitted, until the property
            /// setter runs, and true or false after that. Reading the property while the field is
            /// unset returns false, which looks the same as an explicit false.
            /// </summary>
            [JsonProperty(PropertyName = "payment_method_cod", NullValueHandling = NullValueHandling.Ignore)]
            private bool? _payment_method_cod;

            /// <summary>
            /// Written only once it has been set; leaving it unset keeps the current value.
            /// </summary>
            [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
            public bool payment_method_cod { get { return _payment_method_cod ?? false; } set { _payment_method_cod = value; } }

            /// <summary>
            /// The delivery method text, omitted while null.
            /// </summary>
            [JsonProperty(PropertyName = "delivery_method", NullValueHandling = NullValueHandling.Ignore)]
            [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
            public string delivery_method { get; set; }

            /// <summary>
            /// delivery_price is a string, so the caller formats the number; a culture-dependent
            /// ToString can give 9,99 where 9.99 was meant.
            /// </summary>
            [JsonProperty(PropertyName = "delivery_price", NullValueHandling = NullValueHandling.Ignore)]
            [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
            public string delivery_price { get; set; }

            /// <summary>
            /// The delivery address parts are separate strings: set only the ones to change, and
            /// the rest stay null and are omitted.
            /// </summary>
            [JsonProperty(PropertyName = "delivery_fullname", NullValueHandling = NullValueHandling.Ignore)]
            [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
            public string delivery_fullname { get; set; }

            /// <summary>
            /// The company name, omitted while null.
            /// </summary>
            [JsonProperty(PropertyName = "delivery_company", NullValueHandling = NullValueHandling.Ignore)]
            [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
            public string delivery_company { get; set; }

            [JsonProperty(PropertyName = "delivery_address", NullValueHandling = NullValueHandling.Ignore)]
            [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
            public string delivery_address { get; set; }

            [JsonProperty(PropertyName = "delivery_city", NullValueHandling = NullValueHandling.Ignore)]
            [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
            public string delivery_city { get; set; }

            /// <summary>
            /// The postcode is a string, so its format is kept as given.
            /// </summary>
            [JsonProperty(PropertyName = "delivery_postcode", NullValueHandling = NullValueHandling.Ignore)]
            [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
            public string delivery_postcode { get; set; }

            /// <summary>
            /// The country code is sent as given, with no length or case check here.
            /// </summary>
            [JsonProperty(PropertyName = "delivery_country_code", NullValueHandling = NullValueHandling.Ignore)]
            [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
            public string delivery_country_code { get; set; }

            /// <summary>
            /// The pickup-point block: five strings, each omitted while null.
            /// </summary>
            [JsonProperty(PropertyName = "delivery_point_id", NullValueHandling = NullValueHandling.Ignore)]
            [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
            public string delivery_point_id { get; set; }

            [JsonProperty(PropertyName = "delivery_point_name", NullValueHandling = NullValueHandling.Ignore)]
            [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
            public string delivery_point_name { get; set; }

            [JsonProperty(PropertyName = "delivery_point_address", NullValueHandling = NullValueHandling.Ignore)]
            [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
            public string delivery_point_address { get; set; }

            [JsonProperty(PropertyName = "delivery_point_postcode", NullValueHandling = NullValueHandling.Ignore)]
            [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
            public string delivery_point_postcode { get; set; }

            [JsonProperty(PropertyName = "delivery_point_city", NullValueHandling = NullValueHandling.Ignore)]
            [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
            public string delivery_point_city { get; set; }

            /// <summary>
            /// The invoice block: the delivery fields plus invoice_nip, each omitted while null.
            /// </summary>
            [JsonProperty(PropertyName = "invoice_fullname", NullValueHandling = NullValueHandling.Ignore)]
            [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
            public string invoice_fullname { get; set; }

            /// <summary>
            /// Omitted while null, like the other invoice strings.
            /// </summary>
            [JsonProperty(PropertyName = "invoice_company", NullValueHandling = NullValueHandling.Ignore)]
            [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
            public string invoice_company { get; set; }

            /// <summary>
            /// invoice_nip is a string, so leading zeros and separators are kept as typed.
            /// </summary>
            [JsonProperty(PropertyName = "invoice_nip", NullValueHandling = NullValueHandling.Ignore)]
            [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
            public string invoice_nip { get; set; }

            [JsonProperty(PropertyName = "invoice_address", NullValueHandling = NullValueHandling.Ignore)]
            [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
            public string invoice_address { get; set; }

            [JsonProperty(PropertyName = "invoice_city", NullValueHandling = NullValueHandling.Ignore)]
            [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
            public string invoice_city { get; set; }

            /// <summary>
            /// The invoice postcode, like the delivery one, keeps its text as given.
            /// </summary>
            [JsonProperty(PropertyName = "invoice_postcode", NullValueHandling = NullValueHandling.Ignore)]
            [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
            public string invoice_postcode { get; set; }

            /// <summary>
            /// Sent as given, with no check here.
            /// </summary>
            [JsonProperty(PropertyName = "invoice_country_code", NullValueHandling = NullValueHandling.Ignore)]
            [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
            public string invoice_country_code { get; set; }

            /// <summary>
            /// want_invoice is a string, not a bool, and is passed through as set.
            /// </summary>
            [JsonProperty(PropertyName = "want_invoice", NullValueHandling = NullValueHandling.Ignore)]
            [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
            public string want_invoice { get; set; }

            /// <summary>
            /// The two numbered extra fields are strings separate from the custom_extra_fields map.
            /// </summary>
            [JsonProperty(PropertyName = "extra_field_1", NullValueHandling = NullValueHandling.Ignore)]
            [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
            public string extra_field_1 { get; set; }

            /// <summary>
            /// Setting only extra_field_2 leaves extra_field_1 out of the request.
            /// </summary>
            [JsonProperty(PropertyName = "extra_field_2", NullValueHandling = NullValueHandling.Ignore)]
            [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
            public string extra_field_2 { get; set; }

            /// <summary>
            /// Written as a JSON object of string pairs; null omits it, and an empty dictionary
            /// sends {}.
            /// </summary>
            [JsonProperty(PropertyName = "custom_extra_fields", NullValueHandling = NullValueHandling.Ignore)]
            [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
            public Dictionary<string, string> custom_extra_fields { get; set; }
        }
}
