/*
 * Downloads three feeds, for products, stock and prices, whose addresses come from registry
 * entries, using Chilkat HTTP. Every public method goes through DownloadFile. It unlocks the
 * component, enables the IE proxy, sets the user agent, in-memory cookies and both timeouts to 0,
 * then saves the response to a file. A failure returns false with a message in ErrMsg. GetCheck
 * fetches the stock feed into a temp file and discards it.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using Chilkat;
using ixraLio.objekty.AB;
using Http = Chilkat.Http;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using System.Web.Services.Discovery;
using System.CodeDom;
using System.Net.NetworkInformation;
using System.Web.Services.Description;
using System.Xml.Serialization;
using System.IO.Compression;

namespace ixraLio.objekty.online.bla
{
    public class online
    {
        /// <summary>
        /// Written only on failure paths, so a successful call leaves the previous message in
        /// place.
        /// </summary>
        public String ErrMsg { get; private set; }
        string urlProdukty;
        string urlStany;
        string urlCeny;
        public online(String _registry_Logowanie, String app, String Conn, string idUstawienia)
        {
            urlStany = rejestry.GetRejestry(idUstawienia,_registry_Logowanie, "StanyBLA",true, Conn);
            urlProdukty = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ProduktyBLA", true, Conn);
            urlCeny = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "CenyBLA", true, Conn);
        }
        public bool DownloadFile(string fileUrl, string fileOut)
        {
            try
            {
                using (Chilkat.Http http1 = new Chilkat.Http())
                {
                    // The unlock must succeed before any request; if it fails, the method returns
                    // without contacting the server.
                    bool success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                    if (success != true)
                    {
                        ErrMsg = "Błąd Chilkat";
                        return false;
                    }

                    http1.UseIEProxy = true;

                    http1.UserAgent = webserwisy.UserAgent;
                    http1.CookieDir = "memory";
                    http1.SendCookies = true;
                    http1.SaveCookies = true;
                    http1.ConnectTimeout = 0;
                    http1.ReadTimeout = 0;


                    bool success1 = http1.Download(fileUrl, fileOut);

                    if (success1)
                    {

                        return true;
                    }
                    // Status 401 is reported as a wrong token. Any other failure stores the last
                    // response body, which can be empty.
                    if (http1.LastStatus == 401)
                    {
                        ErrMsg = "Błędny token.";
                    }
                    else
                    {
                        ErrMsg = http1.LastResponseBody;
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                return false;
            }

        }
        public bool GetFile(String fileOut)
        {
            return DownloadFile(urlProdukty, fileOut);
        }
        public bool GetCeny(String fileOut)
        {
            return DownloadFile(urlCeny, fileOut);
        }
        public bool GetStany(String fileOut)
        {
            return DownloadFile(urlStany, fileOut);
        }
        public bool GetCheck()
        {
            string temp = Path.GetTempFileName();
            bool ok = DownloadFile(urlStany, temp);
            // The temp file, already created by GetTempFileName, is deleted whether or not the
            // download worked, because DownloadFile catches all exceptions.
            File.Delete(temp);
            return ok;
        }
    }
}
