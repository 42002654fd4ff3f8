/*
 * Plain data classes that Newtonsoft.Json turns into product records and reads back. A Product
 * holds the core fields together with optional lists of the nested _Attribute, Parameter and
 * _Image records. Most scalar members are nullable and marked to be left out when null, so only
 * the values that are set show up in the JSON. The nested classes have no such marks, so their
 * nulls are written out under default serializer settings.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.ELRALINOnline.Products
{
    [System.Reflection.Obfuscation(ApplyToMembers = false)]
    public class Product
    {
        /// <summary>
        /// Default is a nullable bool, so it can be true, false or unset. Json.NET writes the Image
        /// byte array as a base64 string.
        /// </summary>
        public class _Image
        {
            public string SKU { get; set; }
            public int Distributor { get; set; }
            public bool? Default { get; set; }
            public string Path { get; set; }
            public byte[] Image { get; set; }
        }
        /// <summary>
        /// All four members are strings. Under default settings they are written as JSON null when
        /// unset, not left out.
        /// </summary>
        public class Parameter
        {
            public string Name { get; set; }
            public string Value { get; set; }
            public string SK { get; set; }
            public string SupplierCode { get; set; }
        }
        /// <summary>
        /// Added and Updated are non-nullable, so they are always written. If they are never
        /// assigned they hold DateTime.MinValue. Quantity, Price, Stockist and Warehouse can be
        /// null.
        /// </summary>
        public class _Attribute
        {
            public int Distributor { get; set; }
            public string SKU { get; set; }
            public string Name { get; set; }
            public string Name2 { get; set; }
            public string Value { get; set; }
            public string Value2 { get; set; }
            public decimal? Quantity { get; set; }
            public DateTime Added { get; set; }
            public DateTime Updated { get; set; }
            public int? Stockist { get; set; }
            public decimal? Price { get; set; }
            public int? Warehouse { get; set; }
            public string EAN { get; set; }
        }

        /// <summary>
        /// A null Id is dropped from the output rather than written as "Id": null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public long? Id { get; set; }
        /// <summary>
        /// These four members have no attribute, so they are always serialized. FileTypes and
        /// Distributor come out as 0 when unset, and ProductNumber and SKU come out as null.
        /// </summary>
        public int FileTypes { get; set; }
        public int Distributor { get; set; }
        public string ProductNumber { get; set; }
        public string SKU { get; set; }

        /// <summary>
        /// From here on, every member has NullValueHandling.Ignore. A null member is left out when
        /// serializing. A JSON null leaves the property unchanged when deserializing.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? DistibutorNumber { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string StockStatus { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ProductName { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Producer { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Warranty { get; set; }
        /// <summary>
        /// The three flags can each be absent, true or false. For example, IsNew = false is
        /// written, while IsNew = null is not.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsNew { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsInPromotion { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsBestseller { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? Map { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? VAT { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? PriceSRP { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? Weight { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? Quantity { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? Markup { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? Charge { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string PKWiU { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? PriceSet { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? Announced { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string EAN { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Unit { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? Price { get; set; }
        /// <summary>
        /// A null list is left out entirely, while an empty list is written as []. The same holds
        /// for Parameters, Images and CategoryIds.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<_Attribute> Attributes { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<Parameter> Parameters { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<_Image> Images { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<int> CategoryIds { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Description { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Currency { get; set; }
    }
}
