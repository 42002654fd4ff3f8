/*
 * Holds a product's custom options: each ProductsOption has an optional id, a title and Value
 * entries that are the selectable choices.
 */
using System;

namespace ixraLio.Eksport.Interface.Zamowienia.Serialize.Magento.JSON.ProductsOptions
{
    public class Value
    {
        public string title { get; set; }
        public int sort_order { get; set; }
        /// <summary>
        /// A choice's price is nullable, so a choice without a price stays null rather than 0, and
        /// price_type says how that price applies.
        /// </summary>
        public Nullable<decimal> price { get; set; }
        public string price_type { get; set; }
        public int option_type_id { get; set; }
    }

}

namespace ixraLio.Eksport.Interface.Zamowienia.Serialize.Magento.JSON.ProductsOptions
{
    /// <summary>
    /// One custom option of a product (products/{sku}/options) with its selectable values.
    /// </summary>
    public class ProductsOption
    {
        /// <summary>
        /// Nullable, so an option without an id still maps.
        /// </summary>
        public int? option_id { get; set; }
        public string title { get; set; }
        public Value[] values { get; set; }
    }
}
