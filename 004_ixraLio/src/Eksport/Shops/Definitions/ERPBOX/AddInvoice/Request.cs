/*
 * Holds the fields of an invoice request for ERPBOX. Prices and the currency rate are strings, so
 * they are sent exactly as the caller formats them.
 */
namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.AddInvoice
{
    public class Request
    {
        public string idExternal { get; set; }

        public string number { get; set; }

        public string priceWithTax { get; set; }

        public string priceWithoutTax { get; set; }

        public string currency { get; set; }

        public string currencyValue { get; set; }

        public int type { get; set; }
        public string media { get; set; }
    }
}

namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.AddInvoice
{
}
