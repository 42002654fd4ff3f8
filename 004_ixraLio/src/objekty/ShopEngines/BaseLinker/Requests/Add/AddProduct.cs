/*
 * Describes the addProduct request: identity, stock, price, tax, weight, descriptions, category,
 * images and features. It passes the method name to the storage-specific base, typed by
 * Responses.Add.AddProduct. Numeric fields are nullable, so a field left unset holds null, not
 * zero.
 */
using ixraLio.objekty.ShopEngines.BaseLinker.Common;
using ixraLio.objekty.ShopEngines.BaseLinker.Responses.Add;
using System;
using System.Collections.Generic;

namespace ixraLio.objekty.ShopEngines.BaseLinker.Requests.Add
{
    public class AddProduct : StorageSpecificRequestBaseClass<Responses.Add.AddProduct>
    {
        /// <summary>
        /// Nullable, unlike AddProductVariant.product_id; null means no id was assigned.
        /// </summary>
        public int? product_id { get; set; }

        public string ean { get; set; }

        public string sku { get; set; }

        public string name { get; set; }

        public int? quantity { get; set; }

        public Decimal? price_netto { get; set; }

        public Decimal? price_brutto { get; set; }

        public Decimal? price_wholesale_netto { get; set; }

        public Decimal? price_wholesale_brutto { get; set; }

        public Decimal? tax_rate { get; set; }

        public Decimal? weight { get; set; }

        public string description { get; set; }

        public string description_extra1 { get; set; }

        public string description_extra2 { get; set; }

        public string man_name { get; set; }

        public int? category_id { get; set; }

        /// <summary>
        /// Holds image entries as plain strings, in list order.
        /// </summary>
        public IList<string> images { get; set; }

        /// <summary>
        /// Each entry is a Feature name/value pair; null leaves the list unset.
        /// </summary>
        public IEnumerable<Feature> features { get; set; }

        public AddProduct() : base("addProduct")
        {
        }
    }
}
