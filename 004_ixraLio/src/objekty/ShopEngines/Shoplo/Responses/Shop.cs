/*
 * Flat data shape for a shop's details as read from a response; every field except id and
 * created_at is a string, so currency, money formats and timezone arrive as raw text for the
 * caller to interpret.
 */
using System;

namespace ixraLio.objekty.ShopEngines.Shoplo.Responses
{
    public class Shop
    {
        public int id { get; set; }
        public string name { get; set; }
        public string email { get; set; }
        public string domain { get; set; }
        public string permanent_domain { get; set; }
        public string shop_owner { get; set; }
        public string currency { get; set; }
        public string currency_code { get; set; }
        public string money_format { get; set; }
        public string money_with_currency_format { get; set; }
        public string address1 { get; set; }
        public string city { get; set; }
        public string zip_code { get; set; }
        public string country { get; set; }
        public string phone { get; set; }
        public string www { get; set; }
        public string language { get; set; }
        public string checkout_language { get; set; }
        public string timezone { get; set; }
        public string bank_account { get; set; }
        public string bank_name { get; set; }
        /// <summary>
        /// Not nullable, so a missing key leaves DateTime.MinValue and a JSON null makes
        /// Newtonsoft.Json throw.
        /// </summary>
        public DateTime created_at { get; set; }
        public string vat_id { get; set; }
        public string company_name { get; set; }
        public string plan_name { get; set; }
    }
}
