/*
 * Downloads a CSV file from a link read from the settings registry under "butyJanaLink". GetCheck
 * tests the link with a throwaway download to a temp file, and GetDuzyCSV saves to the caller's
 * path. Both turn any exception into a false return and leave the message in ErrMsg.
 */
using System;
using System.Net;
using System.IO;

namespace ixraLio.objekty.online.butyJana
{
    public class online
    {
        public string ErrMsg { get { return errMsg; } }

        string link = string.Empty;

        /// <summary>
        /// Holds the last exception message. Nothing resets it after a later success.
        /// </summary>
        private string errMsg = "";


        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "butyJanaLink", true, Conn);
        }
        public bool GetCheck()
        {
            bool flaga = false;
            string folder = string.Empty;
            string fullFile = string.Empty;

            try
            {


                if (link != string.Empty)
                {
                    fullFile = link;
                }

                string plikTymczasowy = System.IO.Path.GetTempFileName();

                System.Net.WebClient client = new System.Net.WebClient();
                client.DownloadFile(fullFile, plikTymczasowy);

                // GetTempFileName has already created the file, so this test passes whenever
                // DownloadFile returns without throwing.
                if (File.Exists(plikTymczasowy))
                {
                    flaga = true;
                    File.Delete(plikTymczasowy);
                }
                else
                {
                    flaga = false;
                }



            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                flaga = false;
            }

            return flaga;
        }
        /// <summary>
        /// Pobranie pliku
        /// </summary>
        /// <param name="_fileOut"></param>
        public bool GetDuzyCSV(string _fileOut)
        {
            bool flaga = false;

            try
            {
                WebClient client = new WebClient();
                // Downloads straight from link into _fileOut, and DownloadFile replaces any file
                // already at that path.
                client.DownloadFile(link, _fileOut);

                flaga = true;

            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                flaga = false;
            }

            return flaga;
        }
    }
}
