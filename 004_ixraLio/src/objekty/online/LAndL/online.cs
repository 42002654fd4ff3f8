/*
 * Downloads ZIP archives over HTTP from two links read from settings, one for the full product
 * base and one for stock levels, and stores the XML inside them. Both public downloads go through
 * GetFile. GetCheck fetches the stock archive into a temp file and deletes it.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Xml;
using System.Xml.Linq;

namespace ixraLio.objekty.online.LAndL
{
    public class online
    {
        #region Właściwości

        public string ErrMsg { get; private set; }
        /// <summary>
        /// Both links are public fields, so callers can change them after construction and before a
        /// download.
        /// </summary>
        public string linkBaza = string.Empty;
        public string linkStany = string.Empty;

        #endregion
        #region Funkcje Publiczne

        public online(string _registry_Logowanie, string app, string Conn,string idUstawienia)
        {
            linkBaza = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "L&LDuzy", true, Conn);
            linkStany = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "L&LStany", true, Conn);
        }

        public bool GetCheck()
        {
            string _file = System.IO.Path.GetTempFileName();
            bool result = GetStany(_file);
            File.Delete(_file);
            return result;
        }

        private bool GetFile(string _fileOut, string url)
        {
            var result = true;
            try
            {
                var web = new webserwis();
                using (WebResponse _stream = web.GETResponse(url))
                {
                    using (var stream = _stream.GetResponseStream())
                    {
                        using (var archive = new ZipArchive(stream))
                        {
                            // Only the first archive entry is loaded and saved, whatever its name,
                            // because the loop breaks after it. An empty archive writes nothing,
                            // and the method still returns true.
                            foreach (var file in archive.Entries)
                            {
                                // Loading through XDocument both checks that the entry is XML and
                                // unpacks it; a malformed entry raises XmlException, which is
                                // reported with its own message prefix.
                                var xDoc = XDocument.Load(file.Open());
                                xDoc.Save(_fileOut);
                                break;
                            }
                        }
                    }
                }
            }
            catch (XmlException ex)
            {
                result = false;
                ErrMsg = "Uzyskana odpowiedź serwera nie jest zgodna z formatem Xml. Opis: " + ex.Message;
            }
            catch (Exception ex)
            {
                result = false;
                ErrMsg = ex.Message;
            }
            return result;
        }

        public bool GetDuzy(string _fileOut)
        {
            return GetFile(_fileOut, linkBaza);
        }

        public bool GetStany(string _fileOut)
        {
            return GetFile(_fileOut, linkStany);
        }
    }
    #endregion
}
