/*
 * Downloads a product feed over HTTP with Chilkat from an address kept in the registry and saves
 * it to a local file. GetProducts reports success as a bool and leaves the reason in ErrMsg.
 * GetCheck reuses it with a throwaway temp file to test whether the feed can be fetched at all.
 */
using System;
using System.IO;

namespace ixraLio.objekty.online.Bagstar2b
{
    internal class online
    {
        public string ErrMsg { get; set; }

        private string PathFile = string.Empty;

        public online(
            string _soft,
            string app,
            string Conn,
            string idUstawienia)
        {
            // Despite the field name, this holds the download address read from the Bagstar2bUrl
            // registry setting, and GetProducts requests it unchanged.
            PathFile = rejestry.GetRejestry(idUstawienia, _soft, "Bagstar2bUrl" , true, Conn);
        }

        public bool GetProducts(String _pathFile)
        {
            bool retval = false;

            try
            {
                using (Chilkat.Http http = new Chilkat.Http())
                {
                    if (ChilkatUnlock.UnlockComponent("YOUR-CHILKAT-UNLOCK-CODE"))
                    {
                        http.UserAgent = webserwisy.UserAgent;

                        string html = http.QuickGetStr(PathFile);
                        // Only a 200 status with a body counts as success; otherwise the status
                        // text is pulled from Chilkat's error log into ErrMsg.
                        if ((http.LastStatus != 200) || html == null)
                        {
                            retval = false;
                            ErrMsg = "Błąd pobierania. Opis: " + sftp.ErrorXml("QuickGetStr", http.LastErrorXml, "/ChilkatLog/QuickGetStr/httpRequestStr/a_quickReq/quickHttpRequest/statusText");
                        }
                        else
                        {
                            File.WriteAllText(_pathFile, html, System.Text.Encoding.UTF8);
                            retval = true;
                            ErrMsg = string.Empty;
                        }
                    }
                    else
                    {
                        retval = false;
                        ErrMsg = "Błąd komponentu Chilkat.";
                    }                 

                }
            }
            catch (Exception ex)
            {
                retval = false;
                ErrMsg = ex.Message;
            }

            return retval;
        }

        public bool GetCheck()
        {
            string tempFile = Path.GetTempFileName();
            // The downloaded content is thrown away; only the success flag matters to the caller.
            bool retval = GetProducts(tempFile);
            File.Delete(tempFile);
            return retval;
        }
    }
}
