/*
 * Holds translated name, distinguishableName and description strings; Paymentmethod.translated
 * uses it.
 */
namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Output.OrderListPOST
{
    public class Translated9
    {
        public string name { get; set; }
        public string distinguishableName { get; set; }
        public string description { get; set; }
    }

}
