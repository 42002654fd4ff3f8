/*
 * An invoice record tied to an order, with status id, number, content, hash and a proforma flag.
 */
namespace ixraLio.Eksport.Shops.Definitions.ELRALINOnline
{
    public class InvoiceFile
    {
        public int StatusId { get; set; }
        public int OrderId { get; set; }
        public string Number { get; set; }
        public string Content { get; set; }
        public string Hash { get; set; }
        public bool IsProforma { get; set; }
    }
}
