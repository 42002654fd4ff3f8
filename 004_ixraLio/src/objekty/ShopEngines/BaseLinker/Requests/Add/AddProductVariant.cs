/*
 * Describes the addProductVariant request, which ties a variant to its parent through product_id.
 * Unlike AddProduct, its numeric fields are non-nullable, so any that are not assigned hold zero.
 */
using ixraLio.objekty.ShopEngines.BaseLinker.Responses.Add;

namespace ixraLio.objekty.ShopEngines.BaseLinker.Requests.Add
{
    public class AddProductVariant : StorageSpecificRequestBaseClass<Responses.Add.AddProductVariant>
    {
        public int product_id { get; set; }

        public int variant_id { get; set; }

        public string name { get; set; }

        public int quantity { get; set; }

        public decimal price_netto { get; set; }

        public decimal price_brutto { get; set; }

        public string sku { get; set; }

        public string ean { get; set; }

        public AddProductVariant() : base("addProductVariant")
        {
        }
    }
}
