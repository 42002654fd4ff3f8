/*
 * Plain data holders for an amount with its tax breakdown: Amount carries a unit price, quantity
 * and total plus arrays of Calculatedtax4 and Taxrule5 entries, and none of the classes has logic.
 */
namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Output.OrderListPOST
{ 
    public class Amount
    {
        /// <summary>
        /// Non-nullable float, so it reads 0 when never set, while quantity and totalPrice stay
        /// null.
        /// </summary>
        public float unitPrice { get; set; }
        public decimal? quantity { get; set; }
        public decimal? totalPrice { get; set; }
        public Calculatedtax4[] calculatedTaxes { get; set; }
        public Taxrule5[] taxRules { get; set; }
        public object referencePrice { get; set; }
        public object listPrice { get; set; }
        public object regulationPrice { get; set; }
        public string apiAlias { get; set; }
    }

    public class Calculatedtax4
    {
        public float tax { get; set; }
        public decimal? taxRate { get; set; }
        public float price { get; set; }
        public string apiAlias { get; set; }
    }

    public class Taxrule5
    {
        public decimal? percentage { get; set; }
        public string apiAlias { get; set; }
    }

}
