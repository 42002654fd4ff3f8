/*
 * Downloads the four PromotionWay feeds, products, prices, stock and categories, into local files.
 * Their URLs are read from stored settings in the constructor, each Get method hands one of them
 * to GetFile, and GetFile builds a new Chilkat.Http client per call. GetFile clears ErrMsg first
 * and fills it with the client's status text when a download fails, so any message left in ErrMsg
 * belongs to the most recent call.
 */
namespace ixraLio.objekty.online.PromotionWay
{
    using Chilkat;
    using System;
    using System.IO;

    internal class online
    {
        private string errMsg;
        public string ErrMsg
        {
            get { return errMsg; }
            set { errMsg = value; }
        }
        private string PromotionWayProduktyXML = string.Empty;
        private string PromotionWayCenyXML = string.Empty;
        private string PromotionWayStanyXML = string.Empty;
        private string PromotionWayKategorieXML = string.Empty;

        public online(string _registry_Logowanie, string app, String Conn, String idUstawienia)
        {
            // The fourth argument is false here, while the ProBikes and ProLogistics settings pass
            // true; its effect is decided inside GetRejestry.
            PromotionWayProduktyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PromotionWayProduktyXML", false, Conn);
            PromotionWayCenyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PromotionWayCenyXML", false, Conn);
            PromotionWayStanyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PromotionWayStanyXML", false, Conn);
            PromotionWayKategorieXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PromotionWayKategorieXML", false, Conn);
        }

        public bool GetDuzyXML(string _file)
        {
            return GetFile(_file, PromotionWayProduktyXML);
        }
        public bool GetStanyXML(string _file)
        {
            return GetFile(_file, PromotionWayStanyXML);
        }
        public bool GetCenyXML(string _file)
        {
            return GetFile(_file, PromotionWayCenyXML);
        }
        public bool GetKategorieXML(string _file)
        {
            return GetFile(_file, PromotionWayKategorieXML);
        }

        public bool GetFile(string _file, string url)
        {
            // Cleared first so a message from an earlier call cannot be taken for this one's; an
            // unlock failure therefore returns false with ErrMsg empty.
            errMsg = string.Empty;
            try
            {
                Chilkat.Http http = new Chilkat.Http();
                bool success;
                success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                if (success != true)
                {
                    return false;
                }

                http.UrlDecode("utf-8");
                http.FollowRedirects = true;
                http.ConnectTimeout = 0;
                http.ReadTimeout = 0;
                // UseIEProxy has the client take the system Internet Explorer proxy settings,
                // which the other two download classes do not set.
                http.UseIEProxy = true;
                http.UserAgent = webserwisy.UserAgent;
                success = http.Download(url, _file);
                if (success != true)
                {
                    errMsg = "Błąd w przy pobieraniu. Opis : " + http.LastStatusText;
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                ErrMsg = e.Message;
                return false;
            }
        }

        public bool GetCheck()
        {
            String tempFile = Path.GetTempFileName();
            // The check probes the price feed URL, not the products one, and then deletes the temp
            // file that GetTempFileName created.
            Boolean result = GetFile(tempFile, PromotionWayCenyXML);
            File.Delete(tempFile);
            return result;
        }
    }
}
