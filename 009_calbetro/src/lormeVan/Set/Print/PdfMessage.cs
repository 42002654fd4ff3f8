/*
 * Result of a PDF request: Base64 text on success, message on Error.
 */
namespace lormeVan.Set.Print
{
    public class PdfMessage
    {
        public bool Error { get; set; }
        public string ErrMsg { get; set; }
        public string PDF_Base64 { get; set; }

    }
}
