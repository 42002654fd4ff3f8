/*
 * Reads return records from JSON through Newtonsoft attributes. ReturnIDInfo is a detailed return
 * with sale document data and a list of ReturnedProduct, while ReturnInfo is a lighter form whose
 * date and order_number stay strings. ReturnedProduct's money and quantity fields go through
 * DecimalFlexibleConverter. The converter accepts JSON numbers, numeric strings with a dot, and
 * Polish-style strings with a comma, and turns null or blank values into null. Any other token, or
 * a string neither culture parses, makes it throw.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace ixraLio.Eksport.Interface.Zamowienia.Response.Sellasist
{
    /// <summary>
    /// Attached through JsonConverter attributes to the nullable decimal properties of
    /// ReturnedProduct.
    /// </summary>
    public class DecimalFlexibleConverter : JsonConverter<decimal?>
    {
        public override decimal? ReadJson(JsonReader reader, Type objectType, decimal? existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
                return null;

            // JSON numbers are converted directly with Convert.ToDecimal from the numeric value
            // the reader holds, so 3 and 3.5 both succeed without string parsing.
            if (reader.TokenType == JsonToken.Integer || reader.TokenType == JsonToken.Float)
                return Convert.ToDecimal(reader.Value);

            if (reader.TokenType == JsonToken.String)
            {
                // Surrounding spaces are removed first, so ' 2.50 ' parses, and a blank string is
                // treated like null.
                var stringValue = ((string)reader.Value)?.Trim();

                if (string.IsNullOrEmpty(stringValue))
                    return null;

                // spróbuj kulturą techniczną
                if (decimal.TryParse(stringValue, NumberStyles.Any & ~NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out var result))
                    return result;

                // fallback dla polskich formatów typu 2,00
                if (decimal.TryParse(stringValue, NumberStyles.Any, CultureInfo.GetCultureInfo("pl-PL"), out result))
                    return result;
            }

            // Reached for strings that neither culture parses and for any other token kind, such
            // as a boolean or the start of an object; the message includes the raw reader value.
            throw new JsonSerializationException($"Nie można zrzutować {reader.Value} na decimal.");
        }

        public override void WriteJson(JsonWriter writer, decimal? value, JsonSerializer serializer)
        {
            // Writes the value back as a JSON number, or as JSON null when value is null.
            writer.WriteValue(value);
        }
    }

    /// <summary>
    /// Date and OrderNumber are DateTime and int here, so the JSON must hold values convertible to
    /// them, and a JSON null in either fails; ReturnInfo keeps both as raw strings instead.
    /// </summary>
    public class ReturnIDInfo
    {
        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("date")]
        public DateTime Date { get; set; }

        [JsonProperty("status")]
        public string Status { get; set; }

        [JsonProperty("return_number")]
        public string ReturnNumber { get; set; }

        [JsonProperty("order_number")]
        public int OrderNumber { get; set; }

        [JsonProperty("source")]
        public string Source { get; set; }

        [JsonProperty("sale_doc_data")]
        public SaleDocData SaleDocData { get; set; }

        [JsonProperty("returned_products")]
        public List<ReturnedProduct> ReturnedProducts { get; set; }
    }

    public class SaleDocData
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("surname")]
        public string Surname { get; set; }

        [JsonProperty("street")]
        public string Street { get; set; }

        [JsonProperty("home_number")]
        public string HomeNumber { get; set; }

        [JsonProperty("flat_number")]
        public string FlatNumber { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("post_code")]
        public string PostCode { get; set; }

        [JsonProperty("city")]
        public string City { get; set; }

        [JsonProperty("phone")]
        public string Phone { get; set; }

        [JsonProperty("country")]
        public string Country { get; set; }

        [JsonProperty("company_name")]
        public string CompanyName { get; set; }

        [JsonProperty("company_nip")]
        public string CompanyNip { get; set; }

        [JsonProperty("state")]
        public string State { get; set; }
    }

    public class ReturnedProduct
    {
        /// <summary>
        /// Id and ProductId are plain int, so a JSON null there raises an error, unlike the
        /// converter-backed decimal fields, which accept null.
        /// </summary>
        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("product_id")]
        public int ProductId { get; set; }

        [JsonProperty("topic")]
        public string Topic { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("quantity")]
        [JsonConverter(typeof(DecimalFlexibleConverter))]
        public decimal? Quantity { get; set; }

        [JsonProperty("unit_price")]
        [JsonConverter(typeof(DecimalFlexibleConverter))]
        public decimal? UnitPrice { get; set; }

        [JsonProperty("price_total")]
        [JsonConverter(typeof(DecimalFlexibleConverter))]
        public decimal? PriceTotal { get; set; }

        [JsonProperty("return_value")]
        [JsonConverter(typeof(DecimalFlexibleConverter))]
        public decimal? ReturnValue { get; set; }

        [JsonProperty("value_returned")]
        [JsonConverter(typeof(DecimalFlexibleConverter))]
        public decimal? ValueReturned { get; set; }

        [JsonProperty("vat")]
        [JsonConverter(typeof(DecimalFlexibleConverter))]
        public decimal? Vat { get; set; }

        [JsonProperty("status")]
        public string Status { get; set; }
    }

    public class ReturnInfo
    {
        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("date")]
        public string Date { get; set; }

        [JsonProperty("status")]
        public string Status { get; set; }

        [JsonProperty("return_number")]
        public string ReturnNumber { get; set; }

        [JsonProperty("order_number")]
        public string OrderNumber { get; set; }

        [JsonProperty("source")]
        public string Source { get; set; }
    }
}
