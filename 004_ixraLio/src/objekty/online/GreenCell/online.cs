/*
 * Downloads the product feed to a local file with Chilkat.Http, using a URL read once from the
 * registry settings in the constructor. Results are reported as a bool, with the reason in ErrMsg.
 * GetCheck reuses the same download against a throwaway temp file.
 */
using System;
using System.IO;

namespace ixraLio.objekty.online.GreenCell
{
    internal class online
    {
        string _productsPath;
        /// <summary>
        /// Only failure paths assign ErrMsg. A successful download leaves whatever message an
        /// earlier failure stored.
        /// </summary>
        public string ErrMsg { get; private set; }

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            _productsPath = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "GreenCellXML", true, Conn);
        }

        public bool GetProductsXML(string fileOut)
        {
            bool ret = false;

            try
            {
                using Chilkat.Http http = new();
                // The Chilkat component must unlock before Download is tried. If it does not, a
                // fixed message is stored and false is returned without any network call.
                if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
                {
                    if (http.Download(_productsPath, fileOut))
                    {
                        ret = true;
                    }
                    else
                    {
                        ErrMsg = http.LastErrorText;
                        ret = false;
                    }
                }
                else
                {
                    ErrMsg = "Błąd Chilkat";
                    ret = false;
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as an invalid path or a network error surfacing as an
                // exception, is turned into false plus its message, so callers never need a try
                // block.
                ErrMsg = ex.Message;
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Zwraca True jeżeli nie ma problemów z połączeniem
        /// </summary>
        public bool GetCheck()
        {
            // Downloads into a fresh temp file only to test the connection. The finally block
            // deletes the file whether the download succeeded, failed or threw, and it ignores an
            // IOException from the delete.
            string path = Path.GetTempFileName();
            try
            {
                return GetProductsXML(path);
            }
            finally
            {
                try { File.Delete(path); }
                catch (IOException) { }
            }
        }
    }
}
