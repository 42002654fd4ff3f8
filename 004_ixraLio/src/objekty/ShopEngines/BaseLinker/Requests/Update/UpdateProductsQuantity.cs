/*
 * Builds the "updateProductsQuantity" request for the request's storage_id: products lists one
 * DataRow per product or variant, each with its new stock, and the answer is read as
 * MassUpdateResponse. Unlike UpdateProductsPrices, DataRow here is concrete, so rows are made
 * directly with new DataRow(product_id, variant_id, quantity).
 */
using System.Collections.Generic;

namespace ixraLio.objekty.ShopEngines.BaseLinker.Requests.Update
{
    /// <summary>
    /// Request of the "updateProductsQuantity" call: new stock of many products (or variants) at
    /// once.
    /// </summary>
    public class UpdateProductsQuantity : StorageSpecificRequestBaseClass<Responses.Update.MassUpdateResponse>
    {
        public List<DataRow> products { get; set; }

        public UpdateProductsQuantity() : base("updateProductsQuantity")
        {
        }

        public class DataRow
        {
            public int product_id { get; set; }
            public int variant_id { get; set; }
            public int quantity { get; set; }

            public DataRow(int product_id, int variant_id, int quantity)
            {
                this.product_id = product_id;
                this.variant_id = variant_id;
                this.quantity = quantity;
            }
        }
    }
}
