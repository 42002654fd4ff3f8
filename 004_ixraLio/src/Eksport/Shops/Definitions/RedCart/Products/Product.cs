/*
 * Maps one product record of the shop API. Apart from products_id, every value is kept as a raw
 * string, including prices, weight, tax, dates, status flags and quantities. Any numeric or date
 * use needs parsing by the caller, and nothing here checks the format.
 */
using Newtonsoft.Json;
using System.Reflection;

namespace ixraLio.Eksport.Shops.Definitions.RedCart.Products
{
    [Obfuscation]
    public class Product
    {
        /// <summary>
        /// The only typed member; if the value is absent from the input, it stays 0.
        /// </summary>
        public int products_id { get; set; }
        public string products_name { get; set; }
        public string products_description_short { get; set; }
        public string products_description { get; set; }
        /// <summary>
        /// Net and gross prices are separate strings; nothing here derives one from the other or
        /// ties them to tax_value.
        /// </summary>
        public string products_price { get; set; }
        public string products_price_brutto { get; set; }
        public string promotions_price { get; set; }
        public string promotions_price_brutto { get; set; }
        /// <summary>
        /// Promotion dates keep whatever text the API sends; no parsing or range check is done
        /// here.
        /// </summary>
        public string promotions_date_from { get; set; }
        public string promotions_date_to { get; set; }
        public string weight { get; set; }
        public string buy_price { get; set; }
        public string buy_price_brutto { get; set; }
        public string suggest_price { get; set; }
        public string producer_id { get; set; }
        public string deliverer_id { get; set; }
        public string products_model { get; set; }
        public string products_symbol { get; set; }
        public string ean { get; set; }
        public string deliverer_code { get; set; }
        public string status_id_18 { get; set; }
        public string products_status { get; set; }
        public string meta_title { get; set; }
        public string meta_desc { get; set; }
        public string meta_keywords { get; set; }
        public string tax_value { get; set; }
        /// <summary>
        /// quantity and quantity_all are independent strings; this class keeps no relation between
        /// them.
        /// </summary>
        public string quantity { get; set; }
        public string fk_symbol { get; set; }
        public string warranty { get; set; }
        public string warranty_value { get; set; }
        public string products_time { get; set; }
        public string products_time_type { get; set; }
        public string producers_code { get; set; }
        public string date_edit { get; set; }
        public string tax_id { get; set; }
        public string promotions_type { get; set; }
        public string currency { get; set; }
        public string quantity_all { get; set; }
        public string inventory { get; set; }
    }
}
