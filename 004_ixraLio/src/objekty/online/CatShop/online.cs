/*
 * Downloads and checks the CatShop product XML, whose URL the constructor reads once from stored
 * settings under "CatShopLink". GetProduktyXML saves the response to a file, while GetCheck only
 * requests it and judges the HTTP status. Both turn SendHelper's extended waiting time on just for
 * the request and off afterwards, and report failure by returning false with a message in ErrMsg.
 */
using ixraLio.Eksport;
using System;
using System.Windows.Forms;

namespace ixraLio.objekty.online.CatShop
{
    class online
    {
        private string UrlDuzyXML { get; set; }
        public string ErrMsg { get { return errMsg; } }
        /// <summary>
        /// It is never reset on success, so ErrMsg only describes the latest failure.
        /// </summary>
        private string errMsg = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            UrlDuzyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "CatShopLink", true, Conn);
        }

        public bool GetProduktyXML(string _fileOut)
        {
            SendHelper.ExtendWaitingTime = true;
            if (SendHelper.DoRequest(UrlDuzyXML, _fileOut, true))
            {
                SendHelper.ExtendWaitingTime = false;return true;
            }
            else
            {
                SendHelper.ExtendWaitingTime = false;
                errMsg = SendHelper.LastError;
                return false;
            }
        }

        public bool GetCheck()
        {
            if (string.IsNullOrWhiteSpace(UrlDuzyXML))
            {
                errMsg = "Linki do plików nie mogą być puste";
                return false;
            }

            SendHelper.ExtendWaitingTime = true;
            SendHelper.DoRequest(UrlDuzyXML);SendHelper.ExtendWaitingTime = false;
            // Success means status 200, and the bool returned by DoRequest is not used here; a
            // 404, for example, yields the code plus LastError if there is one.
            if (SendHelper.LastStatusCode != 200)
            {
                errMsg = $"Wystąpił błąd podczas próby pobrania pliku, zwrócono kod odpowiedzi HTTP: {SendHelper.LastStatusCode}";
                if (!string.IsNullOrWhiteSpace(SendHelper.LastError))
                    errMsg += $"{Environment.NewLine}Opis błędu: {SendHelper.LastError}";
                return false;
            }
            return true;
        }
    }
}
