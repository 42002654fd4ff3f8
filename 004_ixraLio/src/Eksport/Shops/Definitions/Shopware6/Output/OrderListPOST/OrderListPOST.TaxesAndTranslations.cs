/*
 * Holds data shapes for parts of Shopware 6 order-list output: two translated-name classes of the
 * same shape (Translated4, Translated5), four tax-setting classes of the same shape (Customertax1,
 * Customertax2, Companytax1, Companytax2), and an empty CustomFields7. None of them has logic, so
 * whatever deserializer reads the data fills them directly.
 */
namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Output.OrderListPOST
{
    public class Translated4
    {
        public string name { get; set; }
        /// <summary>
        /// customFields and extensions are untyped object arrays, so their elements arrive in
        /// whatever form the deserializer produces for unknown values.
        /// </summary>
        public object[] customFields { get; set; }
        /// <summary>
        /// addressFormat is a jagged array, an array of string arrays that need not all be the same
        /// length.
        /// </summary>
        public string[][] addressFormat { get; set; }
    }

    public class Customertax1
    {
        public object[] extensions { get; set; }
        public bool enabled { get; set; }
        public string currencyId { get; set; }
        /// <summary>
        /// amount is nullable, so an absent amount stays null rather than becoming 0; the plain
        /// bool enabled defaults to false when it is not set.
        /// </summary>
        public decimal? amount { get; set; }
        public string apiAlias { get; set; }
    }

    public class Companytax1
    {
        public object[] extensions { get; set; }
        public bool enabled { get; set; }
        public string currencyId { get; set; }
        public decimal? amount { get; set; }
        public string apiAlias { get; set; }
    }

    public class Translated5
    {
        public string name { get; set; }
        public object[] customFields { get; set; }
        public string[][] addressFormat { get; set; }
    }

    public class Customertax2
    {
        public object[] extensions { get; set; }
        public bool enabled { get; set; }
        public string currencyId { get; set; }
        public decimal? amount { get; set; }
        public string apiAlias { get; set; }
    }

    public class Companytax2
    {
        public object[] extensions { get; set; }
        public bool enabled { get; set; }
        public string currencyId { get; set; }
        public decimal? amount { get; set; }
        public string apiAlias { get; set; }
    }
    /// <summary>
    /// Has no members, so nothing read into this type is kept.
    /// </summary>
    public class CustomFields7
    {
    }

}
