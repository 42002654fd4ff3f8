using ixraLio.objekty.ShopEngines.Shoplo.Common;
using System;

namespace ixraLio.objekty.ShopEngines.Shoplo.Responses
{
    /// <summary>
    /// Wrapper for a reply listing promotions under the "promotions" key.
    /// </summary>
    public class Promotions
    {
        public Promotion2[] promotions { get; set; }
    }

    /// <summary>
    /// Only start_at is parsed as a date here; finish_at and created_at stay text, so a missing or
    /// unusual finish date does not fail the read.
    /// </summary>
    public class Promotion2
    {
        /// <summary>
        /// Unikalny identyfikator promocji
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// Nazwa promocji
        /// </summary>
        public string title { get; set; }
        /// <summary>
        /// Data od kiedy jest aktywna promocja
        /// </summary>
        public DateTime start_at { get; set; }
        /// <summary>
        /// Data do kiedy jest aktywna promocja
        /// </summary>
        public string finish_at { get; set; }
        /// <summary>
        /// Czy promocja jest aktywna
        /// </summary>
        public int activate { get; set; }
        /// <summary>
        /// Data utworzenia promocji
        /// </summary>
        public string created_at { get; set; }
    }
}
