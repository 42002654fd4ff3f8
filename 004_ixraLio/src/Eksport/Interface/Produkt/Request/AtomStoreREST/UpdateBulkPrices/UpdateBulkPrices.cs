/*
 * Defines the JSON body for an AtomStore REST bulk price update of one product or combination,
 * serialized with Newtonsoft.Json. Nearly every property carries NullValueHandling.Ignore, so
 * anything left null is left out of the JSON rather than sent as null, and a caller sends only the
 * parts it sets. UpdateBulkPrices identifies the item by id, combination_id, code or externals and
 * holds one Price, which groups the separate price kinds: base, default, special, suggested, tax,
 * purchase, loyalty points and a modifier.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulkPrices
{
    /// <summary>
    /// Root object for one item in the bulk request; all identifying fields are nullable, so a
    /// caller fills only the ones it has and the unset ones do not appear in the output.
    /// </summary>
    public class UpdateBulkPrices
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? combination_id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string code { get; set; }


        /// <summary>
        /// Each External pairs a module name with an external_id; a null array is omitted, while an
        /// empty array is still written as [].
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public External[] externals { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Price price { get; set; }
    }

    /// <summary>
    /// Container for every price kind of the item; each child object is optional, so setting only
    /// special, for example, produces {"special": {...}} with no other price keys.
    /// </summary>
    public class Price
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Price1 price { get; set; }

        /// <summary>
        /// Mapped to the JSON key "default" because default is a C# keyword and cannot be used as a
        /// plain property name.
        /// </summary>
        [JsonProperty("default", NullValueHandling = NullValueHandling.Ignore)]
        public Default _default { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Special special { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Suggested suggested { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Tax tax { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Purchase purchase { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Loyalty loyalty { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Modifier modifier { get; set; }
    }

    /// <summary>
    /// Base price as netto and brutto amounts; the JSON key comes from the Price.price property,
    /// and the class name only matters on the C# side.
    /// </summary>
    public class Price1 //PriceBase
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? netto { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? brutto { get; set; }
    }

    public class Default
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? netto { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? brutto { get; set; }
    }

    /// <summary>
    /// Special price entry with an id, a delete flag, a percentage or explicit netto and brutto
    /// amounts, a no_return flag and the stores list of price lists it targets.
    /// </summary>
    public class Special
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? delete { get; set; }

        /// <summary>
        /// percentage is an int, so only whole numbers such as 12 or 13 can be sent and a value
        /// like 12.5 cannot be expressed.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? percentage { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Store[] stores { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? netto { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? brutto { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? no_return { get; set; }
    }

    public class Store //Cenniki, jeżeli nie podamy store lub id jest ustawiony na 0, ustawiamy produktom obniżki we wszystkich cennikach
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? id { get; set; }
    }

    public class Suggested
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? netto { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? brutto { get; set; }
    }

    public class Tax
    {
        /// <summary>
        /// rate is a whole-number int like percentage, and excluded and released are nullable flags
        /// sent only when set.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? rate { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? excluded { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? released { get; set; }
    }

    public class Purchase
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? netto { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? brutto { get; set; }
    }

    public class Loyalty //AtomLoyalty https://atomstore-api.docs.apiary.io/#reference/ceny-produkt-w-meniu-bulk/modyfikowanie-cen/ceny-produkt%C3%B3w-w:-jednostki-modyfikowanie-cen
    {
        /// <summary>
        /// Loyalty values are whole-number points; points_price and points_addition are each
        /// omitted when null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? points_price { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? points_addition { get; set; }
    }

    public class Modifier
    {
        /// <summary>
        /// modifier is a free string and value a decimal; both are written as assigned and left out
        /// when null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string modifier { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? value { get; set; }
    }

    public class External
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string module { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string external_id { get; set; }
    }
}
