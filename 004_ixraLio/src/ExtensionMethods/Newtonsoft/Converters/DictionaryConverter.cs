/*
 * Reads JSON into a string-to-string dictionary for any target assignable to
 * IDictionary<string,string>. It accepts either an array of Key/Value objects or a plain JSON
 * object. Writing is turned off, so serialization falls back to the default.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.ExtensionMethods.Newtonsoft.Converters
{
    public class DictionaryConverter : JsonConverter
    {
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            IDictionary<string, string> dictionary;

            // An array such as [{"Key":"a","Value":"1"}] becomes a -> 1, and a repeated key makes
            // ToDictionary throw.
            if (reader.TokenType == JsonToken.StartArray)
            {
                var arr = (JArray)JToken.ReadFrom(reader);

                dictionary = arr.ToDictionary(el => el["Key"].ToString(), el => el["Value"].ToString());
            }
            else
            {
                // A fresh serializer is used here, so the settings of the passed serializer do not
                // apply to this branch.
                dictionary = JToken.ReadFrom(reader).ToObject<Dictionary<string, string>>(new JsonSerializer());
            }

            return dictionary;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }

        public override bool CanConvert(Type objectType)
        {
            return typeof(IDictionary<string,string>).IsAssignableFrom(objectType);
        }

        public override bool CanWrite
        {
            get { return false; }
        }
    }
}
