/*
 * Newtonsoft converter for decimal and decimal? that reads amounts sent either as JSON numbers or
 * as strings in several notations. It writes decimals back as invariant-culture strings, so 10.72m
 * becomes "10.72".
 */
using System;
using System.Globalization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

public sealed class WooDecimalConverter : JsonConverter
{
    public override bool CanConvert(Type objectType)
    {
        return objectType == typeof(decimal) || objectType == typeof(decimal?);
    }

    /// <summary>
    /// Strings are tried in three passes: invariant culture without thousands separators ("10.72"),
    /// then the current culture, then a last pass that drops spaces and turns commas into dots. So
    /// "1 234" gives 1234 and "10,72" gives 10.72. An empty string yields null, and a string that
    /// no pass can parse throws.
    /// </summary>
    public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
    {
        if (reader.TokenType == JsonToken.Null) return null;

        // Wariant 1 — Woo zwróciło już liczbę.
        if (reader.TokenType == JsonToken.Float || reader.TokenType == JsonToken.Integer)
            return Convert.ToDecimal(reader.Value, CultureInfo.InvariantCulture);

        // Wariant 2 — string "10.72" / "1 234" / "10,72" — parsuj, najpierw invariant.
        if (reader.TokenType == JsonToken.String)
        {
            var s = ((string)reader.Value)?.Trim();
            if (string.IsNullOrEmpty(s)) return null;
            if (decimal.TryParse(s, NumberStyles.Any & ~NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out var v))
                return v;
            if (decimal.TryParse(s, NumberStyles.Any & ~NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out v))
                return v;
            // fallback: usuń spacje i zamień przecinek dziesiętny na kropkę
            if (decimal.TryParse(s.Replace(" ", "").Replace(",", "."), NumberStyles.Any, CultureInfo.InvariantCulture, out v))
                return v;
            throw new JsonSerializationException($"Nie mogę sparsować decimal z: '{s}'");
        }

        // Wariant 3 — JToken (raw value): route przez Newtonsoft.
        var token = JToken.Load(reader);
        // Reached only for tokens that are not null, a number or a string, such as a boolean. The
        // token's text is parsed with invariant culture, and a failure throws.
        var asString = token.Type == JTokenType.String ? token.Value<string>() : token.ToString();
        if (string.IsNullOrWhiteSpace(asString)) return null;
        if (decimal.TryParse(asString, NumberStyles.Any, CultureInfo.InvariantCulture, out var result))
            return result;
        throw new JsonSerializationException($"Nieobsługiwany typ tokena dla decimal: {token.Type}");
    }

    public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
    {
        if (value == null) { writer.WriteNull(); return; }
        decimal d = (decimal)value;
        writer.WriteValue(d.ToString(CultureInfo.InvariantCulture));
    }
}
