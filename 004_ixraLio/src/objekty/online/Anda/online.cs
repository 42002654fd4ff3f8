/*
 * Downloads three XML feeds, products, prices and stock, to local files with Chilkat.Http. The
 * constructor reads the three URLs from the settings through rejestry.GetRejestry. GetProductsXML,
 * GetPriceXML and GetStockXML each pass one of them to GetFile, which saves the response under the
 * given path. Failures return false with the reason in ErrMsg, and GetCheck tests access by
 * downloading the product feed to a temporary file.
 */
using Chilkat;
using ixraLio.Helpers;
using System;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Anda
{
    class online
    {
        private string errMsg;
        /// <summary>
        /// ErrMsg is only written on failure and never reset, so check the returned bool before
        /// reading it.
        /// </summary>
        public string ErrMsg
        {
            get { return this.errMsg; }
            set { this.errMsg = value; }
        }

        private string urlProducts = string.Empty;
        private string urlPrice = string.Empty;
        private string urlStock = string.Empty;

        public online(string _registry_Logowanie,
                      string app,
                      string Conn,
                      string idUstawienia)
        {
            // Each URL is read once here and used as stored, with nothing appended.
            urlProducts = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "AndaProducts", true, Conn);
            urlPrice = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "AndaPrice", true, Conn);
            urlStock = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "AndaStock", true, Conn);
        }

        public bool GetFile(string _file, string link)
        {
            try
            {
                using (Chilkat.Http http = new Chilkat.Http())
                {
                    bool success;
                    // The component must be unlocked before downloading; a failed unlock returns
                    // false with a fixed message.
                    success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE_PLACEHOLDER");
                    if (success == false)
                    {
                        this.ErrMsg = "Błąd Chilkat";
                        return false;
                    }

                    // Both timeouts are set to 0 explicitly instead of keeping the library
                    // defaults.
                    http.ConnectTimeout = 0;
                    http.ReadTimeout = 0;
                    // Redirects are followed, so the file saved holds the body from the final
                    // location rather than a redirect reply.
                    http.FollowRedirects = true;
                    success = http.Download(link, _file);

                    if (success == false)
                    {
                        // On a failed download, Chilkat's LastErrorText becomes ErrMsg.
                        this.ErrMsg = http.LastErrorText;
                        return false;
                    }
                }

                return true;
            }
            catch (Exception err)
            {
                this.ErrMsg = err.Message;
                return false;
            }
        }

        public bool GetProductsXML(string _file)
        {
            return GetFile(_file, urlProducts);
        }

        public bool GetPriceXML(string _file)
        {
            return GetFile(_file, urlPrice);
        }

        public bool GetStockXML(string _file)
        {
            return GetFile(_file, urlStock);
        }

        public bool GetCheck()
        {
            string file = System.IO.Path.GetTempFileName();
            // Only the products URL is tried, so a bad price or stock URL passes this check
            // unnoticed.
            bool result = GetProductsXML(file);
            System.IO.File.Delete(file);
            return result;
        }
    }
}
