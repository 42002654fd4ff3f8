/*
 * Reads one download link through rejestry.GetRejestry when the object is built, then fetches from
 * it with WebClient. GetCheck tests the link by downloading into a temporary file and deleting it,
 * while GetDuzyXML saves the download to a path the caller chooses. Both return false on failure
 * and keep the exception text in errMsg, which ErrMsg exposes read-only.
 */
using System;
using System.Data.SqlClient;
using System.IO;

namespace ixraLio.objekty.online.KlubFitness
{
    public class online
    {

        /// <summary>
        /// Set once by the constructor and read by both download methods, so a changed setting
        /// takes effect only in a new instance.
        /// </summary>
        private String link = String.Empty;    
        private String errMsg = String.Empty;


        public string ErrMsg
        {
            get
            {
                return errMsg;
            }
            
        }


        public online(String _registry_Logowanie, String app, String Conn, String idUstawienia)
        {

            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie,
                     "KlubFitnessLink",
                     true,
                     Conn);


        }

        public Boolean GetCheck()
        {
            bool rc = false;

            String _f = String.Empty;
            String _sciezkaPlikDoPobrania = String.Empty;
            try
            {

                // The link is copied only when it is not empty; otherwise the download is
                // attempted with an empty path.
                if (link != String.Empty)
                {
                    _sciezkaPlikDoPobrania = link;

                }
               
                string tmpFile = System.IO.Path.GetTempFileName();


                System.Net.WebClient myWebClient = new System.Net.WebClient();


                myWebClient.DownloadFile(_sciezkaPlikDoPobrania, tmpFile);
             
                // GetTempFileName has already created the file, so this test mostly confirms that
                // DownloadFile returned without throwing; the file is then removed.
                if (System.IO.File.Exists(tmpFile) == true)
                {
                    rc = true;
                    System.IO.File.Delete(tmpFile);
                }
                else
                {
                    rc = false;
                }


            }
            catch (Exception e)
            {
                errMsg = e.Message;
                rc = false;
            }
            finally
            {
                _f = String.Empty;              
            }

            return rc;
        }

        public bool GetDuzyXML(String _fileOut)
        {
            Boolean rc = false;

            String _file = String.Empty;
            try
            {


                System.Net.WebClient myWebClient = new System.Net.WebClient();


                // Writes straight to _fileOut; rc becomes true only if DownloadFile returns
                // without throwing.
                myWebClient.DownloadFile(link, _fileOut);
                rc = true;
            }
            catch (Exception e)
            {
                errMsg = e.Message;
                rc = false;
            }
            finally
            {
               
            }
            return rc;
        }

    }
}
