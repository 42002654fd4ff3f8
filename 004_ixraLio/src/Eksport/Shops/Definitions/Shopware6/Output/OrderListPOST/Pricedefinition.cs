/*
 * Price definition with a float price, tax rules, quantity, a calculated flag and a type string.
 */
namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Output.OrderListPOST
{
    public class Pricedefinition
    {
        public float price { get; set; }
        public Taxrule4[] taxRules { get; set; }
        public decimal? quantity { get; set; }
        public bool isCalculated { get; set; }
        public object referencePriceDefinition { get; set; }
        /// <summary>
        /// A nullable decimal here that stays null when absent, not the Listprice object that
        /// Price1 uses for its listPrice.
        /// </summary>
        public decimal? listPrice { get; set; }
        public object regulationPrice { get; set; }
        public string type { get; set; }
        public string apiAlias { get; set; }
    }

    public class Taxrule4
    {
        public decimal? taxRate { get; set; }
        public decimal? percentage { get; set; }
        public string apiAlias { get; set; }
    }

}
