/*
 * Reads an order-lines value into a list of OrderItem whatever shape the JSON takes: null, an
 * array, a single object, or a string that itself holds encoded JSON. It is attached to
 * Result.Lines in Order.cs, and Result.HasValidLines works on whatever list it returns. Writing
 * hands the list back to the serializer unchanged.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ixraLio.Eksport.Shops.Response.Bitrix.OrderId
{
    public class LinesListConverter : JsonConverter<List<OrderItem>>
    {
        public override List<OrderItem> ReadJson(
            JsonReader reader,
            Type objectType,
            List<OrderItem> existingValue,
            bool hasExistingValue,
            JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
                return null;

            if (reader.TokenType == JsonToken.StartArray)
            {
                // The array is deserialized with the caller's serializer, so that serializer's
                // settings also apply to each item.
                return serializer.Deserialize<List<OrderItem>>(reader);
            }

            if (reader.TokenType == JsonToken.StartObject)
            {
                OrderItem item = serializer.Deserialize<OrderItem>(reader);

                // A lone object is wrapped, so {"name":"A"} becomes a one-element list.
                if (item == null)
                    return new List<OrderItem>();

                return new List<OrderItem> { item };
            }

            if (reader.TokenType == JsonToken.String)
            {
                // For string content, blank text gives null. Otherwise the text is parsed again
                // and converted with ToObject, which uses a default serializer rather than the
                // caller's settings.
                string raw = (string)reader.Value;
                if (string.IsNullOrWhiteSpace(raw))
                    return null;

                try
                {
                    JToken parsed = JToken.Parse(raw);

                    if (parsed.Type == JTokenType.Array)
                    {
                        return parsed.ToObject<List<OrderItem>>();
                    }

                    if (parsed.Type == JTokenType.Object)
                    {
                        return new List<OrderItem>
                        {
                            parsed.ToObject<OrderItem>()
                        };
                    }

                    return null;
                }
                catch
                {
                    // Malformed JSON inside the string yields null rather than an exception, so
                    // the rest of the order still deserializes.
                    return null;
                }
            }

            // Numbers, booleans and other tokens are skipped so the reader stays positioned for
            // the next property; the lines become null.
            reader.Skip();
            return null;
        }

        public override void WriteJson(
            JsonWriter writer,
            List<OrderItem> value,
            JsonSerializer serializer)
        {
            serializer.Serialize(writer, value);
        }
    }
}
