namespace lormeVan.Set.PZ
{
    /// <summary>
    /// Outcome of one document made from drop-shipping lines: its ERP Id and number (Msg), the
    /// shop order it belongs to and the kind of document. The orders screen reads them as the
    /// program's document record: Valid (Result), Number (Msg of a saved document), OrderShopId
    /// (ShopId), SourceDocId (Id), TypeId (DocumentType).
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

        public bool Valid { get { return Result; } }

        public string Number { get { return Result ? Msg : string.Empty; } }

        public int OrderShopId { get { return (int)ShopId; } }

        public int? SourceDocId { get { return Id; } }

        public int TypeId { get { return DocumentType; } }

        public int? SourceCompanyId { get; set; }

        public string SourceDatabase { get; set; } = string.Empty;

        public int? PrintTemplate { get; set; }
    }
}
