using System;
using System.Globalization;
using Newtonsoft.Json;

namespace ixraLio.Eksport.Shops.Response.Bitrix.Order.List
{
    /// <summary>
    /// Bitrix24 sends an empty string for a date it has no value for; this reads such a value, and
    /// null, as null, and any other value as a date. Dates are written back in ISO 8601.
    /// </summary>
    public class EmptyStringToNullableDateTimeConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(DateTime?) || objectType == typeof(DateTime);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
                return null;

            if (reader.TokenType == JsonToken.Date)
                return (DateTime)reader.Value;

            string text = reader.Value?.ToString();
            if (string.IsNullOrWhiteSpace(text))
                return null;

            return DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            if (value == null)
                writer.WriteNull();
            else
                writer.WriteValue(((DateTime)value).ToString("o", CultureInfo.InvariantCulture));
        }
    }
}
