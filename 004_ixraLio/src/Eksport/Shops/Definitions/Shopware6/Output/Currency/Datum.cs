/*
 * Currency record shapes. Datum holds one currency with its ISO code, exchange factor, symbol,
 * names, position and two rounding settings, and it links to Extensions, Foreignkeys, Translated,
 * Itemrounding and Totalrounding. Customfields and Customfields1 share one member list of rounding
 * and exchange-rate values but are separate types. Every class is a data holder with
 * auto-properties and no logic, so no conversion or rounding happens here.
 */
using System;

namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Output.Currency
{
    public class Datum
    {
        public Extensions extensions { get; set; }
        public string _uniqueIdentifier { get; set; }
        public object versionId { get; set; }
        public Translated translated { get; set; }
        public DateTime? createdAt { get; set; }
        public DateTime? updatedAt { get; set; }
        public string isoCode { get; set; }
        /// <summary>
        /// factor is a single-precision float with about seven significant digits, so a rate such
        /// as 4.3172 is stored as a close binary approximation and results computed from it inherit
        /// that error.
        /// </summary>
        public float factor { get; set; }
        public string symbol { get; set; }
        public string shortName { get; set; }
        public string name { get; set; }
        public int position { get; set; }
        public object translations { get; set; }
        public object orders { get; set; }
        public object salesChannels { get; set; }
        public object salesChannelDefaultAssignments { get; set; }
        public object salesChannelDomains { get; set; }
        public object promotionDiscountPrices { get; set; }
        /// <summary>
        /// bool defaults to false, so an unassigned record reads as not the system default.
        /// </summary>
        public bool isSystemDefault { get; set; }
        public object productExports { get; set; }
        public object countryRoundings { get; set; }
        /// <summary>
        /// Item and total rounding are distinct types with identical members, so an Itemrounding
        /// cannot be assigned to totalRounding.
        /// </summary>
        public Itemrounding itemRounding { get; set; }
        public Totalrounding totalRounding { get; set; }
        /// <summary>
        /// taxFreeFrom is an int, so it holds whole values only.
        /// </summary>
        public int taxFreeFrom { get; set; }
        public string id { get; set; }
        public string apiAlias { get; set; }
    }
    public class Extensions
    {
        public Foreignkeys foreignKeys { get; set; }
    }

    public class Foreignkeys
    {
        public object[] extensions { get; set; }
        public string apiAlias { get; set; }
    }
    public class Translated
    {
        public string shortName { get; set; }
        public string name { get; set; }
    }
    public class Customfields
    {
        public string cr_rounding_type { get; set; }
        public string cr_rounding_config { get; set; }
        public float currency_exchange_actual_rate { get; set; }
        public float currency_exchange_newest_rate { get; set; }
        public float currency_exchange_rate_threshold { get; set; }
        /// <summary>
        /// Non-nullable DateTime, so when unset it equals DateTime.MinValue rather than null.
        /// </summary>
        public DateTime currency_exchange_rate_last_update_date { get; set; }
        public bool cr_rounding_net { get; set; }
    }
    public class Itemrounding
    {
        public object[] extensions { get; set; }
        /// <summary>
        /// decimals and interval are only stored; no rounding uses them in this code.
        /// </summary>
        public int decimals { get; set; }
        public float interval { get; set; }
        public bool roundForNet { get; set; }
        public string apiAlias { get; set; }
    }
    public class Totalrounding
    {
        public object[] extensions { get; set; }
        public int decimals { get; set; }
        public float interval { get; set; }
        public bool roundForNet { get; set; }
        public string apiAlias { get; set; }
    }
    public class Customfields1
    {
        public string cr_rounding_type { get; set; }
        public string cr_rounding_config { get; set; }
        public float currency_exchange_actual_rate { get; set; }
        public float currency_exchange_newest_rate { get; set; }
        public float currency_exchange_rate_threshold { get; set; }
        public DateTime currency_exchange_rate_last_update_date { get; set; }
        public bool cr_rounding_net { get; set; }
    }
}
