using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.CheckInvoice
{
    /// <summary>
    /// Answer of orders/{id}/documents/: the documents already attached to the order.
    /// </summary>
    public class Response
    {
        public List<Document> documents { get; set; }
    }

    public class Document
    {
        public long id { get; set; }
        public string number { get; set; }
        public string idExternal { get; set; }
        public int type { get; set; }
    }
}
