/*
 * Classes that Newtonsoft.Json maps to JSON by property name, so the snake_case names are the JSON
 * keys. Response, ResponsePrice, ResponseNIP and ResponseVIN share one shape: a success flag, a
 * msg and a data array of per-item entries, each with its own status and msg, so one reply can
 * succeed overall while single items fail. Stocks and Prices carry the three auth_ fields plus an
 * item array. Invoice holds only success and msg.
 */
using System.Reflection;

namespace ixraLio.Eksport.Interface.Produkt.ASPShops.Fast
{
    using Newtonsoft.Json;

    #region Rrsponse Fast
    [Obfuscation]
    public class Response
    {
        public bool success { get; set; }

        public string msg { get; set; }

        public Datum[] data { get; set; }
    }

    [Obfuscation]
    public class Datum
    {
        public bool status { get; set; }

        public string msg { get; set; }

        public string product_code { get; set; }

        /// <summary>
        /// Nullable, so an entry with no id or a null id reads as null rather than 0.
        /// </summary>
        public int? id { get; set; }

    }
    #endregion

    #region Response Price
    [Obfuscation]
    public class ResponsePrice
    {
        public bool success { get; set; }

        public string msg { get; set; }

        public DatumPrice[] data { get; set; }
    }

    [Obfuscation]
    public class DatumPrice
    {
        public bool status { get; set; }

        public string msg { get; set; }

        public string product_code { get; set; }

        public int? id { get; set; }

        /// <summary>
        /// Both prices are nullable, so an absent value stays null instead of becoming 0.
        /// </summary>
        public decimal? old_price { get; set; }

        public decimal? new_price { get; set; }
    }
    #endregion

    #region Response NIP

    [Obfuscation]
    public class ResponseNIP
    {
        public bool success { get; set; }

        public string msg { get; set; }

        public DatumNIP[] data { get; set; }
    }

    public class DatumNIP
    {
        public bool status { get; set; }

        public bool deffer_payment { get; set; }

        public string msg { get; set; }

        public string nip { get; set; }

       
    }
    #endregion


    [Obfuscation]
    [Obfuscation]
    public class ResponseVIN
    {
        public bool success { get; set; }

        public string msg { get; set; }

        public DatumVIN[] data { get; set; }
    }

    [Obfuscation]
    public class Invoice
    {
        public bool success { get; set; }

        public string msg { get; set; }
    }

    [Obfuscation]
    public class DatumVIN
    {
        public bool status { get; set; }

        public string msg { get; set; }

        /// <summary>
        /// Serialized as "VIN"; on reading, Newtonsoft matches names case-insensitively by default,
        /// so "vin" also fills it.
        /// </summary>
        public string VIN { get; set; }
    }

    #region WysylanieStanow
    [Obfuscation]
    public class Stocks
    {
        public string auth_user { get; set; }

        public string auth_pwd { get; set; }

        public string auth_token { get; set; }

        public Stock[] stock { get; set; }
    }

    [Obfuscation]
    public class Stock
    {
        /// <summary>
        /// With Ignore, a null product_code leaves the key out entirely; a Stock set only by ean
        /// emits {"stock_quantity":…, "ean":…, "stocks":…}.
        /// </summary>
        [JsonProperty("product_code", NullValueHandling = NullValueHandling.Ignore)]
        public string product_code { get; set; }

        /// <summary>
        /// Non-nullable, so it is always written, as 0 when never set.
        /// </summary>
        public decimal stock_quantity { get; set; }

        [JsonProperty("ean", NullValueHandling = NullValueHandling.Ignore)]
        public string ean { get; set; }

        /// <summary>
        /// No Ignore attribute, so an unset array is written as null.
        /// </summary>
        public Warehouse[] stocks { get; set; }
    }

    [Obfuscation]
    public class Warehouse
    {
        public string warehouse { get; set; }

        public decimal qty { get; set; }
    }
    #endregion

    #region WysyłanieCen
    [Obfuscation]
    public class Prices
    {
        public string auth_user { get; set; }

        public string auth_pwd { get; set; }

        public string auth_token { get; set; }

        /// <summary>
        /// ean appears here at top level as well as on each Price; both are dropped when null.
        /// </summary>
        [JsonProperty("ean", NullValueHandling = NullValueHandling.Ignore)]
        public string ean { get; set; }

        public Price[] prices { get; set; }
    }

    [Obfuscation]
    public class Price
    {
        [JsonProperty("ean", NullValueHandling = NullValueHandling.Ignore)]
        public string ean { get; set; }

        public string product_code { get; set; }

        /// <summary>
        /// Non-nullable decimal, always written, 0 when unset.
        /// </summary>
        public decimal price { get; set; }
    }
    #endregion
}
