/*
 * Downloads three supplier XML feeds (products, categories, descriptions) from locations read once
 * in the constructor, checks that each has the expected root and child elements, and saves the
 * text as UTF-8 to a file the caller names. Every public method returns true on success and false
 * otherwise, with the reason in ErrMsg. That field is shared by all calls, so it should be read
 * right after the call it describes. GetCheck runs the same download and product check as GetFile
 * but writes nothing. Exceptions from the download, XML parsing or file writing are caught and
 * become a false result carrying the exception message.
 */
using System;
using System.Text;
using System.IO;
using ixraLio.objekty.online.NTT.Descriptions;
using System.Xml.Serialization;
using System.Data.SqlClient;
using HtmlAgilityPack;
using System.Xml;
using Telerik.WinControls.UI;

namespace ixraLio.objekty.online.NTT
{
    public class pobierz
    {
        /// <summary>
        /// Location of the product feed, used by both GetFile and GetCheck; if it is empty, both
        /// fail before any download.
        /// </summary>
        private string fXml = string.Empty;
        /// <summary>
        /// Location of the category feed, used only by GetFileKat.
        /// </summary>
        private string fKat = string.Empty;
        /// <summary>
        /// Location of the description feed, used only by GetFileOpis.
        /// </summary>
        private string fOpis = string.Empty;

        public string ErrMsg
        {
            get
            {
                return errMsg;
            }
        }

        /// <summary>
        /// Overwritten by every method: cleared on success and set to a message on failure.
        /// </summary>
        private string errMsg = string.Empty;

        /// <summary>
        /// All three locations are read here, so changed settings take effect only in a new
        /// instance. Trim makes a whitespace-only setting count as empty.
        /// </summary>
        public pobierz(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            fXml = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "NTTxml", true, Conn).Trim();
            fKat = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "NTTkat", true, Conn).Trim();
            fOpis = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "NTTopis", true, Conn).Trim();
        }

        public bool GetFile(string _fileOut)
        {
            bool ok = true;
            string tXML = string.Empty;

            try
            {
                // An empty location stops here without any network access; the finally block still
                // runs before false is returned.
                if (fXml == string.Empty) { errMsg = "Ścieżka do pliku jest pusta."; ok = false; }
                else
                {
                    webserwis ws = new webserwis();
                    ws.Kodowanie = Encoding.UTF8;
                    tXML = ws.GET(fXml);

                    System.Xml.XmlDocument xml1 = new System.Xml.XmlDocument();
                    // LoadXml throws on malformed or empty text, and the catch turns that into
                    // false with the parser's message, so an invalid response is never written to
                    // disk.
                    xml1.LoadXml(tXML);

                    // The file is saved only when at least one produkt element sits directly under
                    // a produkty root. A well-formed document with another root, or with no
                    // products, fails with a message.
                    if (xml1.SelectNodes("/produkty/produkt").Count > 0)
                    {
                        File.WriteAllText(_fileOut, tXML, Encoding.UTF8);
                        errMsg = string.Empty;
                        ok = true;
                    }
                    else { errMsg = "W pliku brak jest produktów."; ok = false; }
                }
            }
            catch (System.Exception ex)
            {
                errMsg = ex.Message;
                ok = false;
            }
            finally
            {
                // Only drops the reference to the downloaded text; the returned value is
                // unaffected.
                tXML = string.Empty;
            }
            return ok;
        }

        public bool GetFileKat(string _fileOut)
        {
            bool ok = true;
            string tXML = string.Empty;

            try
            {
                if (fKat == string.Empty) { errMsg = "Ścieżka do pliku jest pusta."; ok = false; }
                else
                {
                    webserwis ws = new webserwis();
                    ws.Kodowanie = Encoding.UTF8;
                    tXML = ws.GET(fKat);

                    System.Xml.XmlDocument xml1 = new System.Xml.XmlDocument();
                    xml1.LoadXml(tXML);

                    // Same flow as GetFile, but the document must have a kategorie root with at
                    // least one kategoria child.
                    if (xml1.SelectNodes("/kategorie/kategoria").Count > 0)
                    {
                        File.WriteAllText(_fileOut, tXML, Encoding.UTF8);
                        errMsg = string.Empty;
                        ok = true;
                    }
                    else { errMsg = "W pliku brak jest produktów."; ok = false; }
                }
            }
            catch (System.Exception ex)
            {
                errMsg = ex.Message;
                ok = false;
            }
            finally
            {
                tXML = string.Empty;
            }
            return ok;
        }

        public bool GetCheck()
        {
            bool ok = true;
            string tXML = string.Empty;

            try
            {
                if (fXml == string.Empty) { errMsg = "Ścieżka do pliku jest pusta."; ok = false; }
                else
                {
                    webserwis ws = new webserwis();
                    ws.Kodowanie = System.Text.Encoding.GetEncoding("UTF-8");
                    tXML = ws.GET(fXml);

                    // Only this method checks for an empty download before parsing, so that case
                    // gets its own message instead of a parser error.
                    if (tXML == string.Empty) { errMsg = "Plik cennika o podanym adresie nie istnieje."; ok = false; return ok; }

                    System.Xml.XmlDocument xml1 = new System.Xml.XmlDocument();
                    xml1.LoadXml(tXML);

                    if (xml1.SelectNodes("/produkty/produkt").Count > 0) { errMsg = string.Empty; ok = true; }
                    else { errMsg = "W pliku brak jest produktów."; ok = false; }
                }
            }
            catch (System.Exception ex)
            {
                errMsg = ex.Message;
                ok = false;
            }
            finally
            {
                tXML = string.Empty;
            }
            return ok;
        }

        public bool GetFileOpis(string _fileOut)
        {
            bool ok = true;
            string tXML = string.Empty;

            try
            {
                if (fOpis == string.Empty) { errMsg = "Ścieżka do pliku jest pusta."; ok = false; }
                else
                {
                    webserwis ws = new webserwis();
                    ws.Kodowanie = Encoding.UTF8;
                    tXML = ws.GET(fOpis);

                    System.Xml.XmlDocument xml1 = new System.Xml.XmlDocument();
                    xml1.LoadXml(tXML);

                    // The description feed is checked under a products root, not produkty, so a
                    // product feed would fail this check.
                    if (xml1.SelectNodes("/products/produkt").Count > 0)
                    {
                        File.WriteAllText(_fileOut, tXML, Encoding.UTF8);
                        errMsg = string.Empty;
                        ok = true;
                    }
                    else { errMsg = "W pliku brak jest produktów."; ok = false; }
                }
            }
            catch (System.Exception ex)
            {
                errMsg = ex.Message;
                ok = false;
            }
            finally
            {
                tXML = string.Empty;
            }
            return ok;
        }
    }
}
