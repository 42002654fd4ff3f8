/*
 * Models the invoice request body: an invoice number, type, date string, value, a file given as
 * name and content, the order id it belongs to, and its product lines. No member carries a
 * null-ignoring attribute.
 */
namespace ixraLio.Eksport.Interface.Zamowienia.Request.AtomStoreREST.AddInvoice
{
    public class AddInvoice
    {
        public decimal value { get; set; }
        /// <summary>
        /// An int, unlike value, so it holds whole amounts only.
        /// </summary>
        public int to_pay { get; set; }
        public ixraLio.Eksport.Interface.Zamowienia.Request.AtomStoreREST.AddInvoice.File file { get; set; }
        public ixraLio.Eksport.Interface.Zamowienia.Request.AtomStoreREST.AddInvoice.Order order { get; set; }
        public ixraLio.Eksport.Interface.Zamowienia.Request.AtomStoreREST.AddInvoice.Product[] products { get; set; }
        public string data { get; set; }
        public string number { get; set; }
        public string type { get; set; }
    }

    public class File
    {
        public string content { get; set; }
        public string name { get; set; }
    }

    public class Order
    {
        public int id { get; set; }
    }

    public class Product
    {
        /// <summary>
        /// price and tax_value are nullable, while quantity is an int that stays 0 if never set.
        /// </summary>
        public decimal? price { get; set; }
        public int quantity { get; set; }
        public int? tax_value { get; set; }
        public string code { get; set; }
    }
}
