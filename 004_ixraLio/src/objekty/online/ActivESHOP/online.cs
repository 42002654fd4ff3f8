/*
 * Downloads the product feed from an address stored in settings and writes it to a file. Success
 * comes back as a bool, and failure text goes to ErrMsg. The constructor must run first because it
 * reads the address. GetCheck reuses GetProducts against a throwaway temp file to test the
 * connection.
 */
using System;
using System.IO;
using System.Text;

namespace ixraLio.objekty.online.ActivESHOP
{
    class online
    {
        public string ErrMsg { get; set; }
        private string pathFile = string.Empty;

        public online(string _soft, string app, string Conn, string idUstawienia)
        {
            // Reads the feed address once from the ActiveESHOPUrl setting; every GetProducts call
            // fetches this same address.
            pathFile = rejestry.GetRejestry(idUstawienia, _soft, "ActiveESHOPUrl", true, Conn);
        }

        public bool GetProducts(string _pathFile)
        {
            bool udana = false;
            try
            {
                // The using block disposes the Chilkat object even when an exception is caught
                // below.
                using (Chilkat.Http ht = new Chilkat.Http())
                {
                    // The component has to unlock before any request; if it does not, nothing is
                    // fetched and ErrMsg gets a fixed message.
                    if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
                    {
                        ht.UserAgent = webserwisy.UserAgent;
                        string html = ht.QuickGetStr(pathFile);

                        if (ht.LastStatus != 200 && html == null)
                        {
                            udana = false;
                            // The error text is taken from Chilkat's LastErrorXml at the given
                            // element path through sftp.ErrorXml.
                            ErrMsg = "Błąd pobierania. Opis: " + sftp.ErrorXml("QuickGetStr", ht.LastErrorXml, "/ChilkatLog/QuickGetStr/httpRequestStr/a_quickReq/quickHttpRequest/statusText");
                        }
                        else
                        {
                            // On success the body is saved as UTF-8 and ErrMsg is cleared, so a
                            // message from an earlier failed call does not remain.
                            File.WriteAllText(_pathFile, html, Encoding.UTF8);
                            udana = true;
                            ErrMsg = string.Empty;
                        }
                    }
                    else
                    {
                        udana = false;
                        ErrMsg = "Błąd komponentu Chilkat.";
                    }
                };
            }
            catch (Exception e)
            {
                // Any exception, including a file write error, ends here as false with its message
                // in ErrMsg.
                udana = false;
                ErrMsg = e.Message;
            }
            return udana;
        }
        public bool GetCheck()
        {
            // GetTempFileName creates an empty file, which GetProducts overwrites and which is
            // deleted right after. GetProducts catches its own exceptions, so the delete is
            // reached.
            string tempFile = Path.GetTempFileName();
            bool wynik = GetProducts(tempFile);
            File.Delete(tempFile);
            return wynik;
        }
    }
}
