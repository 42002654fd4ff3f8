/*
 * Fetches a zip archive from the MadaLink address, extracts its products.xml entry and saves it as
 * XML to a given path, returning false with the reason in ErrMsg on any failure. GetCheck performs
 * the same download into a temporary file to test the link.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ixraLio.objekty.online;
using System.Xml.Linq;
using System.Xml;
using System.Net;
using System.IO.Compression;

namespace ixraLio.objekty.online.Mada
{
    class online
    {
        private string fileUrl = string.Empty;

        public string ErrMsg { get; private set; }

        public online(string _registry_Logowanie,
            string app,
            string Conn,
            string idUstawienia)
        {
            // The address is read once here; later changes to the setting do not reach an existing
            // instance.
            this.fileUrl = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "MadaLink", true, Conn);
        }

        public bool GetFile(string fileOut)
        {
            bool ok = true;

            try
            {
                webserwis webserwis = new webserwis();

                using (MemoryStream ms = new MemoryStream())
                {
                    using (WebResponse response = webserwis.GETResponse(this.fileUrl))
                    {
                        using (Stream responseFileStream = response.GetResponseStream())
                        {
                            responseFileStream.CopyTo(ms);
                        }
                    }

                    using (ZipArchive archive = new ZipArchive(ms))
                    {
                        // GetEntry gives null when the archive has no products.xml, and the Open
                        // call then throws, landing in the general catch.
                        ZipArchiveEntry xmlFile = archive.GetEntry("products.xml");
                        // Loading through XDocument makes sure the entry is well-formed XML before
                        // anything is written; malformed content raises XmlException.
                        XDocument xdoc = XDocument.Load(xmlFile.Open());
                        xdoc.Save(fileOut);
                    }
                }
            }
            catch (XmlException xE)
            {
                ok = false;
                ErrMsg = "Odpowiedź serwera nie jest zgodna z fomatem xml. Szczegóły: " + xE.Message;
            }
            catch (Exception e)
            {
                ok = false;
                ErrMsg = e.Message;
            }

            return ok;
        }


        public bool GetCheck()
        {
            string tmpFile = Path.GetTempFileName();
            bool check = GetFile(tmpFile);
            File.Delete(tmpFile);

            return check;
        }
    }
}
