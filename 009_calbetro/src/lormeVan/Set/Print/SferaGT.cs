/*
 * Loads a document by number through Conn, prints it to a temporary PDF file and returns the bytes
 * Base64-encoded; exceptions become error messages.
 */
using System;

namespace lormeVan.Set.Print
{
    public class SferaGT : IPrint
    {

        public string ErrMsg { get; set; }

        public object Conn { get; set; }

        public object Trans { get; set; }

        public PdfMessage GetPDFBase64(int dokument)

        {

            // Cleared per call so an earlier failure's message does not linger.
            ErrMsg = String.Empty;
            // Error stays true until the Base64 text is stored.
            var result = new PdfMessage {ErrMsg = String.Empty , Error = true , PDF_Base64 =  string.Empty};
            string tmpFileName = null;
            try
            {
                tmpFileName = System.IO.Path.GetTempFileName();
                var dok = ((InsERT.Subiekt)Conn).SuDokumentyManager.WczytajDokument(dokument);
                dok.DrukujDoPliku(tmpFileName, InsERT.TypPlikuEnum.gtaTypPlikuPDF);
                byte[] bytes = System.IO.File.ReadAllBytes(tmpFileName);
                result.PDF_Base64 = Convert.ToBase64String(bytes);
                result.Error = false;
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                result.ErrMsg = ex.Message;
                result.Error = true;
            }
            finally
            {
                // Null when creating the temp file failed; delete errors are swallowed so they
                // never replace the result.
                if (tmpFileName != null)
                {
                    try
                    {
                        System.IO.File.Delete(tmpFileName);
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            return result;

        }

    }
}
