/*
 * Downloads three Tabu feeds, products, descriptions and photos, from links in the settings
 * registry. Each method fetches its feed with WebClient into a temp file, loads it into a DataSet,
 * deletes the temp file and writes the DataSet out as XML. The output is therefore the DataSet's
 * rendering of the data, not the original file. All three report failure as false with ErrMsg,
 * adding a fixed prefix for XML parse errors, and the connection check runs the photo download.
 */
using System;
using System.Net;
using System.Data;
using System.Xml;
using System.IO;

namespace ixraLio.objekty.online.Tabu
{
    public class pobierz
    {
        private string Produkty { get; set; }
        private string Opisy { get; set; }
        private string Zdjecia { get; set; }
        /// <summary>
        /// Read-only from outside; set only on failure and never cleared by a later success.
        /// </summary>
        public string ErrMsg
        {
            get { return errMsg; }
        }
        private string login = string.Empty;
        private string pwd = string.Empty;
        private string errMsg = string.Empty;
        public pobierz(
         string _registry_Logowanie
       , string app
       , string Conn
       , string idUstawienia
       )
        {
            Produkty = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LinkDoPlikuProduktyTabu", true, Conn);
            Opisy = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LinkDoPlikuOpisyTabu", true, Conn);
            Zdjecia = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LinkDoPlikuZdjeciaTabu", true, Conn);
        }
        public bool GetTowary(string _fileOut)
        {
            // isEr starts true and only a catch sets it to false, so true is returned on success.
            bool isEr = true;
            try
            {
                DataSet ds = new DataSet();

                using (WebClient client = new WebClient())
                {
                    string trp = Path.GetTempFileName();
                    // The user-agent header comes from webserwisy.UserAgent, the same value for
                    // all three feeds.
                    client.Headers.Add("user-agent", webserwisy.UserAgent);
                    client.DownloadFile(string.Format("{0}", Produkty), trp);
                    // ReadXml infers tables and columns from the file itself, because no schema is
                    // loaded into the DataSet first.
                    ds.ReadXml(trp);
                    // The temp file is deleted once ReadXml has read it; the output is then
                    // written from memory.
                    File.Delete(trp);
                    // WriteXml writes the inferred DataSet, so the element layout follows the
                    // DataSet's rules rather than the source.
                    ds.WriteXml(_fileOut);
                }
            }
            catch (XmlException ex)
            {
                errMsg = "Odpowiedź serwera nie jest zgodna z formatem xml. Szczegóły: " + ex.Message;
                isEr = false;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                isEr = false;
            }
            return isEr;
        }
        /// <summary>
        /// Same steps as GetTowary, using the description link.
        /// </summary>
        public bool GetOpisy(string _fileOut)
        {
            bool isEr = true;
            try
            {
                DataSet ds = new DataSet();

                using (WebClient client = new WebClient())
                {
                    string trp = Path.GetTempFileName();
                    client.Headers.Add("user-agent", webserwisy.UserAgent);
                    client.DownloadFile(string.Format("{0}", Opisy), trp);
                    ds.ReadXml(trp);
                    File.Delete(trp);
                    ds.WriteXml(_fileOut);
                }
            }
            catch (XmlException ex)
            {
                errMsg = "Odpowiedź serwera nie jest zgodna z formatem xml. Szczegóły: " + ex.Message;
                isEr = false;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                isEr = false;
            }
            return isEr;
        }
        /// <summary>
        /// Same steps again with the photo link; GetCheck relies on this one.
        /// </summary>
        public bool GetZdjecia(string _fileOut)
        {
            bool isEr = true;
            try
            {
                DataSet ds = new DataSet();

                using (WebClient client = new WebClient())
                {
                    string trp = Path.GetTempFileName();
                    client.Headers.Add("user-agent", webserwisy.UserAgent);
                    client.DownloadFile(string.Format("{0}", Zdjecia), trp);
                    ds.ReadXml(trp);
                    File.Delete(trp);
                    ds.WriteXml(_fileOut);
                }
            }
            catch (XmlException ex)
            {
                errMsg = "Odpowiedź serwera nie jest zgodna z formatem xml. Szczegóły: " + ex.Message;
                isEr = false;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                isEr = false;
            }
            return isEr;
        }

        /// <summary>
        /// The connection check uses the photo feed. The temp file it writes is deleted afterwards.
        /// </summary>
        public bool GetCheck()
        {
            string trp = Path.GetTempFileName();
            try
            {
                return GetZdjecia(trp);
            }
            finally
            {
                // IOException on delete is swallowed so GetCheck returns the download result.
                try { File.Delete(trp); }
                catch (IOException) { }
            }
        }

    }
}
