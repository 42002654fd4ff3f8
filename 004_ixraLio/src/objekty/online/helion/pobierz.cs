/*
 * Downloads a zipped XML list from an address in settings, or a built-in address when the setting
 * is blank, and saves the first archive entry as XML. GetFile streams the response into a temp
 * zip, opens it with ZipArchive, loads the first entry through XDocument and saves it to the
 * caller's path. GetCheck runs GetFile on a temp file and then deletes that file.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Xml.Linq;

namespace ixraLio.objekty.online.helion
{
    public class pobierz
    {
        private string link;
        /// <summary>
        /// Set only on failure and never cleared.
        /// </summary>
        public string ErrMsg { get; private set; }

        public pobierz(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "HelionLink", true, Conn);
            if (string.IsNullOrWhiteSpace(link))
                link = "http://helion.pl/plugins/xml/lista2.xml.zip";
        }

        public bool GetFile(string fileOut)
        {
            var retval = true;
            var tempFileZip = Path.GetTempFileName();

            try
            {
                using (var rs = new webserwis().GETResponse(link))
                using (var s = rs.GetResponseStream())
                using (var fs = File.Create(tempFileZip))
                {
                    // The response is copied to disk in full before the zip is opened.
                    s.CopyTo(fs);
                    s.Flush();
                }

                using (var fstream = File.OpenRead(tempFileZip))
                {
                    try
                    {
                        using (var archive = new ZipArchive(fstream))
                        {
                            // The loop stops after the first entry; an empty archive writes
                            // nothing and still returns true.
                            foreach (var entry in archive.Entries)
                            {
                                // Loading through XDocument makes a non-XML entry throw, and the
                                // inner catch reports it.
                                XDocument.Load(entry.Open()).Save(fileOut);
                                break;
                            }
                        }
                    }
                    catch (Exception exc)
                    {
                        retval = false;
                        ErrMsg = exc.Message;
                    }
                }
            }
            catch (Exception ex)
            {
                retval = false;
                ErrMsg = ex.Message;
            }
            finally
            {
                // The temp zip is removed even after a failed download.
                File.Delete(tempFileZip);
            }

            return retval;
        }

        public bool GetCheck()
        {
            var tempfileout = Path.GetTempFileName();
            var retval = GetFile(tempfileout);
            File.Delete(tempfileout);
            return retval;
        }
    }
}
