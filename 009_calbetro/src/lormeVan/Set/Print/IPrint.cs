/*
 * Contract for turning a document number into a Base64 PDF result.
 */
namespace lormeVan.Set.Print
{
    public interface IPrint
    {
        string ErrMsg { get; set; }

        object Conn { get; set; }

        object Trans { get; set; }

        PdfMessage GetPDFBase64(int dokument);




    }
}
