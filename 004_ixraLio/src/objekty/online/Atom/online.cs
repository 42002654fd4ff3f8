/*
 * Downloads a feed from a link read from the settings registry in the constructor. GetDuzyXML
 * saves the feed to a caller-given file through the private GetFile. GetCheck runs the same
 * download into a temporary file and then deletes it, so each check costs a full download. Results
 * follow the bool-plus-ErrMsg pattern, and ErrMsg is empty after a success.
 */
using System;
using System.IO;
using System.Text;

namespace ixraLio.objekty.online.Atom
{
    public class online
    {
        private string errMsg;
        public string ErrMsg { get => errMsg; set => errMsg = value; }
        private string linkDuzy = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            linkDuzy = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "AtomDuzyXML", true, Conn);
        }
        private bool GetFile(string _file, string link)
        {
            bool ret = true;
            webserwis wyslij = null;
            try
            {
                wyslij = new webserwis
                {
                    Kodowanie = Encoding.GetEncoding("UTF-8")
                };
                string d = wyslij.GET(link);
                // A non-empty Error means the request failed and the target file is not touched.
                if (wyslij.Error != string.Empty)
                {
                    errMsg = wyslij.Error;
                    ret = false;
                }
                else
                {
                    // The response text replaces the file's previous contents. A write failure is
                    // turned into ErrMsg by the catch.
                    File.WriteAllText(_file, d, Encoding.GetEncoding("UTF-8"));
                    errMsg = string.Empty;
                    ret = true;
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                ret = false;
            }
            finally
            {
                wyslij = null;
            }

            return ret;
        }

        public bool GetDuzyXML(string _file)
        {
            return GetFile(_file, linkDuzy);
        }

        public bool GetCheck()
        {
            // GetTempFileName creates an empty file, which the download then overwrites.
            string tmpFile = Path.GetTempFileName();
            bool ret = GetDuzyXML(tmpFile);
            // GetFile catches every exception itself, so this delete runs after both success and
            // failure. The downloaded content is never inspected.
            File.Delete(tmpFile);
            return ret;
        }
    }
}
