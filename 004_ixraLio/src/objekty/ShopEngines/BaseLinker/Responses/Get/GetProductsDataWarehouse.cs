/*
 * Models the product-data reply as products keyed by string, each with stock and prices keyed by
 * string, text fields, images, and variants keyed by integer. JsonSingleOrEmptyArrayConverter lets
 * the images field arrive as an array, an object of string values, null or any other token. It
 * always produces either a list of strings or null.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;

namespace ixraLio.objekty.ShopEngines.BaseLinker.Responses.Get
{
    public class GetProductsDataWarehouse : StorageSpecificResponseBaseClass
    {
        public Dictionary<string, Product> products { get; set; }

        [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
        public class Product
        {
            public bool is_bundle { get; set; }
            public int? product_id { get; set; }
            public string ean { get; set; }
            public string sku { get; set; }
            public string name { get; set; }

            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public Dictionary<string, int> quantity { get; set; }

            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public Dictionary<string, decimal> prices { get; set; }
            public decimal tax_rate { get; set; }
            public decimal weight { get; set; }
            public class TextField
            {
                public string name { get; set; }
                /// <summary>
                /// Keys with a language suffix, such as name|PL and description|PL, are mapped to
                /// separate properties next to the plain name and description.
                /// </summary>
                [JsonProperty("name|PL")]
                public string name_pl { get; set; }
                public string description { get; set; }
                [JsonProperty("description|PL")]
                public string description_pl { get; set; }

                public Dictionary<string, string> features { get; set; }
            }
            public TextField text_fields { get; set; }
            public string category_id { get; set; }
            public int manufacturer_id { get; set; }
            /// <summary>
            /// Images may come as an array or as an object, and the converter turns either into a
            /// plain list of strings.
            /// </summary>
            [JsonConverter(typeof(JsonSingleOrEmptyArrayConverter<List<string>>))]
            public List<string> images { get; set; }

            /// <summary>
            /// Variant keys are parsed from JSON property names into int, so a non-numeric key
            /// makes deserialization fail.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public Dictionary<int, Variant> variants { get; set; }

            public class Variant
            {
                public int variant_id { get; set; }
                public string name { get; set; }
                [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
                public Dictionary<string, decimal> price { get; set; }

                [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
                public Dictionary<string, int> quantity { get; set; }
                public string sku { get; set; }
                public string ean { get; set; }
            }
        }
    }

    public class JsonSingleOrEmptyArrayConverter<T> : JsonConverter where T : class
    {
        public override bool CanConvert(Type objectType)
        {
            // Accepts T and any type assignable to it; here T is List<string>.
            return typeof(T).IsAssignableFrom(objectType);
        }

        /// <summary>
        /// With CanWrite false, Json.NET serializes the property in its usual way, so WriteJson is
        /// not reached.
        /// </summary>
        public override bool CanWrite => false;

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // An array is read whole, so every URL it holds is kept.
            if (reader.TokenType == Newtonsoft.Json.JsonToken.StartArray)
            {
                return serializer.Deserialize<List<string>>(reader);
            }
            else if (reader.TokenType == Newtonsoft.Json.JsonToken.Null)
            {
                return null;
            }
            else if (reader.TokenType == Newtonsoft.Json.JsonToken.StartObject)
            {
                List<string> autorzy = new List<string>();

                //pomin start object
                reader.Read();
                // The loop ends with the reader on EndObject, which is where Json.NET expects a
                // converter to leave it.
                while (reader.TokenType != Newtonsoft.Json.JsonToken.EndObject)
                {
                    if (reader.TokenType != Newtonsoft.Json.JsonToken.PropertyName)
                    {
                        throw new JsonSerializationException("Unexpected token!");
                    }
                    string name = (string)reader.Value;

                    //render next
                    reader.Read();

                    if (reader.TokenType != Newtonsoft.Json.JsonToken.String)
                    {
                        throw new JsonSerializationException("Unexpected token!");
                    }

                    string imieNazwisko = (string)reader.Value;
                    autorzy.Add(imieNazwisko);

                    //render next
                    reader.Read();
                }
                return autorzy;
            }
            else
            {
                // Any other token, such as a lone string or a boolean, yields an empty list rather
                // than failing.
                return new List<string>();
            }
        }


        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
    }
}
