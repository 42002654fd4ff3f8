/*
 * Price breakdown used by line items: unit price, quantity, total, tax arrays and a typed list
 * price.
 */
namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Output.OrderListPOST
{
    public class Price1
    {
        public float unitPrice { get; set; }
        public decimal? quantity { get; set; }
        public float totalPrice { get; set; }
        public Calculatedtax3[] calculatedTaxes { get; set; }
        public Taxrule3[] taxRules { get; set; }
        public object referencePrice { get; set; }
        /// <summary>
        /// Typed as Listprice with price, discount and percentage, whereas Amount.listPrice is an
        /// untyped object.
        /// </summary>
        public Listprice listPrice { get; set; }
        public object regulationPrice { get; set; }
        public string apiAlias { get; set; }
    }

    public class Listprice
    {
        public decimal? price { get; set; }
        public decimal? discount { get; set; }
        public decimal? percentage { get; set; }
        public string apiAlias { get; set; }
    }

    /// <summary>
    /// All three numbers are decimal? here, while Calculatedtax4 in Amount.cs uses float for tax
    /// and price.
    /// </summary>
    public class Calculatedtax3
    {
        public decimal? tax { get; set; }
        public decimal? taxRate { get; set; }
        public decimal? price { get; set; }
        public string apiAlias { get; set; }
    }

    /// <summary>
    /// Carries both taxRate and percentage as nullable decimals.
    /// </summary>
    public class Taxrule3
    {
        public decimal? taxRate { get; set; }
        public decimal? percentage { get; set; }
        public string apiAlias { get; set; }
    }

}
