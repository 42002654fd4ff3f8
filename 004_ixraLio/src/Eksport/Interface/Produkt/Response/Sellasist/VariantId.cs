/*
 * Full variant record, with nearly every member nullable so a JSON null deserializes as null
 * rather than failing; dates stay strings, and three arrays carry extra price field values,
 * external shop mappings and per-offer settings.
 */
namespace ixraLio.Eksport.Interface.Produkt.Response.Sellasist
{
    public partial class VariantId
    {
        public int? id { get; set; }
        public int? product_id { get; set; }
        public decimal? quantity { get; set; }
        /// <summary>
        /// This timestamp, like promotion_end and presale_date, is kept as a raw string; parse it
        /// before comparing.
        /// </summary>
        public string quantity_updated_at { get; set; }
        public decimal? price { get; set; }
        public decimal? price_promo { get; set; }
        public string promotion_end { get; set; }
        /// <summary>
        /// An int here, whereas the GET product model keeps promotion as a string.
        /// </summary>
        public int? promotion { get; set; }
        public string ean { get; set; }
        public string catalog { get; set; }
        public decimal? weight { get; set; }
        /// <summary>
        /// The name must match the JSON key as spelled, so renaming it breaks the mapping unless a
        /// JsonProperty attribute keeps the key.
        /// </summary>
        public int? availbility_id { get; set; }
        public int? alert { get; set; }
        public int? sells { get; set; }
        public int? status { get; set; }
        public int? order { get; set; }
        public decimal? price_buy { get; set; }
        public int? volume { get; set; }
        public string presale_date { get; set; }
        public int? allegro_product_binded { get; set; }
        public string symbol { get; set; }
        public int? quantity_suppliers { get; set; }
        public int? reserved { get; set; }
        public string allegro_id { get; set; }
        public int? automater_product_id { get; set; }

        public Pricesfieldsvalue[] pricesfieldsvalues { get; set; }
        public External_Shops_Mappings[] external_shops_mappings { get; set; }
        public External_Offers_Settings[] external_offers_settings { get; set; }
    }

    public partial class Pricesfieldsvalue
    {
        public int? id { get; set; }
        public int? pricesfield_id { get; set; }
        public decimal? value { get; set; }
    }

    public partial class External_Shops_Mappings
    {
        public int? foreign_product_id { get; set; }
        public string shop_name { get; set; }
        public string shop_type { get; set; }
    }

    public partial class External_Offers_Settings
    {
        public int? offer_id { get; set; }
        public string shop { get; set; }
        /// <summary>
        /// The only non-nullable member of this class, so a JSON null here makes Json.NET throw.
        /// </summary>
        public int external_account_id { get; set; }
        public string account { get; set; }
        public decimal? price { get; set; }
        public decimal? price_promo { get; set; }
        public int? promotion { get; set; }
        public string promotion_end { get; set; }
    }
}
