/*
 * Shapes a product listing: a count and an array of Product records in which every value,
 * including prices, quantities, dates and ids, is a string. Parsing any number or date is
 * therefore left to the caller. Most properties carry NullValueHandling.Ignore, so Newtonsoft.Json
 * leaves a null property out of written JSON and skips a JSON null when reading. The properties
 * without that attribute follow the serializer's own null handling.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Redcart.Import.Product
{
    public class Rootobject
    {
        /// <summary>
        /// count is kept as received and is not checked against the length of products.
        /// </summary>
        public int count { get; set; }
        /// <summary>
        /// Stays null when the JSON has no products key.
        /// </summary>
        public Product[] products { get; set; }
    }

    /// <summary>
    /// Each property is kept as the raw string value, so no format or range is checked when reading
    /// or writing.
    /// </summary>
    public class Product
    {
        /// <summary>
        /// ID produktu
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string products_id { get; set; }

        /// <summary>
        /// Nazwa produktu
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string products_name { get; set; }

        /// <summary>
        /// Krótki opis pordukty
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string products_description_short { get; set; }

        /// <summary>
        /// Długi opis produktu
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string products_description { get; set; }
        /// <summary>
        /// Cena produktu
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string products_price { get; set; }

        /// <summary>
        /// Cena produktu brutto
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string products_price_brutto { get; set; }

        /// <summary>
        /// Promocyjna cena produktu
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string promotions_price { get; set; }

        /// <summary>
        /// Like the other price fields, this is a string, and with the attribute it is dropped from
        /// output when null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string promotions_price_brutto { get; set; }

        /// <summary>
        /// Promocja od
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string promotions_date_from { get; set; }
        /// <summary>
        /// Promocja do
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string promotions_date_to { get; set; }

        /// <summary>
        /// Waga produktu
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string weight { get; set; }

        /// <summary>
        /// Cena zakupu produktu
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string buy_price { get; set; }
        /// <summary>
        /// Has no summary, but carries the same ignore-null rule as buy_price above.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string buy_price_brutto { get; set; }
        /// <summary>
        /// suggest_price is also a string and is omitted from written JSON when null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string suggest_price { get; set; }

        /// <summary>
        /// ID Producenta
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string producer_id { get; set; }
        /// <summary>
        /// ID Dostewacy
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string deliverer_id { get; set; }
        /// <summary>
        /// Model produktu
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string products_model { get; set; }

        /// <summary>
        /// Symbol produktu
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string products_symbol { get; set; }

        /// <summary>
        /// Kod kreskowy produktu
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ean { get; set; }

        /// <summary>
        /// Kod dostawcy produktu
        /// </summary>
        public string deliverer_code { get; set; }
        /// <summary>
        /// Jeżeli status produktu jest wyłączony set to?
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string status_id_18 { get; set; }

        /// <summary>
        /// Status produktu
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string products_status { get; set; }
        /// <summary>
        /// Meta Title
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string meta_title { get; set; }
        /// <summary>
        /// Meta description
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string meta_desc { get; set; }
        /// <summary>
        /// Meta key words
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string meta_keywords { get; set; }
        /// <summary>
        /// VAT produktu
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string tax_value { get; set; }
        /// <summary>
        /// Ilość produktu
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string quantity { get; set; }
        /// <summary>
        /// Symbol FK
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string fk_symbol { get; set; }
        /// <summary>
        /// Gwarancja
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string warranty { get; set; }
        /// <summary>
        /// warranty_value has no JsonProperty attribute, so with Newtonsoft's default handling a
        /// null here is written as an explicit null and not skipped, unlike warranty above.
        /// </summary>
        public string warranty_value { get; set; }
        /// <summary>
        /// Kept as a string like every other field here; any number or unit reading happens in the
        /// caller.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string products_time { get; set; }
        /// <summary>
        /// Also a plain string, and left out of output when null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string products_time_type { get; set; }
        /// <summary>
        /// Omitted from written JSON when null, like the neighbouring fields.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string producers_code { get; set; }
        /// <summary>
        /// date_edit is passed through as a string, not a DateTime, so its format is neither parsed
        /// nor changed.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string date_edit { get; set; }
        /// <summary>
        /// tax_id is a string, separate from the tax_value rate above.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string tax_id { get; set; }
        /// <summary>
        /// promotions_type has no attribute, so a null value follows the serializer's own null
        /// handling instead of being dropped.
        /// </summary>
        public string promotions_type { get; set; }
        /// <summary>
        /// A string code, omitted from output when null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string currency { get; set; }
        /// <summary>
        /// quantity_all is a string, separate from quantity above.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string quantity_all { get; set; }
        /// <summary>
        /// Magazyn
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string inventory { get; set; }
    }
}
