/*
 * Holds the result of creating documents: an array of entries, each giving a document id, media id
 * and deep link, plus untyped errors.
 */
namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Output.AddInvoice
{
    public class AddInvoice
    {
        public Datum[] data { get; set; }
        public object[] errors { get; set; }
    }

    public class Datum
    {
        public string documentId { get; set; }
        public string documentMediaId { get; set; }
        public string documentDeepLink { get; set; }
    }


}
