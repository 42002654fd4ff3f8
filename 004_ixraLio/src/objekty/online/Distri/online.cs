/*
 * Downloads two feed files whose links are read from registry settings at construction and saves
 * each response to a path the caller names. Both public getters go through GetFile, which fetches
 * the link, writes the body as UTF-8 on success and records the outcome in ErrMsg. The boolean
 * result says whether the file was written.
 */
using calbetro.WSDL;
using System;
using System.Text;

namespace ixraLio.objekty.online.Distri
{
    public class online
    {
        private string errMsg;
        public string ErrMsg { get => errMsg; set => errMsg = value; }

        private string linkDuzy = string.Empty;
        private string linkMaly = string.Empty;

        /// <summary>
        /// Both links are resolved once here, so a later change to the settings needs a new
        /// instance.
        /// </summary>
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            linkDuzy = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "DistriDuzyXML", true, Conn);
            linkMaly = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "DistriMalyXML", true, Conn);
        }

        public bool GetDuzyXML(string _file)
        {
            return GetFile(_file, linkDuzy);
        }

        public bool GetMalyXML(string _file)
        {
            return GetFile(_file, linkMaly);
        }

        private bool GetFile(string _file, string link)
        {
            bool zwrot = true;
            webserwis ws;
            try
            {
                ws = new webserwis();
                ws.Kodowanie = Encoding.GetEncoding("UTF-8");

                string result = ws.GET(link);
                // A non-empty Error means the request failed: the file is not written and false is
                // returned.
                if (ws.Error != String.Empty)
                {
                    errMsg = ws.Error;
                    zwrot = false;
                }
                else
                {
                    System.IO.File.WriteAllText(_file, result, Encoding.GetEncoding("UTF-8"));
                    // Clearing the message on success stops an earlier failure from lingering in
                    // ErrMsg.
                    errMsg = String.Empty;
                    zwrot = true;
                }
            }
            catch (Exception err)
            {
                errMsg = err.Message;
                zwrot = false;
            }
            finally
            {
                ws = null;
            }
            return zwrot;
        }

        /// <summary>
        /// Downloads the small feed to a fresh temp file as a reachability test; the file is then
        /// deleted.
        /// </summary>
        public bool GetCheck()
        {
            string file = System.IO.Path.GetTempFileName();
            try
            {
                return GetMalyXML(file);
            }
            finally
            {
                // Only IOException is swallowed, so a temp file that cannot be deleted does not
                // replace the download result.
                try { System.IO.File.Delete(file); }
                catch (System.IO.IOException) { }
            }
        }
    }
}
