using System.Collections.Generic;

namespace ixraLio.objekty.ShopEngines.BaseLinker.Requests.Update
{
    /// <summary>
    /// Request of the "updateProductsPrices" call: new prices of many products (or variants) at
    /// once.
    /// </summary>
    public class UpdateProductsPrices : StorageSpecificRequestBaseClass<Responses.Update.MassUpdateResponse>
    {
        public List<DataRow> products { get; set; }

        public UpdateProductsPrices() : base("updateProductsPrices")
        {
        }

        /// <summary>
        /// The product (or variant) a row changes.
        /// </summary>
        public abstract class DataRow
        {
            public int product_id { get; set; }
            public int variant_id { get; set; }

            protected DataRow(int product_id, int variant_id)
            {
                this.product_id = product_id;
                this.variant_id = variant_id;
            }
        }

        /// <summary>
        /// A row with the product's VAT rate and its net retail and wholesale prices.
        /// </summary>
        public class PriceDataRow : DataRow
        {
            public int tax_rate { get; set; }
            public decimal price_netto { get; set; }
            public decimal price_wholesale_netto { get; set; }

            public PriceDataRow(int product_id, int variant_id, int tax_rate, decimal price_netto, decimal price_wholesale_netto)
                : base(product_id, variant_id)
            {
                this.tax_rate = tax_rate;
                this.price_netto = price_netto;
                this.price_wholesale_netto = price_wholesale_netto;
            }
        }
    }
}
