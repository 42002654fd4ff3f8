/*
 * Fetches and checks the butyJanaNowy product XML at a URL that the constructor reads once from
 * stored settings under "butyJanaNowyLink". GetProduktyXML writes the download to a file, and
 * GetCheck only tests the link. Each sets SendHelper's extended waiting time for its request and
 * clears it afterwards, then signals failure with false and a text in ErrMsg.
 */
using ixraLio.Eksport;
using System;

namespace ixraLio.objekty.online.butyJanaNowy
{
    class online
    {
        private string UrlDuzyXML { get; set; }
        public string ErrMsg { get { return errMsg; } }
        private string errMsg = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            UrlDuzyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "butyJanaNowyLink", true, Conn);
        }        

        public bool GetProduktyXML(string _fileOut)
        {
            SendHelper.ExtendWaitingTime = true;
            if (SendHelper.DoRequest(UrlDuzyXML, _fileOut, true))
            {
                SendHelper.ExtendWaitingTime = false;return true;
            }
            else
            { SendHelper.ExtendWaitingTime = false; errMsg = SendHelper.LastError; return false; }
        }        

        public bool GetCheck()
        {
            // A blank link fails before any request is made.
            if (string.IsNullOrWhiteSpace(UrlDuzyXML))
            {
                errMsg = "Linki do plików nie mogą być puste";
                return false;
            }

            SendHelper.ExtendWaitingTime = true;
            SendHelper.DoRequest(UrlDuzyXML);SendHelper.ExtendWaitingTime = false;
            // Only status 200 passes; otherwise the message carries the code and, on a new line,
            // LastError when it is not blank.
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
