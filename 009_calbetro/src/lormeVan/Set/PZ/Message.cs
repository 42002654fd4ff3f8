namespace lormeVan.Set.PZ
{
    /// <summary>
    /// Outcome of one document made from drop-shipping lines: its ERP Id and number (Msg), the
    /// shop order it belongs to and the kind of document.
    /// </summary>
    public class Message
    {
        public bool Result { get; set; }

        public string Msg { get; set; } = string.Empty;

        public string StackTrace { get; set; } = string.Empty;

        public int Id { get; set; }

        public long ShopId { get; set; }

        public string OrderNumber { get; set; } = string.Empty;

        public int DocumentType { get; set; }

        public int EventID { get; set; }

        public bool Valid { get; set; }
    }
}
