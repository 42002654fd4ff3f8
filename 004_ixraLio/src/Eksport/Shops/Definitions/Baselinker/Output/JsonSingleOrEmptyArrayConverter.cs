/*
 * Newtonsoft read-only converter that turns a JSON array, null or an object of string values into
 * a list of strings. Any other token gives an empty list.
 */
namespace ixraLio.Eksport.Shops.Definitions.Baselinker.Output
{
    using System;
    using System.Collections.Generic;

    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    [System.Reflection.Obfuscation]
    public class JsonSingleOrEmptyArrayConverter<T> : JsonConverter where T : class
    {
        /// <summary>
        /// The product images property uses this with T = List&lt;string&gt;.
        /// </summary>
        public override bool CanConvert(Type objectType) => typeof(T).IsAssignableFrom(objectType);

        /// <summary>
        /// With CanWrite false, Newtonsoft serializes the property its default way, so WriteJson is
        /// not reached through it.
        /// </summary>
        public override bool CanWrite => false;

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // An array is read whole, so every URL it holds is kept.
            if (reader.TokenType == JsonToken.StartArray)
            {
                return serializer.Deserialize<List<string>>(reader);
            }
            if (reader.TokenType == JsonToken.Null)
            {
                return null;
            }
            if (reader.TokenType == JsonToken.StartObject)
            {
                // For example, {"a":"x.jpg","b":"y.jpg"} gives ["x.jpg","y.jpg"]: the keys are
                // dropped and the values kept in read order.
                List<string> grafiki = new List<string>();
                // This steps past StartObject, so an empty {} lands on EndObject at once and
                // yields an empty list.
                reader.Read();                
                while (reader.TokenType != JsonToken.EndObject)
                {
                    if (reader.TokenType != JsonToken.PropertyName)
                    {
                        throw new JsonSerializationException("Unexpected token!");
                    }
                    string photo_id = (string)reader.Value;
                    reader.Read();
                    // Only string values are accepted; a number or nested object throws.
                    if (reader.TokenType != JsonToken.String)
                    {
                        throw new JsonSerializationException("Unexpected token!");
                    }
                    string img = (string)reader.Value;
                    grafiki.Add(img);
                    reader.Read();
                }
                return grafiki;
            }
            else
            {
               // A bare string, number or bool gives an empty list instead of failing.
               return new List<string>();
            }            
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer) => throw new NotSupportedException();
    }
}
